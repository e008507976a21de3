namespace Infragistics.WebUI.UltraWebNavigator
{
    /// <summary>
    /// Represents an UltraWebNavigator Style element.
    /// </summary>
    public class Style : Infragistics.WebUI.Shared.Style
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Style"/> class.
        /// </summary>
        public Style()
        {
        }

        public Style(bool trackViewState) : base(trackViewState)
        {
        }

        #endregion //Constructor

        #region Overrides
		/// <summary>
		/// Returns the underlying CssClass
		/// </summary>
		public override string ToString()
		{
			// Renders as its CSS class name, so a style with no class yields that empty or null
			// value.
			return this.CssClass;
		}

        #endregion //Overrides
    }
}
