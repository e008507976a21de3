/*
 * Declares the Win32 message ids, hit-test codes, window flags, structures and functions that the
 * window code calls through P/Invoke. The hook, window-position and message calls go straight to
 * the native functions. The device-context and layered-window calls are wrapped by OnHost, so
 * where the library or entry point is missing they return the same value a failed Windows call
 * returns instead of throwing. The structures are laid out sequentially, so their fields line up
 * with the native structures in order and size.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The user32, gdi32 and kernel32 calls of the window code, declared as on Windows. Under Mono,
	/// which has no such libraries, a call throws DllNotFoundException or EntryPointNotFoundException,
	/// and the callers catch it.
	/// </summary>
	internal static partial class NativeWindowMethods
	{
		/// <summary>
		/// Window message ids that are compared against the message field of a hook or window
		/// procedure.
		/// </summary>
		internal const int WM_SETCURSOR = 0x0020;
		internal const int WM_GETMINMAXINFO = 0x0024;
		internal const int WM_NCHITTEST = 0x0084;
		internal const int WM_NCLBUTTONDOWN = 0x00A1;
		internal const int WM_LBUTTONDOWN = 0x0201;
		internal const int WM_RBUTTONDOWN = 0x0204;
		internal const int WM_MBUTTONDOWN = 0x0207;

		/// <summary>
		/// Hit-test results that say which edge or corner of a window the cursor is over.
		/// </summary>
		internal const int HTLEFT = 10;
		internal const int HTRIGHT = 11;
		internal const int HTTOP = 12;
		internal const int HTTOPLEFT = 13;
		internal const int HTTOPRIGHT = 14;
		internal const int HTBOTTOM = 15;
		internal const int HTBOTTOMLEFT = 16;
		internal const int HTBOTTOMRIGHT = 17;

		internal const int WS_EX_LAYERED = 0x00080000;
		internal const int SW_SHOWNA = 8;
		internal const int SWP_NOSIZE = 0x0001;
		internal const int SWP_NOACTIVATE = 0x0010;
		internal const int ULW_ALPHA = 0x00000002;
		/// <summary>
		/// A handle of -1, passed as the insert-after window to SetWindowPos, puts the window above
		/// all non-topmost windows.
		/// </summary>
		internal static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

		/// <summary>
		/// SetWindowsHookEx keeps only a native pointer to this delegate. The caller must hold a
		/// reference to the delegate for as long as the hook is installed, or the garbage collector
		/// can free it.
		/// </summary>
		internal delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		[StructLayout(LayoutKind.Sequential)]
		internal struct POINT
		{
			public int x;
			public int y;

			public POINT(int x, int y)
			{
				this.x = x;
				this.y = y;
			}

			public static POINT FromPoint(Point point)
			{
				return new POINT(point.X, point.Y);
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct SIZE
		{
			public int cx;
			public int cy;

			public static SIZE FromSize(Size size)
			{
				SIZE s;
				s.cx = size.Width;
				s.cy = size.Height;
				return s;
			}
		}

		/// <summary>
		/// Pack = 1 keeps the four bytes together with no padding, which is the four-byte layout
		/// the native call reads.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct BLENDFUNCTION
		{
			public byte BlendOp;
			public byte BlendFlags;
			public byte SourceConstantAlpha;
			public byte AlphaFormat;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct MINMAXINFO
		{
			public POINT ptReserved;
			public POINT ptMaxSize;
			public POINT ptMaxPosition;
			public POINT ptMinTrackSize;
			public POINT ptMaxTrackSize;
		}

		/// <summary>
		/// The field order lParam, wParam, message, hwnd matches the native structure, so it can be
		/// marshalled from a call-window hook's lParam.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct CWPSTRUCT
		{
			public IntPtr lParam;
			public IntPtr wParam;
			public int message;
			public IntPtr hwnd;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct FLASHWINFO
		{
			public int cbSize;
			public IntPtr hwnd;
			public int dwFlags;
			public int uCount;
			public int dwTimeout;
		}

		[DllImport("user32.dll")]
		internal static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

		[DllImport("user32.dll")]
		internal static extern bool UnhookWindowsHookEx(IntPtr hhk);

		[DllImport("user32.dll")]
		internal static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Returns the native thread id, which is what SetWindowsHookEx's dwThreadId expects. This
		/// is not the managed thread id.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
		internal static extern int GetCurrentThreadIdApi();

		[DllImport("user32.dll")]
		internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

		[DllImport("user32.dll")]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		// The layered-window painting calls go through OnHost: on a host without user32 and gdi32
		// (Mono on Linux) they report failure, as a failed call does on Windows, instead of throwing.
		private static T OnHost<T>(Func<T> call, T failed)
		{
			try
			{
				// Only the two missing-library exceptions are caught. Any other exception thrown
				// by the call still reaches the caller.
				return call();
			}
			catch (DllNotFoundException)
			{
				return failed;
			}
			catch (EntryPointNotFoundException)
			{
				return failed;
			}
		}

		[DllImport("user32.dll", EntryPoint = "GetDC")]
		private static extern IntPtr GetDCApi(IntPtr hWnd);

		internal static IntPtr GetDC(IntPtr hWnd)
		{
			// IntPtr.Zero is what GetDC returns on failure, so callers test one value on every
			// host.
			return OnHost(() => GetDCApi(hWnd), IntPtr.Zero);
		}

		[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
		private static extern int ReleaseDCApi(IntPtr hWnd, IntPtr hDC);

		internal static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			// 0 is the result ReleaseDC gives when the DC was not released.
			return OnHost(() => ReleaseDCApi(hWnd, hDC), 0);
		}

		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
		private static extern IntPtr CreateCompatibleDCApi(IntPtr hDC);

		internal static IntPtr CreateCompatibleDC(IntPtr hDC)
		{
			return OnHost(() => CreateCompatibleDCApi(hDC), IntPtr.Zero);
		}

		[DllImport("gdi32.dll", EntryPoint = "SelectObject")]
		private static extern IntPtr SelectObjectApi(IntPtr hDC, IntPtr hObject);

		internal static IntPtr SelectObject(IntPtr hDC, IntPtr hObject)
		{
			// IntPtr.Zero doubles as the failure result, the same as a failed native SelectObject.
			return OnHost(() => SelectObjectApi(hDC, hObject), IntPtr.Zero);
		}

		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		private static extern bool DeleteObjectApi(IntPtr hObject);

		internal static bool DeleteObject(IntPtr hObject)
		{
			return OnHost(() => DeleteObjectApi(hObject), false);
		}

		[DllImport("user32.dll", EntryPoint = "UpdateLayeredWindow")]
		private static extern bool UpdateLayeredWindowApi(IntPtr hwnd, IntPtr hdcDst, ref POINT pptDst, ref SIZE psize, IntPtr hdcSrc, ref POINT pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

		internal static bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref POINT pptDst, ref SIZE psize, IntPtr hdcSrc, ref POINT pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags)
		{
			// A lambda cannot capture ref parameters, so the four structures are copied into
			// locals first. The native call gets references to these copies, so any write it made
			// would land there and not in the caller's variables.
			POINT dst = pptDst, src = pprSrc;
			SIZE size = psize;
			BLENDFUNCTION blend = pblend;
			return OnHost(() => UpdateLayeredWindowApi(hwnd, hdcDst, ref dst, ref size, hdcSrc, ref src, crKey, ref blend, dwFlags), false);
		}

		[DllImport("user32.dll")]
		private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

		/// <summary>Flashes the caption of <paramref name="form"/> <paramref name="count"/> times.</summary>
		internal static void FlashWindow(Form form, bool flashCaption, int count, int timeout)
		{
			FLASHWINFO info = new FLASHWINFO();
			// cbSize must be the marshalled size of the structure, which FlashWindowEx checks
			// before it uses the other fields.
			info.cbSize = Marshal.SizeOf(typeof(FLASHWINFO));
			// Reading Handle creates the window handle if the form does not have one yet.
			info.hwnd = form.Handle;
			// With flashCaption false, dwFlags is 0, which FlashWindowEx takes as a request to
			// stop flashing; count and timeout are then passed along unchanged.
			info.dwFlags = flashCaption ? 1 : 0; // FLASHW_CAPTION
			info.uCount = count;
			info.dwTimeout = timeout;
			// This call is not wrapped by OnHost, so a missing user32 reaches the caller as an
			// exception. The returned flag is discarded.
			FlashWindowEx(ref info);
		}

		/// <summary>The form's window state (normal, minimized, maximized).</summary>
		internal static FormWindowState GetWindowState(Form form)
		{
			// Reads the managed property only; no native call is made.
			return form.WindowState;
		}
	}
}
