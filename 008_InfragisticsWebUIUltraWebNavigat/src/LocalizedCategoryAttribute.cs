namespace Infragistics.WebUI.UltraWebNavigator
{
    using System;
    using System.ComponentModel;

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedCategoryAttribute"/> class.
        /// </summary>
        /// <param name="category">Category string.</param>
        public LocalizedCategoryAttribute( string category ) : base( category )
        {
        }

        /// <summary>
        /// Returns a localized category string for the specified value.</summary>
        /// <param name="value">Original category name</param>
        /// <returns>Localized category name.</returns>
        protected override string GetLocalizedString( string value )
        {
            // The category passed to the attribute is a resource key; a missing key yields the key
            // text unchanged.
            return SR.GetString( value );
        }
    }
}
