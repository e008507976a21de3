namespace Infragistics.Win.UltraWinEditors
{
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;


	/// <summary>
	/// The spin button scroll button UI element
	/// </summary>
	public class EditorButtonSpinScrollButtonUIElement : Infragistics.Win.UltraWinEditors.EditorButtonSpinScrollButtonUIElementBase
	{
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorButtonSpinScrollButtonUIElement"/> class.
        /// </summary>
        /// <param name="parent">The parent editor button spin button UI element</param>
        /// <param name="direction">One of the ScrollButton enum members</param>
        /// <param name="autoRepeatDelay">Auto repeat interval in ms</param>
        /// <param name="initialDelay">Initial delay in ms</param>
        /// <param name="buttonType">Specifies if the scroll button is for regular or slim spin buttons</param>
        public EditorButtonSpinScrollButtonUIElement(
			EditorButtonSpinButtonUIElement parent, 
			System.Windows.Forms.ScrollButton direction,
			int autoRepeatDelay, 
			int initialDelay,
			SpinButtonTypes buttonType )
			: base( parent, direction, autoRepeatDelay, initialDelay, buttonType ) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorButtonSpinScrollButtonUIElement"/> class.
        /// </summary>
        /// <param name="parent">The parent editor button spin button UI element</param>
        /// <param name="direction">One of the ScrollButton enum members</param>
        /// <param name="autoRepeatDelay">Auto repeat interval in ms</param>
        /// <param name="initialDelay">Initial delay in ms</param>
        public EditorButtonSpinScrollButtonUIElement(
			EditorButtonSpinButtonUIElement parent, 
			System.Windows.Forms.ScrollButton direction,
			int autoRepeatDelay, 
			int initialDelay)
			: base( parent, direction, autoRepeatDelay, initialDelay ) { }
        #endregion // Constructor

        #region InitAppearance

		/// <summary>
		/// This is called when the appearance needs to be resolved.
		/// </summary>
		/// <param name="appearance">Should normally be initialized to the values in the Appearance, but make sure to only make the modifications to the properties that are being requested</param>
		/// <param name="requestedPropFlags">The properties that this element should return values for</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags )
		{
			// The parent is looked up with "as", so an element hosted under any other parent type,
			// or an owner with no resolved button, leaves the appearance to the base class alone.
			EditorButtonSpinButtonUIElement buttonUIElement = this.parentElement as EditorButtonSpinButtonUIElement;

            //Resolve the button appearance
            if (buttonUIElement != null && buttonUIElement.ButtonResolved != null)
            {
                // The owning button's resolved appearance is applied before the base call, so
                // properties it fills are already set when the base resolves; the button state and
                // roles let the owner pick hover, pressed or disabled looks for this arrow.
                buttonUIElement.ButtonResolved.ResolveAppearance(this.ButtonState, ref appearance, ref requestedPropFlags,
                    this.UIRole, this.GetComponentRole());
            }

            //Call the base to apply the base appearance
            base.InitAppearance(ref appearance, ref requestedPropFlags);
		}
		#endregion InitAppearance

        #region GetButtonStyle

        /// <summary>
        /// Returns the UIElementButtonStyle for the given element.
        /// </summary>
        /// <returns>A UIElementButtonStyle enumeration</returns>
        protected override Infragistics.Win.UIElementButtonStyle GetButtonStyle()
        {
            // Unlike InitAppearance, this result is not checked for null, so this method assumes
            // the parent is always an EditorButtonSpinButtonUIElement; any other parent throws a
            // NullReferenceException here. The style comes from the owning button so both arrows
            // draw in the same style as it.
            EditorButtonSpinButtonUIElement parentElem = this.parentElement as EditorButtonSpinButtonUIElement;

            //Get the button style
            return parentElem.Button.GetButtonStyleHelper(parentElem);
        }
        #endregion //GetButtonStyle	
	}
}
