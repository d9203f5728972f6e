/*
 * Drives DlgStdCode over two code tables, countries and foreign ports, one of them with a quote in
 * a name. Choosing a tree node loads that table's rows, captions and search fields. A search
 * narrows the rows, show-all brings them back, and the root node empties the grid.
 */
using System.Windows.Forms;
using Xunit;

namespace module40.Tests
{
	public class DlgStdCodeTests
	{
		DlgStdCode dlg;
		TreeView tree;
		ListView grid;

		/// <summary>
		/// Each test gets a new dialog, since xUnit makes a new instance for each Fact.
		/// </summary>
		public DlgStdCodeTests()
		{
			Db.Run("DELETE FROM CiqS_C_Country_Region");
			Db.Run("INSERT INTO CiqS_C_Country_Region VALUES ('156','中国','China'),('840','美国','United States'),('392','日本','Japan')");
			Db.Run("DELETE FROM CiqS_C_For_Port");
			Db.Run("INSERT INTO CiqS_C_For_Port VALUES ('ORD','芝加哥','O''Hare'),('LAX','洛杉矶','Los Angeles')");
			dlg = Ui.Show(new DlgStdCode());
			tree = Ui.Get<TreeView>(dlg, "treeCode");
			grid = Ui.Get<ListView>(dlg, "tblCodeShow");
		}

		/// <summary>
		/// Selects the child node whose text is table, or the root when table is the root's text.
		/// DoEvents lets the selection handler fill the grid before the test reads it.
		/// </summary>
		void Choose(string table)
		{
			tree.ExpandAll();
			foreach (TreeNode node in tree.Nodes[0].Nodes)
				if (node.Text == table)
					tree.SelectedNode = node;
			if (table == tree.Nodes[0].Text)
				tree.SelectedNode = tree.Nodes[0];
			Application.DoEvents();
		}

		string Codes()
		{
			string codes = "";
			foreach (ListViewItem item in grid.Items)
				codes += item.Text + " ";
			return codes.Trim();
		}

		void Search(string caption, string text)
		{
			Ui.Get<ComboBox>(dlg, "cbxType").SelectedItem = caption;
			Ui.Get<TextBox>(dlg, "txtCondition").Text = text;
			Ui.Click(Ui.Get<Button>(dlg, "btnRequery"));
		}

		[Fact]
		public void ChoosingATableListsAllItsRows()
		{
			Choose("国家名称");
			Assert.Equal("156 840 392", Codes());
			Assert.Equal("代码 中文名称 英文名称", grid.Columns[0].Text + " " + grid.Columns[1].Text + " " + grid.Columns[2].Text);
			Assert.Equal("United States", grid.Items[1].SubItems[2].Text);
			// The counter reads 0 until a row is clicked, and its total is the row count.
			Assert.Equal("第0项，共3项", Ui.Get<Label>(dlg, "lblShow").Text);
			Assert.Equal(3, Ui.Get<ComboBox>(dlg, "cbxType").Items.Count);
			dlg.Close();
		}

		[Fact]
		public void SearchShowAllAndTheRowCounter()
		{
			Choose("国家名称");
			// A search matches part of the chosen column: 国 finds 中国 and 美国.
			Search("中文名称", "国");
			Assert.Equal("156 840", Codes());

			Ui.Get<TextBox>(dlg, "txtCondition").Text = "日";
			Ui.Raise(Ui.Get<TextBox>(dlg, "txtCondition"), "OnKeyUp", new KeyEventArgs(Keys.Return));
			Assert.Equal("392", Codes());

			Ui.Click(Ui.Get<Button>(dlg, "btnShowAll"));
			Assert.Equal("156 840 392", Codes());
			// Show-all keeps the search field and text as they were.
			Assert.Equal("中文名称", Ui.Get<ComboBox>(dlg, "cbxType").SelectedItem);
			Assert.Equal("日", Ui.Get<TextBox>(dlg, "txtCondition").Text);

			grid.Items[1].Selected = true;
			Ui.Raise(grid, "OnClick", System.EventArgs.Empty);
			// Clicking the second row gives 2, because the counter counts from 1.
			Assert.Equal("第2项，共3项", Ui.Get<Label>(dlg, "lblShow").Text);
			dlg.Close();
		}

		[Fact]
		public void SearchTextWithAQuoteFindsItsRow()
		{
			Choose("国外港口");
			Search("英文名称", "O'H");
			Assert.Equal("ORD", Codes());
			dlg.Close();
		}

		[Fact]
		public void TheRootEmptiesTheGridAndTheSameTableLoadsAgain()
		{
			Choose("国家名称");
			Choose("标准代码");
			// After the root the grid is empty and searching is disabled. Choosing the same table
			// again reloads all three rows.
			Assert.Equal(0, grid.Items.Count);
			Assert.Equal("第0项，共0项", Ui.Get<Label>(dlg, "lblShow").Text);
			Assert.False(Ui.Get<Button>(dlg, "btnRequery").Enabled);
			Assert.False(Ui.Get<TextBox>(dlg, "txtCondition").Enabled);

			Choose("国家名称");
			Assert.Equal("156 840 392", Codes());
			Assert.Equal("第0项，共3项", Ui.Get<Label>(dlg, "lblShow").Text);
			dlg.Close();
		}
	}
}
