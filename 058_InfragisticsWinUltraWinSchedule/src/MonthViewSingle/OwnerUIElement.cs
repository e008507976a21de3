using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A UI element that contains an Owner column in multi-owner mode.
	/// </summary>
	public class OwnerUIElement : UIElement
	{

		#region Private Members

		/// <summary>
		/// Backing field for the Owner property.
		/// </summary>
		private Owner owner = null;

		/// <summary>
		/// Zero-based position of the owner relative to owner 0.
		/// </summary>
		private int visiblePosition = -1;

		/// <summary>
		/// The control is cached on first access. It is null when the host is not an
		/// UltraMonthViewSingleBase.
		/// </summary>
		private UltraMonthViewSingleBase ultraMonthViewSingleBase = null;

		private System.Windows.Forms.AccessibleObject accessibleObject = null;

		#endregion Private Members

		#region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OwnerUIElement"/> class.
        /// </summary>
        /// <param name="parent">The parent of the element.</param>
        /// <param name="owner">The owner this UIElement represents.</param>
        /// <param name="visiblePosition">The visible position of the owner.</param>
		public OwnerUIElement( UIElement parent, Owner owner, int visiblePosition ) : base( parent )
		{
			this.Initialize( owner, visiblePosition );
		}

		#endregion Constructor

		#region Initialization

        /// <summary>
        /// Initializes the OwnerUIElement.
        /// </summary>
        /// <param name="owner">The owner this UIElement represents.</param>
        /// <param name="visiblePosition">The visible position of the owner.</param>
		public void Initialize( Owner owner, int visiblePosition )
		{
			this.owner = owner;
			this.visiblePosition = visiblePosition;
			// The owner becomes the primary context, which is what descendants read through
			// GetContext(typeof(Owner)).
			this.PrimaryContext = owner;
		}

		#endregion Initialization

		#region Properties

		#region Public Properties

		#region Owner

        /// <summary>
        /// Returns the owner this UIElement represents.
        /// </summary>
        public Owner Owner
		{
			get
			{
				return this.owner;
			}
		}

		#endregion Owner

		#region UltraMonthViewSingleBase

        /// <summary>
        /// Returns the owning <see cref="UltraMonthViewSingleBase"/>.
        /// </summary>
        public UltraMonthViewSingleBase UltraMonthViewSingleBase
		{
			get
			{
				if ( this.ultraMonthViewSingleBase == null )
					this.ultraMonthViewSingleBase = this.Control as UltraMonthViewSingleBase;
				return this.ultraMonthViewSingleBase;
			}
		}

		#endregion UltraMonthViewSingleBase

		#region VisiblePosition

		/// <summary>
		/// Zero-based position of the owner relative to owner 0.
		/// </summary>
        public int VisiblePosition
		{
			get
			{
				return this.visiblePosition;
			}
		}

		#endregion VisiblePosition

		#endregion Public Properties

		#endregion Properties

		#region Methods

		#region Overrides

			#region Overrides protected

				#region BorderStyle

		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// Only Office 2007 draws a border around each owner column.
				return ( this.UltraMonthViewSingleBase.ViewStyleResolved == ViewStyle.Office2007 )
					? UIElementBorderStyle.Solid : UIElementBorderStyle.None;
			}
		}

				#endregion BorderStyle

				#region PositionChildElements

		/// <summary>
		/// Allows derived class to position any child elements of this element. Only called when control is drawn or printed so you may position elements in this method that you would not want positioned every time the parent element's other child elements are positioned.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Get the existing collection so we can reuse it if possible.
			//
			UIElementsCollection oldElements = this.childElementsCollection;

			// The collection is cleared so the Add calls below start fresh. Elements of the right
			// type are reused from oldElements.
			this.childElementsCollection = null;

			Rectangle rect = this.RectInsideBorders;

			int topMost = 0;
			int leftMost = 0;

			// The layout goes from the top down: the header, then the weekday headers, then the
			// week-number column and the day area beside it. Each step consumes height or width.
			// For example, a header 20 high and weekday headers 18 high leave the day area
			// starting at Top+38.
			int headerHeight = this.AddOwnerHeaderUIElement( oldElements, rect );

			topMost += headerHeight;

			Rectangle dowHeaderRect = rect;
			dowHeaderRect.Y += topMost;

			int dowHeaderHeight = this.AddDayOfWeekHeaderAreaUIElement( oldElements, dowHeaderRect );

			topMost += dowHeaderHeight;

			//new rectangle to pass down - first count in the header offset
			Rectangle subRect = new Rectangle( rect.Left, rect.Top + topMost, rect.Width, rect.Height - topMost );

			int preWeekAreaWidth = this.AddPreWeekAreaUIElement( oldElements, subRect );
			leftMost += preWeekAreaWidth;

			UIElement visibleWeekUIElement = null;

			// The day area depends on the control type: a month area for UltraMonthViewSingle and
			// a week area for UltraWeekView. For any other control, visibleWeekUIElement stays
			// null and the next lines throw.
			if ( this.UltraMonthViewSingleBase is UltraMonthViewSingle )
			{
				MonthAreaUIElement monthArea = UIElement.ExtractExistingElement(oldElements, typeof( MonthAreaUIElement ), true ) as MonthAreaUIElement;
				if ( null == monthArea )
					monthArea = new MonthAreaUIElement( this );
				visibleWeekUIElement = monthArea;
			}
			else if ( this.UltraMonthViewSingleBase is UltraWeekView )
			{
				UltraWeekView ultraWeekView = this.UltraMonthViewSingleBase as UltraWeekView;
				Infragistics.Win.UltraWinSchedule.WeekView.WeekAreaUIElement weekAreaUIElement
					= UIElement.ExtractExistingElement( oldElements, 
					typeof( Infragistics.Win.UltraWinSchedule.WeekView.WeekAreaUIElement ), true )
					as Infragistics.Win.UltraWinSchedule.WeekView.WeekAreaUIElement;
				if ( null == weekAreaUIElement )
					weekAreaUIElement = new Infragistics.Win.UltraWinSchedule.WeekView.WeekAreaUIElement( this, 
						ultraWeekView.VisibleWeek );
				visibleWeekUIElement = weekAreaUIElement;
			}

			Rectangle monthRect = new Rectangle( rect.Left + leftMost, rect.Top + topMost, rect.Width - leftMost, rect.Height - topMost );
			visibleWeekUIElement.Rect = monthRect;

			this.ChildElements.Add( visibleWeekUIElement );
		}

				#endregion PositionChildElements

				#region InitAppearance

		/// <summary>
		/// Allows the UIElement to return its resolved appearance.
		/// </summary>
		/// <param name="requestedProps"></param>
		/// <param name="appearance"></param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraMonthViewSingleBase month = this.UltraMonthViewSingleBase;
			// The owner column takes the owner header's appearance resolution for its own
			// appearance.
			month.ResolveOwnerHeaderAppearance( this.Owner, ref appearance, ref requestedProps );
		}

				#endregion InitAppearance

			#endregion Overrides protected

		#endregion Overrides

		#region Private Methods

				#region AddOwnerHeaderUIElement

		/// <summary>
		/// Adds the OwnerHeaderUIElement to the childElementsCollection. Returns the height of the OwnerHeader.
		/// </summary>
		/// <param name="oldElements"></param>
		/// <param name="rect"></param>
		/// <returns>the height of the OwnerHeader if positive, otherwise the returned value will be 0.</returns>
		private int AddOwnerHeaderUIElement( UIElementsCollection oldElements, Rectangle rect )
		{
			// When the header is hidden, the height is 0 and the content below starts at the top.
			if ( !this.UltraMonthViewSingleBase.ShowOwnerHeaderResolved )
				return 0;

			OwnerHeaderUIElement ownerHeader = UIElement.ExtractExistingElement( oldElements, typeof( OwnerHeaderUIElement ), true ) as OwnerHeaderUIElement;
			if ( ownerHeader == null )
				ownerHeader = new OwnerHeaderUIElement( this, this.owner, this.visiblePosition );
			else
				ownerHeader.Initialize( this.owner, this.visiblePosition );

			// The header height comes from the control and does not depend on the column's rect
			// height.
			int ownerHeaderHeight = this.UltraMonthViewSingleBase.OwnerHeaderHeight;
			Rectangle ownerHeaderRect = rect;
			ownerHeaderRect.Height = ownerHeaderHeight;

			ownerHeader.Rect = ownerHeaderRect;

			this.ChildElements.Add( ownerHeader );

			return ownerHeaderHeight;
		}

				#endregion AddOwnerHeaderUIElement

				#region AddDayOfWeekHeaderAreaUIElement

		private int AddDayOfWeekHeaderAreaUIElement( UIElementsCollection oldElements, Rectangle rect )
		{
			// Weekday headers exist only in month view. Week view gets height 0.
			if ( !(this.UltraMonthViewSingleBase is UltraMonthViewSingle ) )
				return 0;

			UltraMonthViewSingle monthViewSingle = this.UltraMonthViewSingleBase as UltraMonthViewSingle;

			if ( !monthViewSingle.DayOfWeekHeadersVisible )
				return 0;

			Rectangle dowHeaderRect = monthViewSingle.GetGenericDayOfWeekHeaderRect( );
			// Only the height of the generic header rect is used. The width always spans the whole
			// column.
			dowHeaderRect = new Rectangle( rect.Left, rect.Top, rect.Width, dowHeaderRect.Height );
			DayOfWeekHeaderAreaUIElement dowUIElement = this.GetDayOfWeekHeaderAreaUIElement( oldElements );
			dowUIElement.Rect = dowHeaderRect;
			this.ChildElements.Add( dowUIElement );

			return dowHeaderRect.Height;
		}

				#endregion AddDayOfWeekHeaderAreaUIElement

				#region AddPreWeekAreaUIElement

		private int AddPreWeekAreaUIElement( UIElementsCollection oldElements, Rectangle rect )
		{
			UltraMonthViewSingle monthViewSingle = this.UltraMonthViewSingleBase as UltraMonthViewSingle;

			if ( null == monthViewSingle )
				return 0; // has no day of week headers

			// We shift all month areas over by a week number in office 2007 now
			bool areMergingBorders = monthViewSingle.ViewStyleResolved == ViewStyle.Office2007;

			// Outside Office 2007, only the first visible column shows week numbers. In Office
			// 2007 every column gets them so that the borders line up.
			if ( !areMergingBorders && this.visiblePosition != 0 )
				return 0;

			if ( !monthViewSingle.WeekHeadersVisibleResolved )
				return 0;

			// Determine the width of pre-week area
			//
			int preWeekAreaWidth = monthViewSingle.GetPreWeekAreaWidth( );

			// rect doesn't need to change because we're adding preWeekArea ON TOP of this visible month
			rect.Width = preWeekAreaWidth;

			// Get the pre-week area element
			//
			PreWeekAreaUIElement preWeekArea = this.GetPreWeekAreaUIElement( oldElements );

			// Position the pre-week area element
			//
			preWeekArea.Rect = rect;

			// Add the pre-week area element to the childElementsCollection
			//
			this.ChildElements.Add( preWeekArea );

			return preWeekAreaWidth;
		}

		private DayOfWeekHeaderAreaUIElement GetDayOfWeekHeaderAreaUIElement( UIElementsCollection oldElements )
		{
			DayOfWeekHeaderAreaUIElement dowHeader = UIElement.ExtractExistingElement( oldElements, typeof( DayOfWeekHeaderAreaUIElement ), true ) as DayOfWeekHeaderAreaUIElement;
			if ( dowHeader == null )
				dowHeader = new DayOfWeekHeaderAreaUIElement( this );
			return dowHeader;
		}

		private PreWeekAreaUIElement GetPreWeekAreaUIElement( UIElementsCollection oldElements )
		{
			PreWeekAreaUIElement preWeekAreaUIElement = UIElement.ExtractExistingElement( oldElements, typeof( PreWeekAreaUIElement ), true ) as PreWeekAreaUIElement;
			if ( preWeekAreaUIElement == null )
				preWeekAreaUIElement = new PreWeekAreaUIElement( this );
			return preWeekAreaUIElement;
		}

				#endregion AddPreWeekAreaUIElement

		#endregion Private Methods

        #region IAccessibleEventNotifier Members

        /// <summary>
        /// Indictaes whether the object is an accessible element.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// AccessibilityInstance propety on the actual CalendarInfo element
        /// </summary>
        public override System.Windows.Forms.AccessibleObject AccessibilityInstance
        {
            get
            {
                if ( this.accessibleObject == null )
                {
                    UltraMonthViewSingleBase monthViewSingleBase = this.Control as UltraMonthViewSingleBase;
                    if ( monthViewSingleBase != null )
                        this.accessibleObject = monthViewSingleBase.CreateAccessibilityInstance( this );
                    else
                        return new OwnerUIElement.OwnerAccessibleObject( this ).AccessibleObject;
                }

                return this.accessibleObject;
            }
        }

        #region OwnerAccessibleObject
        public class OwnerAccessibleObject
            : UltraMonthViewSingleBase.OwnerAccessibleObjectBase
        {
            /// <summary>
            /// Initializes a new instance of the OwnerAccessibleObject class.
            /// </summary>
            /// <param name="ownerUIElement"></param>
            public OwnerAccessibleObject( OwnerUIElement ownerUIElement )
                : base( ownerUIElement )
            {
            }
        }
        #endregion // OwnerAccessibleObject

        #endregion // IAccessibleEventNotifier Members

		#region UIRole

		/// <summary>
		/// Object that describes the role to be used by an element.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> Infragistics controls will attempt to apply application-level styling to an element by accessing the value of this property.</p>
		/// </remarks>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase schedControl = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase scheduleControlRoleBase = schedControl != null ? schedControl.ScheduleControlRole : null;
				// This throws if the control is not an UltraScheduleControlBase, because the role
				// is then null.
				return scheduleControlRoleBase.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleOwner );
			}
		}

		#endregion UIRole
	}

		#endregion Methods
}
