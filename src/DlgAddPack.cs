/*
 * A dialog for editing one auxiliary-packing entry: pack type, piece count, material type,
 * factory, and length, width and height in millimetres. The constructor stores the caller's seven
 * strings in public fields, pushes them into the controls with UpdateData(true), and then fills
 * the pack-type combo. OK pulls the trimmed control text back into the same fields and sets
 * nResult to 1, while Cancel sets it to 0. The fields and nResult together are the dialog's
 * result, valid once it has closed. Key handlers move focus on Enter and filter the numeric boxes,
 * and Validating checks the combo text against the pack-type codes.
 */
namespace module40
    {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
	/// 辅助包装对话框
	///	strPackType：对话框的辅助包装(后)
	///	strPackNum：相应的包装件数(后)
	///	strMaterKind：相应的材料种类(后、并未控制
	///	strFactory：相应的加工厂家(后、并未控制
	///	strLong：包装件的长度（单位毫米）
	///	strWide：包装件的宽度（单位毫米）
	///	strHeight：包装件的高度（单位毫米）
	/// </summary>
	public class DlgAddPack : System.Windows.Forms.Form
        {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPackNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMaterType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFactory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtWide;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtLong;
        /// <summary>
        /// Holds 1 after OK and 0 otherwise, including when the window is closed from its title
        /// bar, since it starts at 0 and only btnOK_Click sets it to 1.
        /// </summary>
        public int nResult;
        private System.Windows.Forms.ComboBox cbxAddPack;
        public string strAddPack;
        public string strPackNum;
        public string strMaterType;
        public string strFactory;
        public string strLong;
        public string strWide;
        public string strHeight;
        private System.Windows.Forms.TextBox txtHeight;
        private System.ComponentModel.Container components = null;

		/// <summary>
		///	辅助包装对话框
		///	strPackType：对话框的辅助包装(后)
		///	strPackNum：相应的包装件数(后)
		///	strMaterKind：相应的材料种类(后、并未控制
		///	strFactory：相应的加工厂家(后、并未控制
		///	strLong：包装件的长度（单位毫米）
		///	strWide：包装件的宽度（单位毫米）
		///	strHeight：包装件的高度（单位毫米）

		/// </summary>
		public DlgAddPack(string strPackType, string strPackNum, string strMaterKind, string strFactory, string strLong, string strWide, string strHeight)
		{
			// Every field is reset before the controls exist, so no field is left unset if
			// InitializeComponent throws.
			this.nResult = 0;
			strAddPack="";
			this.strPackNum="";
			strMaterType="";
			this.strFactory="";
			this.strLong="";
			this.strWide="";
			this.strHeight="";
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.strAddPack=strPackType;
			this.strPackNum=strPackNum;
			this.strMaterType=strMaterKind;
			this.strFactory=strFactory;
			this.strLong=strLong;
			this.strWide=strWide;
			this.strHeight=strHeight;
			// This must follow both InitializeComponent, which creates the controls, and the field
			// assignments above, or the controls would show empty text.
			UpdateData(true);
			// The pack-type code list is loaded after the combo box text has been set.
			ClsCode.initComboBox(cbxAddPack,ClsCode.PACK_TYPE);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, managed components are left alone and only the base cleanup
			// runs.
			if( disposing )
			{
				// components stays null in this class, so this check keeps the call from throwing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbxAddPack = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPackNum = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMaterType = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtFactory = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtLong = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtWide = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "辅助包装";
			// 
			// cbxAddPack
			// 
			this.cbxAddPack.Location = new System.Drawing.Point(68, 8);
			this.cbxAddPack.Name = "cbxAddPack";
			this.cbxAddPack.Size = new System.Drawing.Size(120, 20);
			this.cbxAddPack.TabIndex = 1;
			this.cbxAddPack.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.cbxAddPack.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxAddPack.Enter += new System.EventHandler(this.Enter);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(196, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "包装件数";
			// 
			// txtPackNum
			// 
			this.txtPackNum.Location = new System.Drawing.Point(257, 8);
			this.txtPackNum.MaxLength = 10;
			this.txtPackNum.Name = "txtPackNum";
			this.txtPackNum.Size = new System.Drawing.Size(120, 21);
			this.txtPackNum.TabIndex = 3;
			this.txtPackNum.Text = "";
			this.txtPackNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressNum);
			this.txtPackNum.Enter += new System.EventHandler(this.Enter);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "材料种类";
			// 
			// txtMaterType
			// 
			this.txtMaterType.Location = new System.Drawing.Point(68, 35);
			this.txtMaterType.MaxLength = 50;
			this.txtMaterType.Name = "txtMaterType";
			this.txtMaterType.Size = new System.Drawing.Size(120, 21);
			this.txtMaterType.TabIndex = 5;
			this.txtMaterType.Text = "";
			this.txtMaterType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtMaterType.Enter += new System.EventHandler(this.Enter);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(196, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 6;
			this.label4.Text = "加工厂家";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// txtFactory
			// 
			this.txtFactory.Location = new System.Drawing.Point(257, 35);
			this.txtFactory.MaxLength = 50;
			this.txtFactory.Name = "txtFactory";
			this.txtFactory.Size = new System.Drawing.Size(120, 21);
			this.txtFactory.TabIndex = 7;
			this.txtFactory.Text = "";
			this.txtFactory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtFactory.TextChanged += new System.EventHandler(this.txtFactory_TextChanged);
			this.txtFactory.Enter += new System.EventHandler(this.Enter);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(42, 67);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 14);
			this.label5.TabIndex = 8;
			this.label5.Text = "长";
			// 
			// txtLong
			// 
			this.txtLong.Location = new System.Drawing.Point(68, 63);
			this.txtLong.MaxLength = 10;
			this.txtLong.Name = "txtLong";
			this.txtLong.Size = new System.Drawing.Size(84, 21);
			this.txtLong.TabIndex = 9;
			this.txtLong.Text = "";
			this.txtLong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressNum);
			this.txtLong.Enter += new System.EventHandler(this.Enter);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(159, 67);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 14);
			this.label6.TabIndex = 10;
			this.label6.Text = "宽";
			// 
			// txtWide
			// 
			this.txtWide.Location = new System.Drawing.Point(181, 63);
			this.txtWide.MaxLength = 10;
			this.txtWide.Name = "txtWide";
			this.txtWide.Size = new System.Drawing.Size(84, 21);
			this.txtWide.TabIndex = 11;
			this.txtWide.Text = "";
			this.txtWide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressNum);
			this.txtWide.Enter += new System.EventHandler(this.Enter);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(271, 67);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(17, 14);
			this.label7.TabIndex = 12;
			this.label7.Text = "高";
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(293, 63);
			this.txtHeight.MaxLength = 10;
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(84, 21);
			this.txtHeight.TabIndex = 13;
			this.txtHeight.Text = "";
			this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressNum);
			this.txtHeight.Enter += new System.EventHandler(this.Enter);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(220, 90);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(303, 90);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// DlgAddPack
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(386, 119);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.btnOK,
																		  this.txtHeight,
																		  this.label7,
																		  this.txtWide,
																		  this.label6,
																		  this.txtLong,
																		  this.label5,
																		  this.txtFactory,
																		  this.label4,
																		  this.txtMaterType,
																		  this.label3,
																		  this.txtPackNum,
																		  this.label2,
																		  this.cbxAddPack,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgAddPack";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "辅助包装";
			this.ResumeLayout(false);

		}
		#region  ******************************************控件事件************************************


		/// <summary>
		/// This empty handler is attached to txtFactory.TextChanged in InitializeComponent, so that
		/// attachment must be removed before deleting it.
		/// </summary>
		private void txtFactory_TextChanged(object sender, System.EventArgs e) {
		}

		#endregion

		#region  ******************************************对话框连接数据************************************



		/// <summary>
		/// With true, copies the fields into the controls unchanged; with false, reads each control
		/// back with surrounding whitespace trimmed, so "  12 " becomes "12".
		/// </summary>
		private void UpdateData(bool bUpdate)
        {
            if(bUpdate)
            {
                cbxAddPack.Text=strAddPack;
                txtPackNum.Text=strPackNum;
                txtMaterType.Text=strMaterType;
                txtFactory.Text=strFactory;
                txtLong.Text=strLong;
                txtWide.Text=strWide;
                txtHeight.Text=strHeight;
            }
            else
            {
                strAddPack=cbxAddPack.Text.Trim();
                strPackNum=txtPackNum.Text.Trim();
                strMaterType=txtMaterType.Text.Trim();
                strFactory=txtFactory.Text.Trim();
                strLong=txtLong.Text.Trim();
                strWide=txtWide.Text.Trim();
                strHeight=txtHeight.Text.Trim();
            }
        }

		#endregion

		#region  ******************************************按钮消息*************************************
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The fields are refreshed before nResult is set, so a result of 1 always comes with
            // the current control text.
            this.UpdateData(false);
            this.nResult=1;
            this.Close();
        }

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			nResult=0;
			this.Close();
		}

		/// <summary>
		/// Picks the cast from the runtime type name: any sender whose name does not end in TEXTBOX
		/// is treated as a ComboBox.
		/// </summary>
		private void Enter(System.Object sender, System.EventArgs e) {

			//控件进入消息：用于选中内容

			string strType=sender.GetType().Name.ToUpper();
			if(strType.EndsWith("TEXTBOX"))
				((System.Windows.Forms.TextBox)sender).SelectAll();
			else
				((System.Windows.Forms.ComboBox)sender).SelectAll();
		}

        /// <summary>
        /// Handles the count and dimension boxes: Enter is consumed and moves focus along count to
        /// material, length to width, width to height, and height back to the combo. Backspace and
        /// '.' pass through, and any other character outside '0'..'9' is swallowed, so typing
        /// "1a.5" leaves "1.5".
        /// </summary>
        private void KeyPressNum(System.Object sender, System.Windows.Forms.KeyPressEventArgs e){

            char chKey=e.KeyChar;
            if(chKey==(char)Keys.Enter) {//回车
                e.Handled=true;
                if(sender.Equals(txtPackNum)) {
                    //件数到材料种类
                    txtMaterType.Focus();
                }
                else if(sender.Equals(txtLong)) {
                    //长到宽
                    txtWide.Focus();
                }
                else if(sender.Equals(txtWide)) {
                    //宽到高
                    txtHeight.Focus();
                }
                else if(sender.Equals(txtHeight)) {
                    cbxAddPack.Focus();
                }
            }
            else if(chKey==(char)Keys.Back||chKey=='.')
                ; //退格键和小数点
            else if(chKey<'0'||chKey>'9')
                e.Handled=true;//非数字，过滤掉

        }

        /// <summary>
        /// Handles Enter for the combo, material and factory fields, moving focus to count, factory
        /// and length respectively. Other keys are not filtered.
        /// </summary>
        private void KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e){

            if(e.KeyChar==(char)Keys.Enter) {//回车

                e.Handled=true;
                if(sender.Equals(cbxAddPack)) {
                    txtPackNum.Focus();
                }
                else if(sender.Equals(txtPackNum)) {
                    txtMaterType.Focus();
                }
                else if(sender.Equals(txtMaterType)) {
                    txtFactory.Focus();
                }
                else if(sender.Equals(txtFactory)) {
                    txtLong.Focus();
                }
            }
        }

		/// <summary>
		/// For a combo, empty text or text that getCodeOrName resolves to a non-empty code is
		/// accepted at once. Otherwise setExCombox is called for cbxAddPack, and a return of 0
		/// cancels validation, which keeps focus in the combo.
		/// </summary>
		private void Validating(System.Object sender, System.ComponentModel.CancelEventArgs e) {
			//控件失败消息：用于描述控件失败的内容

			string strType=sender.GetType().Name.ToUpper();
			if(strType.EndsWith("COMBOBOX")) {
				System.Windows.Forms.ComboBox comBox=((System.Windows.Forms.ComboBox)sender);
				string strValue=(comBox.Text).Trim();
				if(strValue.Equals(""))
					return;
				string strCode=module0.GlobalFunc.getCodeOrName(strValue,0);
				if(!strCode.Equals(""))
					return;
				// This local shadows the nResult field, so validation never changes the dialog
				// result. For any combo other than cbxAddPack it stays 1 and the value is
				// accepted.
				int nResult=1;
                if(sender.Equals(cbxAddPack)) {
                    //辅助包装(后)
                    nResult=ClsCode.setExCombox(cbxAddPack,"Pack_Type_Code","Pack_Cname","Pack_Ename","CiqS_T_Pack_Type","order by Pack_Type_Code ASC","");
                }
				if(nResult==0)
					e.Cancel=true;

			}
			else {
				System.Windows.Forms.TextBox textBox=((System.Windows.Forms.TextBox)sender);
				int nLen=textBox.MaxLength;
				string strValue=(textBox.Text).Trim();
				// Trimmed text is written back even when no truncation follows.
				textBox.Text=strValue;
				if (nLen<=0 || nLen>10000)
					return;
				if (strValue.Equals(""))
					return;
				sbyte[] bytes= com.ms.vjsharp.lang.StringImpl.getBytes(strValue);
				// When the byte count exceeds MaxLength, i ends as the index of the last byte
				// kept. For example, with MaxLength 3 and "abcd", i steps 0→1→2, stops because 3<3
				// fails, and three bytes are kept, giving "abc".
				if (bytes.Length>nLen) {
					//如果文本框的长度超过textBox.MaxLength则截断
					int i=0;
					for(;;) {
						if (bytes[i]<128) {
							if (i+1<nLen)
								i++;
							else
								break;
						}
						else  {
							if (i+2<nLen)
								i=i+2;
							else
								break;
						}

					}

					textBox.Text=com.ms.vjsharp.lang.StringImpl.createString(bytes, 0, i+1);

				}
			}

		}

		#endregion

		/// <summary>
		/// This empty handler is attached to label4.Click in InitializeComponent.
		/// </summary>
		private void label4_Click(object sender, System.EventArgs e)
		{
		
		}


        }
    }
