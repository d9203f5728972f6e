/*
 * Opens FrmSanitation with a value of the form flag|method codes. Flag 0 selects 已处理 and ticks the
 * box of each method code, and flag 1 selects 未处理.
 */
using System.Windows.Forms;
using Xunit;

namespace module40.Tests
{
	public class FrmSanitationTests
	{
		[Fact]
		public void ReturnsTheTickedMethodsOfATreatment()
		{
			FrmSanitation form = Ui.Show(new FrmSanitation("0|a|c"));
			Assert.Equal("已处理", Ui.Get<ComboBox>(form, "cbxSanitation").Text);
			Assert.True(Ui.Get<CheckBox>(form, "chkWorm").Checked);
			Assert.False(Ui.Get<CheckBox>(form, "chksterilize").Checked);
			Assert.True(Ui.Get<CheckBox>(form, "chkSuffocating").Checked);

			Ui.Click(Ui.Get<Button>(form, "btnOK"));
			// The ticked methods come back as code and name, each followed by a space. The value
			// comes back unchanged, with iDialogResult 1.
			Assert.Equal("a喷洒除虫 c熏蒸 ", form.strSanitation);
			Assert.Equal("0|a|c", form.strSanitationValue);
			Assert.Equal(1, form.iDialogResult);
			Assert.False(form.Visible);
		}

		[Fact]
		public void UntreatedReturnsItsCodeAndCloseReturnsNothing()
		{
			FrmSanitation form = Ui.Show(new FrmSanitation("0|b"));
			// Choosing the second entry clears the ticks. OK then gives its code, full-width colon
			// and name, and the value "1".
			Ui.Get<ComboBox>(form, "cbxSanitation").SelectedIndex = 1;
			Assert.False(Ui.Get<CheckBox>(form, "chksterilize").Checked);
			Ui.Click(Ui.Get<Button>(form, "btnOK"));
			Assert.Equal("1：未处理", form.strSanitation);
			Assert.Equal("1", form.strSanitationValue);
			Assert.Equal(1, form.iDialogResult);

			form = Ui.Show(new FrmSanitation("1"));
			Assert.Equal("未处理", Ui.Get<ComboBox>(form, "cbxSanitation").Text);
			Ui.Click(Ui.Get<Button>(form, "btnCanel"));
			Assert.Equal(0, form.iDialogResult);
			Assert.False(form.Visible);
		}

		[Fact]
		public void TreatedWithNoMethodShowsAMessageAndStaysOpen()
		{
			FrmSanitation form = Ui.Show(new FrmSanitation(" "));
			Assert.Equal("已处理", Ui.Get<ComboBox>(form, "cbxSanitation").Text);
			// A treated value with no method ticked is refused: a 系统提示 box appears, the form stays
			// open, and iDialogResult stays 0.
			Assert.Equal("系统提示", Ui.MessageBoxOf(() => Ui.Click(Ui.Get<Button>(form, "btnOK"))));
			Assert.True(form.Visible);
			Assert.Equal(0, form.iDialogResult);
			form.Close();
		}
	}
}
