using Infragistics.Shared;
using Infragistics.Win;
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Element that represents an owner header.
    /// </summary>
    /// 
    /// <seealso cref="Owner"/>
    /// <seealso cref="UltraDayView"/>
    public class OwnerHeaderUIElement : GroupColumnHeaderUIElementBase
    {
        #region Member Variables

        private Owner owner;
        private DateTime date;
        internal static readonly string FONT_NAME = "Tahoma";
        internal static readonly int FONT_SIZE = 8;
        internal static readonly DefaultableBoolean FONT_BOLD = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean FONT_ITALIC = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean FONT_UNDERLINE = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean FONT_STRIKEOUT = DefaultableBoolean.False;

        private GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase accessibleInstance = null;

        #endregion //Member Variables

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="OwnerHeaderUIElement"/>
        /// </summary>
        /// <param name="parent">The parent <see cref="UIElement"/> (Typically a GroupUIElement)</param>
        /// <param name="owner">Associated <see cref="Owner"/></param>
        /// <param name="isGroupHeader">Flag to indicate if element is a groupheader</param>
        /// <param name="isFirstVisibleHeader">Flag to indicate if element is the first header displayed</param>
        /// <param name="isLastVisibleHeader">Flag to indicate if element is the last header displayed</param>
        /// <param name="date">DateTime representing the date or group of dates associated with this element</param>
        public OwnerHeaderUIElement( UIElement parent, Owner owner, bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader, DateTime date ) : base( parent, isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader )
        {
            this.owner = owner;
            // The owner doubles as the primary context, so GetContext(typeof(Owner)) on this
            // element or its children finds it, as IsReadOnly in the accessible object relies on.
            this.PrimaryContext = owner;
            this.date = date;
        }
        #endregion //Constructor

		/// <summary>
		/// Gets the item that this ui element is tied to.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Overrode to return the calendar day of the dayview as the selectable item since dayview doesn't show selection.
		/// </p>
		/// </remarks>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				UltraDayView dayView = this.DayView;

				// Use VisibleDays instead of Days property since we need to return the appropriate
				// calendar day instance based on where the days are.
				// 
				return null != dayView && ! this.IsGroupHeader ? dayView.VisibleDays[ this.date ] : base.SelectableItem;
			}
		}

        #region Base Class Overrides

        #region InitAppearance

        /// <summary>
        /// Initializes an appearance based on the element related to this object instance.
        /// </summary>
        /// <param name="appearance">The appearance object that will be initialized.</param>
        /// <param name="requestedProps">The properties being resolved by this call.</param>
        protected override void InitAppearance( ref Infragistics.Win.AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            UltraDayView dayView = this.DayView;

            // Owner-level appearance is resolved first so its values win; the base call only fills
            // properties still left in requestedProps.
            dayView.ResolveOwnerHeaderAppearance( owner, ref appearance, ref requestedProps );
            base.InitAppearance( ref appearance, ref requestedProps );
        }
            #endregion // InitAppearance

        /// <summary>
        /// Called when the mouse is depressed on an element or its captures the mouse.
        /// </summary>
        /// <param name="e">Information about the mouse depression</param>
        /// <param name="adjustableArea">Indicates whether mouse is within an area where the mouse can be used to resize the area</param>
        /// <param name="captureMouseForElement">Indicates if we want mouse events to be forwarded to a different element - typically the parent</param>
        /// <returns>Indicates whether the element should forward the event to its parent.</returns>
        protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            // The base handler runs before the owner becomes active, and its result is still
            // returned so forwarding to the parent is unchanged.
            bool baseResult = base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
            this.DayView.ActiveOwner = this.owner;

            return baseResult;
        }

		/// <summary>
		/// Called when the mouse appears to hover over this element although may actually be over a child element
		/// </summary>
		protected override void OnMouseHover()
		{
			base.OnMouseHover ();
		}

		/// <summary>
		/// Called when the mouse leaves this element
		/// </summary>
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave ();
            // Leaving the header hides the tooltip that OnMouseEnter showed.
            this.DayView.HideOwnerToolTip();
		}

		/// <summary>
		/// Called when the mouse enters this element.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This method is called when the mouse enters this element.
		/// </para>
		/// </remarks>
		protected override void OnMouseEnter()
		{
			base.OnMouseEnter ();
			UltraDayView dayView = this.DayView;
      // The clip rectangle is the visible part of the header, so the tooltip is placed against
      // what is actually on screen.
      System.Drawing.Rectangle rect = this.ClipRect;
			dayView.DisplayOwnerToolTip ( owner, rect );
		}

		#region PositionChildElements

		/// <summary>
		/// Called to allow an element to position its child elements
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraDayView dayView = this.DayView;
            Rectangle rect     = this.RectInsideBorders;
			int groupScrollWidth = 0;
            int offset = 0;

			// Update the width of the owner headers. The owner header elements' widths are
			// stored in the control so that we can release DayView elements since we don't
			// know what owners are going to be requested next.
			// 
			if ( this.Control is UltraDayView )
				((UltraDayView)this.Control).UpdateOwnerWidth( this.RectInsideBorders.Width );

            // Old children are kept aside and the collection reset, so existing text elements can
            // be reused while stale ones drop away.
            UIElementsCollection oldElements = this.ChildElements;
            this.childElementsCollection = null;

			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requestedProps = UltraDayView.AllImageAppearancePropFlags | AppearancePropFlags.ForeColor | 
				AppearancePropFlags.ForeColorDisabled | AppearancePropFlags.FontData | AppearancePropFlags.TextHAlign |
				AppearancePropFlags.TextHAlignAsString;

			// Only image, fore color, font and horizontal text alignment are requested, since
			// those are all this layout reads.
			this.InitAppearance( ref appData, ref requestedProps );

            // check if it is necessary to display the scroll buttons
            // first, check if they should display and if we are dealing with a horizontal orientation
            //
            // Do not show the group scroll buttons in print mode.
            //
            if ( ( IsFirstVisibleHeader || IsLastVisibleHeader ) && ! dayView.IsPrint )
            {
                GroupUIElement groupElement = GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
                // Scroll buttons appear only when dates are grouped within an owner and the view
                // asks for them, and never when printing.
                if ( groupElement != null && dayView.GroupingStyle == DayViewGroupingStyle.DateWithinOwner && dayView.NeedGroupScrollButtons && ! dayView.IsPrint )
                {
                    // first add each scroll button - the value returned indicates the width of the button
                    //
                    if ( IsFirstVisibleHeader )
                        groupScrollWidth = GroupScrollButtonUIElement.AddScrollButton( this, oldElements, rect, true );

                    // When one header is both first and last it gets both buttons, and the wider
                    // one sets the inset on both sides.
                    if ( IsLastVisibleHeader )
                        groupScrollWidth = Math.Max( groupScrollWidth, GroupScrollButtonUIElement.AddScrollButton( this, oldElements, rect, false) );

                    // now adjust the rect to account for the scroll buttons
                    //
                    rect.Inflate( -groupScrollWidth, 0 );
                }
            }

			// Only a real Image is used; any other image value in the appearance is treated as no
			// image.
			Image image = appData.Image is Image ? (Image)appData.Image : null;

			int imageWidth = rect.Width;
			// The image height is capped at one pixel less than the area, or at the image's own
			// height if that is smaller.
			int imageMaxHeight = rect.Height - 1;
            
			if ( image != null )
			{
				// The four pixels cover the two-pixel gaps on each side of the image.
				imageWidth -= image.Width + 4;
				imageMaxHeight = Math.Min(imageMaxHeight, image.Height);
			}

            // see if we have a textElement
            //
			TextUIElement textElement = UIElement.ExtractExistingElement( oldElements, typeof(TextUIElement), true ) as TextUIElement;

            if ( textElement == null )
                textElement = new TextUIElement( this, owner.NameResolved );
            else
            {
                // set the necessary params
                //
                textElement.TextHAlign    = HAlign.Default;
                textElement.TextVAlign    = VAlign.Top;
                // A reused text element gets trimmed text and a top alignment, unlike a newly
                // built one, which takes the name as it is.
                textElement.Text          = owner.NameResolved.Trim();
            }

			// Added support for multi-line owner header text.
			// 
			textElement.MultiLine = true;

			Rectangle textElementRect = rect;

			Rectangle remainingRect = textElementRect;

			// Images aligned left or right take space from the text rectangle now; centred images
			// are placed after the text is measured.
			if ( image != null &&
				( appData.ImageHAlign == HAlign.Left || appData.ImageHAlign == HAlign.Right ) )
			{
				ImageUIElement imageElement = new ImageUIElement(this, image);
				Rectangle imageRect = remainingRect;
				
				if ( appData.ImageHAlign == HAlign.Left )
				{
					imageRect.X += 2;
					imageRect.Width = image.Width;
					imageRect.Height = imageMaxHeight;

					// With a 16 pixel image, the text moves right by 18, the image width plus a
					// two-pixel gap.
					textElementRect.X += imageRect.Width + 2;
					textElementRect.Width -= imageRect.Width + 2;
				}
				else
				{
					imageRect.X = imageRect.Right - image.Width - 2;
					imageRect.Width = image.Width;
					imageRect.Height = imageMaxHeight;

					// A right-aligned image moves further in by the border width: 2 in flat mode,
					// otherwise 4.
					offset = dayView.UseFlatModeResolved ? 2 : 4;
					imageRect.X -= offset;
					textElementRect.Width -= imageRect.Width + 2;
				}

				// Vertical alignment only matters when the image is shorter than the area;
				// otherwise it stays at the top.
				if ( imageRect.Height < remainingRect.Height )
				{
					switch( appData.ImageVAlign )
					{
						case VAlign.Top:
							imageRect.Y += 2;
							break;
						case VAlign.Middle:
						case VAlign.Default:
							imageRect.Y += (remainingRect.Height - imageRect.Height) / 2;
							break;
						case VAlign.Bottom:
							imageRect.Y = remainingRect.Bottom - imageRect.Height - 3;
							break;
					}
				}
  
				imageElement.Rect = imageRect;

				this.ChildElements.Add( imageElement );
			}

			Size textSize = Size.Empty;

			string ownerNameString = owner.NameResolved;
			// The full untrimmed name is measured, so the width used for alignment can differ from
			// the trimmed text shown.
			textSize = dayView.MeasureString( appData, null, ownerNameString );

			int width = textSize.Width;

			// A centred image shares the text's width, so it counts in the block being centred.
			if ( image != null && ( appData.ImageHAlign == HAlign.Center || appData.ImageHAlign == HAlign.Default ) )
				width += image.Width + 4;

			// Narrowing happens only when the content fits; otherwise the text keeps the whole
			// rectangle and wraps, since MultiLine is set.
			if ( appData.TextHAlign != HAlign.Left && width < textElementRect.Width )
			{
				if ( appData.TextHAlign == HAlign.Right )
				{
					textElementRect.X = textElementRect.Right - width;

					// adjust for the default flat mode case when there is no displayruling
					//
                    int borderWidth = dayView.UseFlatModeResolved ? 2 : 4;
                    textElementRect.X -= borderWidth;
				}
				else
					textElementRect.X += (textElementRect.Width - width) / 2;                

                textElementRect.Width = width;
			}

			if ( image != null && ( appData.ImageHAlign == HAlign.Center || appData.ImageHAlign == HAlign.Default ) )
			{
				ImageUIElement imageElement = new ImageUIElement(this, image);
				Rectangle imageRect = textElementRect;

				imageRect.X += 2;
				imageRect.Width = image.Width;
				imageRect.Height = imageMaxHeight;

				if ( imageRect.Height + 2 < textElementRect.Height )
				{
					switch( appData.ImageVAlign )
					{
						case VAlign.Top:
							imageRect.Y += 2;
							break;
						case VAlign.Middle:
						case VAlign.Default:
							imageRect.Y += (textElementRect.Height - imageRect.Height) / 2;
							break;
						case VAlign.Bottom:
							imageRect.Y = textElementRect.Bottom - imageRect.Height - 3;
							break;
					}
				}

				imageElement.Rect = imageRect;

				this.ChildElements.Add( imageElement );

				// The text begins after the centred image and its four-pixel gap.
				textElementRect.X += imageRect.Width + 4;
				textElementRect.Width -= imageRect.Width + 4;
			}
            
            textElement.Rect  = textElementRect;
            
			this.ChildElements.Add( textElement );
        }
		#endregion // PositionChildElements

			#endregion Base Class Overrides

		internal void Initialize(
			Owner owner, 
			bool isGroupHeader, 
			bool isFirstVisibleHeader, 
			bool isLastVisibleHeader, 
			DateTime date )
		{
			// Dropping the cached accessible object makes it rebuild with the new owner's name the
			// next time it is asked for.
			this.accessibleInstance = null;

			base.Initialize( isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader );

            this.owner = owner;

            this.PrimaryContext = owner;
			this.date = date;
		}

        /// <summary>
        /// Returns the applicable owner for this element instance.
        /// </summary>
        public Owner Owner
        {
            get { return this.owner; }
        }

		/// <summary>
		/// Gets the <b>Role</b> associated with the control's element that this UIElement represents.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraDayView dayView = this.Control as UltraDayView;

				if (null != dayView)
				{
					UltraDayViewRole baseRole = dayView.ComponentRole as UltraDayViewRole;

					// This assumes the component role is an UltraDayViewRole; any other role type
					// would make baseRole null here.
					return baseRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader);
				}

				return null;
			}
		}


		/// <summary>
		/// Retrieves an instance of an AccessibleObject for the element.
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				if (null == this.accessibleInstance)
				{
					//Initialize Accessibility
					AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_GroupColumnHeaderUIElementBase;
					
					// A missing owner gives an empty name, so the description becomes the display
					// name followed by a colon and nothing else.
					Owner ownr = null != owner ? owner : null;
					string ownerName = null != ownr ? ownr.NameResolved : string.Empty;
					string name = SR.GetString( "OwnerHeaderUIElementAccessibleObject_DisplayName" );					
					string description = string.Format( "{0}: {1}", name, ownerName );
					string value = ownerName;

					this.accessibleInstance = new OwnerHeaderUIElementAccessibleObject(this, role, value, description);
				}

				return (null != this.accessibleInstance) ? this.accessibleInstance.AccessibleObject : null;
			}
		}


		internal class OwnerHeaderUIElementAccessibleObject : GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase
		{
			private UIElement element = null;

			public OwnerHeaderUIElementAccessibleObject(UIElement element, AccessibleRole role, string name, string description) : base(element, role, name, description)
			{
				this.element = element;
			}

			protected override UIElement Element
			{
				get
				{
					return this.element;
				}
			}


			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				UltraDayView dayView = this.element.Control as UltraDayView;

				if (null == dayView || null == dayView.UIElement)
					return null;

				UIElement top = dayView.UIElement;

				// see if the element is a member and get its daycell parent
				//
				if ( null == top )
					return null;

				GroupUIElement groupUIElement = this.Element.GetAncestor( typeof(GroupUIElement) ) as GroupUIElement;
				UIElement returnUIElement = null;
				int next = -1;

				switch ( navdir ) 
				{
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Right:
					case AccessibleNavigation.Next:
					case AccessibleNavigation.Previous:                

						ArrayList groupElements = new ArrayList();
						// When owners are grouped within a date, only sibling headers in the same
						// group are candidates; otherwise every owner header in the control is.
						UIElement groupBaseUIElement = DayViewGroupingStyle.OwnerWithinDate == dayView.GroupingStyle
							? this.Element.GetAncestor( typeof(GroupUIElement) ) as GroupUIElement
							: top;

						// We need to navigate to owner headers that may not yet be visible
						//
						UltraDayView.DayViewAccessibleObject.GetDescendantUIElements( groupBaseUIElement, typeof(OwnerHeaderUIElement), ref groupElements, true );
						
						// If this element is not in the list, IndexOf gives -1, so Right or Next
						// moves to the first header.
						int indexOf = groupElements.IndexOf( this.element );

						next = ( navdir == AccessibleNavigation.Left || navdir == AccessibleNavigation.Previous )
							? indexOf - 1 : indexOf + 1;

						if ( next >= 0 && next < groupElements.Count )
							returnUIElement = groupElements[ next ] as OwnerHeaderUIElement;

						break;

					case AccessibleNavigation.Up:
					case AccessibleNavigation.Down:

						bool searchUp = AccessibleNavigation.Up == navdir;
						DayViewGroupingStyle styl = dayView.GroupingStyle;

						// Up in owner-within-date and Down in date-within-owner move to the
						// group's day header, which sits on that side of the owner header.
						if ( ( searchUp && DayViewGroupingStyle.OwnerWithinDate == styl ) ||
							( ! searchUp && DayViewGroupingStyle.DateWithinOwner == styl ) )
						{
							returnUIElement = groupUIElement.GetDescendant( typeof( DayHeaderUIElement ) );
						}
						else if ( ! searchUp )
						{
							OwnerHeaderUIElement headerElement = this.Element as OwnerHeaderUIElement;

							// Down otherwise moves to this owner's all-day area in the same group.
							returnUIElement = groupUIElement.GetDescendant( typeof( AllDayEventAreaDayUIElement ), headerElement.Owner );
						}
						else
							returnUIElement = groupUIElement != null ? groupUIElement : top;

						break;
				}

				return ( returnUIElement != null ) ? returnUIElement.AccessibilityInstance : null;
			}

			protected internal override bool IsReadOnly
			{
				get
				{
					Owner ownr = this.Element.GetContext( typeof( Owner ) ) as Owner;

					// Headers with no owner context count as editable; a locked owner makes the
					// header read-only.
					return null != ownr ? ownr.Locked : false;
				}
			}
		}


    }
}
