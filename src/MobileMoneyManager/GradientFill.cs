/*
 * Fills a rectangle with a two-color linear gradient through the Win32 GradientFill call. One
 * vertex at the top-left carries the start color, one at the bottom-right carries the end color,
 * and a single gradient rectangle joins them.
 */
namespace MobileMoneyManager
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A class for filling a rectangular area with a linear gradient 
	/// using Win32.
	/// </summary>
	public sealed class GradientFill
	{
		public enum FillDirection
		{
			LeftToRight = 0,
			TopToBottom = 1
		}

		public static bool Fill    (Graphics gr, Rectangle rc, 
									Color startColor, 
									Color endColor, 
									FillDirection fillDir)
		{
			Win32.TRIVERTEX[]      tva = new Win32.TRIVERTEX[2];
			tva[0] = new Win32.TRIVERTEX(rc.X, rc.Y, startColor);
			tva[1] = new Win32.TRIVERTEX(rc.Right, rc.Bottom, endColor);

			Win32.GRADIENT_RECT[] gtRect;

			gtRect = new Win32.GRADIENT_RECT[1] {new Win32.GRADIENT_RECT(0, 1)};

			// The device context borrowed from gr is released before returning. The assert reports
			// a failure only in debug builds, and the result is also returned.
			IntPtr hdc = gr.GetHdc();
			bool retVal = Win32.GradientFill(	hdc, 
				tva, (uint)tva.Length, 
				gtRect, (uint)gtRect.Length, 
				(uint)fillDir);
			Debug.Assert(retVal, 
				          string.Format("GradientFill failed: {0}", 
				                 Marshal.GetLastWin32Error()));
			gr.ReleaseHdc(hdc);
			return retVal;
		}
	}
}
