using System;
using System.Runtime.InteropServices;

namespace ObroVik.Extensions.Design
{
	/// <summary>
	/// A helper class with Windows API functions to get the handle to
	/// the current window and to access the running object table.
	/// </summary>
	class WindowsAPI
	{
		/// <summary>
		/// GetForegroundWindow returns the window the user is working in. GetActiveWindow only
		/// returns the active window attached to the calling thread.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("User32")]
		public static extern int GetActiveWindow();
		
		[DllImport("ole32.dll")]
		public static extern int GetRunningObjectTable(
			int reserved, 
			out System.Runtime.InteropServices.ComTypes.IRunningObjectTable prot);
        
		[DllImport("ole32.dll")]
		public static extern int CreateBindCtx(
			int reserved, 
			out System.Runtime.InteropServices.ComTypes.IBindCtx ppbc);
	}
}
