/*
 * Gives components a description that is looked up through SR on first read, using the
 * constructor's string as the resource key.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
    using System;
    using System.ComponentModel;

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private bool loaded;

        public LocalizedDescriptionAttribute(string description) : base(description)
        {
        }

        public override string Description
        {
            get
            {
                if (!this.loaded)
                {
                    // Set before the lookup so the key is translated at most once; the result
                    // overwrites the stored key.
                    this.loaded = true;
                    base.DescriptionValue = SR.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }
}
