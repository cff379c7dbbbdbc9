/*
 * Shows a password box whose OK button, or Enter through AcceptButton, sets DialogResult by
 * comparing the text with the password given to the constructor.
 */
namespace MobileMoneyManager
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for the password at start. ShowDialog returns OK only for the stored password; a
	/// wrong one, or closing the dialog, returns Cancel.
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnOk;
		private string password;

		public LoginForm(string password)
		{
			InitializeComponent();
			this.password = password;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The comparison is exact and case-sensitive, and setting DialogResult closes the
			// modal dialog either way, so there is no second try.
			if (txtPassword.Text == password)
				this.DialogResult = DialogResult.OK;
			else
				this.DialogResult = DialogResult.Cancel;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 20);
			this.label1.Text = "Введите пароль";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(8, 32);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(150, 21);
			this.txtPassword.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(164, 31);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(60, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// LoginForm
			// 
			this.AcceptButton = this.btnOk;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(232, 66);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.Text = "Mobile Money Manager";
			this.ResumeLayout(false);
		}
	}
}
