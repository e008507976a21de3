using System;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	#region MainUIElement

	/// <summary>
	/// The main container object for elements in UltraDayView
	/// </summary>
	public class MainUIElement : UIElement
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="MainUIElement"/>
		/// </summary>
		/// <param name="parent">Parent element for this instance</param>
		/// <exception cref="ArgumentNullException">Parent element is null</exception>
		public MainUIElement(UIElement parent)
			: base(parent)
		{
		}

		#endregion // Constructors

		#region Base class overrides

		#region InitAppearance

		/// <summary>
		/// Initializes the appearance settings for an element. Unspecified appearance 
		/// properties of this element should be set to their default value before calling 
		/// the next element.
		/// </summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraDayView dayView = this.DayView;
			dayView.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, dayView.ScheduleControlRole as UltraDayViewRole );
		}

		#endregion // InitAppearance

		#region PositionChildElements

		/// <summary>
		/// Called to verify the positions of the child elements after DirtyChildElements() is invoked.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Cache some properties instead of accessing them repeatedly.
			// 
			UltraDayView dayView = this.DayView;
			DayViewMetrics metrics = dayView.Metrics;
			Rectangle tmpRect, rect = this.RectInsideBorders;
			UIElementsCollection childElements = this.ChildElements;
			// Setting the collection to null makes the Add calls below build a fresh child list.
			// The old children are kept in the local variable so that ExtractExistingElement can
			// reuse them.
			this.childElementsCollection = null;
			bool isOffice2007Style = this.DayView.ViewStyleResolved == ViewStyle.Office2007;

			// Top left area ui element
			TopLeftAreaUIElement topLeftArea = (TopLeftAreaUIElement)UIElement.ExtractExistingElement( childElements, typeof( TopLeftAreaUIElement ), true );
			if (null == topLeftArea)
				topLeftArea = new TopLeftAreaUIElement( this ); 
            
			tmpRect = rect;
			tmpRect.Width = dayView.Metrics.TimeSlotDescriptorAreaMetrics.ContainerWidth;            
			int headingHeight = dayView.Metrics.HeadingAreaHeight;
			tmpRect.Height = headingHeight;
			topLeftArea.Rect = tmpRect;

			this.ChildElements.Add( topLeftArea );

			// Time slots area -------------------------------------------------
			//
			dayView.ShowMoreItemsDownIndicator = false;
			dayView.ShowMoreItemsUpIndicator = false;
			
			int dayAreaWidth = dayView.Metrics.DayAreaWidth;
			int dayAreaHeight = dayView.Metrics.DayAreaHeight;

			int groupScrollBarHeight = dayView.ColumnGroupScrollBarHeight;

			tmpRect = rect;
			tmpRect.X += dayView.Metrics.TimeSlotDescriptorAreaMetrics.ContainerWidth;
			tmpRect.Width = dayAreaWidth;
			tmpRect.Height = headingHeight;

			bool containsColumnGroupScrollBar = false;
			if ( dayAreaWidth > 0 )
			{
				// Grouping style is not none. In this case we need to add group elements.
				//
				if ( DayViewGroupingStyle.NoGrouping != dayView.GroupingStyle )
				{
					InViewColumn column, prevColumn = null;

					// Iterate over the InViewColumns collection instead of iterating once for
					// groups and then for columns.
					//
					InViewColumnsCollection columns = dayView.InViewColumns;
					int columnsCount = columns.Count;

					int columnIndex;
					int groupStartColumn = 0;
					int totalWidth = 0;
					// The group rectangles span the heading and the day area. Under
					// ColumnsAcrossGroups the group scroll bar sits below them instead of inside
					// each group.
					tmpRect.Height += dayAreaHeight;
					// Only add the group scroll bar height if ColumnScrollingResolved
					// is not set to ColumnsAcrossGroups.
					// 
					if ( groupScrollBarHeight > 0 && dayView.ColumnScrollingResolved != DayViewColumnScrolling.ColumnsAcrossGroups )
						tmpRect.Height += groupScrollBarHeight;

					// Columns are walked once. A new group starts whenever a column is not in the
					// same group as the previous one. Each group's width is the sum of its column
					// widths, and its X is offset by the total width of the groups before it. For
					// example, columns of 100, 100 | 80 give groups at X+0 with width 200 and at
					// X+200 with width 80.
					Rectangle groupRect = tmpRect;
					groupRect.Width = 0;
					for ( columnIndex = 0; columnIndex < columnsCount; columnIndex++ )
					{
						column = columns[ columnIndex ];
						if ( null == prevColumn || !prevColumn.IsInSameGroup( column ) )
						{
							if ( null != prevColumn )
							{
								// If prev column is not null then it is the column of the previous group.
								// Otherwise if prevColumn is null then we are starting a new group.
								//
								Debug.Assert( groupRect.Width > 0 );
							
								// totalWidth must be added before the next group's rect is reset,
								// because the new group's X is taken from it.
								totalWidth += groupRect.Width;
								AddGroupElement( childElements, groupStartColumn, groupRect );
							}

							groupStartColumn = columnIndex;

							groupRect = tmpRect;
							groupRect.Width = 0;
							groupRect.X += totalWidth;
						}

						groupRect.Width += dayView.GetColumnWidth( columnIndex );

						prevColumn = column;
					}

					// The loop only emits a group when the next one begins, so the last group is
					// added here. With no columns, prevColumn stays null and no group is added.
					if ( null != prevColumn )
					{
						Debug.Assert( groupRect.Width > 0 );
							
						AddGroupElement( childElements, groupStartColumn, groupRect );
					}

					// Only add the group scroll bar element if ColumnScrollingResolved
					// is set to ColumnsAcrossGroups.
					// 
					if ( groupScrollBarHeight > 0 && dayView.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups )
					{
						containsColumnGroupScrollBar = true;
					}
				}
				else
				{
					// Heading element
					//
					HeadingAreaUIElement heading = (HeadingAreaUIElement)UIElement.ExtractExistingElement( childElements, typeof( HeadingAreaUIElement ), true );
					if ( null == heading )
						heading = new HeadingAreaUIElement( this );
				
					tmpRect.Height = headingHeight;
					heading.Rect = tmpRect;
					this.ChildElements.Add( heading );

					// Day area element
					//
					DayAreaUIElement dayArea = (DayAreaUIElement)UIElement.ExtractExistingElement( childElements, typeof( DayAreaUIElement ), true );
					if ( null == dayArea )
						dayArea = new DayAreaUIElement( this );

					tmpRect = rect;
					tmpRect.X += dayView.Metrics.TimeSlotDescriptorAreaMetrics.ContainerWidth;
					tmpRect.Y += headingHeight;
					tmpRect.Width = dayAreaWidth;
					tmpRect.Height = dayAreaHeight;
					dayArea.Rect = tmpRect;
					this.ChildElements.Add( dayArea );

					if ( groupScrollBarHeight > 0 )
						containsColumnGroupScrollBar = true;

					// Verify children of the day area here.
					// 
					dayArea.VerifyChildElements( );
				}
            
			
				// - Column group scrollbar -------------------------------------
				//
				if ( containsColumnGroupScrollBar )
				{
					// Group scroll bar
					//
					// We need to extract the existing element so it can be reused since
					// the scroll bar element doesn't keep its own object.
					// 
					Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement scrollBarElement = (Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement)UIElement.ExtractExistingElement( childElements, typeof( Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement ), true );
					// A reused scroll bar element keeps its scroll bar object, so only that
					// object's configuration is refreshed. A new element gets the control's column
					// group scroll bar.
					if ( null == scrollBarElement )
						scrollBarElement = new Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement( this, dayView.ColumnGroupScrollBar );
					else
						dayView.ConfigureColumnGroupScrollBar( );

					// tmpRect still holds the last heading/day-area or group rectangle, so the
					// scroll bar is placed directly under it with its own height.
					tmpRect.Y = tmpRect.Bottom;
					tmpRect.Height = groupScrollBarHeight;
					scrollBarElement.Rect = tmpRect;
					this.ChildElements.Add( scrollBarElement );
				}
			}            
            
			// Time slot descriptor area
			//
			TimeSlotDescriptorAreaContainerUIElement tsElementContainer = (TimeSlotDescriptorAreaContainerUIElement)UIElement.ExtractExistingElement( childElements, typeof( TimeSlotDescriptorAreaContainerUIElement ), true );
			if ( null == tsElementContainer )
				tsElementContainer = new TimeSlotDescriptorAreaContainerUIElement( this );
            
			tmpRect = rect;
			tmpRect.Y += metrics.HeadingAreaHeight;

			// Add the first border of the day area because time slot descriptor area goes
			// under the heading element.
			//
			tmpRect.Y += metrics.DayAreaBorderHeights[ 0 ];
			tmpRect.Width = metrics.TimeSlotDescriptorAreaMetrics.ContainerWidth;
			tmpRect.Height = metrics.TimeSlotDescriptorAreaMetrics.Height;
			int topOffset = metrics.TimeSlotDescriptorAreaMetrics.VerticalOffset;
			tmpRect.Y += topOffset;
			tmpRect.Height -= topOffset;
			tsElementContainer.Rect = tmpRect;
			
			this.ChildElements.Add( tsElementContainer );				
              

		}
    
		#endregion // PositionChildElements

		#region DrawBorders

		/// <summary>
		/// Called to draw the border or border parts of that belong to the element.
		/// </summary>
		/// <param name="drawParams">Draw parameters</param>
		protected override void DrawBorders( ref Infragistics.Win.UIElementDrawParams drawParams )
		{
		}

		#endregion // DrawBorders

		#region DrawForeground

		/// <summary>
		/// Called to draw the foreground of the element.
		/// </summary>
		/// <param name="drawParams">Draw parameters</param>
		protected override void DrawForeground( ref Infragistics.Win.UIElementDrawParams drawParams )
		{
		}

		#endregion // DrawForeground

		#endregion // Base class overrides

		#region Properties

		#region Public Pr

		/// <summary>
		/// Returns the associated UltraDayView
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		#endregion // Public Pr

		#endregion // Properties

		#region AllDayEventAreaElements Private Method

		internal System.Collections.Generic.IEnumerable<AllDayEventAreaUIElement> AllDayEventAreaElements
		{
			get
			{
				UltraDayView dayView = this.DayView;
				// Without grouping there is a single all-day area found anywhere in the tree. With
				// grouping, each group child may contribute one, and groups without one are
				// skipped.
				if ( DayViewGroupingStyle.NoGrouping == dayView.GroupingStyle )
				{
					// This can yield null when no all-day area element exists.
					yield return this.GetDescendant( typeof( AllDayEventAreaUIElement ) ) as AllDayEventAreaUIElement;
				}
				else
				{
					foreach ( UIElement childElem in this.ChildElements )
					{
						GroupUIElement timeSpanElem = childElem as GroupUIElement;
						if ( null != timeSpanElem )
						{
							AllDayEventAreaUIElement allDayEventAreaElem = timeSpanElem.GetDescendant( typeof( AllDayEventAreaUIElement ) ) as AllDayEventAreaUIElement;
							if ( null != allDayEventAreaElem )
								yield return allDayEventAreaElem; 
						}
					}
				}
			}
		}

		#endregion // AllDayEventAreaElements Private Method

		#region AddGroupElement Private Method

		/// <summary>
		/// The group is identified by the date and owner of its first in-view column. A reused
		/// element is reinitialized with these values instead of being recreated.
		/// </summary>
		private void AddGroupElement( UIElementsCollection oldElements, int firstColumnIndex, Rectangle groupRect )
		{
			UltraDayView dayView = this.DayView;
			InViewColumn firstColumn = dayView.InViewColumns[ firstColumnIndex ];
			// Reuse the existing group ui element.
			// 
			GroupUIElement groupElem = (GroupUIElement)UIElement.ExtractExistingElement( oldElements, typeof( GroupUIElement ), true );
			if ( null == groupElem )
				groupElem = new GroupUIElement( this, dayView, firstColumn.Date, firstColumn.Owner ); 
			else
				groupElem.Initialize( firstColumn.Date, firstColumn.Owner );

            groupElem.Rect = groupRect;
			this.ChildElements.Add( groupElem );

			// Verify the child elements.
			// 
			groupElem.VerifyChildElements( );
		}

		#endregion // AddGroupElement Private Method

	}

	#endregion // MainUIElement

	#region MinuteUIElement

	/// <summary>
	/// Used for drawing minute value of a time slot.
	/// </summary>
	public class MinuteUIElement : TextUIElement
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="MinuteUIElement"/>
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		/// <exception cref="ArgumentNullException">Parent element is null</exception>
		public MinuteUIElement( UIElement parent ) : base( parent, "99" )
		{
		}

		#endregion // Constructors

		#region Base Overrides

		#region InitAppearance

		/// <summary>
		/// Initializes appearance
		/// </summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.DayView.ResolveMinuteElementAppearance( ref appearance, ref requestedProps );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion // InitAppearance

		#endregion // Base Overrides

		#region Private/Internal Methods

		/// <summary>
		/// Returns the associated UltraDayView
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		#endregion // Private/Internal Methods
	}

	#endregion // MinuteUIElement

	#region MoreActivityUIElement

	/// <summary>
	/// Used for displaying More Activity... label
	/// </summary>
	public class MoreActivityUIElement : UIElement
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="MoreActivityUIElement" />.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		/// <exception cref="ArgumentNullException">Parent element is null</exception>		
		public MoreActivityUIElement( UIElement parent ) : base( parent )
		{
		}

		#endregion // Constructors
	}

	#endregion // MoreActivityUIElement

	#region MoreItemsIndicatorUIElement

	/// <summary>
	/// Used for drawing more items indicator. On WinXP style, this element is used to draw the image
	/// for an up/down scroll button.
	/// </summary>
	public class MoreItemsIndicatorUIElement : ImageUIElement
	{
		#region Private Variables

		private bool up = false;

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="MoreItemsIndicatorUIElement"/>.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		/// <param name="up">True for up and false for down</param>
		/// <exception cref="ArgumentNullException">Parent element is null</exception>
		public MoreItemsIndicatorUIElement( UIElement parent, bool up ) : base( parent, (Image)null )
		{
			this.Initialize( up );
		}

		#endregion // Constructor

		#region Public Properties

		#region Image

		/// <summary>
		/// Initializes the element and its image.
		/// </summary>		
		/// <param name="up">True for up and false for down</param>
		public void Initialize( bool up )
		{
			this.up = up;

			// Images are assigned only when the view style is not Office2007. In that style the
			// image stays null.
			UltraDayView dayView = this.Control as UltraDayView;
			if ( null != dayView &&
				dayView.ViewStyleResolved != ViewStyle.Office2007 )
			{
				Image img = this.Up ? dayView.MoreItemsUpImage : dayView.MoreItemsDownImage;
				this.InitImageElement( img );
				this.Scaled = true;
			}
		}

		#endregion // Image
		
		#region Up

		/// <summary>
		/// Returns true if the element represents more items up
		/// </summary>
		public bool Up
		{
			get
			{
				return this.up;
			}
		}

		#endregion // Up

		#region Down

		/// <summary>
		/// Returns true if the element represents more items down
		/// </summary>
		public bool Down
		{
			get
			{
				return false == this.Up;
			}
		}

		#endregion // Down		

		#region UIRole

		/// <summary>
		/// Returns the application styling role.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = null != control ? control.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole styleRole = 
					this.Up ? ScheduleControlBaseApplicationStylingRole.ScrollUpButton :
							  ScheduleControlBaseApplicationStylingRole.ScrollDownButton;
				// role is null when the control is not a schedule control, and then this call
				// throws.
				return role.GetRole( styleRole );
			}
		}

		#endregion // UIRole

		#endregion // Public Properties
	}

	#endregion // MoreItemsIndicatorUIElement

	#region Office2007MoreItemsIndicatorUIElement

	/// <summary>
	/// Up/Down scroll indicator in office 2007 view style.
	/// </summary>
	public class Office2007MoreItemsIndicatorUIElement : UIElement
	{
		#region Private Vars

		// Keeps track of the date for which this element exists.
		// 
		private System.DateTime date = DateTime.MinValue;

		/// <summary>
		/// Useful in accessing the schedule control.
		/// </summary>
		private UltraScheduleControlBase scheduleControl = null;

		/// <summary>
		/// True for up indicators and false for down indicators.
		/// </summary>
		private bool up = false;

		/// <summary>
		/// These are role-state flags for the styling states that have appearances. A value of 0
		/// means no styling, and drawing falls back to the default colors below.
		/// </summary>
		private Infragistics.Win.AppStyling.RoleState appStylingAppearances = 0;
		private Office2007MoreItemsIndicatorUIElementAccessibleObject accessibleInstance = null;

		// Colors used for drawing when the appStylingAppearances is 0 (and the
		// element is not managed by app styling).
		//
		/// <summary>
		/// Size of the indicator arrow
		/// </summary>
		public static Size elementSize = new Size( 13, 9 );

		/// <summary>
		/// Default padding. Used if the Padding and Margins is not specified.
		/// </summary>
		public static Size defaultPadding = new Size( 5, 4 );

		/// <summary>
		/// Default back color for drawing the indicator when not hot tracking
		/// </summary>
		public static Color defaultBackColorNormal = Color.FromArgb( 190, 190, 190 );

		/// <summary>
		/// Default back color for drawing the indicator when hot tracking
		/// </summary>
		public static Color defaultBackColorHotTracking = Color.FromArgb( 247, 190, 87 );

		/// <summary>
		/// Default border color for drawing the indicator. Used in all states.
		/// </summary>
		public static Color defaultBorderColor = Color.White;

		// This stores the element that is currently in hot tracking state.
		// 
		private static Office2007MoreItemsIndicatorUIElement hotTrackingElement = null;

		#endregion // Private Vars

		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="Office2007MoreItemsIndicatorUIElement"/>.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		/// <param name="up">True for up and false for down</param>
		/// <param name="date">The date to which this indicator belongs</param>
		/// <exception cref="ArgumentNullException">Parent element is null</exception>
		public Office2007MoreItemsIndicatorUIElement( UIElement parent, bool up, System.DateTime date )
			: base( parent )
		{
			this.Initialize( up, date );
		}

		#endregion // Constructor

		#region Public Methods

		/// <summary>
		/// Initializes the element.
		/// </summary>		
		/// <param name="up">True for up and false for down</param>
		/// <param name="date">The date to which this indicator belongs</param>
		public void Initialize( bool up, System.DateTime date )
		{
			// The accessible object is cleared so its name is rebuilt from the new direction and
			// date.
			this.accessibleInstance = null;

			this.up = up;
			this.date = date;
			this.appStylingAppearances = 0;

			UltraScheduleControlRoleBase controlRole = this.ScheduleControl.ScheduleControlRole;
			Infragistics.Win.AppStyling.ResolutionOrderInfo res = null != controlRole
				? controlRole.GetResolutionOrderInfo( )
				: new Infragistics.Win.AppStyling.ResolutionOrderInfo( Infragistics.Win.AppStyling.ResolutionOrder.StyleThenControl );
			// Only the Normal and Selected states are checked. Selected stands for hot tracking
			// throughout this class.
			if ( res.UseStyleBefore || res.UseStyleAfter )
			{
				if ( ApplicationStylingUtilities.HasAppearance( this.UIRole, Infragistics.Win.AppStyling.RoleState.Normal ) )
					appStylingAppearances |= Infragistics.Win.AppStyling.RoleState.Normal;

				if ( ApplicationStylingUtilities.HasAppearance( this.UIRole, Infragistics.Win.AppStyling.RoleState.Selected ) )
					appStylingAppearances |= Infragistics.Win.AppStyling.RoleState.Selected;
			}
		}

		#endregion // Public Methods

		#region Private/Internal Methods 

		#region ScheduleControl

		/// <summary>
		/// The control is looked up once and cached. It is null when the control is not a schedule
		/// control.
		/// </summary>
		private UltraScheduleControlBase ScheduleControl
		{
			get
			{
				if ( null == this.scheduleControl )
					this.scheduleControl = this.Control as UltraScheduleControlBase;

				return this.scheduleControl;
			}
		}

		#endregion // ScheduleControl

		#region Up

		/// <summary>
		/// Returns true if the element represents more items up
		/// </summary>
		public bool Up
		{
			get
			{
				return this.up;
			}
		}

		#endregion // Up

		#region Down

		/// <summary>
		/// Returns true if the element represents more items down
		/// </summary>
		public bool Down
		{
			get
			{
				return false == this.Up;
			}
		}

		#endregion // Down		

		#region Date

		/// <summary>
		/// Returns the day to which this scroll indicator belongs to.
		/// </summary>
		public System.DateTime Date
		{
			get
			{
				return this.date;
			}
		}

		#endregion // Date

		#region Owner

		/// <summary>
		/// Returns the appointment area that this day scroll indicator belongs to.
		/// </summary>
		public Owner Owner
		{
			get
			{ 
				object context = this.GetContext( typeof( Owner ) );
				return context as Owner;
			}
		}

		#endregion // Owner

		#region Points

		/// <summary>
		/// Returns the points for the triangle shape.
		/// </summary>
		private Point[] Points
		{
			get
			{
				Rectangle rect = this.Rect;

				// Convert the rectangle to virtual coordinate system. This is
				// for Button element when rendered at higher zoom factor.
				//
				rect = Utilities.GetRectangleForZoomFactor( rect, this.Control as UltraControlBase, false );

				rect = Utilities.AdjustRectangleForBorders( this, rect );

				Point[] pts = new Point[3];

				if ( up )
				{
					pts[0] = new Point( rect.Left, rect.Bottom - 1 );
					pts[1] = new Point( rect.Left + rect.Width / 2, rect.Top );
					pts[2] = new Point( rect.Right - 1, rect.Bottom - 1 );
				}
				else
				{
					pts[0] = new Point( rect.Left, rect.Top );
					pts[1] = new Point( rect.Left + rect.Width / 2, rect.Bottom - 1 );
					pts[2] = new Point( rect.Right - 1, rect.Top );
				}

				return pts;
			}
		}

		#endregion // Points

		#region IsHotTracking

		/// <summary>
		/// Returns true if the element is in hot tracking state.
		/// </summary>
		public bool IsHotTracking
		{
			get
			{
				return hotTrackingElement == this;
			}
		}

		#endregion // IsHotTracking

		#region Event Handling

		#region OnMouseEnter

		/// <summary>
		/// Called when the mouse has entered the element's region.
		/// </summary>
		protected override void OnMouseEnter( )
		{
			base.OnMouseEnter( );

			hotTrackingElement = this;

			this.OnHotTrackingStateChange( true );
		}

		#endregion // OnMouseEnter

		#region OnMouseLeave

		/// <summary>
		/// Called when the mouse has left the element's region.
		/// </summary>
		protected override void OnMouseLeave( )
		{
			// The hot element is cleared before the base call and the state-change handler run, so
			// IsHotTracking already reads false for them.
			hotTrackingElement = null;

			base.OnMouseLeave( );

			this.OnHotTrackingStateChange( false );

			this.ScheduleControl.OnOffice2007MoreItemsIndicatorMouseLeave( this );
		}

		#endregion // OnMouseLeave

		#region OnMouseHover

		/// <summary>
		/// Called when the mouse hovers the element.
		/// </summary>
		protected override void OnMouseHover( )
		{
			base.OnMouseHover( );

			this.ScheduleControl.OnOffice2007MoreItemsIndicatorMouseHover( this );
		}

		#endregion // OnMouseHover

		#region WantsMouseHoverNotification

		/// <summary>
		/// Returns true if the element wants to get OnMouseHover notifications. Default implementation
		/// returns false.
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				return true;
			}
		}

		#endregion // WantsMouseHoverNotification

		#region OnClick

		/// <summary>
		/// Called when the mouse is clicked the element.
		/// </summary>
		protected override void OnClick( )
		{
			base.OnClick( );
            
			this.ScheduleControl.OnOffice2007MoreItemsIndicatorClick( this );
		}

		#endregion // OnClick

		#endregion // Event Handling

		#region DrawElement

		/// <summary>
		/// Draws the back color of the element.
		/// </summary>
		/// <param name="drawParams">Draw parameters</param>
		protected override void DrawBackColor( ref Infragistics.Win.UIElementDrawParams drawParams )
		{
			Graphics g = drawParams.Graphics;

			Point[] points = this.Points;

			Color bc = this.BackColorResolved;
			using ( Brush brush = new SolidBrush( bc ) )
				g.FillPolygon( brush, points );
		}

		/// <summary>
		/// Called to draw the foreground of the element.
		/// </summary>
		/// <param name="drawParams">Draw parameters</param>
		protected override void DrawForeground( ref Infragistics.Win.UIElementDrawParams drawParams )
		{
			Graphics g = drawParams.Graphics;

			Point[] points = this.Points;

			Color bc = this.BorderColorResolved;

			// Anti-aliasing is turned on only for the outline. The original mode is restored in
			// finally, so later drawing on the shared Graphics is not affected.
			SmoothingMode origSm = g.SmoothingMode;
			try
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				using ( Pen pen = new Pen( bc ) )
				{
					g.DrawLine( pen, points[0], points[1] );
					g.DrawLine( pen, points[1], points[2] );
					g.DrawLine( pen, points[2], points[0] );
				}
			}
			finally
			{
				g.SmoothingMode = origSm;
			}
		}

		#endregion // DrawElement

		#region Contains

		/// <summary>
		/// Returns true if the specified point is contained by this element. By default it uses
		/// the element rect but that is not accurate for rounded shapes and such. For example,
		/// Office 2003 buttons' UIElement (derived from ButtonUIElementBase) are rounded so
		/// the corners are not included in their rects. If Contains returns true for these elements,
		/// mouse hover tooltip doesn't come up when the mouse is in the button rect but not
		/// actually on the button image.
		/// </summary>
		/// <param name="point">The test point</param>
		/// <param name="ignoreClipping">If true ignores element's clipping region</param>
		/// <returns>True of point is in the element rect by null rgn</returns>
		public override bool Contains( System.Drawing.Point point, bool ignoreClipping )
		{
			// When a styling image is resolved for the current state, hit testing uses the whole
			// rectangle instead of the triangle shape.
			if ( this.appStylingAppearances != 0 )
			{
				Image image = null;
				if ( this.HasImage( this.IsHotTracking, out image ) )
					return base.Contains( point, ignoreClipping );
			}

			Rectangle rect = this.DrawingRect;

			if ( ! rect.Contains( point ) )
				return false;

			// The point is made relative to the element's rectangle and folded onto one half of
			// the triangle. Flipping Y for an up arrow lets the down-arrow test serve both
			// directions. Mirroring X past the center lets one slope cover both sides. For
			// example, with a width of 13, a click at x 10 becomes 13 - 10 + 1 = 4.
			Point center = new Point( rect.Width / 2, rect.Height / 2 );
			Point pt = new Point( point.X - rect.X, point.Y - rect.Y );

			if ( this.Up )
				pt.Y = rect.Height - pt.Y + 1;

			if ( pt.X > center.X )
				pt.X = rect.Width - pt.X + 1;

			// The point is inside when its Y/X slope is under the edge slope of height over half
			// width. With a 13x9 rect, center.X is 6, so ratio1 is 1.5. The point (3,4) gives 1.33
			// and is inside, while (2,4) gives 2.0 and is outside. An X of 0 divides to infinity
			// or NaN, so the result is false.
			double ratio1 = (double)rect.Height / (double)center.X;
			double ratio2 = (double)pt.Y / (double)pt.X;
			
			return ratio1 > ratio2;      
		}

		#endregion // Contains

		#region UIRole

		/// <summary>
		/// Returns the application styling role.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = null != control ? control.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole styleRole =
					this.Up ? ScheduleControlBaseApplicationStylingRole.ScrollUpButton :
					ScheduleControlBaseApplicationStylingRole.ScrollDownButton;
				// role is null when the control is not a schedule control, and then this call
				// throws.
				return role.GetRole( styleRole );
			}
		}

		#endregion // UIRole

		#region PositionChildElements

		/// <summary>
		/// Called to verify the positions of the child elements after DirtyChildElements() is invoked.
		/// </summary>
		protected override void PositionChildElements( )
		{
			UIElementsCollection childElements = this.ChildElements;
			// The children are rebuilt on each pass. With no styling, or no image for the current
			// state, the element has no children and the triangle is drawn instead.
			this.childElementsCollection = null;

			// If the indicator is not resolved then don't create the image element.
			if ( this.appStylingAppearances == 0 )
				return;

			// If there is a hot track or normal image skin then use that.
			//
			Image img = null;
			if ( ! this.HasImage( this.IsHotTracking, out img ) )
				return;

			ImageUIElement tmpElement = UIElement.ExtractExistingElement( childElements, 
				typeof( ImageUIElement ), true ) as ImageUIElement;

			if ( null == tmpElement )
				tmpElement = new ImageUIElement( this, img );
			else
				tmpElement.Image = img;

			Rectangle rect = this.RectInsideBorders;
			// Also cause the image to be resized if it's smaller in any of its dimension.
			// 
			tmpElement.Scaled = img.Width != rect.Width || img.Height != rect.Height;
			
			tmpElement.Rect = rect;

			this.ChildElements.Add( tmpElement );
		}

		#endregion // PositionChildElements

		#region AccessibilityInstance

		/// <summary>
		/// Returns the accessible object representing the element.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if ( null == this.accessibleInstance )
				{
					AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_Office2007MoreItemsIndicatorUIElement;
					string displayName = Infragistics.Shared.SR.GetString( "Office2007MoreItemsIndicatorAccessibleObject_DisplayName" );
					object dateContext = this.GetContext( typeof( DateTime ) );
					// The date comes from the element context, not the date field. Without one,
					// the name is only the display name, with no direction.
					string dateText = null != dateContext ? ((DateTime)dateContext).ToShortDateString( ) : string.Empty;
					string direction = this.Up
						? Infragistics.Shared.SR.GetString( "Office2007MoreItemsIndicatorAccessibleObject_Up" )
						: Infragistics.Shared.SR.GetString( "Office2007MoreItemsIndicatorAccessibleObject_Down" );
					string name = dateText.Length > 0 ? string.Format( "{0} ({1}) {2}", displayName, direction, dateText ) : displayName;
					string description = name;

					this.accessibleInstance = new Office2007MoreItemsIndicatorUIElementAccessibleObject( this, role, name, description );
				}

				return this.accessibleInstance.AccessibleObject;
			}
		}

		#endregion // AccessibilityInstance

		#region IsAccessibleElement

		/// <summary>
		/// Indicates whether the element is exposed to accessibility clients.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		#endregion // IsAccessibleElement

		#endregion // Private/Internal Methods

		#region Private Methods

		#region OnHotTrackingStateChange

		private void OnHotTrackingStateChange( bool isHotTracking )
		{
			// Without styling, a repaint is enough, because the colors are resolved at draw time.
			// With an image for the new state, the image child has to be recreated.
			if ( this.appStylingAppearances == 0 )
				this.Invalidate( ); // This will result in position child elements being called.
			else
			{
				Image img = null;
				if ( this.HasImage( this.IsHotTracking, out img ) )
					this.DirtyChildElements( );	// Will call positionchildelements
				else
					this.Invalidate( ); // This will result in position child elements being called.
			}
		}

		#endregion // OnHotTrackingStateChange

		#region HasImage

		/// <summary>
		/// Checks the UI role and returns true if an image is resolved. Out parameter can be null.
		/// </summary>
		/// <param name="isHotTracking"></param>
		/// <param name="image"></param>
		/// <returns></returns>
		private bool HasImage( bool isHotTracking, out Image image )
		{
			image = null;

			if ( this.appStylingAppearances == 0 )
				return false;

			AppearanceData appData = new AppearanceData( );

			AppearancePropFlags flags = AppearancePropFlags.Image;
			
			Infragistics.Win.AppStyling.RoleState state = isHotTracking ?
				Infragistics.Win.AppStyling.RoleState.Selected : Infragistics.Win.AppStyling.RoleState.Normal;
			ApplicationStylingUtilities.ResolveAppearance( this.UIRole,
				state, ref appData, ref flags );

			image = appData.GetImage( null );

			return null != image;
		}

		#endregion // HasImage

		#region BackColorResolved

		private Color BackColorResolved
		{
			get
			{
				bool hotTracking = this.IsHotTracking;
				Infragistics.Win.AppStyling.RoleState state = hotTracking ? 
					Infragistics.Win.AppStyling.RoleState.Selected : Infragistics.Win.AppStyling.RoleState.Normal;
				
				Color resolvedColor = Color.Empty;
				// Styling colors are used only when the current state was found to have an
				// appearance. An empty result falls back to the default for hot or normal.
				if ( ( appStylingAppearances & state ) == state )
				{
					AppearanceData appData = new AppearanceData( );
					AppearancePropFlags flags = AppearancePropFlags.BackColor;
					ApplicationStylingUtilities.ResolveAppearance( this.UIRole,
						state, ref appData, ref flags );

					resolvedColor = appData.BackColor;
				}

				if ( resolvedColor.IsEmpty )
				{
					resolvedColor = hotTracking
						? Office2007MoreItemsIndicatorUIElement.defaultBackColorHotTracking
						: Office2007MoreItemsIndicatorUIElement.defaultBackColorNormal;
				}

				return resolvedColor;
			}
		}

		#endregion // BackColorResolved

		#region BorderColorResolved

		private Color BorderColorResolved
		{
			get
			{
				Infragistics.Win.AppStyling.RoleState state = this.IsHotTracking ?
                    Infragistics.Win.AppStyling.RoleState.Selected : Infragistics.Win.AppStyling.RoleState.Normal;
				
				Color resolvedColor = Color.Empty;
				if ( ( this.appStylingAppearances & state ) == state )
				{
					AppearanceData appData = new AppearanceData( );
					AppearancePropFlags flags = AppearancePropFlags.BorderColor | AppearancePropFlags.ForeColor;
					ApplicationStylingUtilities.ResolveAppearance( this.UIRole,
						state, ref appData, ref flags );

					// The border color is preferred, then the fore color, then the default white.
					resolvedColor = appData.BorderColor;
					if ( resolvedColor.IsEmpty )
						resolvedColor = appData.ForeColor;
				}

				if ( resolvedColor.IsEmpty )
					resolvedColor = defaultBorderColor;

				return resolvedColor;
			}
		}

		#endregion // BorderColorResolved

		#endregion // Private Methods

		#region Office2007MoreItemsIndicatorUIElementAccessibleObject Class

		internal class Office2007MoreItemsIndicatorUIElementAccessibleObject : UIElementAccessibleObject
		{
			private Office2007MoreItemsIndicatorUIElement element = null;
			
			public Office2007MoreItemsIndicatorUIElementAccessibleObject( Office2007MoreItemsIndicatorUIElement element, AccessibleRole role,
				string name, string description )
				: base( element, role, name, description )
			{
				if ( null == element )
					throw new ArgumentNullException( "element" );

				this.element = element;
			}

			public override AccessibleObject GetChild( int index )
			{
				return null;
			}

			public override int GetChildCount( )
			{
				return 0;
			}

			public override AccessibleObject GetFocused( )
			{
				return null;
			}

			public override AccessibleObject GetSelected( )
			{
				return null;
			}

			public override AccessibleObject Parent 
			{
				get 
				{
					UltraDayView dayView = this.element.Control as UltraDayView;
					DayUIElement dayElem = this.element.GetAncestor( typeof( DayUIElement ) ) as DayUIElement; 
					// When the element has no day element ancestor, the parent is the control's
					// accessible object.
					return null != dayElem ? dayElem.AccessibilityInstance : dayView.AccessibilityObject;
				}
			}

			public override void Select( AccessibleSelection flags )
			{
			}

			public override AccessibleStates State 
			{
				get 
				{
					AccessibleStates state = AccessibleStates.None;
					UltraDayView dayView = this.element.Control as UltraDayView;
					if ( null == dayView )
						return state;

					if ( ! dayView.Visible )
						state |= AccessibleStates.Invisible;

					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}

			public override AccessibleObject Navigate( System.Windows.Forms.AccessibleNavigation navdir )
			{
				// Up and Down both lead to the parent. Every other direction returns null.
				switch ( navdir )
				{
					case AccessibleNavigation.Up:
					case AccessibleNavigation.Down:
						return this.Parent;
				}

				return null;
			}

			public override string DefaultAction 
			{
				get 
				{
					string defaultActionStr = Infragistics.Shared.SR.GetString( "Office2007MoreItemsIndicatorAccessibleObject_DefaultAction" );
					return defaultActionStr;
				}
			}

			public override void DoDefaultAction()
			{
				// This does the same as a mouse click on the indicator.
				this.element.ScheduleControl.OnOffice2007MoreItemsIndicatorClick( this.element );
			}
		}

		#endregion // Office2007MoreItemsIndicatorUIElementAccessibleObject Class
	}

	#endregion // Office2007MoreItemsIndicatorUIElement 
}
