/*
 * Builds a 4-by-3 panel of gradient buttons for entering digits and reports two kinds of events to
 * its owner. A tap raises Click carrying the button's Name. Every mouse release raises Touch
 * carrying how far the pointer moved between press and release on that button, so a tap produces
 * both events. FormOrder switches on the names and reads the deltas as swipes.
 */
namespace MobileMoneyManager
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Click sends zero deltas with a button name, and Touch sends real deltas with an empty name.
	/// </summary>
	internal class TouchEventArgs: EventArgs
	{
		private readonly int deltaX;
		private readonly int deltaY;
		private readonly string btnName;

		public TouchEventArgs(int deltaX, int deltaY, string btnName)
		{
			this.deltaX = deltaX;
			this.deltaY = deltaY;
			this.btnName = btnName;
		}

		public int DeltaX
		{
			get
			{
				return deltaX;
			}
		}

		public int DeltaY
		{
			get
			{
				return deltaY;
			}
		}

		public string BtnName
		{
			get
			{
				return btnName;
			}
		}

	}

	internal class DigitTouchPad
	{
		/// <summary>
		/// Hold the press position from MouseDown until MouseUp, then the computed movement.
		/// </summary>
		public int deltaX;
		public int deltaY;

		public Panel pnlTouchPad = new Panel();

		public GradientFilledButton btn1 = new GradientFilledButton();
		public GradientFilledButton btn2 = new GradientFilledButton();
		public GradientFilledButton btn3 = new GradientFilledButton();

		public GradientFilledButton btn4 = new GradientFilledButton();
		public GradientFilledButton btn5 = new GradientFilledButton();
		public GradientFilledButton btn6 = new GradientFilledButton();

		public GradientFilledButton btn7 = new GradientFilledButton();
		public GradientFilledButton btn8 = new GradientFilledButton();
		public GradientFilledButton btn9 = new GradientFilledButton();

		public GradientFilledButton btn0 = new GradientFilledButton();
		public GradientFilledButton btnDot = new GradientFilledButton();
		public GradientFilledButton btnBack = new GradientFilledButton();

		public DigitTouchPad(Control owner)
		{
			pnlTouchPad.Parent = owner;

			// Repeats the owner's rule: 2 when the owner is taller than 320 pixels, otherwise 1.
			int zoom = 1;
			if(owner.Height > 320)
				zoom = 2;

			pnlTouchPad.Size = new Size(192*zoom, 123*zoom);
			pnlTouchPad.Location = new Point(0, owner.Height - pnlTouchPad.Height);
			// Keeps the pad on the owner's bottom edge when the owner is resized.
			pnlTouchPad.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			pnlTouchPad.BackColor = owner.BackColor;

			pnlTouchPad.Controls.Add(this.btnDot);
			pnlTouchPad.Controls.Add(this.btn3);
			pnlTouchPad.Controls.Add(this.btn0);
			pnlTouchPad.Controls.Add(this.btn6);
			pnlTouchPad.Controls.Add(this.btn9);
			pnlTouchPad.Controls.Add(this.btn2);
			pnlTouchPad.Controls.Add(this.btn4);
			pnlTouchPad.Controls.Add(this.btn5);
			pnlTouchPad.Controls.Add(this.btn7);
			pnlTouchPad.Controls.Add(this.btn8);
			pnlTouchPad.Controls.Add(this.btn1);
			pnlTouchPad.Controls.Add(this.btnBack);

			ArrayList a = new ArrayList();

			a.AddRange(new GradientFilledButton[] {this.btn1, this.btn2, 
													  this.btn3, this.btn4, 
													  this.btn5, this.btn6, 
													  this.btn7, this.btn8, 
													  this.btn9, this.btn0,
                                                      this.btnDot, this.btnBack});
            
			// Names and labels come out as btn1 to btn12 and 1 to 12. The last three buttons are
			// renamed and relabelled below, and FormOrder matches these exact names.
			for(int i = 0; i < 12; i++)
			{
				GradientFilledButton b = (GradientFilledButton)a[i];
                
				b.EndColor = Color.White;
				b.Name = "btn" + (i+1).ToString();
				b.Size = new System.Drawing.Size(47*zoom, 40*zoom);
				b.StartColor = System.Drawing.Color.Gray;
				b.TabIndex = i;
				b.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
				b.Text = (i+1).ToString();
				
				b.Click += new EventHandler(buttonTouchPad_Click);
				b.MouseDown += new MouseEventHandler(buttonTouchPad_MouseDown);
				b.MouseUp += new MouseEventHandler(buttonTouchPad_MouseUp);
			}

			// At zoom 1, columns start at x = 1, 49, 97 and 145 (each 47 wide plus a 1-pixel gap),
			// and rows at panel height minus 41, 82 and 123. A 123-high panel gives rows y = 0 (1
			// 2 3 <), 41 (4 5 6 0) and 82 (7 8 9 .).
			btn7.Location = new Point(1, pnlTouchPad.Height-41*zoom);
			btn4.Location = new Point(1, pnlTouchPad.Height-41*zoom - 41*zoom);
			btn1.Location = new Point(1, pnlTouchPad.Height-41*zoom - 41*zoom - 41*zoom);
			btn8.Location = new Point(1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom);
			btn5.Location = new Point(1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom - 41*zoom);
			btn2.Location = new Point(1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom - 41*zoom - 41*zoom);
			btn9.Location = new Point(1 + 47*zoom + 1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom);
            btn6.Location = new Point(1 + 47*zoom + 1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom - 41*zoom);
            btn3.Location = new Point(1 + 47*zoom + 1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom - 41*zoom - 41*zoom);

  			btnDot.Location = new Point(1 + 47*zoom + 1 + 47*zoom + 1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom);
			btnDot.Text = ".";
			btnDot.Name = "btnDot";
  			btn0.Location = new Point(1 + 47*zoom + 1 + 47*zoom + 1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom - 41*zoom);
			btn0.Text = "0";
			btn0.Name = "btn0";

  			btnBack.Location = new Point(1 + 47*zoom + 1 + 47*zoom + 1 + 47*zoom + 1, pnlTouchPad.Height-41*zoom - 41*zoom - 41*zoom);
			btnBack.Text = "<";
			btnBack.Name = "btnBack";
		}

		private void buttonTouchPad_Click(object sender, EventArgs e)
		{
			Control ctl = (Control)sender;

			TouchEventArgs args = new TouchEventArgs(0,0,ctl.Name);
			
			onTouchClick(args);

			return;
		}

		private void buttonTouchPad_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The coordinates are relative to the pressed button, so the later delta is measured
			// in that button's frame.
			deltaX = e.X;
			deltaY = e.Y;
		}

		private void buttonTouchPad_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int tmpX = e.X;
			int tmpY = e.Y;

			// Coordinates above 60000 are treated as negative 16-bit values that wrapped around
			// when the pointer moved past the button's left or top edge. Subtracting 65536 maps
			// them back, for example 65531 becomes -5.
			if(e.X > 60000)
			{
				tmpX = e.X - 65536;
				// Movement is release minus press: pressing at x 30 and releasing at -5 gives a
				// DeltaX of -35, a leftward swipe.
				deltaX = tmpX - deltaX;
			}
			else
				deltaX = tmpX - deltaX;

			if (e.Y > 60000)
			{
				tmpY = e.Y - 65536;
				deltaY = tmpY - deltaY;
			}
			else
				deltaY = tmpY - deltaY;

			TouchEventArgs args = new TouchEventArgs(deltaX, deltaY, "");
			onTouch(args);
		}

		/// <summary>
		/// FormOrder attaches handlers to both events right after constructing the pad.
		/// </summary>
		public event EventHandler<TouchEventArgs> Click;
		public event EventHandler<TouchEventArgs> Touch;

		protected virtual void onTouchClick(TouchEventArgs e)
		{
			Click(this, e);
		}

		protected virtual void onTouch(TouchEventArgs e)
		{
			Touch(this, e);
		}
    }
}
