namespace MobileMoneyManager
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A control whose face is a gradient from StartColor to EndColor with its Text centred on it.
	/// </summary>
	public class GradientFilledButton : Control
	{
		private Color startColor = Color.White;
		private Color endColor = Color.White;

		/// <summary>
		/// A press leaves the focus where it was, so the touch pad types at the amount's caret.
		/// Click is raised on every release over the face and on no other, as on the device:
		/// Mono raises none for a quick second tap and one for a release off the control.
		/// </summary>
		public GradientFilledButton()
		{
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.StandardClick, false);
		}

		public Color StartColor
		{
			get { return startColor; } set { startColor = value; Invalidate(); }
		}
		public Color EndColor
		{
			get { return endColor; } set { endColor = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			GradientFill.Fill(e.Graphics, ClientRectangle, startColor, endColor, GradientFill.FillDirection.TopToBottom);
			if (Text.Length > 0)
			{
				// The gradient covers the whole face whatever the clip, so the text is drawn whole too.
				e.Graphics.ResetClip();
				SizeF s = e.Graphics.MeasureString(Text, Font);
				using (SolidBrush brush = new SolidBrush(ForeColor))
					e.Graphics.DrawString(Text, Font, brush, (ClientSize.Width-s.Width)/2, (ClientSize.Height-s.Height)/2);
			}
			base.OnPaint(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (ClientRectangle.Contains(e.X, e.Y))
				OnClick(e);
			base.OnMouseUp(e);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			Invalidate();
			base.OnTextChanged(e);
		}
	}
}
