/*
 * Runs DlgOutQuery against four Ciq_Out_Apl rows with SendFlag 0 to 3. The tests cover queries by
 * number, consignor name, status and date range, whole or partial matching, refused dates, column
 * sorting, the returned selection, reset and the date boxes. Query fills one text box, clicks
 * btnQuery and reads back the 录入序号 column.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace module40.Tests
{
	public class DlgOutQueryTests
	{
		DlgOutQuery dlg;
		ListView list;

		public DlgOutQueryTests()
		{
			Db.Run("DELETE FROM Ciq_Out_Apl");
			// The columns run inv_no, SendFlag, Input_date, Out_apl_no, a consignor code, and the
			// consignor name that txtConsignorCname searches.
			Db.Run("INSERT INTO Ciq_Out_Apl VALUES ('A001',0,'2026-01-05 10:00:00','OUT1','C1','甲公司'),('A002',1,'2026-02-05 10:00:00','OUT2','C2','乙公司'),"
				+ "('B003',2,'2026-03-05 10:00:00','OUT3','C1','甲公司'),('B004',3,'2026-04-05 10:00:00','OUT4','C3','丙公司')");
		}

		void Open(bool bMultiSelect)
		{
			dlg = Ui.Show(new DlgOutQuery(bMultiSelect));
			list = Ui.Get<ListView>(dlg, "lvResult");
		}

		string Query(string field, string text)
		{
			if (field != null)
				Ui.Get<TextBox>(dlg, field).Text = text;
			Ui.Click(Ui.Get<Button>(dlg, "btnQuery"));
			// Column 1 holds inv_no. Column 0 is the item's own text, left empty so the row shows
			// only its status image.
			return Rows(1);
		}

		string Rows(int column)
		{
			string rows = "";
			foreach (ListViewItem item in list.Items)
				rows += item.SubItems[column].Text + " ";
			return rows.Trim();
		}

		static string Tomorrow()
		{
			return DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
		}

		[Fact]
		public void FuzzyQueryListsMatchesAndDoubleClickReturnsOne()
		{
			Open(false);
			Assert.Equal("A001 A002", Query("txtNumber", "A0"));
			// Column 2 is the cbxStatus entry indexed by SendFlag. The image index equals SendFlag
			// too, as A002's flag 1 shows.
			Assert.Equal("未选择单证 待发送单证", Rows(2));
			Assert.Equal("2026-02-05 10:00:00", list.Items[1].SubItems[3].Text);
			Assert.Equal("OUT2", list.Items[1].SubItems[4].Text);
			Assert.Equal(1, list.Items[1].ImageIndex);

			list.Items[1].Selected = true;
			Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal("A002", dlg.strInvNo);
			Assert.Equal("待发送单证", dlg.strSendFlag);
			Assert.False(dlg.Visible);
		}

		[Fact]
		public void TextFieldsMatchInPartOrWhole()
		{
			Open(false);
			Assert.Equal("A001 B003", Query("txtConsignorCname", "甲"));
			// With partial matching off only a whole value matches, so "甲" and "A0" find nothing.
			Ui.Get<CheckBox>(dlg, "chkBlurredQuery").Checked = false;
			Assert.Equal("", Query("txtConsignorCname", "甲"));
			Assert.Equal("A001 B003", Query("txtConsignorCname", "甲公司"));
			Assert.Equal("", Query("txtNumber", "A0"));
			Assert.Equal("A001", Query("txtNumber", "A001"));
			dlg.Close();
		}

		[Fact]
		public void StatusAndDateRangeFilter()
		{
			Open(false);
			ComboBox status = Ui.Get<ComboBox>(dlg, "cbxStatus");
			Assert.Equal("A001 A002 B003 B004", Query(null, null));
			// Status index 2 keeps the SendFlag 2 row. Index 4, the reset default, filters on no
			// status.
			status.SelectedIndex = 2;
			Assert.Equal("B003", Query(null, null));
			status.SelectedIndex = 4;
			Ui.Get<TextBox>(dlg, "txtDateStart").Text = "2026-02-01";
			Assert.Equal("A002 B003", Query("txtDateEnd", "2026-03-31"));
			dlg.Close();
		}

		[Fact]
		public void AWrongDateShowsItsMessageAndTakesTheFocus()
		{
			Open(false);
			CheckBox blurred = Ui.Get<CheckBox>(dlg, "chkBlurredQuery");
			TextBox start = Ui.Get<TextBox>(dlg, "txtDateStart");
			TextBox end = Ui.Get<TextBox>(dlg, "txtDateEnd");
			foreach (bool bBlurred in new[] { true, false })
			{
				blurred.Checked = bBlurred;
				start.Text = "2026-01-01";
				end.Text = "2026-02-01";
				Assert.Equal("A001", Query(null, null));

				// This start is refused with a message box captioned 提示信息, and the focus moves to
				// the refused box. The list stays as the last accepted query left it, as the end
				// of the loop checks, in both matching modes.
				start.Text = "1999-01-01";
				Assert.Equal("提示信息", Ui.MessageBoxOf(() => Query(null, null)));
				Assert.True(start.Focused);
				start.Text = "2026-01-01";
				end.Text = "1999-01-01";
				Assert.Equal("提示信息", Ui.MessageBoxOf(() => Query(null, null)));
				Assert.True(end.Focused);
				Assert.Equal("A001", Rows(1));
			}
			dlg.Close();
		}

		[Fact]
		public void AColumnClickSortsAndASecondReverses()
		{
			Open(false);
			Query(null, null);
			// Clicking column 2 sorts the rows by status text, and each row keeps its image. A
			// second click on the same column reverses the order.
			Ui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(2));
			Assert.Equal("A002 B003 B004 A001", Rows(1));
			Assert.Equal(1, list.Items[0].ImageIndex);
			Ui.Raise(list, "OnColumnClick", new ColumnClickEventArgs(2));
			Assert.Equal("A001 B004 B003 A002", Rows(1));
			Assert.Equal("未选择单证", list.Items[0].SubItems[2].Text);
			dlg.Close();
		}

		[Fact]
		public void OkReturnsTheChosenAndCancelNothing()
		{
			Open(true);
			Query(null, null);
			list.Items[0].Selected = true;
			list.Items[3].Selected = true;
			Ui.Click(Ui.Get<Button>(dlg, "btnSure"));
			// With multiple selection, the chosen numbers and statuses come back joined by commas,
			// in list order.
			Assert.Equal("A001,B004", dlg.strInvNo);
			Assert.Equal("未选择单证,有回执单证", dlg.strSendFlag);
			Assert.False(dlg.Visible);

			Open(false);
			Query(null, null);
			list.Items[2].Selected = true;
			Ui.Click(Ui.Get<Button>(dlg, "btnSure"));
			Assert.Equal("B003", dlg.strInvNo);

			Open(false);
			Query(null, null);
			list.Items[2].Selected = true;
			Ui.Click(Ui.Get<Button>(dlg, "btnCancle"));
			Assert.Equal("", dlg.strInvNo);
			Assert.Equal("", dlg.strSendFlag);
		}

		[Fact]
		public void ResetPutsBackTheDefaults()
		{
			Open(false);
			Ui.Get<ComboBox>(dlg, "cbxStatus").SelectedIndex = 1;
			Ui.Get<TextBox>(dlg, "txtDateStart").Text = "2026-01-01";
			Ui.Get<CheckBox>(dlg, "chkBlurredQuery").Checked = false;
			Query("txtNumber", "A002");
			Ui.Click(Ui.Get<Button>(dlg, "btnReset"));
			Assert.Equal("", Ui.Get<TextBox>(dlg, "txtNumber").Text);
			Assert.Equal(4, Ui.Get<ComboBox>(dlg, "cbxStatus").SelectedIndex);
			// Reset puts an all-zero date in the start box, tomorrow's date in the end box, and
			// empties the list.
			Assert.Equal("0000-00-00", Ui.Get<TextBox>(dlg, "txtDateStart").Text);
			Assert.Equal(Tomorrow(), Ui.Get<TextBox>(dlg, "txtDateEnd").Text);
			Assert.True(Ui.Get<CheckBox>(dlg, "chkBlurredQuery").Checked);
			Assert.Equal(0, list.Items.Count);
			dlg.Close();
		}

		[Fact]
		public void TypingADateOverwritesDigitByDigit()
		{
			Open(false);
			TextBox start = Ui.Get<TextBox>(dlg, "txtDateStart");
			// Typed digits overwrite the date in place rather than insert. These twelve keys leave
			// the date shown, with the caret at position 10, its end.
			start.SelectionStart = 0;
			foreach (char ch in "120261329321")
				Ui.Key(start, ch);
			Assert.Equal("2026-12-31", start.Text);
			Assert.Equal(10, start.SelectionStart);

			start.SelectionStart = 5;
			// Backspace just after a dash zeroes the year's last digit and leaves the caret before
			// it, at 3.
			Ui.Key(start, '\b');
			Assert.Equal("2020-12-31", start.Text);
			Assert.Equal(3, start.SelectionStart);

			start.SelectAll();
			// Erasing the whole text restores each box's default: zeros for the start, tomorrow
			// for the end.
			Ui.Key(start, '\b');
			Assert.Equal("0000-00-00", start.Text);
			TextBox end = Ui.Get<TextBox>(dlg, "txtDateEnd");
			end.Text = "2026-01-01";
			end.SelectAll();
			Ui.Key(end, '\b');
			Assert.Equal(Tomorrow(), end.Text);
			dlg.Close();
		}
	}
}
