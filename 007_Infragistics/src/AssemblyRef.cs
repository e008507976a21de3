/*
 * Gathers compile-time string constants for this assembly: its resource base name, its own name
 * and the full strong names of related assemblies. Most strong names are built by joining the
 * prefix, version and token constants, so editing those constants changes every name built from
 * them. Being const, each value is copied into the code that uses it when that code is compiled.
 */
using System;
using System.Reflection;
using System.Resources;
using Infragistics.Shared;
[assembly: global::System.Reflection.AssemblyProductAttribute("Fensarix.Win.AppStylistSupport")]

namespace Infragistics
{
    internal class AssemblyRef
    {
        internal const string BaseResourceName = @"Infragistics.Win.AppStyling.RunTime.strings";

        private const string AssemblyPrefix = "Fensarix";

        /// <summary>
        /// Written out as a single literal rather than built from AssemblyPrefix, AssemblyVersion
        /// and AssemblyToken, so editing those constants leaves this value as it is.
        /// </summary>
        public const string Design = "Fensarix.Win.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        internal const string AssemblyName = "Fensarix.Win.AppStylistSupport.v19.1";

        internal const string AssemblyProduct = "Fensarix.Win.AppStylistSupport";
        internal const string AssemblyDescriptionBase = "Infragistics AppStylistSupport Control class library";


        internal const string Configuration = @"Release" +  "";

        internal const string ProductTitleSuffix = @"";

        // In one assembly every part in the Infragistics namespaces finds this class under the bare name
        // AssemblyRef, so it also holds the names those parts' attributes and binders use.
        internal const string Version = "v19.1";
        internal const string AssemblyVersion = "19.1.20191.294";
        internal const string AssemblyToken = "7dd5c3163f2cd0cb";
        internal const string DesignAssemblyRef = Design;
        internal const string Win_Design = Design;
        /// <summary>
        /// Joins the prefix, the component name, Version, then the version, culture and token
        /// fields in the usual strong-name form.
        /// </summary>
        internal const string SupportedDialogsAssemblyRef = AssemblyPrefix + ".Win.SupportDialogs." + Version + ", Version=" + AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyToken;
        internal const string Infragistics_Web_Design = AssemblyPrefix + ".Web.Design." + Version + ", Version=" + AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyToken;
        internal const string FensarixWebDesign = Infragistics_Web_Design;
        /// <summary>
        /// Carries its own version segment and no version, culture or token fields.
        /// </summary>
        internal const string BinderAssemblyName = AssemblyPrefix + ".Win.UltraWinListView.v15.1";




    }
}
