namespace Infragistics.Shared
{
	/// <summary>
	/// The names of the design-time assemblies that the parts' Editor, Designer and TypeConverter
	/// attributes point to.
	/// </summary>
	internal sealed class AssemblyRef
	{
		/// <summary>
		/// The string tables that R.Shared's SR reads, in order, separated by semicolons: one for each part
		/// in this assembly that embeds one (a listed table that is not embedded makes every lookup that
		/// reaches it throw).
		/// </summary>
		public const string BaseResource = "Infragistics.Win.UltraWinListView.strings;Infragistics.Olap.Core.strings;Infragistics.Win.strings;Infragistics.Win.Misc.strings;Infragistics.Win.UltraWinToolbars.strings;Infragistics.Win.UltraWinSchedule.strings;Infragistics.Win.UltraWinSchedule.Dialogs.strings";

		private const string VersionString = "Version=" + AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		public const string DesignAssemblyRef = "Fensarix.Win.v" + AssemblyVersion.MajorMinor + ".Design, " + VersionString;
		public const string Fensarix_Win_Design = DesignAssemblyRef;
		public const string Fensarix_WebUI_Design = "Fensarix.WebUI.Design.v" + AssemblyVersion.MajorMinor + ", " + VersionString;
		public const string Fensarix_Web_Design_v10_3 = "Fensarix.Web.Design.v" + AssemblyVersion.MajorMinor + ", " + VersionString;

		private AssemblyRef() { }
	}
}
