namespace MobileMoneyManager
{
	using System;
	using System.Windows.Forms;

	static class Program
	{
		[STAThread]
		static void Main()
		{
			// A refused login calls Application.Exit in MainForm's constructor; the main window is
			// then never shown.
			bool exited = false;
			Application.ApplicationExit += delegate { exited = true; };
			MainForm form = new MainForm();
			if (!exited)
				Application.Run(form);
		}
	}
}
