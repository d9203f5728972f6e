using System;
using System.Windows.Forms;
using com.ms.wfc.data;

namespace module40
{
	public partial class DlgOutQuery
	{
		/// <summary>
		/// Lists in lvResult, in place of what was there, the declarations that meet condition (a
		/// WHERE condition of given SQL), by inv_no: the status image, 录入序号, the status name as
		/// cbxStatus lists it, 创建时间 and 报检号.
		/// </summary>
		public virtual void initlvResult(string condition)
		{
			this.lvResult.Items.Clear();
			stmt.setCommandText("Select inv_no,SendFlag,Input_date,Out_apl_no From Ciq_Out_Apl where "+condition+" order by inv_no");
			try
			{
				rtst=stmt.execute();
			}
			catch(AdoException e)
			{
				Console.WriteLine(e.ToString());
				return;
			}
			while(!rtst.getEOF())
			{
				int nSendFlag=System.Convert.ToInt32(rtst.getField("SendFlag").getString());
				ListViewItem item=new ListViewItem("",nSendFlag);
				item.SubItems.Add(getCorrectValue(rtst.getField("inv_no").getString()));
				item.SubItems.Add((string)this.cbxStatus.Items[nSendFlag]);
				item.SubItems.Add(getCorrectValue(rtst.getField("Input_date").getString()));
				item.SubItems.Add(getCorrectValue(rtst.getField("Out_apl_no").getString()));
				this.lvResult.Items.Add(item);
				rtst.moveNext();
			}
			rtst.close();
		}
	}
}
