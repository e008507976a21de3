using SR = System.WeakReference;
using System;
namespace Infragistics.UltraChart.Resources



{
    /// <summary>
    /// Holds the base name of the embedded string resources, so a change here has to match the
    /// resource name in the built assembly.
    /// </summary>
    internal class AssemblyRef
    {
        /// <summary>
        /// The name of the embedded resources file
        /// </summary>
        public const string BaseResourceName = "Infragistics.Win.UltraWinChart.ChartCore.Strings";
    }
}

namespace Infragistics.Win.UltraWinChart
{
    internal class AssemblyRef
    {
        /// <summary>
        /// The constant which is used for version attribute.
        /// </summary>
        internal const string BuildConfigString = "";

        /// <summary>
        /// Goes before the title of each assembly; the design assembly names below start with the
        /// same text.
        /// </summary>
        internal const string AssemblyTitlePrefix = "Fensarix";

        // Avoid retyping this string all over the place
        private const string AssemblyVersionString = "Version=15.1.20151.2230, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        // WebUI design assembly name
        public const string CommonDesignDll		= "Fensarix.WebUI.Design.v15.1, " + AssemblyVersionString;
        /// <summary>
        /// Full assembly name for design-time types, built from the shared version, culture and
        /// public key token string so all of them stay in step.
        /// </summary>
        public const string ChartDesignDll		= "Fensarix.Win.UltraChart.v15.1.Design, " + AssemblyVersionString;
    }
}
