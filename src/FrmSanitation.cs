/*
 * Shows a modal dialog for recording whether sanitation was handled and which methods were used,
 * and encodes the choice as strings for the caller. The constructor stores an incoming code, and
 * Load decodes it into the combo box and check boxes. The combo's change handler turns the method
 * group on or off and clears its boxes. OK re-encodes the controls into strSanitation and
 * strSanitationValue and sets iDialogResult to 1. Closing by any other route leaves iDialogResult
 * at 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.ms.vjsharp;


 //VJ2C ICONVERTER WARNING: Do Not Remove. ICInspector detected Reference to "vjslib" assemblyDo Not Remove.

namespace module40
{
	 //VJ2C ICONVERTER WARNING: Do Not Remove. ICInspector detected Reference to "vjslib" assemblyDo Not Remove.
	
	public class FrmSanitation:System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbxSanitation;
		private System.Windows.Forms.CheckBox chksterilize;
		private System.Windows.Forms.CheckBox chkSuffocating;
		private System.Windows.Forms.CheckBox chkWorm;
		public System.String strSanitation;
		public System.String strSanitationValue;
		public int iDialogResult;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCanel;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components;
		
		public FrmSanitation(System.String Sanitation):base()
		{
			//set up local variables
			this.strSanitation = "";
			this.strSanitationValue = "";
			this.iDialogResult = 0;

		//VJ2C ICONVERTER WARNING: InitializeComponent could be converted to the constructor
			
			//
			// Required for Windows Form Designer support
			//
			this.components = null;
			this.InitializeComponent();
			
			// A blank argument is stored as "0", so Load selects the first combo entry and checks
			// no boxes.
			if (Sanitation.Trim().Equals(""))
				Sanitation = "0";
			this.strSanitationValue = Sanitation;
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
            base.Dispose(disposing);
		}
		
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void  InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbxSanitation = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chksterilize = new System.Windows.Forms.CheckBox();
			this.chkSuffocating = new System.Windows.Forms.CheckBox();
			this.chkWorm = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCanel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16,16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79,17);
			this.label1.TabIndex = 14;
			this.label1.Text = "卫生处理情况";
			this.cbxSanitation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSanitation.Items.AddRange(new System.Object[]{"已处理", "未处理"});
			this.cbxSanitation.Location = new System.Drawing.Point(106,14);
			this.cbxSanitation.Name = "cbxSanitation";
			this.cbxSanitation.Size = new System.Drawing.Size(104,20);
			this.cbxSanitation.TabIndex = 1;
			this.cbxSanitation.SelectedIndexChanged += new System.EventHandler(this.cbxSanitation_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chksterilize);
			this.groupBox1.Controls.Add(this.chkSuffocating);
			this.groupBox1.Controls.Add(this.chkWorm);
			this.groupBox1.Location = new System.Drawing.Point(16,38);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(326,56);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "卫生处理方式";
			// 
			// chksterilize
			// 
			this.chksterilize.Location = new System.Drawing.Point(144,20);
			this.chksterilize.Name = "chksterilize";
			this.chksterilize.Size = new System.Drawing.Size(74,24);
			this.chksterilize.TabIndex = 1;
			this.chksterilize.Text = "喷洒消毒";
			this.chksterilize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// chkSuffocating
			// 
			this.chkSuffocating.Location = new System.Drawing.Point(254,20);
			this.chkSuffocating.Name = "chkSuffocating";
			this.chkSuffocating.Size = new System.Drawing.Size(50,24);
			this.chkSuffocating.TabIndex = 2;
			this.chkSuffocating.Text = "熏蒸";
			this.chkSuffocating.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// chkWorm
			// 
			this.chkWorm.Location = new System.Drawing.Point(40,20);
			this.chkWorm.Name = "chkWorm";
			this.chkWorm.Size = new System.Drawing.Size(76,24);
			this.chkWorm.TabIndex = 0;
			this.chkWorm.Text = "喷洒除虫";
			this.chkWorm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label2.Location = new System.Drawing.Point(16,106);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(177,17);
			this.label2.TabIndex = 15;
			this.label2.Text = "卫生情况已处理的才有处理方式";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(212,100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(60,23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCanel
			// 
			this.btnCanel.Location = new System.Drawing.Point(280,100);
			this.btnCanel.Name = "btnCanel";
			this.btnCanel.Size = new System.Drawing.Size(60,23);
			this.btnCanel.TabIndex = 0;
			this.btnCanel.Text = "关闭";
			this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
			// 
			// FrmSanitation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6,14);
			this.ClientSize = new System.Drawing.Size(356,134);
			this.Controls.Add(this.btnCanel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbxSanitation);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSanitation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "卫生处理情况";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSanitation_Closing);
			this.Load += new System.EventHandler(this.FrmSanitation_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void  cbxSanitation_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Both branches clear all three boxes, so any change of selection discards earlier
			// choices. The method group accepts input only at index 0.
			if (cbxSanitation.SelectedIndex == 0)
			{
				groupBox1.Enabled = true;
				chksterilize.Checked = false;
				chkSuffocating.Checked = false;
				chkWorm.Checked = false;
			}
			else
			{
				groupBox1.Enabled = false;
				chksterilize.Checked = false;
				chkSuffocating.Checked = false;
				chkWorm.Checked = false;
			}
		}

		private void  btnOK_Click(System.Object sender, System.EventArgs e)
		{
			  
			//统计处理方式个数
			int iSouces = 0;
			if (cbxSanitation.SelectedIndex == 0)
			{
				strSanitation = "";
				//未处理这个值会为1
				strSanitationValue = "0";
				// Letters are appended in fixed a, b, c order after a leading "0". For example,
				// checking chkWorm and chkSuffocating gives "0|a|c" and a count of 2.
				if (chkWorm.Checked)
				{
					strSanitation += ("a喷洒除虫 ");
					strSanitationValue += ("|a");
					iSouces++;
				}
				if (chksterilize.Checked)
				{
					strSanitation += ("b喷洒消毒 ");
					strSanitationValue += ("|b");
					iSouces++;
				}
				if (chkSuffocating.Checked)
				{
					strSanitation += ("c熏蒸 ");
					strSanitationValue += ("|c");
					iSouces++;
				}
				// With no method checked, the dialog stays open and iDialogResult stays 0, but
				// both string fields have already been reset to "" and "0".
				if (iSouces == 0)
				{
					//异常提示
					System.Windows.Forms.MessageBox.Show("卫生处理情况选择已处理，必须选择一个处理方式！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					return ;
				}
			}
			else if (cbxSanitation.SelectedIndex == 1)
			{
				strSanitation = "1：未处理";
				strSanitationValue = "1";
			}
			// A value of 1 tells the caller that the fields hold a confirmed choice.
			iDialogResult = 1;
			this.Close();
		}

		private void  btnCanel_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void  FrmSanitation_Load(System.Object sender, System.EventArgs e)
		{
			//加载时候显示初始信息
			if (strSanitationValue.Trim().Equals("1"))
				cbxSanitation.SelectedIndex = 1;
			else
			{
				// Setting index 0 raises SelectedIndexChanged, which clears the boxes, so the
				// letter tests must come after it. The tests use > 0 because position 0 holds the
				// leading "0": in "0|a|c", 'a' is at 2 and 'c' is at 4.
				cbxSanitation.SelectedIndex = 0;
				if (strSanitationValue.IndexOf('a') > 0)
					chkWorm.Checked = true;
				if (strSanitationValue.IndexOf('b') > 0)
					chksterilize.Checked = true;
				if (strSanitationValue.IndexOf('c') > 0)
					chkSuffocating.Checked = true;
			}
		}

		private void  FrmSanitation_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Any key pressed on the first two boxes moves focus to the next box in tab order. The
		/// last box has no follow-on.
		/// </summary>
		private void  KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (sender.Equals(chkWorm))
				chksterilize.Focus();
			else if (sender.Equals(chksterilize))
				chkSuffocating.Focus();
		}
		#endregion
	}
}
