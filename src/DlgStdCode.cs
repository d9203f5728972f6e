/*
 * Lets the user browse code tables through a tree. Picking a leaf node maps its caption to one
 * database table, loads every row into the grid, and lets the user filter that table on one chosen
 * column with a LIKE search. Each getCiqS_* method sets the table name, appends its column names
 * to vectField and replaces names with matching display labels, so the two lists line up by index.
 * getRecordeSetData turns that state into a SELECT statement and passes it to initTable.
 * strOldTreeNodeName remembers the loaded node, so selecting it again skips the reload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Resources;
using java.util;

namespace module40
{
	public partial class DlgStdCode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.TreeView treeCode;
		private System.Windows.Forms.ListView tblCodeShow;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Label lblShow;
		private System.Windows.Forms.ColumnHeader clhCode;
		private System.Windows.Forms.ColumnHeader clhCnName;
		private System.Windows.Forms.ColumnHeader clhEnName;
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.Button btnRequery;
		private System.Windows.Forms.Button btnShowAll;
		private System.Windows.Forms.TextBox txtCondition;
		private System.Windows.Forms.ComboBox cbxType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private com.ms.wfc.data.Command stmt=null;
		private com.ms.wfc.data.Recordset rtst=null;
		/// <summary>
		/// Display labels for the loaded table, parallel to vectField by index. A query type chosen
		/// in cbxType is matched against these to pick the SQL column.
		/// </summary>
		public string[] names=new string[] {};
		public java.util.Vector vectData=new java.util.Vector();
		/// <summary>
		/// Column names of the loaded table, in SELECT order. The getCiqS_* methods only append, so
		/// this must be emptied before each load, or columns from the previous table would remain.
		/// </summary>
		public java.util.Vector vectField=new java.util.Vector();
		private string strTableName="" ;//查询的表名
		private string strOldTreeNodeName="";//点击树节点以上次保存的树名称
		private string strType="";//所选择的查询类型
		private string strCondi="";//输入的查询条件
		/// <summary>
		/// Builds the controls first, then creates the database command and attaches it to the
		/// connection returned by module0.ClsDataBaseCheck.getConn().
		/// </summary>
		public DlgStdCode()
		{
			InitializeComponent();
			stmt=new com.ms.wfc.data.Command();
			stmt.setActiveConnection(module0.ClsDataBaseCheck.getConn());
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

#region Designer generated code
		/// <summary>
		/// The leaf captions of treeCode are the keys that getData and getRequeryData compare
		/// against, so a node renamed here without changing those comparisons loads nothing. The
		/// root caption 标准代码 is checked elsewhere as the node that is not a table.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(DlgStdCode) );
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.lblShow = new System.Windows.Forms.Label();
			this.tblCodeShow = new System.Windows.Forms.ListView();
			this.clhCode = new System.Windows.Forms.ColumnHeader();
			this.clhCnName = new System.Windows.Forms.ColumnHeader();
			this.clhEnName = new System.Windows.Forms.ColumnHeader();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.btnRequery = new System.Windows.Forms.Button();
			this.btnShowAll = new System.Windows.Forms.Button();
			this.txtCondition = new System.Windows.Forms.TextBox();
			this.cbxType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.treeCode = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList( this.components );
			this.pnlBottom.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.AddRange( new System.Windows.Forms.Control[] {
																					 this.btnBack,
																					 this.lblShow,
																					 this.tblCodeShow,
																					 this.groupBox,
																					 this.treeCode} );
			this.pnlBottom.Location = new System.Drawing.Point( 6, 10 );
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size( 570, 360 );
			this.pnlBottom.TabIndex = 0;
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point( 492, 330 );
			this.btnBack.Name = "btnBack";
			this.btnBack.TabIndex = 4;
			this.btnBack.Text = "关闭(&C)";
			this.btnBack.Click += new System.EventHandler( this.btnBack_Click );
			// 
			// lblShow
			// 
			this.lblShow.AutoSize = true;
			this.lblShow.Font = new System.Drawing.Font( "SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)) );
			this.lblShow.ForeColor = System.Drawing.Color.Blue;
			this.lblShow.Location = new System.Drawing.Point( 143, 333 );
			this.lblShow.Name = "lblShow";
			this.lblShow.Size = new System.Drawing.Size( 105, 19 );
			this.lblShow.TabIndex = 3;
			this.lblShow.Text = "第0项，共0项";
			// 
			// tblCodeShow
			// 
			this.tblCodeShow.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
																						   this.clhCode,
																						   this.clhCnName,
																						   this.clhEnName} );
			this.tblCodeShow.FullRowSelect = true;
			this.tblCodeShow.GridLines = true;
			this.tblCodeShow.Location = new System.Drawing.Point( 144, 77 );
			this.tblCodeShow.Name = "tblCodeShow";
			this.tblCodeShow.Size = new System.Drawing.Size( 426, 243 );
			this.tblCodeShow.TabIndex = 2;
			this.tblCodeShow.View = System.Windows.Forms.View.Details;
			this.tblCodeShow.Click += new System.EventHandler( this.tblCodeShow_Click );
			this.tblCodeShow.KeyUp += new System.Windows.Forms.KeyEventHandler( this.tblCodeShow_KeyUp );
			this.tblCodeShow.SelectedIndexChanged += new System.EventHandler( this.tblCodeShow_SelectedIndexChanged );
			// 
			// clhCode
			// 
			this.clhCode.Text = "代码";
			this.clhCode.Width = 45;
			// 
			// clhCnName
			// 
			this.clhCnName.Text = "中文名称";
			this.clhCnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.clhCnName.Width = 187;
			// 
			// clhEnName
			// 
			this.clhEnName.Text = "英文名称";
			this.clhEnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.clhEnName.Width = 190;
			// 
			// groupBox
			// 
			this.groupBox.Controls.AddRange( new System.Windows.Forms.Control[] {
																					this.btnRequery,
																					this.btnShowAll,
																					this.txtCondition,
																					this.cbxType,
																					this.label3,
																					this.label2} );
			this.groupBox.Location = new System.Drawing.Point( 144, -6 );
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size( 426, 72 );
			this.groupBox.TabIndex = 1;
			this.groupBox.TabStop = false;
			// 
			// btnRequery
			// 
			this.btnRequery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRequery.Location = new System.Drawing.Point( 322, 42 );
			this.btnRequery.Name = "btnRequery";
			this.btnRequery.Size = new System.Drawing.Size( 96, 23 );
			this.btnRequery.TabIndex = 5;
			this.btnRequery.Text = "查询提交(&R)";
			this.btnRequery.Click += new System.EventHandler( this.btnRequery_Click );
			// 
			// btnShowAll
			// 
			this.btnShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowAll.Location = new System.Drawing.Point( 322, 14 );
			this.btnShowAll.Name = "btnShowAll";
			this.btnShowAll.Size = new System.Drawing.Size( 96, 23 );
			this.btnShowAll.TabIndex = 4;
			this.btnShowAll.Text = "查看所有(&A)";
			this.btnShowAll.Click += new System.EventHandler( this.btnShowAll_Click );
			// 
			// txtCondition
			// 
			this.txtCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCondition.Location = new System.Drawing.Point( 106, 43 );
			this.txtCondition.Name = "txtCondition";
			this.txtCondition.Size = new System.Drawing.Size( 208, 21 );
			this.txtCondition.TabIndex = 3;
			this.txtCondition.Text = "";
			this.txtCondition.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtCondition_KeyUp );
			// 
			// cbxType
			// 
			this.cbxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbxType.Location = new System.Drawing.Point( 106, 15 );
			this.cbxType.Name = "cbxType";
			this.cbxType.Size = new System.Drawing.Size( 208, 20 );
			this.cbxType.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 20, 46 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 79, 14 );
			this.label3.TabIndex = 1;
			this.label3.Text = "录入查询条件";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 20, 22 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 79, 14 );
			this.label2.TabIndex = 0;
			this.label2.Text = "选择查询方式";
			// 
			// treeCode
			// 
			this.treeCode.HideSelection = false;
			this.treeCode.ImageList = this.imageList;
			this.treeCode.Name = "treeCode";
			this.treeCode.Nodes.AddRange( new System.Windows.Forms.TreeNode[] {
																				   new System.Windows.Forms.TreeNode("标准代码", 0, 0, new System.Windows.Forms.TreeNode[] {
																																											new System.Windows.Forms.TreeNode("集装箱类别", 1, 1),
																																											new System.Windows.Forms.TreeNode("国家名称", 1, 1),
																																											new System.Windows.Forms.TreeNode("国内城市", 1, 1),
																																											new System.Windows.Forms.TreeNode("企业性质", 1, 1),
																																											new System.Windows.Forms.TreeNode("所需单据", 1, 1),
																																											new System.Windows.Forms.TreeNode("报检类别", 1, 1),
																																											new System.Windows.Forms.TreeNode("随附单据", 1, 1),
																																											new System.Windows.Forms.TreeNode("国外港口", 1, 1),
																																											new System.Windows.Forms.TreeNode("数重量单位", 1, 1),
																																											new System.Windows.Forms.TreeNode("货币单位", 1, 1),
																																											new System.Windows.Forms.TreeNode("贸易方式", 1, 1),
																																											new System.Windows.Forms.TreeNode("运输工具", 1, 1),
																																											new System.Windows.Forms.TreeNode("用途", 1, 1),
																																											new System.Windows.Forms.TreeNode("国内港口", 1, 1),
																																											new System.Windows.Forms.TreeNode("HS编码", 1, 1),
																																											new System.Windows.Forms.TreeNode("报检机构", 1, 1),
																																											new System.Windows.Forms.TreeNode("包装类别", 1, 1)})} );
			this.treeCode.Size = new System.Drawing.Size( 135, 360 );
			this.treeCode.TabIndex = 0;
			this.treeCode.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.treeCode_AfterSelect );
			this.treeCode.Enter += new System.EventHandler( this.treeCode_Enter );
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList.ImageSize = new System.Drawing.Size( 16, 16 );
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "imageList.ImageStream" )));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// DlgStdCode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 6, 14 );
			this.ClientSize = new System.Drawing.Size( 580, 380 );
			this.Controls.AddRange( new System.Windows.Forms.Control[] {
																		   this.pnlBottom} );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgStdCode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查询标准代码";
			this.pnlBottom.ResumeLayout( false );
			this.groupBox.ResumeLayout( false );
			this.ResumeLayout( false );
		}
#endregion
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void btnShowAll_click(object sender, System.EventArgs e)
		{
			if(strOldTreeNodeName==null||strOldTreeNodeName.Equals("")) return;
			String strTemp=treeCode.SelectedNode.Text;
			if(strTemp.Equals("标准代码")) return ;
			showAll(strOldTreeNodeName);
		}
		/// <summary>
		/// Reloads every row of the table named by str. The query type and condition are saved in
		/// locals before Clear wipes the combo box and text box, then put back so the search inputs
		/// survive. The locals shadow the fields of the same name, which Clear leaves empty.
		/// </summary>
		public void showAll(String str)
		{
			if(""==str) return;
			String strType=((String)cbxType.SelectedItem);
			String strCondi=txtCondition.Text;
			strOldTreeNodeName=str;
			Clear();
			getData(str);

			cbxType.SelectedItem=strType;
			txtCondition.Text=strCondi;
			showNumber();
		}
		/// <summary>
		/// Reruns the load for str as a filtered query. Unlike showAll it uses requeryClear, which
		/// keeps the strType and strCondi fields set by btnRequery_Click, because
		/// getRecordeSetData(0) reads them to build the WHERE clause.
		/// </summary>
		public void Requery(String str)
		{
			if(""==str) return;
			String strType=((String)cbxType.SelectedItem);
			String strCondi=txtCondition.Text;
			strOldTreeNodeName=str;
			requeryClear();
			getRequeryData(str);
			cbxType.SelectedItem=strType;
			txtCondition.Text=strCondi;
			showNumber();
		}

		public void requeryClear()
		{
			tblCodeShow.Items.Clear();
			// ListView.Clear removes the columns as well as the items, so the grid is rebuilt from
			// scratch by the next load.
			tblCodeShow.Clear();
			vectField.removeAllElements();
			strTableName="";
			cbxType.Items.Clear();
		}
		/// <summary>
		/// Uses the same caption-to-table dispatch as getData but ends in the filtered path. An
		/// unknown caption returns before any SQL is built.
		/// </summary>
		public void getRequeryData(String strTemp)
		{
			if(strTemp.CompareTo("集装箱类别")==0)       getCiqS_C_Container_Scale();
			else if(strTemp.CompareTo("国家名称")==0)    getCiqS_C_Country_Region();
			else if(strTemp.CompareTo("国内城市")==0)    getCiqS_C_Dom_Region();
			else if(strTemp.CompareTo("企业性质")==0)    getCiqS_C_Ent_Eco_Type();
			else if(strTemp.CompareTo("所需单据")==0)    getCiqS_C_Exp_Cert();
			else if(strTemp.CompareTo("报检类别")==0)    getCiqS_C_Exp_Decl_Type();
			else if(strTemp.CompareTo("随附单据")==0)    getCiqS_C_Exp_Note();
			else if(strTemp.CompareTo("国外港口")==0)    getCiqS_C_For_Port();
			else if(strTemp.CompareTo("数重量单位")==0)  getCiqS_C_Measure_Unit();
			else if(strTemp.CompareTo("货币单位")==0)    getCiqS_C_Money_Kind();
			else if(strTemp.CompareTo("贸易方式")==0)    getCiqS_C_Trade_Mode();
			else if(strTemp.CompareTo("运输方式")==0)    getCiqS_C_Transport_Mode();
			else if(strTemp.CompareTo("运输工具")==0)    getCiqS_C_Transport_Mode_Dev();
			else if(strTemp.CompareTo("用途")==0)        getCiqS_C_Usage();
			else if(strTemp.CompareTo("国内港口")==0)    getCiqS_T_Domestic_Port();
			else if(strTemp.CompareTo("HS编码")==0)      getCiqS_T_HS_CODE();
			else if(strTemp.CompareTo("报检机构")==0)    getCiqS_T_Org_Info();
			else if(strTemp.CompareTo("包装类别")==0)    getCiqS_T_Pack_Type();
			else return;
			getRecordeSetData(0);
		}
		
		private void tblCodeShow_Click(object sender, System.EventArgs e)
		{
			showNumber();
		}

		private void treeCode_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The root node "标准代码" is not a table. Selecting it disables the search controls,
			// empties the grid and counter, and forgets the table that was loaded.
			String strTemp=treeCode.SelectedNode.Text;
			treeCode.Refresh();
			if(strTemp.Equals("标准代码"))
			{
				cbxType.Enabled=false;
				cbxType.BackColor=Color.FromKnownColor(KnownColor.Control);
				cbxType.SelectedIndex=-1;
				txtCondition.Enabled=false;
				txtCondition.BackColor=Color.FromKnownColor(KnownColor.Control);
				txtCondition.Text="";
				btnRequery.Enabled=false;
				btnShowAll.Enabled=false;
				tblCodeShow.Items.Clear();
				lblShow.Text="第0项，共0项";
				strOldTreeNodeName="";
			}
			else
			{
				cbxType.Enabled=true;
				cbxType.BackColor=Color.FromKnownColor(KnownColor.Window);
				txtCondition.Enabled=true;
				txtCondition.BackColor=Color.FromKnownColor(KnownColor.Window);
				btnRequery.Enabled=true;
				btnShowAll.Enabled=true;
				// Enabling comes before the load, so the search controls become usable even when
				// Refresh skips reloading the same node.
				Refresh(strTemp);
			}
		}
		public void Refresh(String str)
		{
			if(""==str) return;
			// Reselecting the node that is already loaded does not reload it. The root node resets
			// strOldTreeNodeName, so a table chosen again after it is loaded anew.
			if(str==strOldTreeNodeName) return;
			strOldTreeNodeName=str;
			Clear();
			getData(str);
			showNumber();
		}
		/// <summary>
		/// Resets everything a table load depends on, including the query fields strType and
		/// strCondi, so a show-all never carries a previous filter.
		/// </summary>
		public void Clear()
		{
			tblCodeShow.Columns.Clear();
			tblCodeShow.Items.Clear();
			vectField.removeAllElements();
			strTableName="";
			txtCondition.Text="";
			cbxType.Text="";
			cbxType.Items.Clear();
			strType="";
			strCondi="";
		}

		/// <summary>
		/// Maps a tree caption to its table getter, then runs the unfiltered load (mode 1). A
		/// caption not listed returns without touching the grid, leaving it as Clear left it.
		/// </summary>
		public void getData(String strTemp)
		{
			if(strTemp.CompareTo("集装箱类别")==0)       getCiqS_C_Container_Scale();
			else if(strTemp.CompareTo("国家名称")==0)    getCiqS_C_Country_Region();
			else if(strTemp.CompareTo("国内城市")==0)    getCiqS_C_Dom_Region();
			else if(strTemp.CompareTo("企业性质")==0)    getCiqS_C_Ent_Eco_Type();
			else if(strTemp.CompareTo("所需单据")==0)    getCiqS_C_Exp_Cert();
			else if(strTemp.CompareTo("报检类别")==0)    getCiqS_C_Exp_Decl_Type();
			else if(strTemp.CompareTo("随附单据")==0)    getCiqS_C_Exp_Note();
			else if(strTemp.CompareTo("国外港口")==0)    getCiqS_C_For_Port();
			else if(strTemp.CompareTo("数重量单位")==0)  getCiqS_C_Measure_Unit();
			else if(strTemp.CompareTo("货币单位")==0)    getCiqS_C_Money_Kind();
			else if(strTemp.CompareTo("贸易方式")==0)    getCiqS_C_Trade_Mode();
			else if(strTemp.CompareTo("运输方式")==0)    getCiqS_C_Transport_Mode();
			else if(strTemp.CompareTo("运输工具")==0)    getCiqS_C_Transport_Mode_Dev();
			else if(strTemp.CompareTo("用途")==0)        getCiqS_C_Usage();
			else if(strTemp.CompareTo("国内港口")==0)    getCiqS_T_Domestic_Port();
			else if(strTemp.CompareTo("HS编码")==0)      getCiqS_T_HS_CODE();
			else if(strTemp.CompareTo("报检机构")==0)    getCiqS_T_Org_Info();
			else if(strTemp.CompareTo("包装类别")==0)    getCiqS_T_Pack_Type();
			else return;
			getRecordeSetData(1);
		}

		/// <summary>
		/// Builds a SELECT over every name in vectField. Example: after getCiqS_C_Country_Region,
		/// with strType 中文名称 and strCondi ab, names index 1 picks X_CnName and the text becomes
		/// Select X_code,X_CnName,X_EnName  From CiqS_C_Country_Region where X_CnName like '%ab%'.
		/// </summary>
		public void getRecordeSetData(int nType)
		{
			if("".Equals(strTableName)||strTableName==null ) return;
			String strSQL="Select ";
			int nVec=vectField.size();

			if(nType==0)//查询
			{
				// The filtered path needs both a query type and a condition. If either is empty,
				// nothing runs and the grid stays as requeryClear left it.
				if(strType.CompareTo("")==0||strType==null||strCondi==null||strCondi.CompareTo("")==0)return;
				int nNames=names.Length;
				// names and vectField must have the same length, since the index found in names is
				// used to read vectField.
				if(nVec!=nNames) return;
				String strField="";
				for(int i=0;i<nNames;i++)
				{
					if(strType.CompareTo(names[i])==0)
					{
						strField=(String)(vectField.elementAt(i));
						break;
					}
				}
				// A query type that matches no label leaves strField empty and stops here.
				if(strField.CompareTo("")==0)return;
				for(int i=0;i<nVec;i++)
				{
					// The last column is followed by a space instead of a comma, so the list ends
					// before From.
					if(i==(nVec-1))	strSQL=strSQL+((String)vectField.elementAt(i))+" ";
					else strSQL=strSQL+((String)vectField.elementAt(i))+",";
				}
				strSQL=strSQL+" From "+strTableName+" ";
				// Single quotes in the condition are doubled, so O'Hara stays inside the SQL
				// literal as O''Hara. The % on both sides makes it a contains match.
				strSQL=strSQL+"where "+strField+" like '%" + strCondi.Replace("'","''") + "%'";
			}
			else//查询所有
			{
				for(int i=0;i<nVec;i++)
				{
					if(i==(nVec-1))	strSQL=strSQL+((String)vectField.elementAt(i))+" ";
					else strSQL=strSQL+((String)vectField.elementAt(i))+",";
				}
				strSQL=strSQL+" From "+strTableName;
			}
			// Both query paths end here. initTable fills the grid from this SQL text.
			initTable(strSQL);
		}

		/// <summary>
		/// Does nothing until a table has been loaded, or while the root node is selected.
		/// </summary>
		private void btnShowAll_Click(object sender, System.EventArgs e)
		{
			if(strOldTreeNodeName==null||strOldTreeNodeName.Equals("")) return;
			String strTemp=treeCode.SelectedNode.Text;
			if(strTemp.Equals("标准代码")) return;
			showAll(strOldTreeNodeName);
		}

		/// <summary>
		/// Pressing Enter in the condition box submits the search just as the requery button does.
		/// </summary>
		private void txtCondition_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode.Equals(System.Windows.Forms.Keys.Return))
				btnRequery_Click(null, null);
		}

		/// <summary>
		/// Expands the whole tree whenever it gains focus.
		/// </summary>
		private void treeCode_Enter(object sender, System.EventArgs e)
		{
			this.treeCode.ExpandAll();
		}

		/// <summary>
		/// Each getter sets strTableName, appends the table's columns to vectField and replaces
		/// names with labels in the same order. The code column is always first, labelled 代码.
		/// </summary>
		public void getCiqS_C_Container_Scale()
		{
			strTableName="CiqS_C_Container_Scale" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}

		public void getCiqS_C_Country_Region()//国家名称表
		{
			strTableName="CiqS_C_Country_Region" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_CnName");
			vectField.addElement("X_EnName");
			names=null;
			names=new String[]{"代码","中文名称","英文名称"};
		}

		public void getCiqS_C_Dom_Region()//国内城市表
		{
			strTableName="CiqS_C_Dom_Region" ;//需要查询的表名
			vectField.addElement("X_Code");
			vectField.addElement("X_CnName");
			vectField.addElement("X_EnName");
			names=null;
			names=new String[]{"代码","中文名称","英文名称"};
		}

		public void getCiqS_C_Ent_Eco_Type()//企业性质表
		{
			strTableName="CiqS_C_Ent_Eco_Type" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_C_Exp_Cert()//所需单据表
		{
			strTableName="CiqS_C_Exp_Cert" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_C_Exp_Decl_Type()//报检类别表
		{
			strTableName="CiqS_C_Exp_Decl_Type" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_C_Exp_Note()//随附单据表
		{
			strTableName="CiqS_C_Exp_Note" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_C_For_Port()//国外港口表
		{
			strTableName="CiqS_C_For_Port" ;//需要查询的表名
			vectField.addElement("X_Code");
			vectField.addElement("X_CName");
			vectField.addElement("X_Ename");
			names=null;
			names=new String[]{"代码","中文名称","英文名称"};
		}
		public void getCiqS_C_Imp_Decl_Type()//报检类别表
		{
			strTableName="CiqS_C_Imp_Decl_Type" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_C_Imp_Note()//随附单据表
		{
			strTableName="CiqS_C_Imp_Note" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}

		public void getCiqS_C_Measure_Unit()//单位表
		{
			strTableName="CiqS_C_Measure_Unit" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_CNAME");
			vectField.addElement("X_ENAME");
			names=null;
			names=new String[]{"代码","中文名称","英文名称"};
		}
		public void getCiqS_C_Money_Kind()//货币种类表
		{
			strTableName="CiqS_C_Money_Kind" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_C_Trade_Mode()//贸易方式表
		{
			strTableName="CiqS_C_Trade_Mode" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_C_Transport_Mode()//运输方式表
		{
			strTableName="CiqS_C_Transport_Mode" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		/// <summary>
		/// Here the Chinese name column is X_Name and the English one is X_EName.
		/// </summary>
		public void getCiqS_C_Transport_Mode_Dev()//运输工具
		{
			strTableName="CiqS_C_Transport_Mode_Dev" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			vectField.addElement("X_EName");
			names=null;
			names=new String[]{"代码","中文名称","英文名称"};
		}
		public void getCiqS_C_Usage() //用途
		{
			strTableName="CiqS_C_Usage" ;//需要查询的表名
			vectField.addElement("X_code");
			vectField.addElement("X_Name");
			names=null;
			names=new String[]{"代码","名称"};
		}
		public void getCiqS_T_Domestic_Port()//国内港口
		{
			strTableName="CiqS_T_Domestic_Port" ;//需要查询的表名
			vectField.addElement("PORT_CODE");
			vectField.addElement("PORT_CNAME");
			vectField.addElement("PORT_ENAME");
			names=null;
			names=new String[]{"代码","中文名称","英文名称"};
		}
		/// <summary>
		/// Its labels are 中文货物名称 and 英文货物名称, and getRecordeSetData matches the chosen query type
		/// against these exact strings.
		/// </summary>
		public void getCiqS_T_HS_CODE() //HS编码
		{
			strTableName="CiqS_T_HS_CODE" ;//需要查询的表名
			vectField.addElement("HS_CODE");
			vectField.addElement("HS_CNAME");
			vectField.addElement("HS_ENAME");
			names=null;
			names=new String[]{"代码","中文货物名称","英文货物名称"};
		}

		public void getCiqS_T_Org_Info()//报检机构表
		{
			strTableName="CiqS_T_Org_Info" ;//需要查询的表名
			vectField.addElement("Org_Code");
			vectField.addElement("Org_Cname");
			vectField.addElement("Org_Ename");
			names=null;
			names=new String[]{"代码","机构名称","英文名称"};
		}

		public void getCiqS_T_Pack_Type()//包装类型表
		{
			strTableName="CiqS_T_Pack_Type" ;//需要查询的表名
			vectField.addElement("Pack_Type_Code");
			vectField.addElement("Pack_Cname");
			vectField.addElement("Pack_Ename");
			names=null;
			names=new String[]{"代码","中文名称","英文名称"};
		}

		/// <summary>
		/// Writes the position of the first selected row and the row count into lblShow. With no
		/// selection nSelect is -1, so the text shows item 0. Selecting the third of ten rows gives
		/// 第3项，共10项.
		/// </summary>
		private void showNumber()
		{
			int nSelect=0;
			ListView.SelectedListViewItemCollection selectedItems=tblCodeShow.SelectedItems;

			if(selectedItems==null) nSelect=-1;
			else if(selectedItems.Count<1) nSelect=-1;
			else nSelect=selectedItems[0].Index;
			int nItems=tblCodeShow.Items.Count;
			String str="第"+(nSelect+1)+"项，共"+(java.lang.Integer.toString(nItems))+"项";
			lblShow.Text=str;
		}

		/// <summary>
		/// Arrow keys move the selection without a click, so they update the counter through the
		/// same handler.
		/// </summary>
		private void tblCodeShow_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode.Equals(System.Windows.Forms.Keys.Up)||e.KeyCode.Equals(System.Windows.Forms.Keys.Down))
				tblCodeShow_Click(null, null);
		}

		/// <summary>
		/// Copies the query type and condition into the fields read by getRecordeSetData, then
		/// reruns the current table. No selected type, an empty condition or no loaded table ends
		/// it without querying.
		/// </summary>
		private void btnRequery_Click(object sender, System.EventArgs e)
		{
			strType=((String)cbxType.SelectedItem);
			if(strType==null) return;
			strCondi=txtCondition.Text;

			if(strOldTreeNodeName.CompareTo("")==0||strOldTreeNodeName==null) return;
			if(strType.CompareTo("")==0||strType==null) return;
			if(strCondi.CompareTo("")==0||strCondi==null) return;
			Requery(strOldTreeNodeName);
		}

		private void tblCodeShow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}
}
