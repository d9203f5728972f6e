using System;
using System.Windows.Forms;

namespace module40
{
	public partial class DlgStdCode
	{
		/// <summary>
		/// Clear or requeryClear has emptied the grid's columns and cbxType. This gives the grid a
		/// column and cbxType an entry per caption in names, then a row per record of sql with the
		/// fields of vectField in order. An ADO error leaves the grid empty.
		/// </summary>
		public void initTable(string sql)
		{
			for(int i=0;i<names.Length;i++)
			{
				tblCodeShow.Columns.Add(names[i],120,HorizontalAlignment.Left);
				cbxType.Items.Add(names[i]);
			}
			stmt.setCommandText(sql);
			try
			{
				rtst=stmt.execute();
			}
			catch(com.ms.wfc.data.AdoException e)
			{
				Console.WriteLine(e.ToString());
				return;
			}
			while(!rtst.getEOF())
			{
				ListViewItem item=new ListViewItem(DlgOutQuery.getCorrectValue(rtst.getField((string)vectField.elementAt(0)).getString()));
				for(int i=1;i<vectField.size();i++)
					item.SubItems.Add(DlgOutQuery.getCorrectValue(rtst.getField((string)vectField.elementAt(i)).getString()));
				tblCodeShow.Items.Add(item);
				rtst.moveNext();
			}
			rtst.close();
		}
	}
}
