namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	using Infragistics.Win;

	#endregion //Using directives

	/// <summary>
	/// The base month popup item element.
	/// </summary>
	public class MonthPopupItemUIElement : DependentTextUIElement
	{
		/// <summary>
		/// Starts true so the first check can flip the state; the constructor and Reset recheck at
		/// once against the real cursor.
		/// </summary>
		private bool isMouseOver = true;
		private int index = 0;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">Parent of this element.</param>
		/// <param name="monthPopupControl">The container popup control.</param>
		/// <param name="index">The item position in the popup.</param>
		public MonthPopupItemUIElement( UIElement parent, Infragistics.Win.UltraWinSchedule.MonthViewMulti.UltraMonthPopupControl monthPopupControl, int index ) : base( parent, monthPopupControl )
		{
			this.index = index;
			// Not invalidated here, since the element is not yet drawn.
			this.CheckIfMouseOverElement( false );
		}

		#region Public members

		/// <summary>
		/// Recreates the element out of the pooled element.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void Reset( int index )
		{			
			this.index = index;
			isMouseOver = true;

			CheckIfMouseOverElement( false );
		}

		/// <summary>
		/// The position of the element
		/// </summary>
		public int Index
		{
			get
			{
				return this.index;
			}
		}

		#endregion //Public members

		#region Overridden methods

		/// <summary>
		/// Overridden. Called when the mouse enters the element.
		/// </summary>
		protected override void OnMouseEnter()
		{
			this.isMouseOver = true;
			this.Invalidate();
		}

		/// <summary>
		/// Overridden. Called when the mouse leaves the element.
		/// </summary>
		protected override void OnMouseLeave()
		{
			this.isMouseOver = false;
			this.Invalidate();
		}
		
		/// <summary>
		/// Overridden. DrawBackColor.
		/// </summary>
		/// <param name="drawParams">Placeholder for draw params.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			Rectangle rect = this.RectInsideBorders;
			drawParams.AdjustForDrawing(ref rect);

			drawParams.DrawBackColor(rect);
		}

		#endregion //Overridden methods
	
		#region NonPublic Methods & Properties

		/// <summary>
		/// Indicates whether the mouse is over the element.
		/// </summary>
		public bool IsMouseOver
		{
			get
			{
				this.CheckIfMouseOverElement( false );

				return this.isMouseOver;
			}
		}

		/// <summary>
		/// Updates whether the mouse is over the element.
		/// </summary>
		/// <param name="invalidate">True to invalidate the element when the state changes.</param>
		public void CheckIfMouseOverElement( bool invalidate )
		{
			// The cursor is in screen coordinates and must be made client-relative before hit
			// testing.
			Point cursorPos = Control.MousePosition;
			cursorPos = this.Control.PointToClient( cursorPos );
			
			bool oldMouseOver = this.isMouseOver;

			this.isMouseOver = PointInElement(cursorPos);

			// Repaints only on a real change to avoid redraws on every check.
			if ( invalidate && this.isMouseOver != oldMouseOver )
				Invalidate();
		}

		#endregion //NonPublic Methods & Properties

		/// <summary>
		/// Gets the <see cref="UIRole"/> of this element. This is used to determine the <see cref="UIElement.ResolvedRole"/>
		/// of this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraMonthPopupControl ultraMonthPopupControl = this.Provider as UltraMonthPopupControl;
				UltraMonthViewMultiBase ultraMonthViewMultiBase = ultraMonthPopupControl != null ? ultraMonthPopupControl.MonthViewMulti : null;
				UltraMonthViewMultiBaseRole ultraMonthViewMultiBaseRole = ultraMonthViewMultiBase != null ? ultraMonthViewMultiBase.ComponentRole as UltraMonthViewMultiBaseRole : null;

				MonthViewMultiBaseApplicationStylingRole appStylingRole = MonthViewMultiBaseApplicationStylingRole.MonthViewMultiMonthPopupItem;

				return ultraMonthViewMultiBaseRole != null ? ultraMonthViewMultiBaseRole.GetRole(appStylingRole) : null;
			}
		}
	}
}
