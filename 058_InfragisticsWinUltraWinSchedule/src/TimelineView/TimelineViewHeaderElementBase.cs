using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

using System.Windows.Forms;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region TimelineViewHeaderElementBase

	/// <summary>
	/// Base class for TimelineView header elements.
	/// </summary>
	[InfragisticsFeatureAttribute(Version="9.2", FeatureName="UltraTimeLineView")]
	public abstract class TimelineViewHeaderElementBase : HeaderUIElementBase, IToolTipItem
	{
		#region Member Variables

		private bool isCancelingResizeProgrammatically = false;

		private AccessibleObject accessibleObject = null;

		/// <summary>
		/// Width in pixels of the edge area used for resizing.
		/// </summary>
		internal const int RESIZE_EDGE_SIZE = 3;
		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// Initializes an instance of TimelineViewHeaderElementBase.
		/// </summary>
		/// <param name="parent">UIElement that is the parent of this element.</param>
		/// <param name="supportedAdjustment">Indicates the supported adjustment where Horizontal means the width and Vertical means the height of the header</param>
		public TimelineViewHeaderElementBase(UIElement parent, Orientation supportedAdjustment) : base(parent,
			(Orientation.Horizontal == supportedAdjustment),
			(Orientation.Vertical == supportedAdjustment))
		{
			// The header acts as its own tooltip source, so GetToolTipInfo below is called for it.
			this.ToolTipItem = this;
		}

		/// <summary>
		/// Called to Initialize the Header UIElement
		/// </summary>
		public void Initialize()
		{
			// Dropping the cached accessible object makes a reused element build a new one for its
			// new state.
			this.accessibleObject = null;
		}

		#endregion Constructor
		
		#region Base Overrides

		#region ControlInternal

		/// <summary>
		/// Returns the associated UltraTimelineView control
		/// </summary>
		public UltraTimelineView TimelineView
		{
			get { return this.Control as UltraTimelineView; }
		}

		#endregion ControlInternal

		#region PositionChildElements
		/// <summary>
		/// Calculates and assigns new child UIElement to the base UIElement.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;

			// The old children are kept for reuse, and childElementsCollection is cleared so that
			// the overload starts adding into an empty collection.
			this.childElementsCollection = null;

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if (timelineControl != null)
			{
				Rectangle rectInsideBorders = this.RectInsideBorders;
				TimelineMetricsBase metrics = timelineControl.Metrics;

				this.PositionChildElements(timelineControl, metrics, oldElements, rectInsideBorders);
			}
		}

		internal virtual void PositionChildElements(ITimelineControl timelineControl, TimelineMetricsBase metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders)
		{
			// Derived headers are expected to override this overload.
			Debug.Fail("Should not be hitting the base class implementation.");
		}
		#endregion PositionChildElements

		#region BorderStyle

		/// <summary>
		/// Returns or sets the BorderStyle value for a UIElement.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property determines the BorderStyle of a UIElement. It will always be Default by default.  Note: It may 
		/// be used to turn off the border drawing for an individual element by setting it to None.  This property also returns the Normalized 
		/// BorderStyle value, which is Squared so that a control that receives the focus will be immediately identifiable.</p>
		/// </remarks>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				ITimelineControl baseGrid = this.Control as ITimelineControl;
				ViewStyle viewstyle = baseGrid != null ? baseGrid.ViewStyleResolved : ViewStyle.Office2007;

				// The border style follows the control's view style and defaults to Office2007
				// when no timeline control is present.
				return viewstyle == ViewStyle.Office2007 ? UIElementBorderStyle.Rounded4Thick : UIElementBorderStyle.RaisedSoft;
			}

			set
			{
				// Setting the header border style is not supported.
				throw new NotSupportedException();
			}
		}
		#endregion BorderStyle

		#endregion Base Overrides

		#region Internal/PrivateMethods

		internal static RoleState ToRoleState(UIElementButtonState headerState)
		{
			RoleState state = RoleState.Normal;
			if ((headerState & UIElementButtonState.MouseOver) == UIElementButtonState.MouseOver)
				state |= RoleState.HotTracked;

			// MouseDownAndOver has more than one bit set, so it only matches when every one of its
			// bits is set.
			if ((headerState & UIElementButtonState.MouseDownAndOver) == UIElementButtonState.MouseDownAndOver)
				state |= RoleState.Pressed;

			return state;
		}

		#region RoleID

		internal abstract int RoleID { get; }

		#endregion // RoleID

		#endregion Internal/PrivateMethods

		#region Adjustment Support

		#region AdjustmentSupport

		// Specifies that no adjustments are supported by default.
		internal virtual HeaderAdjustmentSupport AdjustmentSupport { get { return HeaderAdjustmentSupport.None; } }

		#endregion //AdjustmentSupport

		#region Adjustable

		/// <summary>
		/// Overridden.  Returns true if this header supports adjustment.
		/// </summary>
		/// <value>This read only property returns a boolean value indicating if the header supports adjustment.</value>
		public override bool Adjustable
		{
			get {return HeaderAdjustmentSupport.None != this.AdjustmentSupport; }
		}

		#endregion //Adjustable

		#region EndResize

		internal virtual void EndResize(bool canceled)
		{
			if ( canceled )
			{
				try
				{
					// The flag is true only while TerminateCapture runs, so capture-end code can
					// tell a programmatic cancel from one made by the user.
					this.isCancelingResizeProgrammatically = true;
					this.ControlElement.TerminateCapture();
				}
				finally
				{
					this.isCancelingResizeProgrammatically = false;
				}
			}
		}

		internal bool IsCancelingResizeProgrammatically { get { return this.isCancelingResizeProgrammatically; } }

		#endregion //EndResize

		#endregion Adjustment Support

		#region IToolTipItem Members

		ToolTipInfo IToolTipItem.GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
		{
			// No tooltip is configured while the pointer is over the resize edge.
			if (!this.PointInAdjustableArea(mousePosition))
			{
				ITimelineControl itemControl = this.Control as ITimelineControl;
				if (itemControl != null)
					itemControl.ConfigureToolTipInfo(ref toolTipInfoDefault, this.ToolTipText);
			}

			return toolTipInfoDefault;
		}

		#endregion

		#region MouseEnter/MouseLeave
		/// <summary>
		/// Called when the mouse enters the element. Overridden. 
		/// </summary>
		protected override void OnMouseEnter()
		{
			base.OnMouseEnter();

			// Child elements are rebuilt and repainted when the mouse enters or leaves, so the
			// hot-tracked look updates.
			this.DirtyChildElements(true);
			this.Invalidate(true);
		}

		/// <summary>
		/// Called when the mouse leaves the element. Overridden. 
		/// </summary>
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();

			this.DirtyChildElements(true);
			this.Invalidate(true);
		}
		#endregion MouseEnter/MouseLeave

		#region ActiveThemeMouseTracking

		/// <summary>
		/// When using app styling, this property returns false if the  role doesn't have a role
		/// for the active theme actions (Out m and Over).
		/// </summary>
		protected override bool ActiveThemeMouseTracking { get { return true; } }
		
		#endregion ActiveThemeMouseTracking

		#region ToolTipText

		/// <summary>
		/// Returns the tooltip text.
		/// </summary>
		protected virtual string ToolTipText
		{
			get { return string.Empty; }
		}

		#endregion ToolTipText

		#region UIRole

		/// <summary>
		/// Returns the <see cref="UIRole"/> object used for appearance customizations.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				ITimelineControl item = this.Control as ITimelineControl;

				if (item != null)
				{
					UIRole ret = item.GetRole(this.RoleID);
					return ret;
				}

				return null;
			}
		}
		#endregion UIRole

		#region AccessibilityInstance

		/// <summary>
		/// Returns the AccessibilityInstance of the header element.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is created on first use and kept until Initialize clears
				// it.
				if (this.accessibleObject == null)
					this.accessibleObject = this.CreateAccessibleObjectInstance();

				return this.accessibleObject;
			}
		}

		/// <summary>
		/// Called when we can allocate the AccessibilityInstance.
		/// </summary>
		internal abstract AccessibleObject CreateAccessibleObjectInstance();

		#endregion //AccessibilityInstance

		/// <summary>
		/// Base accessibility object.
		/// </summary>
		public class HeaderAccessibleObjectBase : AccessibleObjectWrapper
		{
			/// <summary>
			/// Base Header Element.
			/// </summary>
			protected TimelineViewHeaderElementBase element = null;
			
			/// <summary>
			/// Creates an instance of the HeaderAccessibleObjectBase class.
			/// </summary>
			/// <param name="element">Element being represented by this accessibility object.</param>
			public HeaderAccessibleObjectBase(TimelineViewHeaderElementBase element)
			{
				if (element == null)
					throw new System.ArgumentNullException("element");

				this.element = element;
			}

			/// <summary>
			/// Returns the bounding rectangle.
			/// </summary>
			public override Rectangle Bounds
			{
				get 
				{
					UltraTimelineView timelineView = element.TimelineView;

					// An empty rectangle is returned until the control exists and has a window
					// handle, because converting to screen coordinates needs that handle.
					if (timelineView == null || !timelineView.IsHandleCreated)
						return Rectangle.Empty;
					
					return timelineView.RectangleToScreen(element.ClipRect);
				}
			}

			/// <summary>
			/// Retrieves the accesibleObject for the child specified through the passed param.
			/// </summary>
			/// <param name="index">Element index.</param>
			/// <returns>The accessibility object for the element.</returns>
			public override AccessibleObject GetChild(int index)
			{              
				// Headers expose no accessible children.
				return null;
			}
        
			/// <summary>
			/// Returns the number of children.
			/// </summary>
			/// <returns>The count of children.</returns>
			public override int GetChildCount()
			{
				return 0;
			}

			/// <summary>
			/// Overrides GetMarshallingControl(). Returns a control that is used in accessibility interface methods to marshal calls to the correct thread.
			/// </summary>
			protected override Control GetMarshallingControl()
			{
				return element.TimelineView;
			}

			/// <summary>
			/// Parent Accessibile Object
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					UltraTimelineView timelineView = (element.Control as UltraTimelineView);

					return timelineView != null ? timelineView.AccessibilityObject : null;
				}
			}

			/// <summary>
			/// Gets the state of the AccessibleObject.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = base.State;

					// Determine if we are in the hotTracked state.
					//
					UIElementButtonState headerState = element.HeaderState;

					if ((UIElementButtonState.MouseOver == (headerState & UIElementButtonState.MouseOver)))
						state |= AccessibleStates.HotTracked;

					return state;
				}
			}
		}
    }

	#endregion // TimelineViewHeaderElementBase
}
