using System;
using System.Collections;
using System.Windows.Forms;

namespace module0
{
	public class GlobalFunc
	{
		/// <summary>s ready to stand between single quotes in SQL: each ' doubled, null as "".</summary>
		public static string getSqlString(string s)
		{
			if (s == null)
				return "";
			return s.Replace("'", "''");
		}

		/// <summary>
		/// A code list entry reads code, full-width colon, name ("4M：纸箱"). nType 0 gives the
		/// code and 1 the name; text with no colon is no entry and gives "".
		/// </summary>
		public static string getCodeOrName(string strText, int nType)
		{
			int nPos = strText.IndexOf('：');
			if (nPos < 0)
				return "";
			if (nType == 0)
				return strText.Substring(0, nPos);
			return strText.Substring(nPos + 1);
		}

		/// <summary>
		/// Sorts the rows low to high (high -1: to the last row) by the text of sub-item nColumn.
		/// Each row keeps its sub-items and image.
		/// </summary>
		public static void SortTextItems(ListView listView, int nColumn, bool bAscending, int low, int high)
		{
			if (high == -1)
				high = listView.Items.Count - 1;
			ArrayList items = new ArrayList();
			for (int i = low; i <= high; i++)
				items.Add(listView.Items[i]);
			for (int i = low; i <= high; i++)
				listView.Items.RemoveAt(low);
			items.Sort(new TextComparer(nColumn, bAscending));
			for (int i = 0; i < items.Count; i++)
				listView.Items.Insert(low + i, (ListViewItem)items[i]);
		}

		private class TextComparer : IComparer
		{
			private int nColumn;
			private bool bAscending;

			public TextComparer(int nColumn, bool bAscending)
			{
				this.nColumn = nColumn;
				this.bAscending = bAscending;
			}

			public int Compare(object x, object y)
			{
				int n = string.CompareOrdinal(((ListViewItem)x).SubItems[nColumn].Text, ((ListViewItem)y).SubItems[nColumn].Text);
				return bAscending ? n : -n;
			}
		}
	}
}
