// Stand-in for the device's Windows GDI GradientFill (coredll.dll), which this machine lacks.
// It fills each rectangle between two vertices with a linear gradient, drawing with
// System.Drawing on the Graphics behind the hdc.
namespace MobileMoneyManager
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	public sealed class Win32
	{
		public struct TRIVERTEX
		{
			public int x;
			public int y;
			public Color color;

			public TRIVERTEX(int x, int y, Color color)
			{
				this.x = x;
				this.y = y;
				this.color = color;
			}
		}

		public struct GRADIENT_RECT
		{
			public uint UpperLeft;
			public uint LowerRight;

			public GRADIENT_RECT(uint upperLeft, uint lowerRight)
			{
				this.UpperLeft = upperLeft;
				this.LowerRight = lowerRight;
			}
		}

		/// <summary>
		/// ulMode 0 fills left to right, 1 top to bottom, as GradientFill.FillDirection.
		/// </summary>
		public static bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode)
		{
			using (Graphics gr = Graphics.FromHdc(hdc))
			{
				for (int i = 0; i < dwNumMesh; i++)
				{
					TRIVERTEX a = pVertex[pMesh[i].UpperLeft];
					TRIVERTEX b = pVertex[pMesh[i].LowerRight];
					Rectangle rc = Rectangle.FromLTRB(a.x, a.y, b.x, b.y);
					if (rc.Width <= 0 || rc.Height <= 0)
						return false;
					LinearGradientMode mode = dwMode == 0 ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
					using (LinearGradientBrush brush = new LinearGradientBrush(rc, a.color, b.color, mode))
						gr.FillRectangle(brush, rc);
				}
			}
			return true;
		}
	}
}
