/*
 * Implements a search dialog that builds a WHERE-style condition from its filter fields and hands
 * it to initlvResult to fill the result list. The user then picks one or more rows, and their
 * number and status texts are left in the public strInvNo and strSendFlag fields for the caller to
 * read after Close. The query button picks the matching mode: BlurredQuery with substring LIKE
 * matches or Query with exact equality. The two date boxes are edited in place through
 * KeyPressDate, and the checkDate methods check them before a query. Each query rewrites the
 * public filter fields, and the date checks overwrite strYear, strMonth and strDay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using java.lang;
using com.ms.vjsharp.lang;
using module0;
using com.ms.wfc.data;
using System.Data.Odbc;


namespace module40
{
	public partial class DlgOutQuery : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.TextBox txtNumber;
		/// <summary>
		/// Command bound in the constructor to the connection from ClsDataBaseCheck.getConn().
		/// </summary>
		private Command stmt;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtConsignorCname;
		private System.Windows.Forms.CheckBox chkBlurredQuery;
		private System.Windows.Forms.TextBox txtConsignorCode;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtOutAplNo;
		private Recordset rtst=null;		


		/// <summary>
		/// NOTSEND to RSPSEND equal the cbxStatus indexes 0 to 3, which the query methods write
		/// straight into "SendFlag=n". All is index 4, the last item, which becomes
		/// "SendFlag&gt;=0".
		/// </summary>
		public const int NOTSEND=0;
		public const int PRESEND=1;
		public const int ENDSEND=2;
		public const int RSPSEND=3;
		public const int All=4;
		public const int TYPE_ALL=0;
		public const int TYPE_NOTSEND=1;
		public const int TYPE_PRESEND=2;
		public const int TYPE_SENDED=3;
		public const int TYPE_RSPSEND=4;
		public const int TYPE_DELETE=5;
		public const int OPEN=1;
		public const int COPY=2;
		public const int DELETE=3;
		/// <summary>
		/// Status-column text of the chosen rows; for several rows it is comma-joined in the same
		/// order as strInvNo.
		/// </summary>
		public String strSendFlag;

		/// <summary>
		/// Overwritten by checkDateStart and checkDateEnd with the parts of the last checked date;
		/// InitData and btnReset_Click use locals of the same names instead.
		/// </summary>
		public String strYear="";
		public String strMonth="";
		public String strDay="";

		/// <summary>
		/// Number-column text of the chosen rows. It is empty after cancel, and for a multi-row
		/// choice it is comma-joined, e.g. rows A and B give "A,B".
		/// </summary>
		public String strInvNo="";
		public bool bMultiSelect=false;

		/// <summary>
		/// The condition string last built by a query method; each query resets it to empty first.
		/// </summary>
		public string temp="";
		public string inv_no="";
		public int sendFlag=All;
		public string dateStart="";
		public string dateEnd="";
		public string outAplNo="";
		public string consignorCode="";
		public string consignorCname="";
		
		/// <summary>
		/// One sort-direction flag per sortable column 1 to 4; column 0 is never sorted, so the
		/// index is Column-1.
		/// </summary>
		public bool [] bSortStatus=new bool[4];

		public string strUserName=GlobalParam.getUserName();
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.ListView lvResult;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxStatus;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ImageList imageStatus;
		private System.Windows.Forms.TextBox txtDateEnd;
		private System.Windows.Forms.TextBox txtDateStart;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.Button btnCancle;
		private System.Windows.Forms.Button btnSure;
		private System.ComponentModel.IContainer components;		

		/// <summary>
		/// The list's MultiSelect follows the argument and decides whether double-click may choose
		/// a row.
		/// </summary>
		public DlgOutQuery(bool bMultiSelect) :base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			stmt=new Command();
			stmt.setActiveConnection(ClsDataBaseCheck.getConn());
			InitData();
			this.bMultiSelect=bMultiSelect;
			this.lvResult.MultiSelect=this.bMultiSelect;
		}
		public virtual void InitData()
		{
			// This selects the last item, index 4, which queries every status through
			// "SendFlag>=0". The combo box is a DropDownList, so after this the index is never -1
			// unless code changes it.
			this.cbxStatus.SelectedIndex=this.cbxStatus.Items.Count-1;
			// This placeholder passes both checkDateStart and txtDateStart_TextChanged, so the
			// default query ranges from it up to the end date.
			this.txtDateStart.Text="0000-00-00";

			System.DateTime curTime=System.DateTime.Now;
			// The end date is tomorrow, zero-padded to yyyy-MM-dd (month 3 becomes "03"), so that
			// entries stamped today fall below the upper bound.
			curTime = curTime.AddDays(1.0);
			String strYear=System.Convert.ToString(curTime.Year);				
			String strMonth=System.Convert.ToString(curTime.Month);
			String strDay=System.Convert.ToString(curTime.Day);
			if( StringImpl.length(strMonth) < 2 )
				strMonth="0"+strMonth;
			if( StringImpl.length(strDay) < 2 )
				strDay="0"+strDay;

			String strTomorrow=strYear+"-"+strMonth+"-"+strDay;
			this.txtDateEnd.Text=strTomorrow;
			this.chkBlurredQuery.Checked=true;
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources=new ResourceManager(typeof(DlgOutQuery));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtOutAplNo = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtConsignorCname = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtConsignorCode = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chkBlurredQuery = new System.Windows.Forms.CheckBox();
			this.txtDateEnd = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDateStart = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbxStatus = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnQuery = new System.Windows.Forms.Button();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.lblNumber = new System.Windows.Forms.Label();
			this.lvResult = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.imageStatus = new System.Windows.Forms.ImageList(this.components);
			this.btnCancle = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSure = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtOutAplNo,
																					this.label6,
																					this.txtConsignorCname,
																					this.label5,
																					this.txtConsignorCode,
																					this.label4,
																					this.chkBlurredQuery,
																					this.txtDateEnd,
																					this.label3,
																					this.txtDateStart,
																					this.label2,
																					this.cbxStatus,
																					this.label1,
																					this.btnReset,
																					this.btnQuery,
																					this.txtNumber,
																					this.lblNumber});
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 104);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtOutAplNo
			// 
			this.txtOutAplNo.Location = new System.Drawing.Point(248, 14);
			this.txtOutAplNo.Name = "txtOutAplNo";
			this.txtOutAplNo.Size = new System.Drawing.Size(168, 21);
			this.txtOutAplNo.TabIndex = 1;
			this.txtOutAplNo.Text = "";
			this.txtOutAplNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(200, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 17);
			this.label6.TabIndex = 4;
			this.label6.Text = "报检号";
			// 
			// txtConsignorCname
			// 
			this.txtConsignorCname.Location = new System.Drawing.Point(248, 44);
			this.txtConsignorCname.Name = "txtConsignorCname";
			this.txtConsignorCname.Size = new System.Drawing.Size(168, 21);
			this.txtConsignorCname.TabIndex = 3;
			this.txtConsignorCname.Text = "";
			this.txtConsignorCname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(176, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 17);
			this.label5.TabIndex = 13;
			this.label5.Text = "发货人中文";
			// 
			// txtConsignorCode
			// 
			this.txtConsignorCode.Location = new System.Drawing.Point(79, 44);
			this.txtConsignorCode.Name = "txtConsignorCode";
			this.txtConsignorCode.Size = new System.Drawing.Size(89, 21);
			this.txtConsignorCode.TabIndex = 2;
			this.txtConsignorCode.Text = "";
			this.txtConsignorCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 17);
			this.label4.TabIndex = 11;
			this.label4.Text = "发货人代码";
			// 
			// chkBlurredQuery
			// 
			this.chkBlurredQuery.Location = new System.Drawing.Point(431, 13);
			this.chkBlurredQuery.Name = "chkBlurredQuery";
			this.chkBlurredQuery.Size = new System.Drawing.Size(80, 23);
			this.chkBlurredQuery.TabIndex = 7;
			this.chkBlurredQuery.Text = "模糊查询";
			// 
			// txtDateEnd
			// 
			this.txtDateEnd.Location = new System.Drawing.Point(176, 76);
			this.txtDateEnd.Name = "txtDateEnd";
			this.txtDateEnd.Size = new System.Drawing.Size(68, 21);
			this.txtDateEnd.TabIndex = 5;
			this.txtDateEnd.Text = "";
			this.txtDateEnd.TextChanged += new System.EventHandler(this.txtDateEnd_TextChanged);
			this.txtDateEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownDel);
			this.txtDateEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressDate);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(153, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 17);
			this.label3.TabIndex = 8;
			this.label3.Text = "至";
			// 
			// txtDateStart
			// 
			this.txtDateStart.Location = new System.Drawing.Point(80, 76);
			this.txtDateStart.Name = "txtDateStart";
			this.txtDateStart.Size = new System.Drawing.Size(68, 21);
			this.txtDateStart.TabIndex = 4;
			this.txtDateStart.Text = "";
			this.txtDateStart.TextChanged += new System.EventHandler(this.txtDateStart_TextChanged);
			this.txtDateStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownDel);
			this.txtDateStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressDate);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 17);
			this.label2.TabIndex = 6;
			this.label2.Text = "创建时间";
			// 
			// cbxStatus
			// 
			this.cbxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStatus.Items.AddRange(new object[] {
														   "未选择单证",
														   "待发送单证",
														   "无回执单证",
														   "有回执单证",
														   "所有单证"});
			this.cbxStatus.Location = new System.Drawing.Point(304, 77);
			this.cbxStatus.Name = "cbxStatus";
			this.cbxStatus.Size = new System.Drawing.Size(112, 20);
			this.cbxStatus.TabIndex = 6;
			this.cbxStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(248, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 17);
			this.label1.TabIndex = 4;
			this.label1.Text = "处理状态";
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(431, 73);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(72, 24);
			this.btnReset.TabIndex = 9;
			this.btnReset.Text = "重置";
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(431, 41);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(72, 24);
			this.btnQuery.TabIndex = 8;
			this.btnQuery.Text = "查询";
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(79, 14);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(101, 21);
			this.txtNumber.TabIndex = 0;
			this.txtNumber.Text = "";
			this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// lblNumber
			// 
			this.lblNumber.AutoSize = true;
			this.lblNumber.Location = new System.Drawing.Point(20, 18);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(54, 17);
			this.lblNumber.TabIndex = 0;
			this.lblNumber.Text = "录入序号";
			// 
			// lvResult
			// 
			this.lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.columnHeader1,
																					  this.columnHeader2,
																					  this.columnHeader3,
																					  this.columnHeader4,
																					  this.columnHeader5});
			this.lvResult.FullRowSelect = true;
			this.lvResult.Location = new System.Drawing.Point(8, 120);
			this.lvResult.MultiSelect = false;
			this.lvResult.Name = "lvResult";
			this.lvResult.Size = new System.Drawing.Size(520, 296);
			this.lvResult.SmallImageList = this.imageStatus;
			this.lvResult.TabIndex = 1;
			this.lvResult.View = System.Windows.Forms.View.Details;
			this.lvResult.DoubleClick += new System.EventHandler(this.lvResult_DoubleClick);
			this.lvResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvResult_ColumnClik);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 40;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "录入序号";
			this.columnHeader2.Width = 120;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "处理状态";
			this.columnHeader3.Width = 75;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "创建时间";
			this.columnHeader4.Width = 135;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "报检号";
			this.columnHeader5.Width = 120;
			// 
			// imageStatus
			// 
			this.imageStatus.ImageSize = new System.Drawing.Size(16, 16);
			this.imageStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageStatus.ImageStream")));
			this.imageStatus.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnCancle
			// 
			this.btnCancle.Location = new System.Drawing.Point(448, 424);
			this.btnCancle.Name = "btnCancle";
			this.btnCancle.TabIndex = 3;
			this.btnCancle.Text = "取消";
			this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btnSure,
																				 this.groupBox1,
																				 this.lvResult,
																				 this.btnCancle});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(530, 455);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// btnSure
			// 
			this.btnSure.Location = new System.Drawing.Point(360, 424);
			this.btnSure.Name = "btnSure";
			this.btnSure.TabIndex = 2;
			this.btnSure.Text = "确定";
			this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
			// 
			// DlgOutQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(530, 455);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgOutQuery";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查询单证";
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		public static string  getCorrectValue(string strValue)
		{
			if(null==strValue)
				strValue="";
			return strValue;
		}
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// The checkbox starts checked through InitData and btnReset_Click, so substring
			// matching is the default.
			if(this.chkBlurredQuery.Checked)
				BlurredQuery();
			else
				Query();
		}
		/// <summary>
		/// Each filled field adds one clause, joined with " AND ". Number, inspection number and
		/// consignor fields become LIKE '%text%' matches. A status clause comes from the combo
		/// index, so with any item selected the condition is non-empty and initlvResult runs.
		/// </summary>
		public virtual void BlurredQuery()
		{
			
			this.temp="";
			this.inv_no=this.txtNumber.Text.Trim();
			this.sendFlag=this.cbxStatus.SelectedIndex;
			this.dateStart=this.txtDateStart.Text.Trim();
			this.dateEnd=this.txtDateEnd.Text.Trim();
			this.outAplNo=this.txtOutAplNo.Text.Trim();
			this.consignorCode=this.txtConsignorCode.Text.Trim();
			this.consignorCname=this.txtConsignorCname.Text.Trim();

				// The number clause comes first, so every later clause checks whether temp is
				// empty to decide between starting the string and prefixing " AND ".
				if(!this.inv_no.Equals(""))	
					this.temp=" inv_no Like '%"+GlobalFunc.getSqlString(inv_no)+"%'";	
				
				if(this.sendFlag>=0 && this.sendFlag<All)
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"SendFlag="+this.sendFlag;
					else
						this.temp=" SendFlag="+this.sendFlag;
				
				if(this.sendFlag==All)
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"SendFlag>=0";
					else
						this.temp=" SendFlag>=0";
				
				// Only a start date gives "Input_date > start", only an end date gives "< end",
				// and both give a BETWEEN range. A date that fails its check shows a message,
				// focuses the box and ends the query before anything is sent.
				if(!this.dateStart.Equals("") && this.dateEnd.Equals(""))
				{										
					if(!checkDateStart(dateStart))
					{
						MessageBox.Show(this,"起始日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateStart.Focus();
						return;
					}
					
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"Input_date > '" + GlobalFunc.getSqlString(dateStart) + "'";
					else
						this.temp=" Input_date > '"+GlobalFunc.getSqlString(dateStart)+"'";
				}
				else if(this.dateStart.Equals("") && !this.dateEnd.Equals(""))
				{
					if(!checkDateEnd(dateEnd))
					{
						MessageBox.Show(this,"终止日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateEnd.Focus();
						return;
					}					
					
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"Input_date < '"+ GlobalFunc.getSqlString(this.dateEnd) + "'";
					else
						this.temp="Input_date < '"+GlobalFunc.getSqlString(dateEnd) + "'";
				}
				else if(!this.dateStart.Equals("") && !this.dateEnd.Equals(""))
				{					
					if(!checkDateStart(dateStart))
					{
						MessageBox.Show(this,"起始日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateStart.Focus();
						return;
					}
					
					if(!checkDateEnd(dateEnd))
					{
						MessageBox.Show(this,"终止日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateEnd.Focus();
						return;
					}
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"(Input_date between '" + GlobalFunc.getSqlString(dateStart) + "' AND '"+GlobalFunc.getSqlString(dateEnd)+"')";
					else
						this.temp=" Input_date between '"+GlobalFunc.getSqlString(dateStart) + "' AND '"+GlobalFunc.getSqlString(dateEnd) + "'";
				}
				
				if(!this.outAplNo.Equals(""))
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+" Out_apl_no Like '%"+GlobalFunc.getSqlString(outAplNo)+"%' " ;
					else
						this.temp=" Out_apl_no Like '%" + GlobalFunc.getSqlString(outAplNo)+"%'";

				if(!this.consignorCode.Equals(""))
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+" Consignor_code Like '%"+GlobalFunc.getSqlString(consignorCode)+"%'" ;
					else
						this.temp=" Consignor_code Like '%"+GlobalFunc.getSqlString(consignorCode)+"%'";

				if(!this.consignorCname.Equals(""))
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+" Consignor_cn Like '%"+GlobalFunc.getSqlString(consignorCname)+"%'" ;
					else
						this.temp=" Consignor_cn Like '%"+GlobalFunc.getSqlString(consignorCname)+"%'";

				// An empty condition, possible only when SelectedIndex is -1 and no field is
				// filled, runs no query.
				if(!this.temp.Equals(""))
					initlvResult(this.temp);
				else
					return;				

		}
		/// <summary>
		/// Builds the same clauses in the same order as BlurredQuery, but the text fields use exact
		/// '=' equality instead of LIKE substring matches.
		/// </summary>
		public virtual void Query()
		{
			
			this.temp="";
			this.inv_no=this.txtNumber.Text.Trim();
			this.sendFlag=this.cbxStatus.SelectedIndex;
			this.dateStart=this.txtDateStart.Text.Trim();
			this.dateEnd=this.txtDateEnd.Text.Trim();
			this.outAplNo=this.txtOutAplNo.Text.Trim();
			this.consignorCode=this.txtConsignorCode.Text.Trim();
			this.consignorCname=this.txtConsignorCname.Text.Trim();

				if(!this.inv_no.Equals(""))	
					this.temp=" inv_no='"+GlobalFunc.getSqlString(inv_no)+"'";	
				
				if(this.sendFlag>=0 && this.sendFlag<All)
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"SendFlag="+this.sendFlag;
					else
						this.temp=" SendFlag="+this.sendFlag;

				if(this.sendFlag==All)
					
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"SendFlag>=0";
					else
						this.temp=" SendFlag>=0";				

				if(!this.dateStart.Equals("") && this.dateEnd.Equals(""))
				{
					if(!checkDateStart(dateStart))
					{
						MessageBox.Show(this,"起始日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateStart.Focus();
						return;
					}

					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"Input_date > '" + GlobalFunc.getSqlString(dateStart) + "'";
					else
						this.temp=" Input_date > '"+GlobalFunc.getSqlString(dateStart)+"'";
				}
				else if(this.dateStart.Equals("") && !this.dateEnd.Equals(""))
				{
					if(!checkDateEnd(dateEnd))
					{
						MessageBox.Show(this,"终止日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateEnd.Focus();
						return;
					}					

					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"Input_date < '" + GlobalFunc.getSqlString(dateEnd) + "'";
					else
						this.temp="Input_date < '"+GlobalFunc.getSqlString(dateEnd)+"'";
				}
				else if(!this.dateStart.Equals("") && !this.dateEnd.Equals(""))
				{
					if(!checkDateStart(dateStart))
					{
						MessageBox.Show(this,"起始日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateStart.Focus();
						return;
					}

					if(!checkDateEnd(dateEnd))
					{
						MessageBox.Show(this,"终止日期填写错误,请修改","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
						this.txtDateEnd.Focus();
						return;
					}
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+"(Input_date between '" + GlobalFunc.getSqlString(dateStart) + "' AND '"+GlobalFunc.getSqlString(dateEnd)+"')";
					else
						this.temp=" Input_date between '"+GlobalFunc.getSqlString(dateStart) + "' AND '"+GlobalFunc.getSqlString(dateEnd) + "'";
				}

				if(!this.outAplNo.Equals(""))
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+" Out_apl_no ='"+GlobalFunc.getSqlString(outAplNo)+"' " ;
					else
						this.temp=" Out_apl_no ='" + GlobalFunc.getSqlString(outAplNo)+"'";

				if(!this.consignorCode.Equals(""))
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+" Consignor_code='"+GlobalFunc.getSqlString(consignorCode)+"'" ;
					else
						this.temp=" Consignor_code='"+GlobalFunc.getSqlString(consignorCode)+"'";

				if(!this.consignorCname.Equals(""))
					if(!this.temp.Equals(""))
						this.temp=this.temp+" AND "+" Consignor_cn='"+GlobalFunc.getSqlString(consignorCname)+"'" ;
					else
						this.temp=" Consignor_cn='"+GlobalFunc.getSqlString(consignorCname)+"'";

				if(!this.temp.Equals(""))
					initlvResult(this.temp);
				else
					return;
				
		}
		/// <summary>
		/// Accepts any 10-character string. "0000-00-00" passes as a placeholder; any other value
		/// must have a year starting with '2' and a month and day part other than "00". Separators
		/// and digits are not checked here.
		/// </summary>
		public virtual bool checkDateStart(String dateStart)
		{			
			if( StringImpl.length(dateStart) != 10 )
				return false;
			else
			{
				if( !dateStart.Equals("0000-00-00"))
				{
					// Fixed offsets assume the yyyy-MM-dd layout that KeyPressDate keeps: year at
					// 0-3, month at 5-6, day at 8-9.
					strYear =dateStart.Substring(0, 4);
					strMonth = dateStart.Substring(5, 2);
					strDay = dateStart.Substring(8, 2);
					if( !strYear.StartsWith("2") ||
						strMonth.Equals("00") ||
						strDay.Equals("00"))
						return false;
				}
				return true;
			}
		}
		/// <summary>
		/// Same rules as checkDateStart, applied to the end date, and it overwrites the same
		/// strYear, strMonth and strDay fields.
		/// </summary>
		public virtual bool checkDateEnd(String dateEnd)
		{
		
		if( StringImpl.length(dateEnd) != 10 )
			return false;
		else
		{
				if(!dateEnd.Equals("0000-00-00"))
				{
				strYear =dateEnd.Substring(0, 4);
				strMonth = dateEnd.Substring(5, 2);
				strDay = dateEnd.Substring(8, 2);
				if( !strYear.StartsWith("2") ||
					strMonth.Equals("00") ||
					strDay.Equals("00") )
					return false;
				}
			return true;
		}
		}
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lvResult_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click chooses a row only in single-select mode; in multi-select the OK button
			// is the only way to return a choice.
			if(this.lvResult.MultiSelect )
				return;
			else
			{
				int nCount=lvResult.SelectedItems.Count;
				if(nCount==0)				
					MessageBox.Show(this,"您需要首先选择将打开的单证！","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				else
				{
					ListViewItem item=this.lvResult.SelectedItems[0];				
					// SubItems 1 and 2 are the number and status columns, in the column order set
					// in InitializeComponent.
					this.strInvNo=item.SubItems[1].Text;
					this.strSendFlag=item.SubItems[2].Text;
					if(!this.strInvNo.Equals(""))
						this.Close();
					else
						this.strInvNo="";				
				}			
			}
		}

		private void lvResult_ColumnClik(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Column 0 holds only the status icon and is not sortable.
			if(e.Column<=0)
				return;
			else
			{
				// XOR flips the stored direction, so repeated clicks on one column alternate the
				// sort order.
				bSortStatus[e.Column-1]^=true;
				GlobalFunc.SortTextItems(lvResult, e.Column, bSortStatus[e.Column-1],0,-1);
			}			
		}
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.txtNumber.Clear();
			// Restores the same defaults as InitData and also empties the result list.
			this.cbxStatus.SelectedIndex=this.cbxStatus.Items.Count-1;
			this.txtDateStart.Text="0000-00-00";

			System.DateTime curTime=System.DateTime.Now;
			curTime = curTime.AddDays(1.0);
			String strYear=System.Convert.ToString(curTime.Year);				
			String strMonth=System.Convert.ToString(curTime.Month);
			String strDay=System.Convert.ToString(curTime.Day);
			if( StringImpl.length(strMonth) < 2 )
				strMonth="0"+strMonth;
			if( StringImpl.length(strDay) < 2 )
				strDay="0"+strDay;

			String strTomorrow=strYear+"-"+strMonth+"-"+strDay;
			this.txtDateEnd.Text=strTomorrow;			
			
			this.txtOutAplNo.Clear();
			this.txtConsignorCode.Clear();
			this.txtConsignorCname.Clear();
			this.lvResult.Items.Clear();
			this.chkBlurredQuery.Checked=true;			
		}

		private void KeyDownDel(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Marks Delete as handled, leaving Backspace in KeyPressDate as the editing path for
			// the date boxes.
			if ( e.KeyCode.Equals(System.Windows.Forms.Keys.Delete) )
				e.Handled = true;
		}

		/// <summary>
		/// The date boxes are edited in overwrite mode: every key is marked handled, so the TextBox
		/// never inserts it, and this handler rewrites one character of the yyyy-MM-dd text in
		/// place and moves the caret itself.
		/// </summary>
		private void KeyPressDate(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;

			// Enter moves focus from start date to end date, and from end date to the status
			// combo.
			if( e.KeyChar==(char)Keys.Enter)
			{
				if( sender.Equals(this.txtDateStart) )
					this.txtDateEnd.Focus();
				else if( sender.Equals(this.txtDateEnd) )
					this.cbxStatus.Focus();
				return;
			}
			else
			{
				// The default that a too-short or fully selected text is reset to: the placeholder
				// for the start box and tomorrow for the end box.
				String strDefaultDate="";
				if( sender.Equals(this.txtDateStart) )
					strDefaultDate="0000-00-00";
				else if( sender.Equals(this.txtDateEnd) )
				{
					System.DateTime curDate=System.DateTime.Now;
					curDate = curDate.AddDays(1.0);
					String strYear=System.Convert.ToString(curDate.Year);					
					String strMonth=System.Convert.ToString(curDate.Month);
					String strDay=System.Convert.ToString(curDate.Day);
					if( StringImpl.length(strMonth) < 2 )
						strMonth="0"+strMonth;
					if( StringImpl.length(strDay) < 2 )
						strDay="0"+strDay;
					String strTomorrow=strYear+"-"+strMonth+"-"+strDay;
					strDefaultDate=strTomorrow;
				}
				TextBox t=(TextBox)sender;
				
				String strOldDate=t.Text.Trim();
				int iOldLength=StringImpl.length(strOldDate);
				// Any text shorter than 10 characters is replaced by the default before the key is
				// used, so later offsets can index positions 0 to 9.
				if ( iOldLength<10)
				{
					t.Text=strDefaultDate;
					t.SelectionStart=0;
					return;
				}
				int pos=t.SelectionStart;
				char ch=e.KeyChar;
				if( ch==(char)Keys.Back)
				{
					// Backspace over the whole text restores the default instead of zeroing one
					// digit.
					if( t.SelectionLength == 10)
					{
						t.Text=strDefaultDate;
						t.SelectionStart=0;
					}
					else
					{
						if( pos <= 0)
							return;
						// Steps left over the dashes: a caret at 5 zeroes position 3 and a caret
						// at 8 zeroes position 6, so the separators are never overwritten.
						pos--;
						if( pos == 4 )
							pos=3;
						if( pos == 7 )
							pos=6;

						StringBuffer sb=new StringBuffer( strOldDate );						
						sb.setCharAt(pos,'0');
						t.Text=sb.ToString();
						t.SelectionStart=pos;
					}
				} // ch == '\b'
				else
				{
					char firstMonthChar='0';
					if( ch >='0' && ch <= '9' )
					{
						if( pos == 10)
							return;

						// A caret just before a dash writes into the next digit, e.g. a caret at 4
						// writes the month tens at 5.
						if( pos == 4 )
							pos=5;
						else if( pos == 7 )
							pos=8;

						switch( pos )
						{
							// Per-position limits: the year must start with "20", the month tens
							// is 0 or 1, and the month ones is at most 2 after a '1' and not 0
							// after a '0'. The day tens is at most 3, and after a '3' the day ones
							// is at most 1. A rejected digit leaves the text unchanged.
							case 0:
								if( ch != '2' )
									return;
								break;
							case 1:
								if( ch != '0' )
									return;
								break;
							case 2:
								break;
							case 3:
								break;
							case 4:
								break;
							case 5:
								if( ch > '1' )
									return;
								break;
							case 6:
								firstMonthChar = StringImpl.charAt(strOldDate,5);
								if( firstMonthChar == '1' && ch > '2' )
									return;
								if( firstMonthChar == '0' && ch == '0' )
									return;
								break;
							case 7:
								break;									
							case 8:
								if( ch > '3' )
									return;
								break;
							case 9:
								firstMonthChar = StringImpl.charAt(strOldDate,8);
								if( firstMonthChar == '3' && ch > '1' )
									return;
								break;
						}

						StringBuffer sb=new StringBuffer( strOldDate );
						sb.setCharAt(pos,ch);
						t.Text=sb.ToString();
						sb=null;
						// The caret advances past the written digit and skips a dash, e.g. after
						// writing at 3 it lands on 5.
						pos++;
						if( pos == 4 )
							pos=5;
						else if( pos == 7)
							pos=8;
						t.SelectionStart=pos;
					}
					else
						return;
				} //ch is not '\b'
			}			
		}

		/// <summary>
		/// Resets the start box to the placeholder when its length is not 10 or a dash is missing
		/// at 4 or 7. The reset raises this event again, and the placeholder then passes.
		/// </summary>
		private void txtDateStart_TextChanged(object sender, System.EventArgs e)
		{
			String strDefaultDate="0000-00-00";
			TextBox t=(TextBox)sender;
			String strOldDate=t.Text.Trim();
			int iOldLength=StringImpl.length(strOldDate);
			if ( iOldLength!=10)
			{
				t.Text=strDefaultDate;
				return;
			}
			
			bool bRightDate=true;
			for(int i=0;i<iOldLength;i++)
			{
				char ch=StringImpl.charAt(strOldDate,i);
				if( i==4 || i== 7 )
				{
					if( ch != '-' )
					{
						bRightDate=false;
					}
				}
				else
				{
					// A bad separator is acted on at the next non-dash position, e.g. a wrong
					// character at 7 triggers the reset at index 8.
					if( !bRightDate )
					{
						t.Text=strDefaultDate;
						return;
					}						
				}							
			}
		}

		private void txtDateEnd_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter moves along number, inspection number, consignor code, consignor name and
			// start date; from the status combo it goes to the query button.
			if( e.KeyChar==(char)Keys.Enter )
			{
				if( sender.Equals(this.txtNumber) )
					this.txtOutAplNo.Focus();
				else if( sender.Equals(this.txtOutAplNo) )
					this.txtConsignorCode.Focus();
				else if( sender.Equals(this.txtConsignorCode) )
					this.txtConsignorCname.Focus();
				else if( sender.Equals(this.txtConsignorCname))
					this.txtDateStart.Focus();
				else if( sender.Equals(this.cbxStatus))
					this.btnQuery.Focus();
			}
		}

		private void btnCancle_Click(object sender, System.EventArgs e)
		{
			// Clearing both results tells the caller nothing was chosen.
			this.strInvNo="";
			this.strSendFlag="";
			this.Close();
		}

		private void btnSure_Click(object sender, System.EventArgs e)
		{
			// With no selection a message is shown and the dialog stays open; otherwise it closes
			// with the chosen values.
			int nCount=lvResult.SelectedItems.Count;
			if(nCount==0)
			{
				MessageBox.Show(this,"您需要首先选择单证！","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.strInvNo="";
			}
			else
			{
				if(nCount==1)
				{
					this.strInvNo=this.lvResult.SelectedItems[0].SubItems[1].Text;
					this.strSendFlag=this.lvResult.SelectedItems[0].SubItems[2].Text;
				}
				else if(nCount>1)
				{
					this.strInvNo="";
					// Rows with an empty number are skipped. The first kept row starts both
					// strings and later rows are appended after a comma, so strInvNo and
					// strSendFlag stay aligned.
					for(int i=0;i<nCount;i++)
					{
						ListViewItem item=lvResult.SelectedItems[i];
						String strInvNo=item.SubItems[1].Text;
						String strSt=item.SubItems[2].Text;						
						if(!strInvNo.Equals(""))
						{							
							if(this.strInvNo.Equals(""))
							{
								this.strInvNo=strInvNo;
								this.strSendFlag=strSt;
							}
							else
							{
								this.strInvNo=this.strInvNo+","+strInvNo;
								this.strSendFlag=this.strSendFlag+","+strSt;
							}
						}						
					}
				}
				if(this.strInvNo.Equals(""))
				{
					this.strInvNo="";
					this.Close();
				}
				else
					this.Close();								
			}
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}
		// <summary>
		// 返回Java 等价的 MemberwiseClone。
		// </summary>
		// <returns>
		// 返回Java 等价的 MemberwiseClone。
		// </returns>
		/// <exception cref="java.lang.CloneNotSupportedException">
		// CloneNotSupportedException
		// </exception>
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
