/*
 * Declares the user32 and gdi32 calls, constants and marshalled structs used to send window
 * messages, read or change window and class values, and show a window as a layered window.
 * UpdateLayeredWindow takes a memory DC made by CreateCompatibleDC that has a bitmap selected into
 * it with SelectObject. A DC from GetDC goes back through ReleaseDC, one from CreateCompatibleDC
 * through DeleteDC, and the bitmap through DeleteObject.
 */
using System.Runtime.InteropServices;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
	/// <summary>
	/// WinAPI provides methods to be invoked from Windows API.
	/// </summary>
	public static class WinAPI
	{
		/// <summary>
		/// Sends a message to a window
		/// </summary>
		/// <param name="hWnd">Window Handle</param>
		/// <param name="Msg">Message Id</param>
		/// <param name="wParam">WParam</param>
		/// <param name="lParam">LParam</param>
		/// <returns></returns>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern System.IntPtr SendMessage(System.IntPtr hWnd, uint Msg, int wParam, int lParam);

		/// <summary>
		/// Releases the mouse capture held by a window of the current thread and returns false if
		/// this fails.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool ReleaseCapture();

		[DllImport("user32.dll")]
		public static extern System.IntPtr GetWindow(System.IntPtr hWnd, uint uCmd);

		// it defines the color as transparent color
		//The value of LWA_COLORKEY is 0x00000001
		public static uint LWA_COLORKEY = 0x00000001;

		/// <summary>
		/// With LWA_COLORKEY, pixels of colour crKey become transparent. With LWA_ALPHA, bAlpha
		/// from 0 to 255 sets the opacity of the whole window. The two flags can be combined.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool SetLayeredWindowAttributes(System.IntPtr hwnd, uint crKey, byte bAlpha, uint dwFlags);

		// SetLayeredWindowAttributes constants
		//The value of LWA_ALPHA is 0x00000002
		public static uint LWA_ALPHA = 0x00000002;

		//UpdateLayeredWindow constants
		public const byte AC_SRC_OVER = 0x00;

		/// <summary>
		/// Placed in AlphaFormat, this tells UpdateLayeredWindow that the bitmap carries per-pixel
		/// alpha, which it expects to be premultiplied.
		/// </summary>
		public const byte AC_SRC_ALPHA = 0x01;

		public const int ULW_ALPHA = 0x00000002;

		/// <summary>
		/// Two ints in sequence, so it marshals as the Win32 POINT. Size matches SIZE in the same
		/// way.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct Point
		{
			public int x;

			public int y;

			public Point(int x, int y)
			{
				this.x = x;
				this.y = y;
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct Size
		{
			public int cx;
			public int cy;

			public Size(int cx, int cy)
			{
				this.cx = cx;
				this.cy = cy;
			}
		}

		/// <summary>
		/// Pack 1 keeps the four bytes together, matching the native 4-byte BLENDFUNCTION.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct BLENDFUNCTION
		{
			public byte BlendOp;
			public byte BlendFlags;
			public byte SourceConstantAlpha;
			public byte AlphaFormat;
		}

		/// <summary>
		/// The native BOOL is a 32-bit int, and this enum lets those results be read as False or
		/// True.
		/// </summary>
		public enum Bool
		{
			False = 0,
			True = 1
		}

		[DllImport("user32.dll")]
		public static extern int SetWindowLong(System.IntPtr hwnd, int nIndex, int dwNewLong);

		[DllImport("user32.dll")]
		public static extern int GetWindowLong(System.IntPtr hwnd, int nIndex);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int SetClassLong(System.IntPtr hwnd, int nIndex, int dwNewLong);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int GetClassLong(System.IntPtr hwnd, int nIndex);

		[DllImport("gdi32.dll")]
		public static extern System.IntPtr CreateCompatibleDC(System.IntPtr hDC);

		[DllImport("gdi32.dll")]
		public static extern Bool DeleteDC(System.IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern Bool DeleteObject(System.IntPtr hObject);

		[DllImport("user32.dll")]
		public static extern System.IntPtr GetDC(System.IntPtr handle);

		[DllImport("user32.dll", ExactSpelling = true)]
		public static extern int ReleaseDC(System.IntPtr handle, System.IntPtr hDC);

		[DllImport("gdi32.dll")]
		public static extern System.IntPtr SelectObject(System.IntPtr hDC, System.IntPtr hObject);

		/// <summary>
		/// When dwFlags is ULW_ALPHA, blending follows pblend and crKey is ignored.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern Bool UpdateLayeredWindow(
			System.IntPtr handle,
			System.IntPtr hdcDst,
			ref Point pptDst,
			ref Size psize,
			System.IntPtr hdcSrc,
			ref Point pprSrc,
			int crKey,
			ref BLENDFUNCTION pblend,
			int dwFlags);
	}
}
