/*
 * An owner-drawn button control that paints its background image, and while the mouse button is
 * held, swaps in the pressed image shifted one pixel right and down. Its text is centred on top in
 * the fore colour. Mouse down and up flip the pressed flag and call Invalidate, so OnPaint redraws
 * with the new state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PictureButton 
{
	public class PictureButton : System.Windows.Forms.Control 
    {
		// Fields
		private Image	backgroundImage;
		private Image	pressedImage;
		private bool	pressed = false;

		// Properties
		public System.Drawing.Image BackgroundImage 
		{
			get { return backgroundImage; } set { backgroundImage = value; }
		}
		public System.Drawing.Image PressedImage 
		{
			get { return pressedImage; } set { pressedImage = value; }
		}

		// Events
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			pressed = true;
			Invalidate();

			base.OnMouseDown (e);
		}
		protected override void OnMouseUp(MouseEventArgs e) 
		{
			pressed = false;
			Invalidate();

			base.OnMouseUp (e);
		}
		protected override void OnPaint (PaintEventArgs e) 
		{
			if (pressed && pressedImage != null)
				e.Graphics.DrawImage(pressedImage, 1, 1);
			else if (backgroundImage != null)
				e.Graphics.DrawImage(backgroundImage, 0, 0);

			if (Text.Length > 0) 
			{
				// The text is centred by subtracting its measured size from the client size and
				// halving the result.
				SizeF s = e.Graphics.MeasureString(Text, Font);
				using (SolidBrush brush = new SolidBrush(ForeColor))
					e.Graphics.DrawString(Text, Font,
						brush, (ClientSize.Width-s.Width)/2, (ClientSize.Height-s.Height)/2);
			}

			base.OnPaint (e);
		}
	}
}
