using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Permissions;
using System.Runtime.Remoting;
using System.Text;
using System.Resources;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// Class that manages the drawing and functionality
	/// of a Note element/note UI elements in the calendar display area
	/// </summary>
	public class NoteUIElement : ActivityUIElement
	{
        /// <summary>
        /// Created on first request to AccessibilityInstance and then reused for the life of this
        /// element.
        /// </summary>
        private AccessibleObject accessibleObject = null;

		/// <summary>
		/// Constructor
		/// </summary>
        public NoteUIElement(UIElement parent) : base(parent) { }

		/// <summary>
		/// Constructor
		/// </summary>
        public NoteUIElement(UIElement parent, Note note) : base(parent) { this.Initialize(note); }

		/// <summary>
		/// Initializes the NoteUIElement
		/// </summary>
		/// <param name="note"><see cref="Note"/></param>
		public void Initialize( Note note )
		{
			this.PrimaryContext = note;
		}

		/// <summary>
		/// Selection goes through the day that holds the note, not through the note itself.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				return this.Note.Day;
			}
		}

		/// <summary>
        /// Indicates whether the element is currently selected
		/// </summary>
		protected internal override bool Selected
		{
			get { return this.Note.Selected; }
		}

		/// <summary>
		/// Method that constructs the child elements for this UIElement
		/// </summary>
		protected override void PositionChildElements()
		{
			// The previous children are kept before the collection is dropped, so
			// AddChildUIElements can reuse the existing embeddable element instead of creating a
			// new one.
			UIElementsCollection oldElements = this.ChildElements;
            if (this.childElementsCollection != null) this.childElementsCollection = null;
			this.AddChildUIElements(oldElements);
		}

		#region OnMouseEnter/Leave

		/// <summary>
        /// Method that is called when the mouse enters the UIElement (note element)
        /// And you show the tooltip that displays the note description
		/// </summary>
		protected override void OnMouseEnter()
		{
			try
			{
				UltraMonthViewSingleBase monthView = ( UltraMonthViewSingleBase )this.Control;

                // Office2007 view style never shows note tooltips.
                if ( monthView.ViewStyleResolved == ViewStyle.Office2007 )
                    return;

				if ( monthView.EditorInfoProvider.IsInEditMode )
					return;

				// Get the appropriate embedded element
				bool showTooltip = true;
				// If the embedded editor element shows all of its text, no tooltip is needed.
				// Multiline descriptions never get a tooltip either.
				EmbeddableUIElementBase embeddableElement = this.GetDescendant( typeof(Infragistics.Win.EmbeddableUIElementBase) ) as Infragistics.Win.EmbeddableUIElementBase;

                // if the ui element is found then check the IsDataFullyVisible property on the element
				if ( embeddableElement != null )
					showTooltip = embeddableElement.IsDataFullyVisible;

				// check if the description is multiline
                showTooltip = this.Note.IsDescriptionMultiline ? false : showTooltip;

                // if the IsDataFullyVisible property is true then dont show the tool tip
				if ( showTooltip )
					return;

				Form activeForm = ScheduleUtilities.FindForm(monthView);

                // Only shows a tooltip when nothing is being edited or dragged and tooltips are
                // enabled. It also needs the control's form to be the active form, or no form at
                // all.
                if ( !monthView.EditorInfoProvider.IsInEditMode &&
                     (activeForm == null || ScheduleUtilities.ActiveForm == activeForm) &&
                     !monthView.isDraggingActivity
                     && monthView.ShouldDisplayNoteTooltips
                  )
				{
					// A description longer than MAX_TOOLTIPTEXT_LENGTH is cut to that many
					// characters and "..." is added. For example, with a limit of 10, a
					// 25-character description becomes 13 characters.
					string tooltipText = string.Empty;

                    // if the description is longer than the maximum tooltip length then initialize the tooltip text
                    // to the truncated note description + "..."
                    if (this.Note.Description.Length > Note.MAX_TOOLTIPTEXT_LENGTH)
                        tooltipText = this.Note.Description.Substring(0, Note.MAX_TOOLTIPTEXT_LENGTH) + "...";
                    else
                        tooltipText = this.Note.Description;

					monthView.toolTip.ToolTipText = tooltipText;

					// Calculate the location of the tooltip
					Point location = monthView.PointToScreen( new Point( this.Rect.X, this.Rect.Y ) );

                    // The tooltip keeps the element's height but uses a fixed minimum width. It is
                    // placed at the element's top-left corner in screen coordinates.
                    Rectangle rect = this.Rect;
                    rect.Width = UltraScheduleControlBase.MINIMUM_ACTIVITY_TOOLTIP_WIDTH;
                    rect.X = location.X;
                    rect.Y = location.Y;
                    monthView.toolTip.Show( rect );
				}
			}
			finally
			{
				// In the finally block, so the base handler runs after every early return above
				// too.
				base.OnMouseEnter();
			}
		}

        /// <summary>
		/// Method that is called when the mouse leaves the UIElement (note element)
        /// and hides the tool tip that was displayed when the mouse entered the note
        /// </summary>
		protected override void OnMouseLeave()
		{
            UltraMonthViewSingleBase monthView = (UltraMonthViewSingleBase)Control;

            // The tooltip is hidden unconditionally, so a tooltip shown from any earlier enter is
            // cleared.
            if (monthView != null && monthView.toolTip != null)
			    monthView.toolTip.Hide();

			base.OnMouseLeave();
		}

		#endregion //OnMouseEnter/Leave

		#region InitAppearance

		/// <summary>
		/// Method for initializing the appearance properties of the UIElement
		/// </summary>
		/// <param name="appearance"><see cref="AppearanceData"/></param>
		/// <param name="requestedProps"><see cref="AppearancePropFlags"/></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingleBase monthView = ( UltraMonthViewSingleBase )this.Control;
			monthView.ResolveNoteAppearance( this.Note, ref appearance, ref requestedProps );
		}
		#endregion //InitAppearance

		#region Note

		/// <summary>
		/// Gets the Note.
		/// </summary>
		public Note Note
		{
			get { return ( Note )this.PrimaryContext; }
		}
		#endregion //Note	
	
		/// <summary>
		/// Adds the child uielements.
		/// </summary>
		/// <param name="oldElements">UI elements collection.</param>
		void AddChildUIElements( UIElementsCollection oldElements )
		{
			UltraMonthViewSingleBase monthView = ( UltraMonthViewSingleBase )this.Control;

			// Get the appearance of this note element
			AppearanceData appearance = new AppearanceData();
			// Asks for every render property so image, alignment and font are all resolved in one
			// pass.
			AppearancePropFlags flags = AppearancePropFlags.AllRender;

			// Resolve the appearance for this note...
			monthView.ResolveNoteAppearance( this.Note, ref appearance, ref flags );

			// Stays null when no image is set. The editor element then takes the whole inside
			// area.
			ImageUIElement imageUI = null;

			// If image was set then create the image element for this note
			if ( appearance.HasPropertyBeenSet(AppearancePropFlags.Image) )
			{
				Image image = (Image)appearance.Image;

				if ( image != null )
				{
					// Create the image ui element
					imageUI = new ImageUIElement( this, image);

					// Add the image to the ui elements collection
					this.ChildElements.Add( imageUI );

					// Align this image element with the appearance on this note
					monthView.AlignImageUIElement( imageUI, monthView.ConvertHAlignVAlignToContentAlignment(appearance.ImageHAlign, appearance.ImageVAlign) );
				}
			}

			// Resolve the note font
			Font baseFont = monthView.Font;
			Font newFont = null;
			if ( appearance.HasFontData )
			{
				// Create a new font that is initialized to the appearance font for this note...
                //
                // cache new font created so it can be used and then disposed of later
				newFont = appearance.CreateFont( baseFont );
				// A font created here is owned by this method and disposed once the children are
				// added.
				if ( newFont != null )
					baseFont = newFont;
			}

            Note note = this.Note;
            IEditableActivity activity = note as IEditableActivity;
            // Get the embeddable element to be added for this note...
            EmbeddableEditorBase editor = monthView.EditorInfoProvider.GetEditor( activity );

            // Looks for an element of the editor's type tied to this note among the old children,
            // so editing state carries over between layouts.
            EmbeddableUIElementBase existingEmbeddableElement = UIElement.ExtractExistingElement(
                oldElements,
                editor.GetEmbeddableElementType(),
                true,
                note) as EmbeddableUIElementBase;

            // Decides whether the embeddable element is built with its edit-mode parts.
            bool isInEditMode = monthView.ShouldIncludeEditElements( note );

            EmbeddableUIElementBase embeddableElement = monthView.EditorInfoProvider.GetEditor( note )
                .GetEmbeddableElement( this,
                                       monthView.EmbeddableEditorOwner,
                                       note,
                                       isInEditMode,
                                       false, false, false,
                                       existingEmbeddableElement );

			// Set the rectangle for the embeddable element ...
			Rectangle rect = this.RectInsideBorders;
			// With a 100-pixel-wide area and a 16-pixel image, Left alignment gives origin +16 and
			// width 84. Right alignment keeps the origin and gives width 84. Any other alignment
			// leaves the full area to the editor.
			if ( imageUI == null )
                embeddableElement.Rect = this.RectInsideBorders;
			else
			{
			    // Initialize the origin and the sizes of the element
				int originX = rect.Left;
				int originY = rect.Top;
			    int width = rect.Width;
			    int height = rect.Height;

				// If the image align is 'Left' then set the originX to the right of the image rect and width = width - imagerect.width
				if ( appearance.ImageHAlign == HAlign.Left )
				{
					originX = originX + imageUI.Rect.Width;
					width = width - imageUI.Rect.Width;
				}
				else if ( appearance.ImageHAlign == HAlign.Right )
					width = width - imageUI.Rect.Width;

                embeddableElement.Rect = new Rectangle(originX, originY, width, height);
			}


            if ( monthView.IsDefaultEditorInUse(note) && 
                 monthView.EditorInfoProvider.IsActivityInEditMode(note) )
            {
                Rectangle tempRect = embeddableElement.Rect;
                int width = Math.Max(tempRect.Width, Note.EDIT_MODE_RECT_WIDTH);
                int height = Math.Max(tempRect.Height, Note.EDIT_MODE_RECT_HEIGHT);

                embeddableElement.Rect = new Rectangle(tempRect.Left, tempRect.Top, width, height);

                // While the default editor is editing, Enter inserts a new line instead of ending
                // the edit.
                EditorWithText textEditor = embeddableElement.Editor as EditorWithText;

                if (textEditor != null)
                    textEditor.AcceptsReturn = true;
            }
            

			// Add the embeddable element to the ui elements collection
			this.ChildElements.Add( embeddableElement );

			// Dispose off the font if it was created in this routine...
			if ( newFont != null )
				newFont.Dispose();
		}

		#region Accessibility

		/// <summary>
		/// Gets a value indicating whether the element has accessibility information.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get 
			{ 
				return true; 
			}
		}

		/// <summary>
		/// Gets the appliction defined accessiblity information.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{ 
                // Built lazily. UltraMonthViewSingle supplies its own accessible object; other
                // hosts get a NoteAccessibleObject wrapper.
                if (this.accessibleObject == null)
                {
                    UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;

                    // If this is Single view control, then request the control to provide 
                    // the accessibility object for this element.
                    if (monthView != null)
                        accessibleObject = monthView.CreateAccessibilityInstance(this);
                    else
                        accessibleObject = new NoteAccessibleObject(this).AccessibleObject;
                }

                return this.accessibleObject;
			}
		}

		/// <summary>
		/// Gets a <see cref="Infragistics.Win.AppStyling.UIRole"/> object representing the role that is applicable to this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
                UltraScheduleControlBase sched = this.Control as UltraScheduleControlBase;

                UltraScheduleControlRoleBase role = sched != null ? sched.ScheduleControlRole : null;
                ScheduleControlBaseApplicationStylingRole scheduleControlRole = ScheduleControlBaseApplicationStylingRole.ScheduleNote;

                return role.GetRole(scheduleControlRole);
			}
		}

		/// <summary>
		/// AccessibleObject implementation for a schedule note.
		/// </summary>
		public class NoteAccessibleObject : AccessibleObjectWrapper
		{
			private NoteUIElement							noteUIElement = null;

			public NoteAccessibleObject( NoteUIElement noteUIElement )
			{
				if (noteUIElement == null)
					throw new System.ArgumentNullException("noteUIElement");

				this.noteUIElement	= noteUIElement;
			}

			#region Bounds
			/// <summary>
			/// Gets the location and size of the Note.
			/// </summary>
			public override System.Drawing.Rectangle	Bounds
			{
				get 
				{
					System.Windows.Forms.Control control = this.noteUIElement.Control;

					// With no control or window handle there is no screen position. The empty
					// bounds then make State report Offscreen.
					if (control == null || !control.IsHandleCreated)
						return System.Drawing.Rectangle.Empty;

					return	control.RectangleToScreen(this.noteUIElement.ClipRect); 
				}
			}
			#endregion //Bounds
			
			/// <summary>
			/// Returns the accessible child corresponding to the specified index.
			/// </summary>
			/// <param name="index"></param>
			/// <returns></returns>
			public override AccessibleObject GetChild(int index)
			{
				return null;
			}

			/// <summary>
			/// Returns the number of children.
			/// </summary>
			/// <returns></returns>
			public override int GetChildCount()
			{
				return 0;
			}

			protected override Control  GetMarshallingControl()
			{
				return this.noteUIElement.Control;
			}

			#region GetSelected
			/// <summary>
			/// Returns the currently selected child.
			/// </summary>
			/// <returns></returns>
			public override AccessibleObject GetSelected()
			{
				// Returns this note's own accessible object only while it is selected; otherwise
				// returns null.
				if ( 0 == ( this.State & AccessibleStates.Selected) )
					return null;
                
				return base.AccessibleObject;
			}
			#endregion //GetSelected

            #region Name
            /// <summary>
            /// Gets or sets the name of the Note.
            /// </summary>
            public override string Name
            {
                set	{ base.Name = value; }
                get
                {
                    // A name set explicitly wins. Otherwise the name is "Note: ", then the
                    // description, then a new line, then the note's long date.
                    string name = base.Name;

                    if (name != null && name.Length > 0)
                        return name;

                    StringBuilder sb = new StringBuilder();

                    // Get the Note name
                    sb.Append("Note: ");
                    sb.Append(this.noteUIElement.Note.Description);

                    // Add Note Datetime ...
                    sb.Append(Environment.NewLine);
                    sb.Append(this.noteUIElement.Note.Date.ToLongDateString());

                    return sb.ToString();
                }
            }
            #endregion //Name

			#region Navigate
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				// Navigation is resolved among the activities of the enclosing day first, then
				// falls back to the base behaviour.
				IAccessibleDayUIElement dayElem	= this.noteUIElement.GetAncestor( typeof( IAccessibleDayUIElement ) ) as IAccessibleDayUIElement;
				
				if (dayElem == null)
					return null;

				AccessibleObject retVal	= UltraMonthViewSingleBase.NavigateActivities(dayElem, noteUIElement, navdir);

				if ( retVal != null )
					return retVal;

				// base implementation...
				return base.Navigate( navdir );
			}
			#endregion //Navigate

			#region Parent
			/// <summary>
			/// Returns the parent of this object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get 
				{
					// The Parent is the appropriate MonthAreaUIElement...
					MonthAreaUIElement monthAreaElem =  this.noteUIElement.GetAncestor( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;
					if (monthAreaElem == null )
						return null;

					// Find the appropriate DayUIElement within the MonthAreaUIElement that is a direct
					// descendent of it..
					DayUIElement dayUIElem	= monthAreaElem.GetDescendant( typeof( DayUIElement ), this.noteUIElement.Note.Date ) as DayUIElement;
					if ( dayUIElem == null )
						return null;

					return dayUIElem.AccessibilityInstance;
				}
			}
			#endregion //Parent


			#region Role
			/// <summary>
			/// Indicates the role of this element for accessibility purposes.
			/// </summary>
			public override AccessibleRole		Role
			{
				get { return AccessibleRole.Text; }
			}
			#endregion //Role

			#region Select
			public override  void Select(AccessibleSelection flags)
			{
				ISelectionManager selMgr	= this.noteUIElement.Control as ISelectionManager;
				
				if ( selMgr == null )
					return;
			}
			#endregion //Select

			#region State
			public override AccessibleStates	State
			{
				get 
				{
					Note				note		= this.noteUIElement.Note;
					AccessibleStates	state		= AccessibleStates.None;
					UltraMonthViewSingleBase monthView  = this.noteUIElement.Control as UltraMonthViewSingleBase;
					
					if (monthView == null )
						return state;

					// Precedence: a disabled control gives only Unavailable. A hidden control or
					// note gives Invisible. Only a visible note is Selectable, and possibly
					// Selected.
					if ( !monthView.Enabled )
						state |= AccessibleStates.Unavailable;
					else
					{
						if ( !monthView.Visible || !note.Visible )
							state |= AccessibleStates.Invisible;
						else
						{
							state |= AccessibleStates.Selectable;

							if ( note.Selected )
								state |= AccessibleStates.Selected;
						}
					}

					// Offscreen is added on top of the other states whenever the bounds are empty.
					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;
			
					return state;
				}
			}
			#endregion //State

			#region Value
			/// <summary>
			/// Gets or sets the accessible value of the Note (i.e. description).
			/// </summary>
			public override string Value
			{
				// Setting the accessible value rewrites the note's description.
				set	{ this.noteUIElement.Note.Description = value; }
				get	{ return this.noteUIElement.Note.Description; }
			}
			#endregion //Value	

		}		
		#endregion //Accessibility	
	}
}
