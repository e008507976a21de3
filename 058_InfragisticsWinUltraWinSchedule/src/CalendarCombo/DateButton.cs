using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    /// <summary>
    /// Class used to represent a date button in a CalendarCombo.
    /// </summary>
    [Serializable()]
    [TypeConverter( typeof( Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton.DateButtonTypeConverter ) )]
    public class DateButton : Infragistics.Shared.KeyedSubObjectBase, System.Runtime.Serialization.ISerializable
    {
        #region Member variables

        /// <summary>
        /// Caption starts as null (captionDefault). While it stays null, the getter returns a
        /// localized caption for the current Type.
        /// </summary>
        private string caption = DateButton.captionDefault;
        private DateButtonType type = DateButton.typeDefault;
        private DateButtonAction action = DateButton.actionDefault;
        /// <summary>
        /// dateDefault is DateTime.Today captured once when the type is initialized, not read on
        /// each access.
        /// </summary>
        private System.DateTime date = DateButton.dateDefault;
        private string toolTip = DateButton.toolTipDefault;
        private bool visible = DateButton.visibleDefault;
        /// <summary>
        /// This stays null after the public parameterless constructor until InitOwningControl is
        /// called. UIElement and AccessibilityObject dereference it.
        /// </summary>
        private UltraMonthViewMultiBase monthViewControl = null;

        #endregion //Member variables

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DateButton( )
        {
        }

		/// <summary>
		/// The internal constructors all pass through InitControlProps, which throws if
		/// owningControl is null.
		/// </summary>
		internal DateButton( string key, UltraMonthViewMultiBase owningControl, DateButtonType type ) 
			: base( key )
		{
			this.InitControlProps( owningControl, type, DateButton.captionDefault );
		}

		internal DateButton (string key, UltraMonthViewMultiBase owningControl, DateButtonType type, string caption) 
			: base (key )
		{            
            this.InitControlProps(owningControl, type, caption);
        }

        internal DateButton( UltraMonthViewMultiBase owningControl, DateButtonType type )
        {            
            this.InitControlProps(owningControl, type, DateButton.captionDefault );
        }

        internal DateButton (UltraMonthViewMultiBase owningControl, DateButtonType type, string caption)
        {            
            this.InitControlProps(owningControl, type, caption);        
        }

        protected DateButton( SerializationInfo info, StreamingContext context )
        {
            //	Set the default properties.
            //
            SerializationInfoEnumerator e = info.GetEnumerator();
            // Entries are matched by name, so their order in the stream does not matter. Fields
            // with no entry keep their initializer defaults.
            while ( e.MoveNext() )
            {
                SerializationEntry entry = e.Current;
                switch ( entry.Name )
                {
                    case DateButton.serializeCaption:
                        this.caption = ( string ) Utils.DeserializeProperty( entry, typeof( string ), this.caption );
                        break;
                    case DateButton.serializeType:
                        this.type = ( DateButtonType ) Utils.DeserializeProperty( entry, typeof( DateButtonType ), this.type );
                        break;
                    case DateButton.serializeAction:
                        this.action = ( DateButtonAction ) Utils.DeserializeProperty( entry, typeof( DateButtonAction ), this.action );
                        break;
                    case DateButton.serializeDate:
                        this.date = ( System.DateTime ) Utils.DeserializeProperty( entry, typeof( System.DateTime ), this.date );
                        break;
                    case DateButton.serializeToolTip:
                        this.toolTip = ( string ) Utils.DeserializeProperty( entry, typeof( string ), this.toolTip );
                        break;
                    case DateButton.serializeTag:
                        this.DeserializeTag( entry );
                        break;
                    case DateButton.serializeVisible:
                        this.visible = ( bool ) Utils.DeserializeProperty( entry, typeof( bool ), this.visible );
                        break;
                    // The key is stored under the literal name "Key", which GetObjectData also
                    // writes. Both places must stay in step.
                    case "Key":
                        this.Key = ( string ) Utils.DeserializeProperty( entry, typeof( string ), this.Key );
                        break;
                    default:
                        // Ignore the unrecognized tag
                        break;
                }
            }
        }

        #endregion //Constructors

        #region ISerializable Members

        [System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            //	Serialize the default properties.
            //
            if ( this.ShouldSerializeAction() )
                Utils.SerializeProperty( info, DateButton.serializeAction, ( int ) this.action );

            if ( this.ShouldSerializeType() )
                Utils.SerializeProperty( info, DateButton.serializeType, this.type );

            if (this.ShouldSerializeCaption() )
                Utils.SerializeProperty( info, DateButton.serializeCaption, this.caption );

            if ( this.ShouldSerializeDate() )
                Utils.SerializeProperty( info, DateButton.serializeDate, this.date );

            // The tag is handled by the base class helpers and is written unconditionally here.
            this.SerializeTag( info );

            if ( this.ShouldSerializeToolTip() )
                Utils.SerializeProperty( info, DateButton.serializeToolTip, this.toolTip );

            if ( this.ShouldSerializeVisible() )
                Utils.SerializeProperty( info, DateButton.serializeVisible, this.Visible );

            if ( this.ShouldSerializeKey() )
                Utils.SerializeProperty( info, "Key", this.Key );

            // The virtual hook runs last, so derived classes append their own entries after the
            // standard ones.
            this.GetObjectData( info, context );
        }
		#endregion // ISerializable Members

        #region Private Methods

        private void InitControlProps(UltraMonthViewMultiBase owningControl, DateButtonType type, string caption)
        {
            if (owningControl == null)
                throw new System.ArgumentNullException();

            this.monthViewControl = owningControl;
            this.type = type;
            this.caption = caption;
        }

        #endregion //Private Methods

        #region Non Browsable Properties

		/// <summary>
		/// This is the only way to attach an owner to a button made with the public constructor.
		/// Unlike InitControlProps, it does not reject null.
		/// </summary>
		internal void InitOwningControl (UltraMonthViewMultiBase owningControl)
		{
			this.monthViewControl = owningControl;
		}

        #endregion //Non Browsable Properties

		#region IComponent Members
		
		#region ShouldSerialize Methods
        /// <summary>
        /// Determines whether the association should be serialized                
        /// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public bool ShouldSerialize()
		{
			// This always returns true, so a date button is always written out, even when every
			// property is at its default.
			return true;
		}
		#endregion //ShouldSerialize Methods

        #region Reset Methods
        /// <summary>
        /// Resets the properties of this instance to their default values
        /// </summary>
        public void Reset()
		{
			// Each reset goes through its property setter, so a change notification fires for
			// every value that actually changes.
			this.ResetAction();
			this.ResetCaption();
			this.ResetDate();
			this.ResetTag();
			this.ResetToolTip();
			this.ResetVisible();
            this.ResetType();
            this.ResetKey();
		}
		#endregion //Reset Methods

        #region Private Methods

        private string DefaultCaption(DateButtonType type)
        {
            switch (type)
            {
                case DateButtonType.ActiveDay:
                    return SR.GetString("LDR_DateButton_DefCaption_Active");
                case DateButtonType.Custom:
                    return SR.GetString("LDR_DateButton_DefCaption_Custom");
                case DateButtonType.MaxDate:
                    return SR.GetString("LDR_DateButton_DefCaption_Max");
                case DateButtonType.MinDate:
                    return SR.GetString("LDR_DateButton_DefCaption_Min");
                case DateButtonType.NullDate:
                    return SR.GetString("LDR_DateButton_DefCaption_None");
                case DateButtonType.Today:
                    return SR.GetString("LDR_DateButton_DefCaption_Today");
            }

            // This fallback covers values that are not listed above, and returns the same caption
            // as Today.
            return SR.GetString("LDR_DateButton_DefCaption_Today");
        }

        #endregion //Private Methods

        #region Type
        /// <summary>
        /// Type of DateButton. It defines the date that the button
        /// represents if the Action is set to SelectDate.
        /// </summary>
        [LocalizedDescription("LD_DateButton_P_Type")]
        [LocalizedCategory("LC_Behavior")]
        public DateButtonType Type 
        {
            get 
            {
                return this.type;
            }
            set 
            {
                // Validation runs only when the value changes. An undefined enum value throws
                // ArgumentException, and the field is left unchanged.
                if (value != this.type)
                {
                    if (!Enum.IsDefined(typeof(DateButtonType), value))
                        throw new System.ArgumentException();

                    this.type = value;
                    this.NotifyPropChange(PropertyIds.DateButtonType);

                }
            }
        }

		#region ShouldSerialize/Reset
		/// <summary>
		/// Indicates if the Type property should be serialized.
		/// </summary>
		/// <returns>True if should be serialized otherwise false</returns>
		protected bool ShouldSerializeType()
		{
			// Today is the default Type, so only other types are persisted.
			return DateButtonType.Today != this.Type;
		}

		/// <summary>
		/// Resets the value of the property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetType()
		{
            this.Type = DateButtonType.Today;
		}
        #endregion //ShouldSerialize/Reset

        #endregion //Type

        #region Action
        /// <summary>
        /// Action of a DateButton. It defines what the button
        /// does when clicked. The button can select the current min date or
        /// the current max date or select a date (just a day, a month, etc).
        /// </summary>
        [LocalizedDescription("LD_DateButton_P_Action")]
        [LocalizedCategory("LC_Behavior")]
        public DateButtonAction Action
        {
            get 
            {
                return this.action;
            }
            set 
            {
                if (value != this.action)
                {
                    if (!Enum.IsDefined(typeof(DateButtonAction), value))
                        throw new System.ArgumentException();

                    this.action = value;
                    this.NotifyPropChange(PropertyIds.DateButtonAction);

                }
            }
        }

		#region ShouldSerialize/Reset
		/// <summary>
		/// Indicates if the Action property should be serialized.
		/// </summary>
		/// <returns>True if should be serialized otherwise false</returns>
		protected bool ShouldSerializeAction()
		{
            return DateButtonAction.SelectDay != this.Action;
		}

		/// <summary>
		/// Resets the value of the property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetAction()
		{
			this.Action = DateButtonAction.SelectDay;
		}
        #endregion //ShouldSerialize/Reset

        #endregion //Action

        #region Caption
        /// <summary>
        /// Text of the DateButton button.
        /// </summary>
        [Localizable( true )]
        [LocalizedDescription("LD_DateButton_P_Caption")]
        [LocalizedCategory("LC_Appearance")]
        public string Caption 
        {
            get 
            {
                // A reference comparison against null: an empty string is stored and returned
                // as-is and does not fall back to the default.
                if (this.caption == DateButton.captionDefault)
                    return this.DefaultCaption(this.Type);

                return this.caption;
            }
            set 
            {
                if ( this.caption != value )
                {
                    this.caption = value;
                    this.NotifyPropChange(PropertyIds.DateButtonCaption);
                }
            }
        }        

        #region ShouldSerialize/Reset

        /// <summary>
        /// Indicates if the Caption property should be serialized.
        /// </summary>
        /// <returns>True if should be serialized otherwise false</returns>
        protected bool ShouldSerializeCaption()
        {
            // A caption equal to the localized default for the current Type is not persisted
            // either. On load it comes back as that text, stored explicitly.
            return DateButton.captionDefault != this.caption &&
                   this.DefaultCaption(this.Type) != this.caption;
        }

        /// <summary>
        /// Resets the value of the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCaption()
        {
            // Setting null rather than a text restores the Type-based default, so the caption then
            // follows later Type changes.
            this.Caption = DateButton.captionDefault;
        }

        #endregion //ShouldSerialize/Reset


        #endregion //Caption

        #region Date
        /// <summary>
        /// Date associated to a DateButton if the Action is SelectDate.
        /// </summary>
        [LocalizedDescription("LD_DateButton_P_Date")]
        [LocalizedCategory("LC_Data")]
        public System.DateTime Date 
        {
            get 
            {
                return this.date;
            }
            set 
            {
                if ( this.date != value )
                {
                    this.date = value;
                    this.NotifyPropChange(PropertyIds.Date);
                }
            }
        }

		#region ShouldSerialize/Reset
		/// <summary>
		/// Indicates if the Date property should be serialized.
		/// </summary>
		/// <returns>True if should be serialized otherwise false</returns>
		protected bool ShouldSerializeDate()
		{
			// This compares against the date captured at type initialization, so a Date equal to
			// that day is not persisted.
			return DateButton.dateDefault != this.date;
		}

		/// <summary>
		/// Resets the value of the property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDate()
		{
			this.Date = DateButton.dateDefault ;
		}
		#endregion //ShouldSerialize/Reset

        #endregion //Date        

        #region ToolTip
        /// <summary>
        /// ToolTip of DateButton.
        /// </summary>
        [LocalizedDescription("LD_DateButton_P_ToolTip")]
        [LocalizedCategory("LC_Appearance")]
        public string ToolTip
        {
            get 
            {
                return this.toolTip;
            }
            set 
            {
                if ( this.toolTip != value )
                {
                    this.toolTip = value;
                    this.NotifyPropChange(PropertyIds.ToolTip);
                }
            }
        }

		#region ShouldSerialize/Reset
		/// <summary>
		/// Indicates if the ToolTip property should be serialized.
		/// </summary>
		/// <returns>True if should be serialized otherwise false</returns>
		protected bool ShouldSerializeToolTip()
		{
			return DateButton.toolTipDefault != this.toolTip;
		}

		/// <summary>
		/// Resets the value of the property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetToolTip()
		{
			this.ToolTip = DateButton.toolTipDefault ;
		}
        #endregion //ShouldSerialize/Reset        
        #endregion //ToolTip

        #region Visible
        /// <summary>
        /// Indicates if DateButton is visible or not.
        /// </summary>
        [LocalizedDescription("LD_DateButton_P_Visible")]
        [LocalizedCategory("LC_Appearance")]
        public bool Visible
        {
            get 
            {
                return this.visible;
            }
            set 
            {
                if ( value != this.visible)
                {
                    this.visible = value;
                    this.NotifyPropChange(PropertyIds.Visible);
                }
            }
        }

		#region ShouldSerialize/Reset
		/// <summary>
		/// Indicates if the Visible property should be serialized.
		/// </summary>
		/// <returns>True if should be serialized otherwise false</returns>
		protected bool ShouldSerializeVisible()
		{
			// Visible defaults to true, so only a hidden button is persisted.
			return !this.visible;
		}

		/// <summary>
		/// Resets the value of the property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetVisible()
		{
			this.Visible = true ;
		}
        #endregion //ShouldSerialize/Reset
        #endregion //Visible
		
		#endregion //IComponent Members

        #region UIElement
        /// <summary>
        /// Returns the DateButtonUIElement associated to this DateButton
        /// </summary>
        public DateButtonUIElement UIElement
        {
            get
            {
                // This requires OwningControl to be set. It returns null if no DateButtonUIElement
                // for this button is currently in the element tree.
                return this.OwningControl.CalendarControlUIElement().GetDescendant(typeof(DateButtonUIElement), this) as DateButtonUIElement;
            }
        }

        #endregion //UIElement

        #region AccessibilityObject
        /// <summary>
        /// Returns an <see cref="System.Windows.Forms.AccessibleObject"/> for this DateButton.
        /// </summary>
		internal System.Windows.Forms.AccessibleObject AccessibilityObject
        {
            get 
            {
                // This throws NullReferenceException when UIElement returns null.
                return this.UIElement.AccessibilityInstance;
            }
        }
        #endregion //AccessibilityObject

		#region OwningControl
		/// <summary>
		/// Returns the UltraMonthViewMultiBase control that provides the date buttons.
		/// </summary>
		[ Browsable( false )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraMonthViewMultiBase OwningControl
		{
			get
			{
				return this.monthViewControl;
			}
		}
		#endregion //OwningControl

        #region Clone

        /// <summary>
        /// Returns a clone of the DateButton
        /// </summary>
        public DateButton Clone()
        {
            // This is a shallow copy. The clone shares the owning control reference and every
            // reference-typed field, including those of the base class.
            return (DateButton)this.MemberwiseClone();
        }

        #endregion // Clone

        #region ToString Method
		/// <summary>
		/// Returns the User Friendly name of the Key Member.
		/// </summary>
		/// <returns>Returns the User Friendly name</returns>
		public override string ToString()
		{
			return string.Format("DateButton Type={0}, Action={1}",this.Type, this.Action);
		}
		#endregion // ToString Method

        #region TypeConverter

        /// <summary>
        /// Type converter that creates an instance descriptor for a DateButton.
        /// </summary>
        public sealed class DateButtonTypeConverter : System.ComponentModel.TypeConverter
        {
            #region CanConvertTo

            /// <summary>
            /// Returns whether this converter can convert the object to the specified type.
            /// </summary>            
            public override bool CanConvertTo( System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType )
            {
                if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
                {
                    return true;
                }

                return base.CanConvertTo( context, destinationType );
            }

            #endregion //CanConvertTo 
                    
            #region ConvertTo

            /// <summary>
            /// Converts the given value to the specified type.
            /// </summary>            
            public override object ConvertTo( System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType )
            {
                if ( destinationType == null )
                {
                    throw new System.ArgumentNullException( SR.GetString( "LE_ArgumentNullException_28" ) );
                }

                if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) &&
                    value is DateButton )
                {
                    // GetType() is used so that derived button types are described by their own
                    // public parameterless constructor. Without one, the call falls through to the
                    // base converter.
                    System.Reflection.ConstructorInfo constructor = value.GetType().GetConstructor( System.Type.EmptyTypes );

                    if ( constructor != null )
                    {
                        // isComplete is false, so the designer emits this constructor call and
                        // then sets each property that is to be serialized separately.
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor( constructor, new object[] { }, false );
                    }
                }

                return base.ConvertTo( context, culture, value, destinationType );
            }

            #endregion //ConvertTo        

        }
        #endregion //TypeConverter

        #region Static Variables

        private static readonly string captionDefault = null;
        private static readonly System.DateTime dateDefault = System.DateTime.Today;
        private static readonly string toolTipDefault = string.Empty;

        #endregion //Static Variables

        #region Constant Variables

        private const DateButtonType typeDefault = DateButtonType.Today;
        private const DateButtonAction actionDefault = DateButtonAction.SelectDay;
        private const bool visibleDefault = true;

        private const string serializeCaption = "Caption";
        private const string serializeAction = "Action";
        private const string serializeType = "Type";
        private const string serializeDate = "Date";
        private const string serializeToolTip = "ToolTip";
        private const string serializeTag = "Tag";
        private const string serializeVisible = "Visible";

        #endregion //Constant Variables

        #region Virutal Methods

        /// <summary>
        /// Performs the actual serialization. Can be overridden in the domain specific classes.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        } 

        #endregion //Virutal Methods
    }
}
