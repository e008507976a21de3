using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public static partial class Utilities
	{
		/// <summary><paramref name="value"/> times <paramref name="zoomFactor"/>, rounded, or truncated when <paramref name="returnIntegralResult"/>.</summary>
		public static int GetZoomedValue(int value, float zoomFactor, bool returnIntegralResult)
		{
			double zoomed = value * (double)zoomFactor;
			return returnIntegralResult ? (int)zoomed : (int)Math.Round(zoomed);
		}

		/// <summary>The distance between two points.</summary>
		public static double GetDistance(Point a, Point b)
		{
			double dx = a.X - b.X, dy = a.Y - b.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>The parent of <paramref name="control"/>, or null for none.</summary>
		public static Control GetParent(Control control)
		{
			return control == null ? null : control.Parent;
		}

		/// <summary>Adds a filter of the application's messages.</summary>
		public static void AddMessageFilter(IMessageFilter filter)
		{
			Application.AddMessageFilter(filter);
		}

		/// <summary>Removes a filter of the application's messages.</summary>
		public static void RemoveMessageFilter(IMessageFilter filter)
		{
			Application.RemoveMessageFilter(filter);
		}
	}

	internal static partial class NativeWindowMethods
	{
		[DllImport("user32", EntryPoint = "PostMessage")]
		private static extern bool PostMessage(HandleRef hwnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>Posts a message to a window; a host without user32 reports that it was not posted.</summary>
		internal static bool PostMessageApi(HandleRef hwnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			try
			{
				return PostMessage(hwnd, msg, wParam, lParam);
			}
			catch (DllNotFoundException)
			{
				return false;
			}
			catch (EntryPointNotFoundException)
			{
				return false;
			}
		}
	}
}
