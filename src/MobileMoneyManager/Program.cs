namespace MobileMoneyManager
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.AddMessageFilter(new PressedImageFilter());
			MainForm form = new MainForm();
			// A refused login calls Application.Exit in MainForm's constructor. The quit it leaves
			// ends this loop before it is first idle, so the main window is then never shown.
			ApplicationContext context = new ApplicationContext();
			EventHandler show = delegate
			{
				if (context.MainForm == null)
				{
					context.MainForm = form;
					form.Show();
				}
			};
			Application.Idle += show;
			Application.Run(context);
			Application.Idle -= show;
		}

		/// <summary>
		/// On the device the moves and the release go to the pressed control in its own
		/// coordinates. Mono gives them in another window's while it is hidden (the toolbar images
		/// hide themselves when pressed), and a wrong Y when X is negative, so while the pressed
		/// control is hidden or the pointer is off it they are handed to it anew.
		/// </summary>
		private class PressedImageFilter : IMessageFilter
		{
			const int WM_MOUSEMOVE=0x0200, WM_LBUTTONDOWN=0x0201, WM_LBUTTONUP=0x0202;
			private Control pressed;

			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg == WM_LBUTTONDOWN)
					pressed = Control.FromHandle(m.HWnd);
				Control ctl = pressed;
				if (m.Msg == WM_LBUTTONUP)
					pressed = null;
				if ((m.Msg != WM_MOUSEMOVE && m.Msg != WM_LBUTTONUP) || ctl == null || ctl.IsDisposed)
					return false;
				Point p = ctl.PointToClient(Control.MousePosition);
				if (ctl.Visible && (m.HWnd != ctl.Handle || ctl.ClientRectangle.Contains(p)))
					return false;
				Message fixedUp = Message.Create(ctl.Handle, m.Msg, m.WParam, new IntPtr((p.Y << 16) | (p.X & 0xFFFF)));
				typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, new object[] { fixedUp });
				return true;
			}
		}
	}
}
