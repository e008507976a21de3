using System;
using System.Diagnostics;

namespace ObroVik.Extensions.Design
{
	/// <summary>
	/// Finds the main window of a process, the IDE's when the designer runs inside it.
	/// </summary>
	class MainWindowFinder
	{
		/// <summary>
		/// Throws when the process has no main window, so the caller accepts any IDE.
		/// </summary>
		public static IntPtr Find(int processId)
		{
			IntPtr hwnd = Process.GetProcessById(processId).MainWindowHandle;
			if (hwnd == IntPtr.Zero)
				throw new InvalidOperationException("The process has no main window.");
			return hwnd;
		}
	}
}
