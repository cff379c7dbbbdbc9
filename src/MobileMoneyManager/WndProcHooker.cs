namespace MobileMoneyManager
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Subclasses a control's window so that one message goes to a callback first. Every message
	/// the callback does not handle is passed on to the control.
	/// </summary>
	public sealed class WndProcHooker
	{
		public delegate int WndProcCallback(IntPtr hwnd, uint msg, uint wParam, int lParam, ref bool handled);

		private class HookedWindow : NativeWindow
		{
			private readonly WndProcCallback callback;
			private readonly uint msg;

			public HookedWindow(WndProcCallback callback, uint msg)
			{
				this.callback = callback;
				this.msg = msg;
			}

			protected override void WndProc(ref Message m)
			{
				bool handled = false;
				if ((uint)m.Msg == msg)
				{
					int ret = callback(m.HWnd, (uint)m.Msg, (uint)m.WParam.ToInt64(), (int)m.LParam.ToInt64(), ref handled);
					if (handled)
					{
						m.Result = new IntPtr(ret);
						return;
					}
				}
				base.WndProc(ref m);
			}
		}

		public static void HookWndProc(Control ctl, WndProcCallback callback, uint msg)
		{
			HookedWindow window = new HookedWindow(callback, msg);
			if (ctl.IsHandleCreated)
				window.AssignHandle(ctl.Handle);
			ctl.HandleCreated += delegate { window.AssignHandle(ctl.Handle); };
			ctl.HandleDestroyed += delegate { window.ReleaseHandle(); };
		}
	}
}
