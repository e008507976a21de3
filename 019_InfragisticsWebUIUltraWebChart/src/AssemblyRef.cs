/*
 * Builds constant assembly-qualified names for two design-time assemblies by joining one shared
 * name prefix, a per-assembly suffix and one shared version, culture and key string.
 */
using System;

namespace Infragistics.WebUI.UltraWebChart
{
    internal class AssemblyRef
    {
        internal const string AssemblyNamePrefix = "Fensarix";
        private const string AssemblyVersionString = "Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        public const string CommonDesignDll = AssemblyRef.AssemblyNamePrefix + ".WebUI.Design.v11.1, " + AssemblyVersionString;
        public const string ChartDesignDll = AssemblyRef.AssemblyNamePrefix + ".WebUI.UltraChart.v11.1.Design, " + AssemblyVersionString;
    }
}
