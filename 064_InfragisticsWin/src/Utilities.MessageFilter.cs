namespace Infragistics.Win
{
	public static partial class Utilities
	{
		private static bool forceNativeMessageFilter;

		/// <summary>
		/// Asks that the library's message filters see the messages of a host's own message loop (an IDE
		/// that shows the library's forms). Mono's Windows Forms passes every loop's messages through the
		/// application's filters, so the request is kept and nothing more is needed.
		/// </summary>
		public static void ForceNativeMessageFilter()
		{
			forceNativeMessageFilter = true;
		}
	}
}
