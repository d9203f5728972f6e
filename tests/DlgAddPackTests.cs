/*
 * Drives DlgAddPack over a three-row pack type table. The dialog lists each type as code,
 * full-width colon, name, in code order, and shows the seven values it was built with. OK hands
 * them back with nResult 1, and Cancel gives nResult 0.
 */
using System.Windows.Forms;
using Xunit;

namespace module40.Tests
{
	public class DlgAddPackTests
	{
		public DlgAddPackTests()
		{
			Db.Run("DELETE FROM CiqS_T_Pack_Type");
			Db.Run("INSERT INTO CiqS_T_Pack_Type VALUES ('4M','纸箱','Carton'),('2','木箱','Wooden case'),('9','其它','Other')");
		}

		static DlgAddPack Open()
		{
			return Ui.Show(new DlgAddPack("4M：纸箱", "3", "木", "厂", "10", "20", "30"));
		}

		[Fact]
		public void ShowsAndReturnsThePackTypeAndSizes()
		{
			DlgAddPack dlg = Open();
			ComboBox box = Ui.Get<ComboBox>(dlg, "cbxAddPack");
			Assert.Equal("4M：纸箱", box.Text);
			string[] items = new string[box.Items.Count];
			box.Items.CopyTo(items, 0);
			Assert.Equal(new[] { "2：木箱", "4M：纸箱", "9：其它" }, items);
			Assert.Equal("20", Ui.Get<TextBox>(dlg, "txtWide").Text);

			// Surrounding spaces are dropped: " 5 " comes back as "5".
			Ui.Get<TextBox>(dlg, "txtPackNum").Text = " 5 ";
			Ui.Click(Ui.Get<Button>(dlg, "btnOK"));
			Assert.Equal(1, dlg.nResult);
			Assert.Equal(new[] { "4M：纸箱", "5", "木", "厂", "10", "20", "30" },
				new[] { dlg.strAddPack, dlg.strPackNum, dlg.strMaterType, dlg.strFactory, dlg.strLong, dlg.strWide, dlg.strHeight });
		}

		[Fact]
		public void LeavingTheBoxLooksItsTextUp()
		{
			DlgAddPack dlg = Open();
			ComboBox box = Ui.Get<ComboBox>(dlg, "cbxAddPack");
			TextBox count = Ui.Get<TextBox>(dlg, "txtPackNum");
			// Leaving the box with part of a name, 纸, fills in the whole entry and lets the focus
			// go. Text that matches no entry stays, and the focus is pulled back to the box.
			box.Focus();
			box.Text = "纸";
			count.Focus();
			Application.DoEvents();
			Assert.Equal("4M：纸箱", box.Text);
			Assert.True(count.Focused);

			box.Focus();
			box.Text = "铁桶";
			count.Focus();
			Application.DoEvents();
			Assert.Equal("铁桶", box.Text);
			Assert.True(box.Focused);
			dlg.Close();
		}

		[Fact]
		public void SizeFieldsTakeOnlyNumbersAndEnterMovesOn()
		{
			DlgAddPack dlg = Open();
			TextBox txtLong = Ui.Get<TextBox>(dlg, "txtLong");
			// Key returns Handled. Digits, the point and backspace get through, and a letter is
			// swallowed. Enter is swallowed and moves to the next size field, going from txtHeight
			// back to the pack type box.
			Assert.False(Ui.Key(txtLong, '7'));
			Assert.False(Ui.Key(txtLong, '.'));
			Assert.False(Ui.Key(txtLong, '\b'));
			Assert.True(Ui.Key(txtLong, 'a'));
			Assert.True(Ui.Key(txtLong, '\r'));
			Assert.True(Ui.Get<TextBox>(dlg, "txtWide").Focused);
			Assert.True(Ui.Key(Ui.Get<TextBox>(dlg, "txtHeight"), '\r'));
			Assert.True(Ui.Get<ComboBox>(dlg, "cbxAddPack").Focused);
			dlg.Close();
		}

		[Fact]
		public void CancelReturnsNothing()
		{
			DlgAddPack dlg = Open();
			Ui.Click(Ui.Get<Button>(dlg, "btnCancel"));
			Assert.Equal(0, dlg.nResult);
			Assert.False(dlg.Visible);
		}
	}
}
