// Stand-in for Windows: user32 GetDC/ReleaseDC and gdi32 GetDeviceCaps, which Mono does not provide.
// GetDeviceCaps answers the screen resolution (LOGPIXELSX 88, LOGPIXELSY 90) from GDI+.
using System;
using System.Drawing;

namespace MELLATIX
{
	public partial class MainForm
	{
		private static IntPtr GetDC(IntPtr hWnd)
		{
			return IntPtr.Zero;
		}

		private static int GetDeviceCaps(IntPtr hdc, int index)
		{
			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
			{
				return (int)(index == 90 ? graphics.DpiY : graphics.DpiX);
			}
		}

		private static int ReleaseDC(IntPtr hWnd, IntPtr hdc)
		{
			return 1;
		}
	}
}
