using System;
using System.Resources;
using System.Reflection;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	/// <summary>
	/// Holds the names the component uses to find its string resources and to name itself and its
	/// designer assembly. Every member is a compile-time constant, so changing one takes effect
	/// only after dependent code is rebuilt.
	/// </summary>
	internal class AssemblyRef
	{
		#region Display Constants

		#region BaseResourceName Constant

		/// <summary>
		/// Specifies the resource which is associated with string resources
		/// used by the process.
		/// </summary>
		public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.ExcelExport.strings";

		#endregion BaseResourceName Constant

		#endregion Display Constants

		#region Assembly Constants

		#region AssemblyPrefix

		/// <summary>
		/// Forms the start of AssemblyName and AssemblyProduct, so changing it renames both.
		/// </summary>
		internal const string AssemblyPrefix = "Fensarix";

		#endregion AssemblyPrefix

		#region DesignAssemblyPrefix Constant

		/// <summary>
		/// Kept separate from AssemblyPrefix so the designer assembly can be named apart from this
		/// one. The Design reference below is built from it.
		/// </summary>
		internal const string DesignAssemblyPrefix = "Fensarix";

		#endregion DesignAssemblyPrefix Constant

		#region Design Constant

		/// <summary>
		/// Assembly Name that contains the Designers and as well as the
		/// associated assembly version and public key token.
		/// </summary>
		public const string Design = DesignAssemblyPrefix + ".Win.v14.2.Design, Version=14.2.20201.2172, Culture=neutral, PublicKeyToken=2ed2c65dcffc845f";

		#endregion Design Constant

		#region AssemblyName Constant

		// <summary>
		// Assembly Name that is shown in the designer.
		// </summary>
		internal const string AssemblyName = AssemblyPrefix + ".Win.UltraWinGrid.ExcelExport" + ".v14.2";

		#endregion AssemblyName Constant

		#region AssemblyProduct Constant

		/// <summary>
		/// Same as AssemblyName without the ".v14.2" suffix.
		/// </summary>
		internal const string AssemblyProduct = AssemblyPrefix + ".Win.UltraWinGrid.ExcelExport";

		#endregion AssemblyProduct

		#region AssemblyDescriptionBase Constant

		// <summary>
		// Assembly description.
		// </summary>
		internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Excel Export class library";

		#endregion AssemblyDescriptionBase Constant

		#region Configuration Constant

		// <summary>
		// Represents the configuration name of the assembly. This value is appended to the version shown in
		// the splash screen and About dialog.
		// </summary>
        internal const string Configuration = "Release";

		#endregion Configuration Constant

		#region ProductTitleSuffix Constant

		// <summary>
		// Represents a constant that is appended to the version shown in the splash screen and About dialog.
		// WARNING: DO NOT USE! - THIS IS OBSOLETE. USE CONFIGURATION INSTEAD OF THIS CONSTANT
		// </summary>
		internal const string ProductTitleSuffix = "";

		#endregion ProductTitleSuffix Constant

		#endregion Assembly Constants
	}
}
