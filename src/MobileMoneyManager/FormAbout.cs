/*
 * A small about dialog showing the program title, the executing assembly's version and an OK
 * button that closes it as OK.
 */
namespace MobileMoneyManager
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	public class FormAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbVersion;
		private System.Windows.Forms.Button btnOk;

		public FormAbout()
		{
			InitializeComponent();
			// Set after InitializeComponent, which creates the label.
			lbVersion.Text = "Версия " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lbVersion = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(224, 24);
			this.label1.Text = "Mobile Money Manager";
			// 
			// lbVersion
			// 
			this.lbVersion.Location = new System.Drawing.Point(8, 40);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new System.Drawing.Size(224, 20);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(90, 70);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(60, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// FormAbout
			// 
			this.AcceptButton = this.btnOk;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(240, 104);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lbVersion);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.Text = "О программе";
			this.ResumeLayout(false);
		}
	}
}
