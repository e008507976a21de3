#region Using directives
using System;
using System.Text;

using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

#endregion

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// Draws a single day holiday
	/// </summary>
	public class SingleDayHolidayUIElement : HolidayUIElement
	{
		/// <summary>
		/// Created lazily on first request and then reused, so the element hands out the same
		/// accessible object every time.
		/// </summary>
		private System.Windows.Forms.AccessibleObject accessibleObject = null;

		/// <summary>
		/// Initializes a new <see cref="SingleDayHolidayUIElement"/>
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="holiday"></param>
		public SingleDayHolidayUIElement( UIElement parent, Holiday holiday ) : base( parent, holiday )
		{
		}


		/// <summary>
		/// Called when the child elements need to get position
		/// </summary>
		protected override void PositionChildElements()
		{
            // The children are rebuilt from scratch on every layout pass, so old image and text
            // elements are dropped here rather than reused.
            if (null != this.childElementsCollection)
                this.childElementsCollection.Clear();

			AddChildUIElements();
		}

		private void AddChildUIElements()
		{
            // Roll the holiday specific resolution into
            // the main function. That way we only need
            // to resolve the appearance once for PositionChildElements
            // and DrawBackColor.
			UltraMonthViewSingleBase view = (UltraMonthViewSingleBase)this.Control;

			// All render and cursor properties are asked for at once, so the holiday appearance is
			// resolved only one time during a layout pass.
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requestedProps = (AppearancePropFlags) 0;

			// Request all properties
            requestedProps = AppearancePropFlags.AllRenderAndCursor;

			// requestedProps is passed by reference, so the resolver can clear the flags it fills
			// in. appData is what the rest of the layout reads.
			view.ResolveHolidayAppearance(this.Holiday, ref appData, ref requestedProps );


			// Construct the appropriate UI Elements
			// Image
			ImageUIElement imgUIE = null;

            // The image is only used when the appearance sets one and it holds an actual Image;
            // otherwise imgUIE stays null and the text takes the whole area.
            if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
            {
                Image image = (Image)appData.Image;

                if (null != image)
                {
                    imgUIE = new ImageUIElement(this, image);

                    this.ChildElements.Add(imgUIE);

				    // The image is aligned first, because the text rectangle below is cut down by
				    // the width the image ends up with.
				    view.AlignImageUIElement(  imgUIE, view.ConvertHAlignVAlignToContentAlignment( appData.ImageHAlign, appData.ImageVAlign ) );
                }
            }

			// Text
			Font font = view.Font;
			Font tempFont = null;

			if ( appData.HasFontData )
			{
				// The resolved font is built only when the appearance carries font data. A font
				// made here belongs to this method and is disposed at the end.
				tempFont = appData.CreateFont(font);

				if (tempFont != null)
					font = tempFont;
			}

            // Use the UltraScheduleControlBase version
            // of the GetFirstLineOfString.
            //
            TextUIElement textUIE = new TextUIElement(this, UltraScheduleControlBase.GetFirstLineOfString(this.Holiday.Name));

            // The full holiday name is measured, even though the text element shows only its first
            // line.
            Size textSize = view.MeasureString( this.Holiday.Name, this.Holiday );

            // Example: with a Rect width of 100 and HolidayPadding of 4, a name 92 or more wide no
            // longer fits the padded 92 and is aligned to the left.
            if (textSize.Width >= this.Rect.Width - view.HolidayPadding * 2)
            {
                // the name does not fit within the padded width so align it to the left
                appData.TextHAlign = HAlign.Left;
            }

            Rectangle toFill = this.RectInsideBorders;

            // With no image, the text fills everything inside the borders.
            if (null == imgUIE)
            {
                textUIE.Rect = toFill;
            }
            else
            {
                int x = toFill.Left;
                int y = toFill.Top;
                int width = toFill.Width;
                int height = toFill.Height;

                // A left image moves the text start past the image and narrows it. A right image
                // only narrows it. Any other alignment lets the text overlap the image.
                if (appData.ImageHAlign == HAlign.Left)
                {
                    x += imgUIE.Rect.Width;
                    width -= imgUIE.Rect.Width;
                }
                else if (appData.ImageHAlign == HAlign.Right)
                {
                    width -= imgUIE.Rect.Width;
                }

                textUIE.Rect = new Rectangle(x, y, width, height);
            }

			// The text is added after the image, so it comes later in the child order.
			this.ChildElements.Add( textUIE);

			// The temporary font is disposed only after every use of it in this method.
			if ( tempFont != null )
				tempFont.Dispose();
        }

		#region IsAccessibleElement
		/// <summary>
		/// Indicates if the element can be represented by an accessible object.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}
		#endregion //IsAccessibleElement	

		#region AccessibilityInstance
		/// <summary>
		/// Returns the AccessibilityObject for this element
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				// An UltraMonthViewSingle control builds the accessible object itself for this
				// element. Any other control gets the built-in wrapper.
				if( this.accessibleObject == null )
				{
					// Check the type of the control. If it is an 
					// UltraMonthViewSingle then we need to pass
					// in this element to the control instead.
					UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;
					if (monthView != null)
						this.accessibleObject = monthView.CreateAccessibilityInstance(this); 
					else
						this.accessibleObject = new SingleDayHolidayAccessibleObject( this ).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}
		#endregion //AccessibilityInstance

		#region UIRole
		/// <summary>
		/// Returns the role associated with this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase ultraSchedule = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = ultraSchedule != null ? ultraSchedule.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole sche = ScheduleControlBaseApplicationStylingRole.ScheduleHoliday;

				// role is null when the control is not an UltraScheduleControlBase, and this call
				// then throws.
				return role.GetRole(sche);
			}
		}
		#endregion UIRole
        #region SingleDayHolidayAccessibleObject

        /// <summary>
        /// Accessible object for a SingleDayHolidayUIElement
        /// </summary>
        public class SingleDayHolidayAccessibleObject : AccessibleObjectWrapper
        {
            #region Member Variables

            private SingleDayHolidayUIElement singleDayHolidayUIElement;

            #endregion //Member Variables

            #region Constructor

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="singleDayHolidayUIElement">The holiday UI element.</param>
            public SingleDayHolidayAccessibleObject(SingleDayHolidayUIElement singleDayHolidayUIElement)
            {
                // The wrapper must have an element, because every member reads its control and
                // holiday.
                if (null == singleDayHolidayUIElement)
                    throw new ArgumentNullException("singleDayHolidayUIElement");

                this.singleDayHolidayUIElement = singleDayHolidayUIElement;
            }
            #endregion //Constructor

            #region Bounds

            /// <summary>
            /// Returns the bounds of the UI Element.
            /// </summary>
            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    Control ctrl = this.singleDayHolidayUIElement.Control;

                    // Without a window handle there is no screen position, so an empty rectangle
                    // is returned. State then reports this as Offscreen.
                    if (null == ctrl || !ctrl.IsHandleCreated)
                        return Rectangle.Empty;

                    // ClipRect is used, so the bounds match only the visible part of the element.
                    return ctrl.RectangleToScreen(this.singleDayHolidayUIElement.ClipRect);
                }
            }
            #endregion //Bounds

            #region GetChild

            /// <summary>
            /// Returns the accesibility object associated with the child at the specified index.
            /// </summary>
            /// <param name="index">The index of the child element.</param>
            /// <returns>The associated accesibility object or Null if the index is invalid.</returns>
            public override System.Windows.Forms.AccessibleObject GetChild(int index)
            {
                // A holiday exposes no accessible children; GetChildCount stays at 0 to match.
                return null;
            }
            #endregion //GetChild

            #region GetChildCount

            /// <summary>
            /// Returns the number of children which support accessibility.
            /// </summary>
            /// <returns>The number of children which support accessibility.</returns>
            public override int GetChildCount()
            {
                return 0;
            }
            #endregion //GetChildCount

            #region GetMarshallingControl

            /// <summary>
            /// Overridden to return the control
            /// </summary>
            /// <returns></returns>
            protected override Control GetMarshallingControl()
            {
                return this.singleDayHolidayUIElement.Control;
            }
            #endregion //GetMarshallingControl

            #region GetSelected

            /// <summary>
            /// Returns the accessible object which is in the selected state
            /// </summary>
            /// <returns></returns>
            public override System.Windows.Forms.AccessibleObject GetSelected()
            {
                // The object reports itself as the selection only while its own State includes
                // Selected.
                if ((this.State & System.Windows.Forms.AccessibleStates.Selected) !=
                    System.Windows.Forms.AccessibleStates.Selected)
                {
                    return null;
                }

                return this.AccessibleObject;
            }
            #endregion //GetSelected

            #region Name

            /// <summary>
            /// Gets or sets the accessibility display name of the element.
            /// </summary>
            public override string Name
            {
                get
                {
                    // A name that has been set explicitly takes priority over the name built from
                    // the holiday.
                    string str = base.Name;

                    if (null != str && str.Length > 0)
                        return str;

                    // The built name is the holiday name and its start date as a long date, on two
                    // lines.
                    StringBuilder builder = new StringBuilder();

                    builder.Append("Holiday: ");
                    builder.Append(this.singleDayHolidayUIElement.Holiday.Name);
                    builder.Append(Environment.NewLine);
                    builder.Append(this.singleDayHolidayUIElement.Holiday.StartDate.ToLongDateString());

                    return builder.ToString();
                }
                set
                {
                    base.Name = value;
                }
            }
            #endregion //Name

            #region Navigate

            /// <summary>
            /// Navigates to the specified object
            /// </summary>
            /// <param name="navdir">The navigation direction.</param>
            /// <returns>A related accessibility object. </returns>
            public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
            {
                // Moving between objects goes through the day that holds this holiday. With no
                // such day, navigation returns null.
                IAccessibleDayUIElement parentDay = this.singleDayHolidayUIElement.GetAncestor(typeof(IAccessibleDayUIElement)) as IAccessibleDayUIElement;

                if (null == parentDay)
                    return null;

                AccessibleObject obj = Infragistics.Win.UltraWinSchedule.UltraMonthViewSingleBase.NavigateActivities(parentDay, this.singleDayHolidayUIElement, navdir);

                // Falls back to the base navigation only when the day gives no target for this
                // direction.
                if (null != obj)
                    return obj;

                return base.Navigate(navdir);
            }
            #endregion //Navigate

            #region Parent

            /// <summary>
            /// Returns the parent accesibility object.
            /// </summary>
            public override System.Windows.Forms.AccessibleObject Parent
            {
                get
                {
                    if (null == this.singleDayHolidayUIElement.parentElement)
                        return null;

                    return this.singleDayHolidayUIElement.parentElement.AccessibilityInstance;
                }
            }
            #endregion //Parent

            #region Role

            /// <summary>
            /// Gets the role of this accessible object.
            /// </summary>
            public override System.Windows.Forms.AccessibleRole Role
            {
                get
                {
                    return System.Windows.Forms.AccessibleRole.Text;
                }
            }
            #endregion //Role

            #region Select

            /// <summary>
            /// Modifies the selection or moves the keyboard focus of the accessible object.
            /// </summary>
            /// <param name="flags">One of the AccessibleSelection values.</param>
            public override void Select(System.Windows.Forms.AccessibleSelection flags)
            {
                // Selection changes are not applied here; the method returns whether or not the
                // control is a selection manager.
                ISelectionManager mgr = this.singleDayHolidayUIElement.Control as ISelectionManager;

                if (null == mgr)
                    return;
            }
            #endregion //Select

            #region State

            /// <summary>
            /// Gets the state of this accessible object.
            /// </summary>
            public override System.Windows.Forms.AccessibleStates State
            {
                get
                {
                    Holiday holiday = this.singleDayHolidayUIElement.Holiday;
                    AccessibleStates state = AccessibleStates.None;

                    // Without a month view control, the state is None.
                    UltraMonthViewSingleBase monthViewSingle = this.singleDayHolidayUIElement.Control as UltraMonthViewSingleBase;

                    if (null == monthViewSingle)
                        return state;

                    // Disabled, invisible and selectable rule each other out, and a disabled
                    // control takes priority.
                    if (!monthViewSingle.Enabled)
                    {
                        state |= AccessibleStates.Unavailable;
                    }
                    else if ( !monthViewSingle.Visible || !holiday.Visible)
                    {
                        state |= AccessibleStates.Invisible;
                    }
                    else
                    {
                        state |= AccessibleStates.Selectable;

                        if (holiday.Selected)
                            state |= AccessibleStates.Selected;
                    }

                    // Offscreen is added on top of the other flags whenever the bounds are empty,
                    // for example before the handle exists.
                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }
            #endregion //State
        }
        #endregion SingleDayHolidayAccessibleObject  
    }
}
