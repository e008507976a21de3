using System.Collections;
using Infragistics.Win;
namespace Infragistics.Win.Misc
{
    #region UltraGridBagLayoutPanelUIElement Class

	/// <summary>
	/// Class which creates the ui elements for the UltraGridBagLayoutPanel control.
	/// </summary>
    internal class UltraGridBagLayoutPanelUIElement : ControlUIElementBase
    {
        private GridBagLayoutPanelContainer layoutContainer;

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="panel">The UltraGridBagLayoutPanel to create the UIElements for.</param>
        /// <param name="ultraControl">IUltraControl that owns panel.</param>
        internal UltraGridBagLayoutPanelUIElement(UltraGridBagLayoutPanel panel, IUltraControl ultraControl)
            : base(panel, ultraControl)
        {
            this.PrimaryContext = panel;
        }
        #endregion Constructor

        #region LayoutContainer

        private GridBagLayoutPanelContainer LayoutContainer
        {
            get
            {
                // Created once on first use and reused by every later layout pass.
                if (layoutContainer == null)
                {
                    layoutContainer = new GridBagLayoutPanelContainer(this.Panel);
                }

                return layoutContainer;
            }
        }

        #endregion //LayoutContainer

        #region Panel

        private UltraGridBagLayoutPanel Panel
        {
            get
            {
                // The cast holds because the constructor always passes the panel as the control.
                return (UltraGridBagLayoutPanel)this.Control;
            }
        }

        #endregion //Panel

        #region IsElementDrawn
        /// <summary>
        /// Returns false. This UIElement doesn't need to be drawn since it serves only to position the 
        /// elements for its child elements.
        /// </summary>
        public override bool IsElementDrawn
        {
            get
            {
                return false;
            }
        }
        #endregion IsElementDrawn

        #region PositionChildElements
        /// <summary>
        /// Positions the child elements using the grid bag layout manager of the panel.
        /// </summary>
        protected override void PositionChildElements()
        {
            // There's no point in hooking the UIElements up to the UltraGriBagLayoutPanel because
            // we're just going to recreate them anyway.
            ArrayList oldElements = this.childElementsCollection;
            // The old children are handed to the container rather than kept, and this element's
            // own collection is cleared before the layout pass runs.
            this.childElementsCollection = null;

            // Initialize must run before the layout call below so the container holds the current
            // children and bounds. The control's display rectangle is used, not this element's
            // rect.
            this.LayoutContainer.Initialize(oldElements, this.Control.DisplayRectangle);

            this.Panel.GridBagLayoutManagerComponent.GridBagLayoutManager.LayoutContainer(this.LayoutContainer, null);
        }
        #endregion PositionChildElements
    }
    #endregion UltraGridBagLayoutPanelUIElement Class
}
