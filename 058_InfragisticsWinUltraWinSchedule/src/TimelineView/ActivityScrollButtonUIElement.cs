using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Shared;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Win.UIActionNotification;
using System.ComponentModel;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.TimelineView.Section508;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// UI element that represents the up and down scroll buttons displayed in a <see cref="ActivityScrollUIElement"/>
	/// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ActivityScrollButtonUIElement : ButtonUIElement, Infragistics.Win.IToolTipItem
	{
        /// <summary>
        /// The element size.
        /// </summary>
        public static Size ElementSize = new Size(12, 12);

        /// <summary>
        /// The size of the element's padding.
        /// </summary>
        public static Size ElementPadding = new Size(1, 1);

		#region Private Members

		private ScrollButton direction = ScrollButton.Down;

		private AccessibleObject accessibleObject = null;

		#endregion Private Members

		#region Constructor
        /// <summary>
		/// Initializes a new <see cref="ActivityScrollButtonUIElement"/>
		/// </summary>
		/// <param name="parent">Parent element</param>
		/// <param name="direction">The scroll direction represented by the button.</param>
		public ActivityScrollButtonUIElement( UIElement parent, ScrollButton direction )
			: base( parent )
		{
			this.Initialize( direction );
		}
		#endregion // Constructor

		#region Methods

		#region Initialize
        /// <summary>
		/// Initializes the element.
		/// </summary>
		/// <param name="direction">The scroll direction represented by the button.</param>
		public void Initialize( ScrollButton direction )
		{
			this.direction = direction;
			// Direction is read back from PrimaryContext, so the two must be set together.
			this.PrimaryContext = direction;
			this.ToolTipItem = this;			
		}
		#endregion // Initialize

		#endregion Methods

		#region Base Class Overrides

            #region ButtonStyle
        /// <summary>
		/// Gets a value indicating the button style for the element.
		/// </summary>
		public override UIElementButtonStyle ButtonStyle
		{
			get 
			{
				UltraTimelineView view = this.Control as UltraTimelineView;

				// Assumes the element is hosted in an UltraTimelineView; a null view throws here.
				return view.ViewStyleResolved == ViewStyle.Office2007  
					? UIElementButtonStyle.ButtonSoft
					: UIElementButtonStyle.Flat;
			}
		}
            #endregion // ButtonStyle

            #region Direction

		/// <summary>
		/// Returns the direction represented by the button.
		/// </summary>
		public ScrollButton Direction
		{
			get
			{
				return (ScrollButton)this.PrimaryContext;
			}
		}

            #endregion // Direction

            #region Owner

        /// <summary>
        /// Gets the associated owner.
        /// </summary>
		public Owner Owner
		{
			get
			{
                UltraTimelineView view = this.Control as UltraTimelineView;

                // If owners are not being displayed then there is no associated Owner.
                return view != null && view.OwnerGroupingStyleResolved != TimelineViewOwnerGroupingStyle.Merged
                    ? this.GetContext(typeof(Owner)) as Owner
                    : null;
            }
		}

            #endregion // Owner

            #region InitAppearance

        /// <summary>
		/// Used by derived classes to supply the AppearanceData
		/// </summary>
		/// <param name="appearance"><see cref="AppearanceData"/> object to be set with initial values</param>
		/// <param name="requestedProps">Flags to indicate which properties are required</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			RoleState roleState = this.RoleState;

			UltraTimelineView view = this.Control as UltraTimelineView;
			Owner owner = this.Owner;

			view.AppearanceManager.ResolveActivityScrollButtonAppearance(owner, this.Direction, ref appearance, ref requestedProps, roleState );
		}

		#endregion // InitAppearance

			#region RoleState

		private RoleState RoleState
		{
			get
			{
				RoleState roleState = RoleState.Normal;

				if ( this.IsMouseDownAndOver )
					roleState |= RoleState.Pressed;

				if ( this.IsMouseOver )
					roleState |= RoleState.HotTracked;

				return roleState;
			}
		}

			#endregion // RoleState

		#region PositionChildElements
        /// <summary>
        /// Positions any child elements of this element.
        /// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection childElements = this.ChildElements;

			// Existing children were captured above so ExtractExistingElement can reuse the image
			// element; clearing the collection drops anything not added back below.
			this.childElementsCollection = null;

			UltraTimelineView view = this.Control as UltraTimelineView;
			Rectangle rect = this.RectInsideBorders;
			TimelineViewMetrics metrics = view.Metrics;

			// If there is an image in the appearances, display that instead of
			// the arrow.
			//
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.Image | AppearancePropFlags.ForeColor;
			this.InitAppearance(ref appearance, ref requestedProps);

			Image image = appearance.Image as Image;

			if ( image != null )
			{
				ImageUIElement imageElement = ExtractExistingElement( childElements, typeof( ImageUIElement ), true ) as ImageUIElement;
				if ( imageElement == null )
					imageElement = new ImageUIElement( this, image );
				else
					imageElement.Image = image;

				// The image is scaled only when it exceeds the button's inner area; smaller images
				// are centered at their natural size.
				imageElement.Scaled = image.Width > rect.Width || image.Height > rect.Height;
				imageElement.CenterImage = true;
				imageElement.ColorMaps = null;
				imageElement.Rect = rect;

				this.ChildElements.Add( imageElement );
			}
		}
		#endregion PositionChildElements

		#region OnClick
		/// <summary>
		/// Called when the button is clicked.
		/// </summary>
		protected override void OnClick()
		{
			UltraTimelineView view = this.Control as UltraTimelineView;
			Owner owner = this.Owner;

			bool cancel = view.ActivityScrollButtonClickHelper( owner, this.Direction, UIAction.MouseClick );

			// The base click runs only when the view's helper does not report the click as
			// canceled.
			if ( !cancel )
				base.OnClick();
		}
		#endregion OnClick
		
		#region OnMouseEnter
		/// <summary>
		/// Called when the mouse enters the element's bounds.
		/// </summary>
		protected override void OnMouseEnter()
		{
			// Hover changes the role state and so can change the resolved image; children are
			// re-positioned and the element repainted.
			this.DirtyChildElements( false );
			this.Invalidate( false );
			base.OnMouseEnter();
		}
		#endregion OnMouseEnter

		#region OnMouseLeave
		/// <summary>
		/// Called when the mouse leaves the element's bounds.
		/// </summary>
		protected override void OnMouseLeave()
		{
			this.DirtyChildElements( false );
			this.Invalidate( false );
			base.OnMouseLeave();
		}
		#endregion OnMouseLeave

        #region OnButtonStateChange

        /// <summary>
        /// Called when a property that affects how the button is drawn has been changed.
        /// </summary>
        protected override void OnButtonStateChange()
        {
            this.DirtyChildElements(false);
            this.Invalidate(false);

            base.OnButtonStateChange();
        } 

        #endregion // OnButtonStateChange   

		#region DrawForeground
		/// <summary>
		/// Draws the foreground (including image/text) for the element.
		/// </summary>
		/// <param name="drawParams">The draw parameters.</param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Graphics graphics = drawParams.Graphics;
			Point[] points = this.Points;
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor | AppearancePropFlags.ForeColor | AppearancePropFlags.Image;
			this.InitAppearance( ref appearance, ref requestedProps );

			// An appearance image replaces the drawn arrow; it is laid out by
			// PositionChildElements and drawn by the base implementation.
			if ( appearance.Image is Image )
			{
				base.DrawForeground (ref drawParams);
				return;
			}

			Color pressedBorderColor = appearance.BorderColor;
			Color foreColor = appearance.ForeColor;
			// The smoothing mode is restored in finally so the shared Graphics is left as it was
			// found.
			SmoothingMode sm = graphics.SmoothingMode;

			try
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;

				if ( !pressedBorderColor.IsEmpty )
				{
					using ( Pen pen = new Pen( pressedBorderColor ) )
					{
						graphics.DrawLine( pen, points[0], points[1] );
						graphics.DrawLine( pen, points[1], points[2] );
						graphics.DrawLine( pen, points[2], points[0] );
					}
				}

				if ( !foreColor.IsEmpty )
				{
					using ( Brush brush = new SolidBrush( foreColor ) )
					{
						graphics.FillPolygon( brush, points );
					}
				}
			}
			finally
			{
				graphics.SmoothingMode = sm;
			}
		}
		#endregion DrawForeground

		#region Points
		private Point[] Points
		{
			get
			{
				Rectangle rect = this.RectInsideBorders;
				// Example: a 12x12 inner rectangle shrinks to 8 wide and 6 tall for the arrow
				// triangle.
				rect.Inflate( -2, -3 );

				Point middle = new Point( rect.Left + rect.Width / 2, rect.Top + rect.Height / 2 );
				Point[] points = new Point[] { Point.Empty, Point.Empty, Point.Empty };

				// Any direction other than Up or Down leaves all three points at the origin.
				switch( this.Direction )
				{
					case ScrollButton.Up:
						points[0] = new Point( middle.X, rect.Top );
						points[1] = new Point( rect.Left, rect.Bottom - 1 );
						points[2] = new Point( rect.Right, rect.Bottom - 1 );
						break;
					case ScrollButton.Down:
						points[0] = new Point( middle.X, rect.Bottom - 1 );
						points[1] = new Point( rect.Left, rect.Top );
						points[2] = new Point( rect.Right, rect.Top );
						break;
				}

				return points;
			}
		}
		#endregion Points

		#region IToolTipItem Members
		ToolTipInfo IToolTipItem.GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
		{
			UltraTimelineView view = this.Control as UltraTimelineView;

			string toolTipText = SR.GetString( "ActivityScrollButtonUIElement_ToolTipText" );

			UltraTimelineView.ConfigureToolTipInfo( view, ref toolTipInfoDefault, toolTipText );

			return toolTipInfoDefault;
		}

			#endregion // IToolTipItem Members
		
		#region UIRole

		/// <summary>
		/// Returns information about the role assigned to this element.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraTimelineView view = this.Control as UltraTimelineView;

				if ( view != null )
				{
					UltraTimelineViewRole role = view.ComponentRole as UltraTimelineViewRole;
					TimelineViewApplicationStylingRole assignedRole = this.direction == ScrollButton.Down
						? TimelineViewApplicationStylingRole.TimelineViewActivityScrollButtonDown
						: TimelineViewApplicationStylingRole.TimelineViewActivityScrollButtonUp;

					return null != role ? role.GetRole(assignedRole) : null;
				}

				return null;
			}
		}

		#endregion //UIRole

		#region AccessibilityInstance

		/// <summary>
		/// Returns the accessible object that represents the element.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if ( this.accessibleObject == null )
					this.accessibleObject = new ActivityScrollButtonAccessibleObject( this ).AccessibleObject;

				return this.accessibleObject;
			}
		}

		#region ActivityScrollButtonAccessibleObject
		/// <summary>
		/// Accessible object for the <see cref="ActivityScrollButtonUIElement"/>
		/// </summary>		
		public class ActivityScrollButtonAccessibleObject : AccessibleObjectWrapper
		{
			private ActivityScrollButtonUIElement element = null;

			/// <summary>
			/// Creates a new instance for the accessible object which represents the specified element.
			/// </summary>
			/// <param name="element">The <see cref="ActivityScrollButtonUIElement"/> for which the object should be initialized.</param>
			public ActivityScrollButtonAccessibleObject( ActivityScrollButtonUIElement element )
			{
				if ( element == null )
					throw new ArgumentNullException( "element" );

				this.element = element;
			}

			/// <summary>
			/// Returns the bounds of the object.
			/// </summary>
			public override Rectangle Bounds
			{
				get 
				{ 
					UltraTimelineView view = this.element.Control as UltraTimelineView;
					if ( view == null || !view.IsHandleCreated )
						return Rectangle.Empty;

					// Returns screen coordinates of the visible clip area, and an empty rectangle
					// while the control has no window handle.
					return view.RectangleToScreen( this.element.ClipRect );
				}
			}

			/// <summary>
			/// Returns the default action.
			/// </summary>
			public override string DefaultAction 
			{
				get 
				{
					ScrollButton direction = this.element.Direction;

					return SR.GetString( "ActivityScrollButtonAccessibleObject_DefaultAction", direction.ToString() );
				}
			}

			/// <summary>
			/// Performs the default action.
			/// </summary>
			public override void DoDefaultAction()
			{
				UltraTimelineView view = this.element.Control as UltraTimelineView;
				if ( view == null )
					return;

				// Uses the same helper as a mouse click, tagged with the accessibility action; its
				// cancel result is not used here.
				view.ActivityScrollButtonClickHelper( element.Owner, this.element.Direction, UIAction.AccessibilityDoDefault );
			}

			/// <summary>
			/// Returns the name of the scroll button.
			/// </summary>
			public override string Name
			{
				get
				{
					return SR.GetString( "ActivityScrollButtonAccessibleObject_Name" );
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Returns the description for the scroll button.
			/// </summary>
			public override string Description 
			{
				get 
				{
					return SR.GetString( "ActivityScrollButtonAccessibleObject_Description" );
				}
			}
		
			/// <summary>
			/// Returns the AccessibleObject object for the Microsoft Active Accessibility (MSAA) element in a specified spatial direction.
			/// </summary>
			/// <param name="navdir">An AccessibleNavigation enumeration value indicating the spatial direction of the Active Accessibility element to receive.</param>
			/// <returns>The requested AccessibleObject.</returns>
			public override AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				UltraTimelineView view = this.element.Control as UltraTimelineView;
				
				if ( view == null )
					return base.Navigate( navdir );

				return view.AccessibleObjectManager.GetNavigationTarget( this.element, navdir, NavigationTargetType.Owner );
			}
		
			/// <summary>
			/// Returns the role of the specified accessible object.
			/// </summary>
			public override System.Windows.Forms.AccessibleRole Role
			{
				get 
				{
					return AccessibleRole.PushButton;
				}
			}		
			
			/// <summary>
			/// Returns the current state of the accessible object.
			/// </summary>
			public override System.Windows.Forms.AccessibleStates State
			{
				get
				{
					AccessibleStates state = base.State;

					UIElementButtonState buttonState = this.element.ButtonState;

					if ( ( buttonState & UIElementButtonState.HotTracked ) == UIElementButtonState.HotTracked )
						state |= AccessibleStates.HotTracked;

					if ( ( buttonState & UIElementButtonState.ButtonPressed ) == UIElementButtonState.ButtonPressed )
						state |= AccessibleStates.Pressed;

					return state;
				}
			}

			/// <summary>
			/// Returns the value of the accessible object.
			/// </summary>
			public override string Value
			{
				get
				{
					// Value mirrors Name, so setting Value goes through Name's setter.
					return this.Name;
				}
				set
				{
					this.Name = value;
				}
			}

			/// <summary>
			/// Returns an AccessibleObject for a child of this control.
			/// </summary>
			/// <param name="index">The zero-based child index to return. </param>
			/// <returns>Returns a AccessibleObject for this control's child at the specified index.</returns>
			public override System.Windows.Forms.AccessibleObject GetChild(int index)
			{
				return null;
			}

			/// <summary>
			/// Returns the number of child accessible objects
			/// </summary>
			/// <returns>The number of child accessible objects.</returns>
			public override int GetChildCount()
			{
				return 0;
			}

			/// <summary>
			/// Gets the control used for post messages, such as <see cref="Control.Invoke"/> or <see cref="Control.BeginInvoke"/>
			/// </summary>
			/// <returns>A control that can be used for marshalling messages.</returns>
			protected override Control GetMarshallingControl()
			{
				return this.element.Control;
			}

			/// <summary>
			/// Returns the parent <see cref="AccessibleObject"/>
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					UltraTimelineView view = this.element.Control as UltraTimelineView;
					return view != null
						? view.AccessibilityObject
						: null;
				}
			}

		}
		#endregion // ActivityScrollButtonAccessibleObject

		#endregion // AccessibilityInstance
		#endregion Base Class Overrides
	}
}
