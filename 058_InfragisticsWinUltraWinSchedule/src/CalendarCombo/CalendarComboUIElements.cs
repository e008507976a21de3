#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

using Infragistics.Win.AppStyling;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	#region DateButtonsCollection Class

	/// <summary>
	/// Collection class for <see cref="DateButton"/>'s.
	/// </summary>
	[Serializable()]
	[ListBindable(false)]
	public class DateButtonsCollection : 
		KeyedSubObjectsCollectionBase, 
		ISerializable, 
		System.Collections.IList
	{
		private const int					initialCapacity = 2;

		private UltraMonthViewMultiBase monthViewControl = null;

		internal DateButtonsCollection( UltraMonthViewMultiBase owningControl ) 
		{
			if (null == owningControl) throw new ArgumentNullException();

			// Set the reference to actual owning control.
			//
			monthViewControl = owningControl;			
		}

		/// <summary>
		/// De-serialization ctor
		/// </summary>
		/// <param name="info">Serialization info object containing data</param>
		/// <param name="context">Source and destination of serialized stream</param>
		protected DateButtonsCollection ( SerializationInfo info, StreamingContext context ) 
		{
			// Entries are read in stored order. GetObjectData writes the buttons first, under
			// their index as name, and the Tag last, so reaching the Tag ends the loop. An entry
			// that is neither a DateButton nor the Tag stops reading, and any entries after it are
			// ignored.
			SerializationInfoEnumerator e = info.GetEnumerator();
			while ( e.MoveNext() )
			{
				SerializationEntry entry = e.Current;
				if (entry.Value is DateButton ) 
				{
					DateButton dateButton = (DateButton)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( DateButton ), null );
					// InternalAddHelper hooks each restored button's change event, just as a
					// normal add does.
					this.InternalAddHelper( dateButton );
				} 
				else if ( entry.Name == "Tag" ) 
				{
					this.DeserializeTag( entry );
					break;
				}
				else 
				{
					System.Diagnostics.Debug.Assert(false, "Invalid entry in de-serialization ctor" );
					break;
				}
			}
		}
		
		#region Base class overrides

		/// <summary>
		/// Returns false; the collection can be modified.
		/// </summary> 
		public override bool IsReadOnly 
		{ 
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Initial capacity of the collection.
		/// </summary>
		protected override int InitialCapacity 
		{
			get
			{
				return initialCapacity;
			}
		}

		/// <summary>
		/// Returns all items in an array
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object[] All
		{
			get
			{ 
				return base.All;
			}
			set
			{
				// Assigning the whole array is not supported; items must go through Add, Insert
				// and Remove.
				throw new NotSupportedException();
			}
		}
		#endregion // Base class overrides

		#region ISerializable Members

		/// <summary>
		/// Populates a <see cref="SerializationInfo"/> Object with the data neccesary to serialize the target object
		/// </summary>
		/// <param name="info">Destination Object to Serialize into</param>
		/// <param name="context">Destination of the serialization</param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Each button is stored under its index as the name ("0", "1", ...). The
			// de-serialization constructor relies on the buttons coming before the Tag.
			for ( int i = 0; i < this.Count; i++ )
			{
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, i.ToString(), this[i] );
			}
			// The Tag must be written last, because the de-serialization constructor stops reading
			// once it reaches the Tag.
			base.SerializeTag( info );
		}
		#endregion // ISerializable Members

		#region InitOwningControl

		/// <summary>
		/// The new owner is pushed to every button as well, so the collection and its buttons stay
		/// tied to the same control.
		/// </summary>
		internal void InitOwningControl( UltraMonthViewMultiBase owningControl )
		{
			monthViewControl = owningControl;
			
			foreach( DateButton dateButton in this )
				dateButton.InitOwningControl( owningControl );
		}

		#endregion // InitOwningControl

		#region Item

		/// <summary>
		/// Returns the item at the specified index.
		/// </summary>
		public new DateButton this[int index]
		{
			get
			{
				return this.GetItem( index ) as DateButton;
			}
		}

		/// <summary>
		/// Gets the <see cref="DateButton"/> object with the specified key.
		/// </summary>
		public DateButton this[string key]
		{
			get
			{
				return this.GetItem( key ) as DateButton;
			}
		}

		#endregion // Item

		#region Add

		/// <summary>
		/// Adds a new <see cref="DateButton"/> to the collection.
		/// </summary>
		/// <param name="key">The key of the <see cref="DateButton"/></param>
		/// <param name="type">The type of <see cref="DateButton"/></param>
		/// <param name="caption">The caption of the <see cref="DateButton"/></param>
		/// <returns>A reference to the newly created <see cref="DateButton"/></returns>
		public DateButton Add(string key, DateButtonType type, string caption )
		{
			// Only the keyed overload checks that the key is unique. The overloads without a key
			// skip this check.
			ValidateKeyDoesNotExist( key );

			DateButton dateButton = new DateButton( key, monthViewControl, type, caption );
			InternalAddHelper( dateButton );
			return dateButton;
		}

		/// <summary>
		/// Adds a new <see cref="DateButton"/> to the collection.
		/// </summary>
		/// <param name="type">The type of <see cref="DateButton"/></param>
		/// <param name="caption">The caption of the <see cref="DateButton"/></param>
		/// <returns>A reference to the newly created <see cref="DateButton"/></returns>
		public DateButton Add( DateButtonType type, string caption )
		{
			DateButton dateButton = new DateButton( monthViewControl, type, caption );
			InternalAddHelper( dateButton );
			return dateButton;
		}

		/// <summary>
		/// Adds a new <see cref="DateButton"/> to the collection.
		/// </summary>
		/// <param name="type">The type of <see cref="DateButton"/></param>
		/// <returns>A reference to the newly created <see cref="DateButton"/></returns>
		public DateButton Add( DateButtonType type )
		{
			DateButton dateButton = new DateButton( monthViewControl, type );
			InternalAddHelper( dateButton );
			return dateButton;
		}

		/// <summary>
		/// Adds a <see cref="DateButton"/> to the collection.
		/// </summary>
		/// <param name="dateButton"></param>
		public void Add( DateButton dateButton )
		{
			if ( null == dateButton )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString("LE_ArgumentNullException_36") );

			// Clone the button if it belongs to a different control already.
			//
			if ( dateButton.OwningControl != null &&
				dateButton.OwningControl != this.monthViewControl )
				dateButton = dateButton.Clone( );

			// Initialize the button.
			//
			dateButton.InitOwningControl( monthViewControl );

			InternalAddHelper( dateButton );
		}
		
		/// <summary>
		/// Inserts a <see cref="DateButton"/> at a specific index.
		/// </summary>
		/// <param name="index">The zero-based index in the collection at which the <see cref="DateButton"/> should be inserted.</param>
		/// <param name="dateButton">The <see cref="DateButton"/> to insert.</param>
		public void Insert( int index, DateButton dateButton )
		{
			if ( null == dateButton )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString("LE_ArgumentNullException_36") );
			
			// When the button is already in this collection, this is a move. It is removed first,
			// so the index then counts positions after the removal. For example, with buttons A,
			// B, C, calling Insert(2, A) gives B, C, A.
			if ( this.Contains( dateButton ) )
			{
				// make sure we are really moving it
				if ( this.IndexOf( dateButton ) == index )
					return;

				// Remove also unhooks the change handler, so InternalInsertHelper can hook it
				// again without it being attached twice.
				this.Remove( dateButton );
			}

			// Clone the date button if it belogs to a different control already.
			//
			if ( dateButton.OwningControl != null &&
				dateButton.OwningControl != this.monthViewControl )
				dateButton = dateButton.Clone( );

			// Initialize the button.
			//
			dateButton.InitOwningControl( monthViewControl );

			// InternalInsertHelper does not check for duplicates. The Contains branch above
			// ensures the button is not already present.
			InternalInsertHelper( index, dateButton );
		}

		#endregion // Add

		#region Remove
		
		/// <summary>
		/// Removes the specified <see cref="DateButton"/> from the collection.
		/// </summary>
		/// <param name="dateButton">The <see cref="DateButton"/> to remove from the collection.</param>
		public void Remove(DateButton dateButton)
		{
			// Removing a button that is not in the collection does nothing and raises no
			// notification.
			if ( !this.Contains( dateButton ) )
				return;

			// unhook from the SubObjectPropChangeHandler event
			((SubObjectBase)dateButton).SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			// The handler is unhooked first, so a removed button no longer forwards its changes
			// through this collection.
			this.InternalRemove( dateButton );

			// send notification that the collection has changed.
			//
			this.NotifyPropChange( PropertyIds.DateButton );

		}

		/// <summary>
		/// Removes the specified <see cref="DateButton"/>(if it exists) from the collection.
		/// </summary>
		/// <param name="key">The key of the <see cref="DateButton"/> to remove from the collection.</param>
		public void Remove(string key)
		{
			// When no button has this key, this[key] returns null, which is passed on to Remove.
			this.Remove( this[key] );
		}

		/// <summary>
		/// Removes the specified <see cref="DateButton"/>(if it exists) from the collection.
		/// </summary>
		/// <param name="index">The index of the <see cref="DateButton"/> to remove from the collection.</param>
		public void RemoveAt(int index)
		{
			this.Remove( this[index] );
		}

		/// <summary>
		/// Removes all <see cref="DateButton"/>s from the collection.
		/// </summary>
		public void Clear()
		{
			// Every handler is unhooked before InternalClear. After the clear the buttons can no
			// longer be reached by enumerating the collection.
			foreach(DateButton dateButton in this)
			{
				// unhook from the SubObjectPropChangeHandler event
				((SubObjectBase)dateButton).SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			}

			// One notification is raised for the whole clear, not one per button.
			this.InternalClear();
			// send notification that the collection has changed.
			//
			this.NotifyPropChange( PropertyIds.DateButton );
		}

		#endregion // Remove

		#region NotifyPropChange

		/// <summary>
		///  Raises a prop change notification. This is called from the item's SubObjectPropChanged event
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// A change to any button is reported as a DateButton change on the collection, with
			// the button's own change nested inside it.
			this.NotifyPropChange( PropertyIds.DateButton, propChange);
		}
		#endregion

		#region ShouldSerialize/Reset

		/// <summary>
		/// Returns true if the collection contains items
		/// </summary>
		/// <returns>True if item(s) exist in the collection</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// The designer writes the collection out only when it holds at least one button.
			return this.Count > 0;
		}


		/// <summary>
		/// Removes all <see cref="DateButton"/>s from the collection.
		/// </summary>
		public void Reset()
		{
			this.Clear();
		}

		#endregion //ShouldSerialize/Reset
	
		#region InternalAddHelper
		/// <summary>
		/// Add a new <see cref="DateButton"/> object to the collection.
		/// </summary>
		/// <param name="db"><see cref="DateButton"/> object to add.</param>
		/// <returns>Index of new add object.</returns>
		private int InternalAddHelper( DateButton db )
		{
			// if the button is already in the collection then return its index.
			if (this.Contains( db ))
			{
				return this.IndexOf( db );
			}

			// hook up to the SubObjectPropChangeHandler event
			db.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			// The handler is hooked before InternalAdd, so the button's own changes are forwarded
			// from the moment it is in the list.
			int indexOfNewChild = base.InternalAdd( db );

			// send notification that the collection has changed.
			//
			this.NotifyPropChange( PropertyIds.DateButton ); 

			return indexOfNewChild;
		}

		/// <summary>
		/// Inserts a new <see cref="DateButton"/> object to the collection at a specified location.
		/// </summary>
		/// <param name="index">Index at which to add a new <see cref="DateButton"/>.</param>
		/// <param name="db"><see cref="DateButton"/> object to add.</param>
		private void InternalInsertHelper( int index, DateButton db )
		{
			// hook up to the SubObjectPropChangeHandler event
			db.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.InternalInsert( index, db );

			// send notification that the collection has changed.
			//
			this.NotifyPropChange( PropertyIds.DateButton ); 
		}
		#endregion // InternalAddHelper
	
		#region GetEnumerator()
		/// <summary>
		/// Returns an enumerator that can iterate through the <see cref="DateButton"/>'s.
		/// </summary>
		/// <returns>The enumerator for the <see cref="DateButton"/>'s.</returns>
		public new DateButtonEnumerator GetEnumerator()
		{
			return new DateButtonEnumerator(this);
		}
		#endregion //GetEnumerator()
	
		#region IList Interface
		
		int System.Collections.IList.Add( object value )
		{
			if ( null == value ) throw new ArgumentNullException();

			DateButton dateButton = value as DateButton;

			if ( null == dateButton )
				throw new ArgumentException( Infragistics.Shared.SR.GetString("LE_ArgumentException_36") );

			// Adding a duplicate returns its existing index and adds nothing.
			if ( this.Contains( dateButton ) )
				return this.IndexOf( dateButton );

			// Unlike Add(DateButton), this path clones any button that has an owner, including one
			// owned by this control, as long as it is not already in this collection. The clone is
			// made through binary serialization with the schedule Binder.
			if ( null != dateButton.OwningControl )
			{
				dateButton = Shared.DisposableObject.CloneSerializableObject(
					dateButton,
					new Infragistics.Win.UltraWinSchedule.Serialization.Binder() ) as DateButton;
			}

			// Initialize the button.
			//
			dateButton.InitOwningControl( monthViewControl );

			return this.InternalAddHelper( dateButton );
		}

		void System.Collections.IList.Insert( int index, object value )
		{
			if ( null == value ) throw new ArgumentNullException();
			
			DateButton dateButton = value as DateButton;

			if ( null == dateButton )
				throw new ArgumentException( Infragistics.Shared.SR.GetString("LE_ArgumentException_36") );

			// A button that is already present is left where it is; this path does not move it.
			if ( this.Contains( dateButton ) )
				return;

			// Same rule as IList.Add: a button with any owner is inserted as a serialized clone.
			if ( null != dateButton.OwningControl )
			{
				dateButton = Shared.DisposableObject.CloneSerializableObject(
					dateButton,
					new Infragistics.Win.UltraWinSchedule.Serialization.Binder() ) as DateButton;
			}

			// Initialize the button.
			//
			dateButton.InitOwningControl( monthViewControl );
				
			this.InternalInsertHelper( index, dateButton );
		}

		bool System.Collections.IList.IsFixedSize { get { return false; } }

		object System.Collections.IList.this[int index]
		{ 
			get { return this.GetItem( index ); }
			// Setting an item through IList is not supported, for the same reason as All.
			set { throw new NotSupportedException(); }
		}

		void System.Collections.IList.Remove(object value)
		{
			DateButton dateButton = value as DateButton;

			this.Remove( dateButton );

			// The owner is cleared even when the button was not in the collection, so any
			// DateButton passed in ends up with no owning control.
			if ( null != dateButton )
				dateButton.InitOwningControl( null );
		}

		bool System.Collections.IList.Contains(object value)
		{
			return base.Contains(value);
		}

		#endregion // IList Interface

	}

	#endregion // DateButtonsCollection Class

	#region DateButtonEnumerator Class

	/// <summary>
	/// Class used for enumerating a collection of <see cref="DateButton"/>'s
	/// </summary>
	public class DateButtonEnumerator : DisposableObjectEnumeratorBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dateButtons"><see cref="DateButtonsCollection"/> to enumerate</param>
		public DateButtonEnumerator( DateButtonsCollection dateButtons ) : base( dateButtons ) { }

		/// <summary>
		/// <see cref="DateButton"/> at the current position of the enumerator
		/// </summary>
		public DateButton Current
		{
			get
			{
				return (DateButton)((System.Collections.IEnumerator)this).Current;
			}
		}
	}
	#endregion // DateButtonEnumerator Class

	#region DateButtonUIElement Class

	/// <summary>
	/// Represents a date button.
	/// </summary>
	public class DateButtonUIElement : ButtonUIElement
	{
		#region Private Members

		// Date button associated with this element.
		//
		private DateButton dateButton = null;

		// Parent control.
		//
		private UltraCalendarCombo owningControl = null;
		private AccessibleObject accessibleObject = null;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Constructor of DateButtonUIElement.
		/// </summary>
		/// <param name="parent">Parent UIElement.</param>
		/// <param name="db">DateButton object to associate with element.</param>
		public DateButtonUIElement( UIElement parent, DateButton db ) : base( parent )
		{
			if ( db == null )
				throw new ArgumentNullException( );

			this.dateButton = db;

			// Casting the hosting control to UltraCalendarCombo throws if this element is placed
			// in another kind of control.
			this.owningControl = ((UltraCalendarCombo) this.ControlElement.UltraControl);

			this.Text = db.Caption;

			// Save a reference to the DateButton in the UIElement so we 
			// can get to it while hit testing.
			//
			this.PrimaryContext = db;
		}

		#endregion // Constructor

		#region DateButton
		/// <summary>
		/// Returns the <see cref="DateButton"/> for which this element is being created.
		/// </summary>
		public DateButton DateButton
		{
			get
			{
				return this.dateButton;
			}
		}

		internal void Reset( DateButton db )
		{
			if ( null == db )
				throw new ArgumentNullException( );

			// The element can be reused for another button. The owning control stays unchanged and
			// only the button and caption are swapped.
			this.dateButton = db;
			this.Text = db.Caption;
			this.PrimaryContext = db;
		}
		#endregion DateButton

		#region Base class overrides

		#region BorderStyle

		/// <summary>
		/// Returns the border style used for this element
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.Raised;
			}
		}
		#endregion BorderStyle
		
		#region InitAppearance

		/// <summary>
		/// Invoked when the element needs to apply its appearance settings. The element only needs to set the properties for which it has value.
		/// </summary>
		protected override void InitAppearance(ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps)
		{
			// Get a reference to a embeddable control element.
			//
			CalendarComboEditorUIElement calendarComboEditorUIElement =
				this.GetAncestor( typeof( CalendarComboEditorUIElement ) ) as CalendarComboEditorUIElement;

			// If the calendar combo is not embedded then resolve to the UltraCalendarCombo.
			//
			if ( calendarComboEditorUIElement == null )
			{
                this.owningControl.ResolveDateButtonAppearace( ref appearance, ref requestedProps, this.ButtonState, this.ButtonStyle );

                // Alignment are stored on the UltraCalendarCombo.
                // 
                this.TextHAlign = appearance.TextHAlign;
                this.TextVAlign = appearance.TextVAlign;

				base.InitAppearance( ref appearance, ref requestedProps );
			}
			else
			{
				// When embedded in an editor, the button area is resolved first, then the
				// drop-down list area fills in what is still requested.
				bool retVal = calendarComboEditorUIElement.Owner.ResolveAppearance(
					calendarComboEditorUIElement.OwnerContext,
					ref appearance,
					ref requestedProps,
					EmbeddableEditorArea.Button,
					calendarComboEditorUIElement.IsHotTracking,
					"DateButton" );

				bool listRetVal = calendarComboEditorUIElement.Owner.ResolveAppearance(
					calendarComboEditorUIElement.OwnerContext,
					ref appearance,
					ref requestedProps,
					EmbeddableEditorArea.DropDownList,
					calendarComboEditorUIElement.IsHotTracking );

				// The base defaults are applied only when neither owner lookup resolved anything.
				if ( false == retVal && false == listRetVal )
					base.InitAppearance( ref appearance, ref requestedProps );
			}
		}
		#endregion // InitAppearance

		#region OnMouseHover

		/// <summary>
		/// Method that is called from OnMouseHover
		/// </summary>
		protected override void OnMouseHover()
		{
			base.OnMouseHover();

			// Tooltips are shown only at run time, never in the designer.
			if (!owningControl.IsDesignMode)
				this.owningControl.DisplayButtonToolTip( this.dateButton );
		}
		#endregion OnMouseHover
	
		#region OnMouseLeave

		/// <summary>
		/// Called when mouse leaves the element if it is MouseEnter notification is desired
		/// </summary>
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();

			// The tooltip is hidden only at run time, matching OnMouseHover.
			if (!owningControl.IsDesignMode)
				this.owningControl.HideButtonToolTip();
		}
		#endregion OnMouseLeave

		#region OnClick
		/// <summary>
		/// Called when the button is clicked by the user
		/// </summary>
		protected override void OnClick()
		{
			// Only a left-button click runs the date-button action. The base handling still runs
			// for every click.
			if ( leftButtonDown )
			{
				owningControl.HandleDateButtonAction( this.dateButton );
			}

			base.OnClick();
		}
		#endregion OnClick

		#region ButtonStyle
		/// <summary>
		/// Returns the style to render with
		/// </summary>
		public override UIElementButtonStyle ButtonStyle
		{
			get
			{
				UltraCalendarCombo uce = this.owningControl;

				UltraCalendarComboRole role = this.owningControl.ComponentRole as UltraCalendarComboRole;
				UIRole buttonRole = role != null ? role.GetRole( CalendarComboApplicationStylingRole.CalendarComboDateButton ) : null;

                // The application style role comes first. Only when it leaves Default does the
                // view style choose the style.
                UIElementButtonStyle resolvedButtonStyle = uce.GetResolvedButtonStyle( UIElementButtonStyle.Default, buttonRole );

                if ( UIElementButtonStyle.Default == resolvedButtonStyle )
                {
                    switch ( owningControl.ViewStyleResolved )
                    {
                        case ViewStyle.Office2007:
                            resolvedButtonStyle = UIElementButtonStyle.Office2007Button;
                            break;
                        case ViewStyle.VisualStudio2005:
                            resolvedButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
                            break;
                        case ViewStyle.Office2003:
                            resolvedButtonStyle = UIElementButtonStyle.Office2003Button;
                            break;
                        // Any other view style falls back to a borderless button.
                        default:
                            resolvedButtonStyle = UIElementButtonStyle.Borderless;
                            break;
                    }
                }

                return resolvedButtonStyle;
			}
		}
		#endregion ButtonStyle

		#region WantsMouseHoverNotification

		/// <summary>
		/// Indicates whether the element wants to receive mouse hover messages
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				return true;
			}
		}
		#endregion // WantsMouseHoverNotification

		#region IsAccessibleElement

		/// <summary>
		/// Overridden, indicates whether a given element is an accessible element which can receive focus.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}
		#endregion IsAccessibleElement
		
		#region AccessibilityInstance (,/,)

		/// <summary>
		/// Returns an instance of an AccessibleObject assocaited with this element
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
                // The accessible object is created once and reused for the life of the element.
                // The control creates it when one is available.
                if (null == this.accessibleObject)
                {
                    if (null != this.owningControl)
                        this.accessibleObject = this.owningControl.CreateAccessibilityInstance(this);
                    else
                        this.accessibleObject = new DateButtonAccessibleObject(this).AccessibleObject;
                }

				return this.accessibleObject;
			}
		}
		#endregion //AccessibilityInstance (,/,)

		#region DateButtonAccessibleObject class
		/// <summary>
		/// DateButtonAccessibleObject. This is used to create an accessible object for the date button ui element object.
		/// </summary>
		public class DateButtonAccessibleObject : AccessibleObjectWrapper
		{
			private DateButtonUIElement dateButtonUIElement;

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="dateButtonUIElement"></param>
			public DateButtonAccessibleObject(DateButtonUIElement dateButtonUIElement)
			{
				if (null == dateButtonUIElement)
				{
					throw new ArgumentNullException("dateButtonUIElement");
				}

				this.dateButtonUIElement = dateButtonUIElement;
			}
		
			/// <summary>
			/// Location of object.
			/// </summary>
			public override System.Drawing.Rectangle Bounds
			{
				get
				{
					UIElement element = this.DateButtonUIElement;
					if (element == null)
						return Rectangle.Empty;	

					Control control = element.Control;
					// Without a created handle, RectangleToScreen cannot map the coordinates, so
					// an empty rectangle is returned instead.
					if (control == null || control.IsHandleCreated == false)
						return Rectangle.Empty;	

					return control.RectangleToScreen( element.ClipRect );
				}
			}

			/// <summary>
			/// String expressing action of object if action is possible.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return Infragistics.Shared.SR.GetString("DefaultAction_Press");
				}
			}

			/// <summary>
			/// Description of object.
			/// </summary>
			public override string Description
			{
				get
				{
					return null;
				}
			}

			/// <summary>
			/// Perform default action for specified object if exists.
			/// </summary>
			public override void DoDefaultAction()
			{
				// A null owner means the element was never bound to a calendar combo, so the
				// action is skipped.
				UltraCalendarCombo ucc = this.DateButtonUIElement.owningControl;

				if (null == ucc)
					return;	

				ucc.HandleDateButtonAction(this.DateButtonUIElement.dateButton);
			}

			/// <summary>
			/// Retrieve object's child item at specified index.
			/// </summary>
			/// <param name="index">index of child</param>
			/// <returns>Object associated with specified child</returns>
			public override AccessibleObject GetChild(int index)
			{
				return null;
			}

			/// <summary>
			/// Returns count of child items for specified object.
			/// </summary>
			/// <returns>The date button has no children.</returns>
			public override int GetChildCount()
			{
				return 0;
			}

			/// <summary>
			/// Event helper function to see if focus is on a child of the object.
			/// </summary>
			/// <returns>The date button has no children to take focus.</returns>
			public override AccessibleObject GetFocused()
			{
				return null;
			}

			/// <summary>
			/// Return the control to use for marshalling for out-of-process calls.
			/// </summary>
			protected override Control GetMarshallingControl()
			{
				return this.DateButtonUIElement.Control;
			}
		

			/// <summary>
			/// Event helper function to see which children are currently selected.
			/// </summary>
			/// <returns>The date button does not support children.</returns>
			public override AccessibleObject GetSelected()
			{
				return null;
			}

			/// <summary>
			/// Help for this object.
			/// </summary>
			public override string Help
			{
				get
				{
					return null;
				}
			}

			/// <summary>
			/// Determine which child (if any) of the object is at the specified point.
			/// </summary>
			/// <param name="x">The screen X coordinate.</param>
			/// <param name="y">The screen Y coordinate.</param>
			/// <returns>The object at the specified point.</returns>
			public override AccessibleObject HitTest(int x, int y)
			{
				return base.HitTest(x, y);
			}

			/// <summary>
			/// Object name.
			/// </summary>
			public override string Name
			{
				get
				{
					// A name set explicitly wins. Otherwise screen readers read the button's
					// caption.
					return base.Name ?? ((ButtonWithTextUIElementBase)this.DateButtonUIElement).Text;
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Navigates from this object to the next object in the specified direction.
			/// </summary>
			/// <param name="navdir">Direction to navigate</param>
			/// <returns>Specified AccessibleObject object at the specified direction from this object.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				AccessibleObject result = null;
				UltraCalendarCombo ucc = this.DateButtonUIElement.owningControl;
				if (null == ucc)
					return null;	

				DateButtonsCollection dbc = ucc.DateButtons;
				int count = dbc.Count;
				// IndexOf gives -1 when the button is not in the collection. Right then moves to
				// index 0, and Next to index 0 as well, or to the scroll button when the
				// collection is empty.
				int index = dbc.IndexOf(this.DateButtonUIElement.DateButton);
				switch (navdir) 
				{
					case AccessibleNavigation.Right:
						index++;
						if (index < count)
							result = dbc[index].AccessibilityObject;
						break;
					case AccessibleNavigation.Left:
						index--;
						if (index >= 0)
							result = dbc[index].AccessibilityObject;
						break;
					// Tab order runs through the buttons and then leaves to the right month-scroll
					// button. For example, with 3 buttons, Next from index 2 gives 3, which equals
					// count, so the scroll button is returned.
					case AccessibleNavigation.Next:
						index++;
						if (index < count) 
						{
							result = dbc[index].AccessibilityObject;
						} 
						else if (index == count)
						{
							result = ucc.RightMonthScrollButtonAccessibleObject;
						}
						break;
					// Going back from the first button goes to the last visible month.
					case AccessibleNavigation.Previous:
						index--; 
						if (index >= 0)
						{
							result = dbc[index].AccessibilityObject;
						}
						else if (index < 0) 
						{
							MonthViewMulti.VisibleMonths vms = ucc.VisibleMonths;
							MonthViewMulti.VisibleMonth vm = vms[vms.Count - 1];
							result = vm.AccessibilityObject;
						}
						break;
					// Up always lands on the month in the bottom row (Height - 1) and first
					// column, whichever button it starts from.
					case AccessibleNavigation.Up:
						MonthViewMulti.VisibleMonths visibleMonths = ucc.VisibleMonths;
						System.Drawing.Size visibleMonthsDims = ucc.MonthDimensionsResolved;
						MonthViewMulti.VisibleMonth exitedMonth = visibleMonths[visibleMonthsDims.Height - 1, 0];
						result = exitedMonth.AccessibilityObject;
						break;
					// Down has no target and returns null.
					case AccessibleNavigation.Down:
						break;
				}

				return result;
			}

			/// <summary>
			/// Parent of this object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					Control control = this.DateButtonUIElement.Control;
					if ( null == control || !control.IsHandleCreated )
						return null;

					return this.DateButtonUIElement.Control.AccessibilityObject;
				}
			}

			/// <summary>
			/// Role
			/// </summary>
			public override System.Windows.Forms.AccessibleRole Role
			{
				get
				{
					return System.Windows.Forms.AccessibleRole.PushButton;
				}
			}

			/// <summary>
			/// Select
			/// </summary>
			public override void Select(AccessibleSelection flags)
			{
			}

			/// <summary>
			/// State of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;

					// A disabled button is reported only as Unavailable. Invisible is added only
					// when the button is enabled.
					if ( ! this.DateButtonUIElement.Enabled )
						state |= AccessibleStates.Unavailable;
					else
					{
						if ( ! this.DateButtonUIElement.DateButton.Visible)
							state |= AccessibleStates.Invisible;
					}

					// Bounds is empty when there is no element, no control, or no window handle,
					// so any of these is reported as Offscreen.
					if (this.Bounds.IsEmpty)
						state |= AccessibleStates.Offscreen;
	
					return state;
				}
			}

			/// <summary>
			/// Value of this accassible object.
			/// </summary>
			public override string Value
			{
				get
				{
					return string.Empty;
				}
				set
				{
					//Do nothing
				}
			}

			/// <summary>
			/// Returns the UIElement responsible for this Accessible Object
			/// </summary>
			internal DateButtonUIElement DateButtonUIElement
			{
				get
				{
					return this.dateButtonUIElement;
				}
			}
		}
		#endregion // DateButtonAccessibleObject class

		#region UIRole 
		/// <summary>
		/// Gets the UIRole of the button
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraCalendarCombo uce = this.owningControl;
				UltraCalendarComboRole role = uce.ComponentRole as UltraCalendarComboRole;
				// Unlike ButtonStyle, this getter does not check whether the component role is an
				// UltraCalendarComboRole before using it.
				return role.GetRole( CalendarComboApplicationStylingRole.CalendarComboDateButton ); 
			}
		}
		#endregion UIRole
		#endregion // Base class overrides

	}
	#endregion // DateButtonUIElement Class

	#region KeyActionMapping Class

	/// <summary>
	/// Specifies a mapping between a <see cref="Keys"/>a Ultra CalendarCombo action.
	/// </summary>
	public class KeyActionMapping : KeyActionMappingBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new keyboard mapping between the <see cref="Keys"/> value and a <see cref="CalendarComboAction"/>.
		/// </summary>
		/// <param name="keyCode">0One of the Keys field of the <see cref="Keys"/></param>
		/// <param name="actionCode">0One of the <see cref="CalendarComboAction"/> values</param>
		/// <param name="stateDisallowed">One of the <see cref="CalendarComboState"/> values. The action will not be performed if the specified state is true.</param>
		/// <param name="stateRequired">Once of the <see cref="CalendarComboState"/> values. For the specified action to be performed, specified state must be true.</param>
		/// <param name="specialKeysDisallowed">Combination of <see cref="SpecialKeys"/>. Action can not be performed when the state keys match this value.</param>
		/// <param name="specialKeysRequired">Combination of <see cref="SpecialKeys"/>. Action can be performed only when the state keys match this value.</param>
		public KeyActionMapping( Keys keyCode, 
			CalendarComboAction actionCode, 
			CalendarComboState stateDisallowed, 
			CalendarComboState stateRequired, 
			SpecialKeys specialKeysDisallowed,
			SpecialKeys specialKeysRequired ): 
			base( keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired )
		{
		}

		#endregion Constructors

		#region ActionCode

		/// <summary>
		/// Gets/sets the Ultra CalendarCombo action associated with this keyboard mapping entry.
		/// </summary>
		public new CalendarComboAction ActionCode
		{
			get
			{
				return (CalendarComboAction)base.ActionCode;
			}
			set
			{
				base.ActionCode = value;
			}
		}

		#endregion Action

		#region StateDisallowed

		/// <summary>
		/// Gets/sets a combination of <see cref="CalendarComboState"/>. This keyboard mapping entry will not be used if this UltraCalendarCombo is in a state specified by this value.
		/// </summary>
		public new CalendarComboState StateDisallowed
		{
			get
			{
				return (CalendarComboState)base.StateDisallowed;
			}
			set
			{
				base.StateDisallowed = (long)value;
			}
		}

		#endregion StateDisallowed

		#region StateRequired

		/// <summary>
		/// Gets/sets a combination of <see cref="CalendarComboState"/>. This keyboard mapping entry will only be used if this UltraCalendarCombo is in a state specified by this value.
		/// </summary>
		public new CalendarComboState StateRequired
		{
			get
			{
				return (CalendarComboState)(int)base.StateRequired;
			}
			set
			{
				base.StateRequired = (long)value;
			}
		}

		#endregion StateAllowed
	}
	#endregion KeyActionMapping Class
}
