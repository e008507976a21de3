using System;
using System.ComponentModel;
using System.Resources;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// A description that names a key of the chart's string table; the text is looked up the first
    /// time it is read, and stays the key where the table lacks it.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private static readonly ResourceManager Strings = new ResourceManager(Infragistics.UltraChart.Resources.AssemblyRef.BaseResourceName, typeof(LocalizedDescriptionAttribute).Assembly);

        private bool _Localized;

        public LocalizedDescriptionAttribute(string key) : base(key)
        {
        }

        public override string Description
        {
            get
            {
                if (!this._Localized)
                {
                    this._Localized = true;
                    try
                    {
                        this.DescriptionValue = Strings.GetString(this.DescriptionValue) ?? this.DescriptionValue;
                    }
                    catch (MissingManifestResourceException)
                    {
                    }
                }
                return this.DescriptionValue;
            }
        }
    }
}
