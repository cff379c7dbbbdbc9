/*
 * Collects one income or expense entry in a dialog prefilled from the caller's previous values:
 * date, title, amount, money kind and optional comments. The caller reads the results through the
 * read-only properties once the dialog has closed. Every close passes through FormOrder_Closing. A
 * close started by the cancel button asks for confirmation and ends with Abort. Any other close
 * checks the two combo boxes and the amount, storing the parsed amount or refusing to close. An
 * optional digit pad and swipe gestures edit the amount and step through the titles.
 */
namespace MobileMoneyManager
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.Text.RegularExpressions;
	using System.Globalization;

	public class FormOrder : System.Windows.Forms.Form
	{
		private PictureButton.PictureButton btnOk;
		private PictureButton.PictureButton btnCanc;
		private PictureButton.PictureButton lbComments;
		private DigitTouchPad myTouchPad;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.ComboBox cmbMoney;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbTitle;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtComments;
		private System.Windows.Forms.RadioButton rbExpense;
		private System.Windows.Forms.RadioButton rbIncome;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnOkCancel;
		/// <summary>
		/// Accepts an optional leading minus, digits, and at most one dot followed by up to two
		/// digits: "12", "-3.5" and "7." match, while ".5", "1.234" and an empty string do not.
		/// </summary>
		private Regex rx = new Regex(@"^-?\d+(\.\d{0,2})?$");
		/// <summary>
		/// Written only by the validation branch of FormOrder_Closing, so it stays 0 until a close
		/// other than cancel has been attempted.
		/// </summary>
		private double amount = 0;
		/// <summary>
		/// Set by the cancel button just before Close(), so that FormOrder_Closing can tell a
		/// cancel from a confirm.
		/// </summary>
		private bool isCancelClicked = false;
		/// <summary>
		/// Scale factor for button sizes and image choice: 2 once the form is taller than 320
		/// pixels, otherwise 1.
		/// </summary>
		private int zoom = 1;

		private System.ComponentModel.IContainer components = null;
		
		public FormOrder(string[] goodsNames, string[] moneyNames, string lastMoneyName, string lastGoodsName, string oldAmount, bool isIncome, string oldDate, string oldComments, int enableComments, int enableTouchPad)
		{
			InitializeComponent();
			
			if(enableTouchPad == 1)
				TouchPadInit();

			if(this.Height > 320)
				zoom = 2;

			// Has to follow the zoom check, since it sizes the buttons and picks their images from
			// zoom. It also has to precede the code below that hides lbComments, which it creates.
			CreateTouchButtons();
			
			LoadComboBox(cmbMoney, moneyNames);
			cmbMoney.Text = lastMoneyName;

			LoadComboBox(cmbTitle, goodsNames);
			cmbTitle.Text = lastGoodsName;
			
			// rbExpense is checked by the designer and shares a panel with rbIncome, so false here
			// leaves the entry marked as an expense.
			rbIncome.Checked = isIncome;
			txtAmount.Text = oldAmount;
			
			// Focus() does nothing before the form is shown, so the box is made the active one.
			this.ActiveControl = txtAmount;
			
			if(enableComments != 1)
			{
				txtComments.Visible = false;
				lbComments.Visible = false;
			}
			
			if(oldComments != "")
			{
				txtComments.Text = oldComments;
				lbComments.Visible = false;
			}

			// DateTime.Parse reads the string with the current culture, and text it cannot read
			// makes the constructor throw. A null keeps the picker's default value.
			if(oldDate != null)
				dateTimePicker1.Value = DateTime.Parse(oldDate);
		}

		public DateTime Date
		{
			get
			{
				return dateTimePicker1.Value;
			}
		}

		public string Title
		{
			get
			{
				return cmbTitle.Text;
			}
		}
		
		/// <summary>
		/// Comes from the last parse in FormOrder_Closing, not from the text box.
		/// </summary>
		public double Amount
		{
			get
			{
				return amount;
			}
		}

		public bool IsIncome
		{
			get
			{
				if (rbIncome.Checked)
					return true;
				else
					return false;
			}
		}

		public string MoneyName
		{
			get
			{
				return cmbMoney.Text;
			}
		}

		public string Comments
		{
			get
			{
				return txtComments.Text;
			}
		}

		/// <summary>
		/// Drops any key that is not a digit, a control key such as backspace, or a dot, and drops
		/// a dot when the text already holds one. A minus therefore cannot be typed, though a
		/// preset amount may contain one and still pass the regex.
		/// </summary>
		private void txtAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool exists;
			char dot = '.';

			if (txtAmount.Text.IndexOf(".") > -1)
				exists = true;
			else
				exists = false;
			
			if (e.KeyChar.ToString() != dot.ToString())
			{
				if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			else 
			{
				if (exists)
				{
					e.Handled = true;
				}
			}
		}

		private void LoadComboBox(System.Windows.Forms.ComboBox cmb, string[] arr)
		{
			foreach (string str in arr)
			{
				if(str != null)
					cmb.Items.Add(str);
			}
		}

		private void FormOrder_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(isCancelClicked)
			{
				// OK turns the close into DialogResult.Abort. Declining clears the flag, so the
				// next close attempt is validated as usual.
				DialogResult result = MessageBox.Show("Внесённые изменения не будут сохранены. Продолжить?", "Отмена", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
	
				if (result == DialogResult.OK)
					this.DialogResult = DialogResult.Abort;
				else
				{
					isCancelClicked = false;
					e.Cancel = true;
				}
			}
			else
			{
				bool isNumberOk = true;
				
				if (cmbTitle.Text == "" || cmbMoney.Text == "")
				{
					MessageBox.Show("Не все поля заполнены.", "Предупреждение");
					e.Cancel = true;
				}

				if(!rx.IsMatch(txtAmount.Text))
					isNumberOk = false;

				// en-US fixes the decimal separator to a dot, matching the regex and the keypad,
				// whatever the device culture.
				CultureInfo ci = new CultureInfo("en-US");

				try
				{
					// The parse runs whatever the regex said. A value the regex rejects, such as
					// "1.234", is still stored in amount, but the close is cancelled.
					amount = Double.Parse(txtAmount.Text, ci.NumberFormat);
				}
				catch(FormatException)
				{
					isNumberOk = false;
				}
				catch(Exception)
				{
					isNumberOk = false;
				}

				if(!isNumberOk)
				{
					MessageBox.Show("Введена не правильная сумма.", "Предупреждение");
					e.Cancel = true;
				}
			}
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			isCancelClicked = true;
			Close();	
		}

		private void CreateTouchButtons()
		{
			btnOk = new PictureButton.PictureButton();
			btnOk.Parent = this.pnOkCancel;
			btnOk.BackColor = this.BackColor;
			btnOk.ForeColor = this.BackColor;
			// OK sits at the bottom of pnOkCancel and cancel at the top, each 6 pixels from the
			// edge. With the designer height of 120 and zoom 1, OK starts at y = 120 - 48 - 6 =
			// 66.
			btnOk.Bounds = new System.Drawing.Rectangle(0, this.pnOkCancel.Height - 48*zoom - 6, 48*zoom, 48*zoom);

			if(zoom == 1)
			{
				btnOk.BackgroundImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.apply.jpg"));
				btnOk.PressedImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.apply_d.jpg"));
			}
			if(zoom == 2)
			{
				btnOk.BackgroundImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.apply2.jpg"));
				btnOk.PressedImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.apply_d2.jpg"));
			}

			btnOk.Click += new System.EventHandler(this.btnOk_Click);

			btnCanc = new PictureButton.PictureButton();
			btnCanc.Parent = this.pnOkCancel;
			btnCanc.BackColor = this.BackColor;
			btnCanc.ForeColor = this.BackColor;
			btnCanc.Bounds = new System.Drawing.Rectangle(0, 6, 48*zoom, 48*zoom);

			if(zoom == 1)
			{
				btnCanc.BackgroundImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.cancel.jpg"));
				btnCanc.PressedImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.cancel_d.jpg"));
			}
			if(zoom == 2)
			{
				btnCanc.BackgroundImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.cancel2.jpg"));
				btnCanc.PressedImage = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("MMM_WM6.Images.cancel_d2.jpg"));
			}

			btnCanc.Click += new System.EventHandler(this.btnCancel_Click);
            
			// A gray hint drawn over the comments box, offset 40 by 10 pixels at zoom 1. Tapping
			// it or focusing the box hides it, and nothing in this form shows it again.
			lbComments = new PictureButton.PictureButton();
			lbComments.Parent = this;
			lbComments.BackColor = this.txtComments.BackColor;
			lbComments.ForeColor = System.Drawing.Color.LightGray;
			lbComments.Text = "комментарии";
			lbComments.BringToFront();
			lbComments.Bounds = new System.Drawing.Rectangle(this.txtComments.Location.X + 40*zoom, this.txtComments.Location.Y + 10*zoom, 80*zoom, 20*zoom);
			lbComments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbComments_MouseDown);

		}

		private void lbComments_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lbComments.Visible = false;
			txtComments.Focus();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it. This leads into the validation
			// branch of FormOrder_Closing, which may still cancel the close.
			this.DialogResult = DialogResult.OK;	
		}

		/// <summary>
		/// Hides the pad when the form is under 260 pixels tall at zoom 1 or under 481 at zoom 2.
		/// </summary>
		private void FormOrder_Resize(object sender, System.EventArgs e)
		{
			if(myTouchPad != null)
			{
				if((this.Height < 260 && zoom == 1) || (this.Height < 481 && zoom == 2))
					myTouchPad.pnlTouchPad.Visible = false;
				else
				{
					myTouchPad.pnlTouchPad.Visible = true;
				}
			}
		}

		private void TouchPadInit()
		{
			myTouchPad = new DigitTouchPad(this);
			myTouchPad.Click += new EventHandler<TouchEventArgs>(myTouchPad_Click);
			myTouchPad.Touch += new EventHandler<TouchEventArgs>(myTouchPad_Touch);
		}

		private void myTouchPad_Touch(object sender, TouchEventArgs e)
		//сенсор нажали и передвинули
		{
			// A leftward swipe longer than a pad button's width, with vertical travel under half a
			// button's height, acts as backspace. For example, at zoom 1 a DeltaX of -60 and a
			// DeltaY of 10 pass, since 60 > 47 and 20 < 40.
			if(e.DeltaX < 0 && Math.Abs(e.DeltaX) > myTouchPad.btn1.Width)
				if(Math.Abs(e.DeltaY*2) < myTouchPad.btn1.Height)
				{
					if(this.txtAmount.SelectionStart < 1)
						return;

					if(this.txtAmount.SelectionLength > 0)
						this.txtAmount.SelectedText = "";
					else
					{
						this.txtAmount.Select(this.txtAmount.SelectionStart - 1, 1);
						this.txtAmount.SelectedText = "";
					}
				}

			// Vertical swipes step through titles. Up (negative DeltaY) moves to the previous
			// title and stops at the first; down moves to the next and stops at the last.
			if(e.DeltaY < 0 && Math.Abs(e.DeltaY) > myTouchPad.btn1.Height)
				if(Math.Abs(e.DeltaX*2) < myTouchPad.btn1.Width)
				{
					if(this.cmbTitle.SelectedIndex > 0)
						cmbTitle.SelectedIndex -=1;
				}
					
			if(e.DeltaY > 0 && Math.Abs(e.DeltaY) > myTouchPad.btn1.Height)
				if(Math.Abs(e.DeltaX*2) < myTouchPad.btn1.Width)
				{
					// With nothing selected (-1) the next index is 0, so a downward swipe picks
					// the first title. An empty list stays unselected, since 0 equals the count.
					int i = cmbTitle.Items.Count;
						if(i != cmbTitle.SelectedIndex+1)
							cmbTitle.SelectedIndex +=1;
				}
		}

		private void myTouchPad_Click(object sender, TouchEventArgs e)
		//сенсор нажали и отпустили в том же месте
		{
			// Every key ends by replacing the current selection with btnTxt, so a digit typed over
			// selected text overwrites it.
			string btnTxt = "";
			bool exists;

			switch(e.BtnName)
			{
				case "btn1":
					btnTxt = "1";
					break;
                
				case "btn2":
					btnTxt = "2";
					break;

				case "btn3":
					btnTxt = "3";
					break;
                
				case "btn4":
					btnTxt = "4";
					break;

				case "btn5":
					btnTxt = "5";
					break;
                
				case "btn6":
					btnTxt = "6";
					break;

				case "btn7":
					btnTxt = "7";
					break;
                
				case "btn8":
					btnTxt = "8";
					break;

				case "btn9":
					btnTxt = "9";
					break;
                
				case "btn0":
					btnTxt = "0";
					break;

				case "btnDot":
					btnTxt = ".";
					
					if (txtAmount.Text.IndexOf(".") > -1)
						exists = true;
					else
						exists = false;

					if(exists)
						return;
					break;

				case "btnBack":
					btnTxt = "";
					// With no selection, Back first selects the character before the caret so that
					// the shared replace below deletes it. With a selection it deletes the
					// selection, and at the start of the box it deletes nothing.
					if(this.txtAmount.SelectionStart >= 1)
						if(this.txtAmount.SelectionLength == 0)
							this.txtAmount.Select(this.txtAmount.SelectionStart - 1, 1);
					break;
			}

			this.txtAmount.SelectedText = btnTxt;
			this.txtAmount.Focus();
		}

		private void txtComments_GotFocus(object sender, System.EventArgs e)
		{
			lbComments.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrder));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.cmbMoney = new System.Windows.Forms.ComboBox();
			this.cmbTitle = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.label4 = new System.Windows.Forms.Label();
			this.rbExpense = new System.Windows.Forms.RadioButton();
			this.rbIncome = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.pnOkCancel = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(69, 5);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(160, 22);
			this.dateTimePicker1.TabIndex = 0;
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(69, 65);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(99, 21);
			this.txtAmount.TabIndex = 2;
			this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
			// 
			// cmbMoney
			// 
			this.cmbMoney.Location = new System.Drawing.Point(174, 65);
			this.cmbMoney.Name = "cmbMoney";
			this.cmbMoney.Size = new System.Drawing.Size(55, 22);
			this.cmbMoney.TabIndex = 3;
			// 
			// cmbTitle
			// 
			this.cmbTitle.Location = new System.Drawing.Point(69, 35);
			this.cmbTitle.Name = "cmbTitle";
			this.cmbTitle.Size = new System.Drawing.Size(160, 22);
			this.cmbTitle.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 20);
			this.label1.Text = "Дата";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 34);
			this.label2.Text = "Наимено\r\nвание";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 66);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 20);
			this.label3.Text = "Сумма";
			// 
			// imageList1
			// 
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(211)), ((System.Byte)(245)));
			this.label4.Location = new System.Drawing.Point(124, 105);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 29);
			this.label4.Text = "gpa";
			this.label4.Visible = false;
			// 
			// rbExpense
			// 
			this.rbExpense.Checked = true;
			this.rbExpense.Location = new System.Drawing.Point(0, 22);
			this.rbExpense.Name = "rbExpense";
			this.rbExpense.Size = new System.Drawing.Size(63, 20);
			this.rbExpense.TabIndex = 10;
			this.rbExpense.Text = "Расход";
			// 
			// rbIncome
			// 
			this.rbIncome.Location = new System.Drawing.Point(0, 0);
			this.rbIncome.Name = "rbIncome";
			this.rbIncome.Size = new System.Drawing.Size(61, 20);
			this.rbIncome.TabIndex = 10;
			this.rbIncome.TabStop = false;
			this.rbIncome.Text = "Доход";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.panel1.Controls.Add(this.rbIncome);
			this.panel1.Controls.Add(this.rbExpense);
			this.panel1.Location = new System.Drawing.Point(2, 93);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(62, 45);
			// 
			// txtComments
			// 
			this.txtComments.Location = new System.Drawing.Point(69, 93);
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComments.Size = new System.Drawing.Size(160, 46);
			this.txtComments.TabIndex = 11;
			this.txtComments.GotFocus += new System.EventHandler(this.txtComments_GotFocus);
			// 
			// pnOkCancel
			// 
			this.pnOkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnOkCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.pnOkCancel.Location = new System.Drawing.Point(192, 148);
			this.pnOkCancel.Name = "pnOkCancel";
			this.pnOkCancel.Size = new System.Drawing.Size(48, 120);
			// 
			// FormOrder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pnOkCancel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbTitle);
			this.Controls.Add(this.cmbMoney);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.txtComments);
			this.Controls.Add(this.label4);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "FormOrder";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormOrder_Closing);
			this.Resize += new System.EventHandler(this.FormOrder_Resize);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
