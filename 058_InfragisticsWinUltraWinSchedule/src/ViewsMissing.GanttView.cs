using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TaskUI;
using Infragistics.Win.UltraWinGanttView.UIElements;

namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>
	/// The parts of a task drawn in the Gantt view's timeline.
	/// </summary>
	public enum TaskElement
	{
		/// <summary>The bar from the task's start to its end.</summary>
		Bar = 0,
		/// <summary>The part of the bar that shows the percent complete.</summary>
		PercentCompleteBar,
		/// <summary>The indicator at the start of the bar.</summary>
		StartIndicator,
		/// <summary>The indicator at the end of the bar.</summary>
		EndIndicator,
		/// <summary>The diamond of a milestone.</summary>
		MilestoneIndicator,
		/// <summary>The indicator at the task's deadline.</summary>
		DeadlineIndicator,
		/// <summary>The line of a dependency link.</summary>
		LinkLine,
		/// <summary>The arrow head of a link that ends at the dependent's finish.</summary>
		LinkArrowLeft,
		/// <summary>The arrow head of a link that ends at the dependent's start.</summary>
		LinkArrowRight,
	}

	/// <summary>
	/// The state a task is drawn in.
	/// </summary>
	[Flags]
	public enum GanttViewTaskState
	{
		/// <summary>Neither selected nor active.</summary>
		Normal = 0,
		/// <summary>The task is selected.</summary>
		Selected = 1,
		/// <summary>The task is the active task.</summary>
		Active = 2,
	}

	/// <summary>
	/// The application styling roles of the Gantt view's task elements.
	/// </summary>
	public enum GanttViewApplicationStylingRole
	{
		GanttViewTaskBar = 0,
		GanttViewPercentCompleteBar,
		GanttViewTaskIndicator,
		GanttViewMilestoneIndicator,
		GanttViewDeadlineIndicator,
		GanttViewTaskLink,
	}

	/// <summary>
	/// A task's bar settings with their defaults filled in: the view's summary, milestone or normal bar
	/// settings, whichever fits the task.
	/// </summary>
	public class ResolvedTaskSettings
	{
		internal const int DefaultBarHeight = 12;
		internal static readonly Size DefaultIndicatorSize = new Size( 9, 9 );

		private readonly int barHeight;
		private readonly bool barVisible;
		private readonly Size indicatorSize;
		private readonly bool startIndicatorVisible;
		private readonly bool endIndicatorVisible;
		private readonly bool deadlineIndicatorVisible;
		private readonly bool percentCompleteBarVisible;
		private readonly int percentCompleteBarHeight;
		private readonly PercentCompleteBarAlignment percentCompleteBarAlignment;
		private readonly BarTextField barTextInside;
		private readonly BarTextField barTextLeft;
		private readonly BarTextField barTextRight;
		private readonly string barTextDateTimeFormat;

		internal ResolvedTaskSettings( Task task, TimelineSettings settings )
		{
			BarSettingsMilestone source = null;

			if ( settings != null && task != null )
			{
				if ( task.MilestoneResolved )
					source = settings.BarSettingsMilestone;
				else if ( task.IsSummary )
					source = settings.BarSettingsSummary;
				else
					source = settings.BarSettings;
			}

			BarSettings bar = source as BarSettings;

			this.barHeight = bar != null && bar.BarHeight > 0 ? bar.BarHeight : DefaultBarHeight;
			this.barVisible = bar == null || bar.BarVisible != DefaultableBoolean.False;
			this.indicatorSize = source != null && !source.IndicatorSize.IsEmpty ? source.IndicatorSize : DefaultIndicatorSize;
			this.startIndicatorVisible = bar != null && bar.StartIndicatorVisible == DefaultableBoolean.True;
			this.endIndicatorVisible = source != null && source.EndIndicatorVisible == DefaultableBoolean.True;
			this.deadlineIndicatorVisible = source == null || source.DeadlineIndicatorVisible != DefaultableBoolean.False;
			this.percentCompleteBarVisible = bar == null || bar.PercentCompleteBarVisible != DefaultableBoolean.False;
			this.percentCompleteBarHeight = bar != null && bar.PercentCompleteBarHeight > 0 ? bar.PercentCompleteBarHeight : Math.Max( 3, this.barHeight / 3 );
			this.percentCompleteBarAlignment = bar != null && bar.PercentCompleteBarAlignment != PercentCompleteBarAlignment.Default
				? bar.PercentCompleteBarAlignment : PercentCompleteBarAlignment.Middle;
			this.barTextInside = bar != null && bar.BarTextInside != BarTextField.Default ? bar.BarTextInside : BarTextField.None;
			this.barTextLeft = source != null && source.BarTextLeft != BarTextField.Default ? source.BarTextLeft : BarTextField.None;
			this.barTextRight = source != null && source.BarTextRight != BarTextField.Default ? source.BarTextRight : BarTextField.None;
			this.barTextDateTimeFormat = source != null ? source.BarTextDateTimeFormat : string.Empty;
		}

		public int BarHeight { get { return this.barHeight; } }
		public bool BarVisible { get { return this.barVisible; } }
		public Size IndicatorSize { get { return this.indicatorSize; } }
		public bool StartIndicatorVisible { get { return this.startIndicatorVisible; } }
		public bool EndIndicatorVisible { get { return this.endIndicatorVisible; } }
		public bool DeadlineIndicatorVisible { get { return this.deadlineIndicatorVisible; } }
		public bool PercentCompleteBarVisible { get { return this.percentCompleteBarVisible; } }
		public int PercentCompleteBarHeight { get { return this.percentCompleteBarHeight; } }
		public PercentCompleteBarAlignment PercentCompleteBarAlignment { get { return this.percentCompleteBarAlignment; } }
		public BarTextField BarTextInside { get { return this.barTextInside; } }
		public BarTextField BarTextLeft { get { return this.barTextLeft; } }
		public BarTextField BarTextRight { get { return this.barTextRight; } }
		public string BarTextDateTimeFormat { get { return this.barTextDateTimeFormat; } }
	}

	/// <summary>
	/// Resolves the colors of the Gantt view's task elements: bars in the highlight color (darker when selected),
	/// percent complete bars, indicators and links in the control's fore color (links without a back color).
	/// </summary>
	public class GanttViewAppearanceManager
	{
		private readonly UltraGanttView view;

		internal GanttViewAppearanceManager( UltraGanttView view )
		{
			this.view = view;
		}

		/// <summary>
		/// The styling role of a task element; links have one role, every element has one.
		/// </summary>
		internal static GanttViewApplicationStylingRole? RoleIdFromElement( TaskElement element )
		{
			switch ( element )
			{
				case TaskElement.Bar: return GanttViewApplicationStylingRole.GanttViewTaskBar;
				case TaskElement.PercentCompleteBar: return GanttViewApplicationStylingRole.GanttViewPercentCompleteBar;
				case TaskElement.StartIndicator:
				case TaskElement.EndIndicator: return GanttViewApplicationStylingRole.GanttViewTaskIndicator;
				case TaskElement.MilestoneIndicator: return GanttViewApplicationStylingRole.GanttViewMilestoneIndicator;
				case TaskElement.DeadlineIndicator: return GanttViewApplicationStylingRole.GanttViewDeadlineIndicator;
				case TaskElement.LinkLine:
				case TaskElement.LinkArrowLeft:
				case TaskElement.LinkArrowRight: return GanttViewApplicationStylingRole.GanttViewTaskLink;
				default: return null;
			}
		}

		/// <summary>
		/// Fills the requested colors of a task element that the appearance does not set yet.
		/// </summary>
		public void ResolveTaskElementAppearance( Task task, TaskElement element, GanttViewTaskState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			bool selected = ( state & GanttViewTaskState.Selected ) != 0;
			Color fore = this.view != null ? this.view.ForeColor : SystemColors.ControlText;
			Color back;

			switch ( element )
			{
				case TaskElement.Bar:
					back = selected ? SystemColors.Highlight : Color.FromArgb( 118, 146, 199 );
					break;
				case TaskElement.PercentCompleteBar:
					back = Color.FromArgb( 40, 60, 110 );
					break;
				case TaskElement.DeadlineIndicator:
					back = Color.Green;
					break;
				case TaskElement.LinkLine:
				case TaskElement.LinkArrowLeft:
				case TaskElement.LinkArrowRight:
					back = Color.Empty;
					break;
				default:
					back = fore;
					break;
			}

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = back;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				appearance.ForeColor = element == TaskElement.Bar || element == TaskElement.PercentCompleteBar ? back : fore;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appearance.BorderColor = element == TaskElement.Bar ? ControlPaint.Dark( back ) : fore;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		/// <summary>
		/// Fills the colors of a dependency link's line or arrow, taken from the dependent task's state.
		/// </summary>
		public void ResolveLinkElementAppearance( Task dependent, TaskElement element, GanttViewTaskState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveTaskElementAppearance( dependent, element, state, ref appearance, ref requestedProps );
		}
	}

	/// <summary>
	/// The styling role of the Gantt view.
	/// </summary>
	public class UltraGanttViewRole : ComponentRole
	{
		internal static readonly string roleName = "UltraGanttView";

		public UltraGanttViewRole( UltraGanttView control )
			: base( control )
		{
		}

		/// <summary>
		/// No style library is loaded, so no role resolves.
		/// </summary>
		internal UIRole GetRole( GanttViewApplicationStylingRole roleId )
		{
			return null;
		}
	}

	/// <summary>
	/// A Gantt chart of the tasks of an UltraCalendarInfo: one row per task (children under their parents), the
	/// bars placed on a time scale from the earliest start to the latest end, dependency links drawn with arrows.
	/// </summary>
	[ToolboxItem( true )]
	public class UltraGanttView : UltraControlBase
	{
		internal const int DefaultRowHeight = 22;

		private UltraCalendarInfo calendarInfo;
		private TimelineSettings timelineSettings;
		private GanttViewAppearanceManager appearanceManager;
		private UltraGanttViewUIElement element;
		private Task activeTask;
		private readonly List<Task> selectedTasks = new List<Task>( );
		private int rowHeight = DefaultRowHeight;

		public UltraGanttView( )
		{
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true );
			this.BackColor = SystemColors.Window;
		}

		/// <summary>
		/// The calendar info whose tasks the view shows.
		/// </summary>
		[DefaultValue( null )]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
			set
			{
				if ( value == this.calendarInfo )
					return;

				this.calendarInfo = value;
				this.DirtyTasks( );
			}
		}

		/// <summary>
		/// The bar settings of the timeline.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TimelineSettings TimelineSettings
		{
			get
			{
				if ( this.timelineSettings == null )
					this.timelineSettings = new TimelineSettings( );

				return this.timelineSettings;
			}
		}

		/// <summary>
		/// The height of a task's row, in pixels (at least the bar height).
		/// </summary>
		[DefaultValue( DefaultRowHeight )]
		public int RowHeight
		{
			get { return this.rowHeight; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value" );

				this.rowHeight = value;
				this.DirtyTasks( );
			}
		}

		/// <summary>
		/// The task with the focus, or null.
		/// </summary>
		[Browsable( false )]
		public Task ActiveTask
		{
			get { return this.activeTask; }
			set
			{
				this.activeTask = value;
				this.Invalidate( );
			}
		}

		/// <summary>
		/// The selected tasks.
		/// </summary>
		[Browsable( false )]
		public IList<Task> SelectedTasks
		{
			get { return this.selectedTasks; }
		}

		/// <summary>
		/// Resolves the colors of the task elements.
		/// </summary>
		[Browsable( false )]
		public GanttViewAppearanceManager AppearanceManager
		{
			get
			{
				if ( this.appearanceManager == null )
					this.appearanceManager = new GanttViewAppearanceManager( this );

				return this.appearanceManager;
			}
		}

		protected override ComponentRole CreateComponentRole( )
		{
			return new UltraGanttViewRole( this );
		}

		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( this.element == null )
					this.element = new UltraGanttViewUIElement( this );

				return this.element;
			}
		}

		/// <summary>
		/// The bar settings of the task with their defaults filled in.
		/// </summary>
		public ResolvedTaskSettings GetResolvedTaskSettings( Task task )
		{
			return new ResolvedTaskSettings( task, this.TimelineSettings );
		}

		/// <summary>
		/// Whether the task is selected and whether it is the active task.
		/// </summary>
		public GanttViewTaskState GetTaskState( Task task )
		{
			GanttViewTaskState state = GanttViewTaskState.Normal;

			if ( task != null && this.selectedTasks.Contains( task ) )
				state |= GanttViewTaskState.Selected;

			if ( task != null && task == this.activeTask )
				state |= GanttViewTaskState.Active;

			return state;
		}

		/// <summary>
		/// The rows of the view: the calendar info's tasks, each followed by its children.
		/// </summary>
		internal List<Task> GetVisibleTasks( )
		{
			List<Task> tasks = new List<Task>( );

			if ( this.calendarInfo != null )
			{
				foreach ( Task task in this.calendarInfo.Tasks )
					AddWithChildren( task, tasks );
			}

			return tasks;
		}

		private static void AddWithChildren( Task task, List<Task> tasks )
		{
			tasks.Add( task );

			foreach ( Task child in task.Tasks )
				AddWithChildren( child, tasks );
		}

		/// <summary>
		/// The task whose row is under the point (client coordinates), or null.
		/// </summary>
		public Task TaskFromPoint( Point point )
		{
			int row = point.Y / this.rowHeight;
			List<Task> tasks = this.GetVisibleTasks( );

			return point.Y >= 0 && row < tasks.Count ? tasks[row] : null;
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			Task task = this.TaskFromPoint( e.Location );

			if ( ( Control.ModifierKeys & Keys.Control ) == 0 )
				this.selectedTasks.Clear( );

			if ( task != null && !this.selectedTasks.Contains( task ) )
				this.selectedTasks.Add( task );

			this.ActiveTask = task;
		}

		internal void DirtyTasks( )
		{
			if ( this.element != null )
				this.element.DirtyChildElements( );

			this.Invalidate( );
		}
	}

	/// <summary>
	/// The Gantt view's main element: its task area fills it.
	/// </summary>
	public class UltraGanttViewUIElement : ControlUIElementBase
	{
		public UltraGanttViewUIElement( UltraGanttView view )
			: base( view, view )
		{
		}

		internal UltraGanttView GanttView
		{
			get { return this.Control as UltraGanttView; }
		}

		protected override void PositionChildElements( )
		{
			TaskAreaUIElement area = (TaskAreaUIElement)UIElement.ExtractExistingElement( this.childElementsCollection, typeof( TaskAreaUIElement ), true )
				?? new TaskAreaUIElement( this, this.GanttView );

			this.ChildElements.Clear( );
			area.Rect = this.RectInsideBorders;
			this.ChildElements.Add( area );
		}
	}
}

namespace Infragistics.Win.UltraWinGanttView.UIElements
{
	/// <summary>
	/// The area of the task bars: one row per task, bars on a time scale from the earliest start to the latest
	/// end, and the dependency arrows between them.
	/// </summary>
	public class TaskAreaUIElement : UIElement
	{
		private readonly UltraGanttView view;
		private DateTime rangeStart;
		private DateTime rangeEnd;
		private readonly Dictionary<Task, Rectangle> barRects = new Dictionary<Task, Rectangle>( );

		public TaskAreaUIElement( UIElement parent, UltraGanttView view )
			: base( parent )
		{
			this.view = view;
		}

		internal UltraGanttView GanttView
		{
			get { return this.view; }
		}

		/// <summary>
		/// The bar rectangle of a task laid out in this area.
		/// </summary>
		internal bool TryGetBarRect( Task task, out Rectangle rect )
		{
			return this.barRects.TryGetValue( task, out rect );
		}

		/// <summary>
		/// The x of a date on the area's time scale.
		/// </summary>
		internal int XFromDate( DateTime date )
		{
			Rectangle rect = this.RectInsideBorders;
			double total = ( this.rangeEnd - this.rangeStart ).TotalMinutes;

			if ( total <= 0 )
				return rect.Left;

			return rect.Left + (int)Math.Round( ( date - this.rangeStart ).TotalMinutes * rect.Width / total );
		}

		protected override void PositionChildElements( )
		{
			this.ChildElements.Clear( );
			this.barRects.Clear( );

			if ( this.view == null )
				return;

			List<Task> tasks = this.view.GetVisibleTasks( );

			if ( tasks.Count == 0 )
				return;

			this.rangeStart = DateTime.MaxValue;
			this.rangeEnd = DateTime.MinValue;

			foreach ( Task task in tasks )
			{
				if ( task.StartDateTime < this.rangeStart )
					this.rangeStart = task.StartDateTime;
				if ( task.EndDateTime > this.rangeEnd )
					this.rangeEnd = task.EndDateTime;
			}

			// A margin of a day on both sides leaves room for the arrows.
			this.rangeStart = this.rangeStart.Date.AddDays( -1 );
			this.rangeEnd = this.rangeEnd.Date.AddDays( 2 );

			Rectangle rect = this.RectInsideBorders;
			int rowHeight = this.view.RowHeight;

			for ( int i = 0; i < tasks.Count; i++ )
			{
				Task task = tasks[i];
				ResolvedTaskSettings settings = this.view.GetResolvedTaskSettings( task );
				int rowTop = rect.Top + i * rowHeight;
				Rectangle bar;

				if ( task.MilestoneResolved )
				{
					Size size = settings.IndicatorSize;
					int x = this.XFromDate( task.EndDateTime );
					bar = new Rectangle( x - size.Width / 2, rowTop + ( rowHeight - size.Height ) / 2, size.Width, size.Height );
				}
				else
				{
					int left = this.XFromDate( task.StartDateTime );
					int right = Math.Max( left + 1, this.XFromDate( task.EndDateTime ) );
					int height = Math.Min( settings.BarHeight, rowHeight );
					bar = new Rectangle( left, rowTop + ( rowHeight - height ) / 2, right - left, height );
				}

				this.barRects[task] = bar;
				TaskBarUIElement barElement = new TaskBarUIElement( this, task );
				barElement.Rect = bar;
				this.ChildElements.Add( barElement );
			}

			foreach ( Task dependent in tasks )
			{
				foreach ( TaskDependency dependency in dependent.Dependencies )
				{
					Task predecessor = dependency.Predecessor;
					Rectangle dependentRect;

					if ( predecessor == null || !this.barRects.ContainsKey( predecessor ) || !this.barRects.TryGetValue( dependent, out dependentRect ) )
						continue;

					TaskDependencyArrowUIElement arrow = new TaskDependencyArrowUIElement( this, predecessor, dependent, dependency.DependencyType );
					Size size = TaskDependencyArrowUIElement.ElementSize;
					bool toStart = dependency.DependencyType == TaskDependencyType.FinishToStart || dependency.DependencyType == TaskDependencyType.StartToStart;
					int y = dependentRect.Top + ( dependentRect.Height - size.Height ) / 2;

					arrow.Rect = toStart
						? new Rectangle( dependentRect.Left - size.Width, y, size.Width, size.Height )
						: new Rectangle( dependentRect.Right, y, size.Width, size.Height );

					this.ChildElements.Add( arrow );
				}
			}
		}

		/// <summary>
		/// Draws the lines of the links: from the predecessor's start or finish out a few pixels, down to the
		/// dependent's row and into its arrow.
		/// </summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			foreach ( UIElement child in this.ChildElements )
			{
				TaskDependencyUIElementBase link = child as TaskDependencyUIElementBase;
				Rectangle from;

				if ( link == null || !this.barRects.TryGetValue( link.Predecessor, out from ) )
					continue;

				bool fromStart = link.DependencyType == TaskDependencyType.StartToStart || link.DependencyType == TaskDependencyType.StartToFinish;
				bool toStart = link.DependencyType == TaskDependencyType.FinishToStart || link.DependencyType == TaskDependencyType.StartToStart;
				Point start = new Point( fromStart ? from.Left : from.Right, from.Top + from.Height / 2 );
				Rectangle arrow = link.Rect;
				Point end = new Point( toStart ? arrow.Left : arrow.Right, arrow.Top + arrow.Height / 2 );
				int outX = fromStart ? Math.Min( start.X, end.X ) - 6 : Math.Max( start.X + 6, toStart ? end.X : start.X + 6 );

				AppearanceData appearance = new AppearanceData( );
				AppearancePropFlags flags = AppearancePropFlags.ForeColor;
				this.view.AppearanceManager.ResolveLinkElementAppearance( link.Dependent, TaskElement.LinkLine, this.view.GetTaskState( link.Dependent ), ref appearance, ref flags );

				using ( Pen pen = new Pen( appearance.ForeColor ) )
				{
					drawParams.Graphics.DrawLines( pen, new Point[] { start, new Point( outX, start.Y ), new Point( outX, end.Y ), end } );
				}
			}
		}
	}

	/// <summary>
	/// The bar of one task (a diamond for a milestone) with its percent complete bar and the texts of its bar text
	/// fields: inside the bar, left of it and right of it.
	/// </summary>
	public class TaskBarUIElement : UIElement
	{
		private readonly Task task;

		public TaskBarUIElement( TaskAreaUIElement parent, Task task )
			: base( parent )
		{
			this.task = task;
		}

		/// <summary>
		/// The task of the bar.
		/// </summary>
		public Task Task
		{
			get { return this.task; }
		}

		private UltraGanttView GanttView
		{
			get { return ( (TaskAreaUIElement)this.Parent ).GanttView; }
		}

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			UltraGanttView view = this.GanttView;
			GanttViewTaskState state = view.GetTaskState( this.task );
			Rectangle rect = this.Rect;
			Graphics g = drawParams.Graphics;

			if ( this.task.MilestoneResolved )
			{
				AppearanceData milestone = new AppearanceData( );
				AppearancePropFlags milestoneFlags = AppearancePropFlags.BackColor | AppearancePropFlags.BorderColor;
				view.AppearanceManager.ResolveTaskElementAppearance( this.task, TaskElement.MilestoneIndicator, state, ref milestone, ref milestoneFlags );

				using ( GraphicsPath path = TaskDrawingUtilities.GetPath( rect, TaskElement.MilestoneIndicator, false ) )
				using ( Brush brush = new SolidBrush( milestone.BackColor ) )
				{
					if ( path != null )
						g.FillPath( brush, path );
					else
						g.FillRectangle( brush, rect );
				}

				this.DrawBarTexts( g, view, view.GetResolvedTaskSettings( this.task ) );
				return;
			}

			ResolvedTaskSettings settings = view.GetResolvedTaskSettings( this.task );

			if ( !settings.BarVisible )
				return;

			AppearanceData appearance = new AppearanceData( );
			AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.BorderColor;
			view.AppearanceManager.ResolveTaskElementAppearance( this.task, TaskElement.Bar, state, ref appearance, ref flags );

			using ( Brush brush = new SolidBrush( appearance.BackColor ) )
				g.FillRectangle( brush, rect );

			if ( settings.PercentCompleteBarVisible && this.task.PercentComplete > 0f )
			{
				int height = Math.Min( settings.PercentCompleteBarHeight, rect.Height );
				int top;

				switch ( settings.PercentCompleteBarAlignment )
				{
					case PercentCompleteBarAlignment.Top: top = rect.Top; break;
					case PercentCompleteBarAlignment.Bottom: top = rect.Bottom - height; break;
					default: top = rect.Top + ( rect.Height - height ) / 2; break;
				}

				int width = (int)Math.Round( rect.Width * Math.Min( 100f, this.task.PercentComplete ) / 100f );
				AppearanceData percent = new AppearanceData( );
				AppearancePropFlags percentFlags = AppearancePropFlags.BackColor;
				view.AppearanceManager.ResolveTaskElementAppearance( this.task, TaskElement.PercentCompleteBar, state, ref percent, ref percentFlags );

				using ( Brush brush = new SolidBrush( percent.BackColor ) )
					g.FillRectangle( brush, rect.Left, top, width, height );
			}

			using ( Pen pen = new Pen( appearance.BorderColor ) )
				g.DrawRectangle( pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1 );

			this.DrawBarTexts( g, view, settings );
		}

		// The texts are centred on the bar's middle, as high as the view's font: inside the bar centred, left of it
		// up to the task area's left edge, right of it up to the area's right edge.
		private void DrawBarTexts( Graphics g, UltraGanttView view, ResolvedTaskSettings settings )
		{
			Rectangle rect = this.Rect;
			Rectangle area = this.Parent.RectInsideBorders;
			int top = rect.Top + ( rect.Height - view.Font.Height ) / 2;

			this.DrawBarText( g, view, settings, settings.BarTextInside, new Rectangle( rect.Left, top, rect.Width, view.Font.Height ), StringAlignment.Center );
			this.DrawBarText( g, view, settings, settings.BarTextLeft, new Rectangle( area.Left, top, rect.Left - area.Left - 2, view.Font.Height ), StringAlignment.Far );
			this.DrawBarText( g, view, settings, settings.BarTextRight, new Rectangle( rect.Right + 2, top, area.Right - rect.Right - 2, view.Font.Height ), StringAlignment.Near );
		}

		private void DrawBarText( Graphics g, UltraGanttView view, ResolvedTaskSettings settings, BarTextField field, Rectangle rect, StringAlignment alignment )
		{
			if ( field == BarTextField.None || rect.Width <= 0 )
				return;

			string text = this.task.GetBarTextFieldText( field, settings.BarTextDateTimeFormat );

			using ( StringFormat format = new StringFormat( StringFormatFlags.NoWrap ) )
			using ( Brush brush = new SolidBrush( view.ForeColor ) )
			{
				format.Alignment = alignment;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString( text, view.Font, brush, rect, format );
			}
		}
	}

	/// <summary>
	/// Helpers shared by the elements that make up a task's drawing.
	/// </summary>
	public abstract class TaskConstituentUIElementBase : UIElement
	{
		protected TaskConstituentUIElementBase( UIElement parent )
			: base( parent )
		{
		}

		/// <summary>
		/// Adds to the element an image element showing <paramref name="image"/>, centred in
		/// <paramref name="rect"/> at its own size (scaled down to fit), reusing an image element of the old
		/// children when there is one.
		/// </summary>
		internal static void PositionImageElement( UIElement element, Image image, Rectangle rect, UIElementsCollection oldElements, object context )
		{
			if ( element == null || image == null )
				return;

			ImageUIElement imageElement = null;

			if ( oldElements != null )
			{
				foreach ( UIElement old in oldElements )
				{
					if ( old is ImageUIElement )
					{
						imageElement = (ImageUIElement)old;
						break;
					}
				}
			}

			if ( imageElement == null )
				imageElement = new ImageUIElement( element, image );
			else
				imageElement.Image = image;

			Size size = image.Size;

			if ( size.Width > rect.Width || size.Height > rect.Height )
			{
				double scale = Math.Min( (double)rect.Width / Math.Max( 1, size.Width ), (double)rect.Height / Math.Max( 1, size.Height ) );
				size = new Size( (int)( size.Width * scale ), (int)( size.Height * scale ) );
			}

			imageElement.Rect = new Rectangle( rect.Left + ( rect.Width - size.Width ) / 2, rect.Top + ( rect.Height - size.Height ) / 2, size.Width, size.Height );
			element.ChildElements.Add( imageElement );
		}
	}

	/// <summary>
	/// The base of the elements that show a dependency between two tasks.
	/// </summary>
	public abstract class TaskDependencyUIElementBase : UIElement
	{
		private readonly Task predecessor;
		private readonly Task dependent;
		private readonly TaskDependencyType dependencyType;

		protected TaskDependencyUIElementBase( TaskAreaUIElement parent, Task predecessor, Task dependent, TaskDependencyType dependencyType )
			: base( parent )
		{
			this.predecessor = predecessor;
			this.dependent = dependent;
			this.dependencyType = dependencyType;
		}

		/// <summary>The task the dependent waits on.</summary>
		public Task Predecessor { get { return this.predecessor; } }

		/// <summary>The task that waits.</summary>
		public Task Dependent { get { return this.dependent; } }

		/// <summary>How the dependent waits on its predecessor.</summary>
		public TaskDependencyType DependencyType { get { return this.dependencyType; } }

		/// <summary>The Gantt view of the element's task area.</summary>
		public UltraGanttView GanttView
		{
			get
			{
				TaskAreaUIElement area = this.GetAncestor( typeof( TaskAreaUIElement ) ) as TaskAreaUIElement;
				return area != null ? area.GanttView : null;
			}
		}

		/// <summary>The task element this element draws.</summary>
		internal abstract TaskElement Element { get; }
	}
}
