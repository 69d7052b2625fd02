/*
 * Declares user32 interop: two sequential structs mirror the Win32 RECT and WINDOWPOS layouts, and
 * the static class exposes P/Invoke calls for finding, enumerating, messaging, capturing, showing
 * and positioning windows. The structs go by ref or out into these calls; GetWindowRect, for
 * example, fills a NativeRect. Batch moves must run BeginDeferWindowPos, then DeferWindowPos per
 * window, then EndDeferWindowPos.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using WindowPositionFlags = GalriVia.OS.WindowPosFlags;

namespace GalriVia.OS
{
	/// <summary>
	/// Four 32-bit fields in declaration order, laid out like a Win32 RECT; edges are stored
	/// unsigned and cast to int by Location.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NativeRect
	{
		public uint left;
		public uint top;
		public uint right;
		public uint bottom;

		public ScreenPoint Location
		{
			get { return new ScreenPoint( (int)left, (int)top ) ; }
			set
			{
				// Moving keeps the size because right and bottom shift by the same offset, using
				// unsigned wraparound: left 10, right 110, new x 30 gives 110 - (10 - 30) = 130,
				// so the width stays 100.
				right -= left - (uint)value.x;
				bottom -= top - (uint)value.y;
				left = (uint)value.x;
				top = (uint)value.y;
			}
		}

		public uint Width
		{
			get { return right - left; }
			// Only the right edge moves; the origin stays put, as in the Height setter.
			set { right = left + value; }
		}

		public uint Height
		{
			get { return bottom - top; }
			set { bottom = top + value; }
		}

		public override string ToString()
		{
			return left + ":" + top + ":" + right + ":" + bottom;
		}
	}

	/// <summary>
	/// Same field order as WINDOWPOS: window, insert-after window, position, size, flags.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NativeWindowPosition
	{
		public IntPtr Handle;
		public IntPtr HandleAfter;
		public int x;
		public int y;
		public int cx;
		public int cy;
		public uint Flags;

		public override string ToString()
		{
			return x + ":" + y + ":" + cx + ":" + cy + ":" + ( (WindowPositionFlags)Flags ).ToString() ;
		}
	}

	// -----------------------------------------------------------------------------------------  //
	// -----------------------------------------------------------------------------------------  //
	// -----------------------------------------------------------------------------------------  //
	public static partial class _cf0_
	{
		/// <summary>
		/// Called once per window with the lParam given to the enumeration; returning false stops
		/// it.
		/// </summary>
		public delegate bool EnumWindowsCallBack( IntPtr hWnd, int lParam ) ;


		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern IntPtr GetParent( IntPtr hWnd ) ;
		[DllImport( "user32.dll", SetLastError = false )]
		public static extern int GetDlgCtrlID( IntPtr hWndCtl ) ;
		/// <summary>
		/// Converts the point in place from hWnd's coordinates to hWndTo's; only one point is
		/// passed by ref.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Auto, ExactSpelling = true )]
		public static extern int MapWindowPoints( IntPtr hWnd, IntPtr hWndTo,
			ref ScreenPoint pt, int cPoints ) ;

		[DllImport( "user32.dll", SetLastError = true )]
		public static extern bool GetWindowInfo( IntPtr hWnd, out WindowInfo pwi ) ;

		/// <summary>
		/// Writes up to length characters into the caller's StringBuilder, so its capacity should
		/// be at least length.
		/// </summary>
		[DllImport( "user32.dll" )]
		public static extern void GetWindowText( IntPtr hWnd, StringBuilder text, int length ) ;
		[DllImport( "user32.dll" )]
		public static extern void GetClassName( IntPtr hWnd, StringBuilder text, int length ) ;

		[DllImport( "user32.dll" )]
		public static extern bool EnumChildWindows( IntPtr hWndParent,
			EnumWindowsCallBack lpEnumFunc, int lParam ) ;

		[DllImport( "user32.dll", SetLastError = false )]
		public static extern bool EnumWindows( EnumWindowsCallBack lpEnumFunc, int lParam ) ;

		/// <summary>
		/// Masking after the arithmetic shift keeps the result in 0..65535 even when the sign bit
		/// is set; 0x00050003 gives 5 here and 3 from LoWord.
		/// </summary>
		public static int HiWord( IntPtr value )
		{
			int val32 = value.ToInt32() ;
			return ( ( val32 >> 16 ) & 0xFFFF ) ;
		}

		public static int LoWord( IntPtr value )
		{
			int val32 = value.ToInt32() ;
			return ( val32 & 0xFFFF ) ;
		}



		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern bool ReleaseCapture() ;
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern IntPtr SetCapture( IntPtr hWnd ) ;
		[DllImport( "user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto )]
		public static extern IntPtr ChildWindowFromPointEx( IntPtr hParent, ScreenPoint pt,
			ChildFromPointFlags flags ) ;

		/// <summary>
		/// Commands for ShowWindow's nCmdShow, and the horizontal mouse-wheel message identifier.
		/// </summary>
		public const int ShowRestore = 0x0009 ;
		public const int ShowMinimize = 0x0006 ;
		public const int WmMouseHWheel = 0x020E ;

		/// <summary>
		/// Bound to the ANSI export, so both strings are marshalled as ANSI.
		/// </summary>
		[DllImport( "user32.dll", EntryPoint = "FindWindowExA", CharSet = CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall )]
		public static extern IntPtr FindWindowEx( IntPtr hwndParent, IntPtr hwndChildAfter,
			string lpszClass, string lpszWindow ) ;

		[DllImport( "user32.dll" )]
		public static extern IntPtr SetParent( IntPtr hWndChild, IntPtr hWndNewParent ) ;

		/// <summary>
		/// PostMessage queues the message and returns at once; SendMessage waits for the window
		/// procedure and returns its result.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern Int32 PostMessage( IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam ) ;
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern Int32 PostMessage( IntPtr hWnd, int msg, int wParam, int lParam ) ;

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern Int32 SendMessage( IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam ) ;
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern Int32 SendMessage( IntPtr hWnd, int msg, int wParam, int lParam ) ;
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern Int32 SendMessage( IntPtr hWnd, int msg, int wParam, StringBuilder text ) ;
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern Int32 SendMessage( IntPtr hWnd, int msg, int wParam, char[] chars ) ;

		/// <summary>
		/// Each DeferWindowPos returns the handle to pass to the next call; EndDeferWindowPos
		/// applies all queued moves together.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern IntPtr BeginDeferWindowPos( int nNumWindows ) ;

		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern IntPtr DeferWindowPos( IntPtr hWinPosInfo,
			IntPtr hWnd, IntPtr hWndInsertAfter,
			int x, int y, int Width, int Height, WindowPosFlags flags ) ;
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern bool EndDeferWindowPos( IntPtr hWinPosInfo ) ;
		[DllImport( "user32.dll", CharSet = CharSet.Auto )]
		public static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter,
			int x, int y, int Width, int Height, WindowPosFlags flags ) ;


		/// <summary>
		/// The window rectangle is in screen coordinates; the client rectangle starts at 0,0.
		/// </summary>
		[DllImport( "user32.dll" )]
		public static extern bool GetWindowRect( IntPtr hWnd, ref NativeRect rect ) ;
		[DllImport( "user32.dll" )]
		public static extern bool GetClientRect( IntPtr hWnd, ref NativeRect rect ) ;
		
		[DllImport( "user32.dll", SetLastError = false )]
		public static extern bool SetForegroundWindow( IntPtr hWnd ) ;
		[DllImport( "user32.dll", SetLastError = false )]
		public static extern bool ShowWindow( IntPtr hWnd, int nCmdShow ) ;
		[DllImport( "user32.dll", SetLastError = false )]
		public static extern bool IsIconic( IntPtr hWnd ) ;
	}
}
