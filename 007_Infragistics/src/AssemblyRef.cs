using System;
using System.Reflection;
using System.Resources;
using Infragistics.Shared;
[assembly: global::System.Reflection.AssemblyProductAttribute("Fensarix.Win.AppStylistSupport")]

namespace Infragistics
{
    internal class AssemblyRef
    {
        /// <summary>
        /// Must match the embedded strings resource's base name exactly, or resource lookups fail
        /// at run time.
        /// </summary>
        internal const string BaseResourceName = @"Infragistics.Win.AppStyling.RunTime.strings";

        private const string AssemblyPrefix = "Fensarix";

        /// <summary>
        /// Full strong name, so the design-time assembly binds only to this exact version and
        /// public key token.
        /// </summary>
        public const string Design = "Fensarix.Win.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        internal const string AssemblyName = "Fensarix.Win.AppStylistSupport.v19.1";

        internal const string AssemblyProduct = "Fensarix.Win.AppStylistSupport";
        internal const string AssemblyDescriptionBase = "Infragistics AppStylistSupport Control class library";


        /// <summary>
        /// Concatenation with an empty literal is still a compile-time constant, usable in
        /// attribute arguments.
        /// </summary>
        internal const string Configuration = @"Release" +  "";

        internal const string ProductTitleSuffix = @"";




    }
}
