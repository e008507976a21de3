/*
 * Holds the appearance settings for the custom button of the owning WebTextEdit and carries them
 * across postbacks through ASP.NET view state. Scalar settings such as image URLs, tooltip,
 * display mode, triangle images and stretching live in a lazily created StateBag under one-letter
 * keys. Four Style objects for the normal, hover, pressed and disabled states are created only on
 * first access. TrackViewState, SaveViewState and LoadViewState walk the bag and the styles in one
 * fixed positional order, so saving and loading must stay aligned. HasData and ToString report
 * whether anything differs from its default, and the per-style Reset methods also notify the
 * designer through the owner.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Util;
using Infragistics.Shared;
using Infragistics.WebUI;
using Infragistics.WebUI.Shared;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebDataInput
{
    #region ButtonsAppearance

	/// <summary>
    /// Container for button appearance settings.
	/// </summary>
	public class ButtonsAppearance : IStateManager
	{
		#region Private Variables
		/// <summary>
		/// Keys into the StateBag, one per scalar property; each key must stay unique, or two
		/// properties would overwrite each other's stored value.
		/// </summary>
		private const string CustomButtonImageUrlID = "A";
		private const string CustomButtonHoverImageUrlID = "B";
		private const string CustomButtonPressedImageUrlID = "C";
		private const string CustomButtonDisabledImageUrlID = "D";
		private const string CustomButtonDefaultTriangleImagesID = "E";
		private const string DisplayID = "F";
		private const string CustomButtonTooltipID = "H";
        private const string StretchedImagesID = "G";
		
		/// <summary>
		/// Set once tracking starts and never cleared here; the bag and styles created later read
		/// it so that their changes are recorded too.
		/// </summary>
		private bool			    isTrackingViewState;
		/// <summary>
		/// Null until ViewState is first read; SaveViewState writes a null slot for it while it is
		/// still null.
		/// </summary>
		private StateBag		    viewState;
		/// <summary>
		/// The four style fields stay null until their property getter runs, which keeps unused
		/// styles out of the saved state.
		/// </summary>
		private Style               buttonStyle;
		private Style               buttonHoverStyle;
		private Style               buttonPressedStyle;
		private Style               buttonDisabledStyle;
		private WebTextEdit		    owner;
		#endregion //Private Variables		
		
		#region Constructor
		/// <summary>
		/// Passing true starts tracking right away, so every setting made after construction is
		/// treated as changed and saved.
		/// </summary>
		internal ButtonsAppearance(WebTextEdit owner, bool trackViewState)
		{
			this.owner = owner;
			if ( trackViewState )
				((IStateManager)this).TrackViewState();
		}
		#endregion //Constructor

		#region Properties
		#region Owner
		/// <summary>
		/// Read only inside this class.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private WebTextEdit Owner
		{
			get { return this.owner; }
		}
		#endregion //Owner

		#region CustomButtonImageUrl

		/// <summary>
		/// Imageurl of the File selection, Datepicker, Pasword edit custom button.
		/// </summary>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ButtonsAppearance_CustomButtonImageUrl")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[UrlProperty()]
		public string CustomButtonImageUrl
		{
			get 
			{
				// Reading goes through the ViewState property, so even a getter call creates the
				// bag.
				object val = this.ViewState[CustomButtonImageUrlID];
				// Null, non-string or empty stored values all read back as an empty string, so
				// callers can test Length without a null check; the same rule holds for the other
				// URL getters and the tooltip.
				return (val is string && ((string)val).Length > 0) ? (string)val : string.Empty;
			}
			// Stores the value exactly as given, including null or an empty string, both of which
			// read back as empty.
			set { this.ViewState[CustomButtonImageUrlID] = value; }
		}
		#endregion //CustomButtonImageUrl

		#region CustomButtonHoverImageUrl

		/// <summary>
		/// Imageurl of the File selection, Datepicker, Pasword edit custom button hover.
		/// </summary>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ButtonsAppearance_CustomButtonHoverImageUrl")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[UrlProperty()]
		public string CustomButtonHoverImageUrl
		{
			get 
			{
				object val = this.ViewState[CustomButtonHoverImageUrlID];
				return (val is string && ((string)val).Length > 0) ? (string)val : string.Empty;
			}
			set { this.ViewState[CustomButtonHoverImageUrlID] = value; }
		}
		#endregion //CustomButtonHoverImageUrl

		#region CustomButtonPressedImageUrl

		/// <summary>
		/// Imageurl of the File selection, Datepicker, Pasword edit custom button pressed.
		/// </summary>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ButtonsAppearance_CustomButtonPressedImageUrl")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[UrlProperty()]
		public string CustomButtonPressedImageUrl
		{
			get 
			{
				object val = this.ViewState[CustomButtonPressedImageUrlID];
				return (val is string && ((string)val).Length > 0) ? (string)val : string.Empty;
			}
			set { this.ViewState[CustomButtonPressedImageUrlID] = value; }
		}
		#endregion //CustomButtonPressedImageUrl

		#region CustomButtonDisabledImageUrl

		/// <summary>
		/// Imageurl of the File selection, Datepicker, Pasword edit custom button disabled.
		/// </summary>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_ButtonsAppearance_CustomButtonDisabledImageUrl")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[UrlProperty()]
		public string CustomButtonDisabledImageUrl
		{
			get 
			{
				object val = this.ViewState[CustomButtonDisabledImageUrlID];
				return (val is string && ((string)val).Length > 0) ? (string)val : string.Empty;
			}
			set { this.ViewState[CustomButtonDisabledImageUrlID] = value; }
		}
		#endregion //CustomButtonDisabledImageUrl

		#region CustomButtonTooltip

		/// <summary>
		/// The tooltip of the File selection, Datepicker, Pasword edit custom button.
		/// </summary>
		[LocalizedDescription("LD_ButtonsAppearance_CustomButtonTooltip")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string CustomButtonTooltip
		{
			get 
			{
				// An empty result here is what HasData treats as "no tooltip set".
				object val = this.ViewState[CustomButtonTooltipID];
				return (val is string && ((string)val).Length > 0) ? (string)val : string.Empty;
			}
			set { this.ViewState[CustomButtonTooltipID] = value; }
		}

		#endregion //CustomButtonTooltip

		#region ButtonStyle
		/// <summary>
		/// Specifies the Style to use with the button.
		/// </summary>
		[LocalizedDescription("LD_ButtonsAppearance_ButtonStyle")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ButtonStyle
		{
			get
			{
				// First access creates the style through CreateStyle, which copies the current
				// tracking flag; the hover, pressed and disabled getters follow the same pattern.
				if ( buttonStyle == null )
					buttonStyle = this.CreateStyle();

				return buttonStyle;
			}
		}
		/// <summary>
		/// Determines if the ButtonStyle needs to be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeButtonStyle()
		{
			// Reads the field rather than the property so that asking whether to serialize never
			// creates a style.
			return Style.HasData(this.buttonStyle);
		}

		/// <summary>
		/// Resets the ButtonStyle
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetButtonStyle()
		{
			// When the style was never created there is nothing to clear, so neither the style nor
			// a designer update is produced; the other three reset methods behave the same way.
			if ( this.buttonStyle != null )
			{
				this.buttonStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion //ButtonStyle
	
		#region ButtonHoverStyle
		/// <summary>
		/// Specifies the Style to use with the button when the mouse hovers over it.
		/// </summary>
		[LocalizedDescription("LD_ButtonsAppearance_ButtonHoverStyle")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ButtonHoverStyle
		{
			get
			{
				if ( buttonHoverStyle == null )
					buttonHoverStyle = this.CreateStyle();

				return buttonHoverStyle;
			}
		}
		/// <summary>
		/// Determines if the ButtonHoverStyle needs to be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeButtonHoverStyle()
		{
			return Style.HasData(this.buttonHoverStyle);
		}

		/// <summary>
		/// Resets the ButtonHoverStyle
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetButtonHoverStyle()
		{
			if ( this.buttonHoverStyle != null )
			{
				this.buttonHoverStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion //ButtonHoverStyle
	
		#region ButtonPressedStyle
		/// <summary>
		/// Specifies the Style to use for the button when it is pressed or activated
		/// </summary>
		[LocalizedDescription("LD_ButtonsAppearance_ButtonPressedStyle")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ButtonPressedStyle
		{
			get
			{
				if ( buttonPressedStyle == null )
					buttonPressedStyle = this.CreateStyle();

				return buttonPressedStyle;
			}
		}
		/// <summary>
		/// Determines if the ButtonPressedStyle needs to be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeButtonPressedStyle()
		{
			return Style.HasData(this.buttonPressedStyle);
		}

		/// <summary>
		/// Resets the ButtonPressedStyle
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetButtonPressedStyle()
		{
			if ( this.buttonPressedStyle != null )
			{
				this.buttonPressedStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion //ButtonPressedStyle
	
		#region ButtonDisabledStyle
		/// <summary>
		/// Specifies the Style to use for the button when it is disabled.
		/// </summary>
		[LocalizedDescription("LD_ButtonsAppearance_ButtonDisabledStyle")]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ButtonDisabledStyle
		{
			get
			{
				if ( buttonDisabledStyle == null )
					buttonDisabledStyle = this.CreateStyle();

				return buttonDisabledStyle;
			}
		}
		/// <summary>
		/// Determines if the ButtonDisabledStyle needs to be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeButtonDisabledStyle()
		{
			return Style.HasData(this.buttonDisabledStyle);
		}

		/// <summary>
		/// Resets the ButtonDisabledStyle
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetButtonDisabledStyle()
		{
			if ( this.buttonDisabledStyle != null )
			{
				this.buttonDisabledStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion //ButtonDisabledStyle

		#region StretchedImages
		/// <summary>
		/// This default, the getter's fallback and the comparison in HasData must agree, or the
		/// designer would persist or drop the value inconsistently.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_ButtonsAppearance_StretchedImages")]
		[NotifyParentProperty(true)]
		public bool StretchedImages
		{
			get 
			{
				object val = this.ViewState[StretchedImagesID];
				// Any stored value that is not a bool, including a missing key, reads as false.
				return (val is bool) ? (bool)val : false;
			}
			set { this.ViewState[StretchedImagesID] = value; }
		}
		#endregion //StretchedImages

		#region CustomButtonDefaultTriangleImages
		/// <summary>
		/// Normal1 is the fallback in the getter and the value HasData compares against.
		/// </summary>
		[DefaultValue(DefaultTriangleImages.Normal1)]
		[LocalizedDescription("LD_ButtonsAppearance_CustomButtonDefaultTriangleImages")]
		[NotifyParentProperty(true)]
		public DefaultTriangleImages CustomButtonDefaultTriangleImages
		{
			get 
			{
				object val = this.ViewState[CustomButtonDefaultTriangleImagesID];
				// A stored value of another type falls back to Normal1 rather than throwing.
				return (val is DefaultTriangleImages) ? (DefaultTriangleImages)val : DefaultTriangleImages.Normal1;
			}
			set { this.ViewState[CustomButtonDefaultTriangleImagesID] = value; }
		}
		#endregion //CustomButtonDefaultTriangleImages

		#region CustomButtonDisplay
		/// <summary>
		/// None is both the getter fallback and the value HasData treats as default.
		/// </summary>
		[DefaultValue(ButtonDisplay.None)]
		[LocalizedDescription("LD_ButtonsAppearance_CustomButtonDisplay")]
		[NotifyParentProperty(true)]
		public ButtonDisplay CustomButtonDisplay
		{
			get 
			{
				object val = this.ViewState[DisplayID];
				// The DisplayID key is read and written only by this property.
				return (val is ButtonDisplay) ? (ButtonDisplay)val : ButtonDisplay.None;
			}
			set { this.ViewState[DisplayID] = value; }
		}
		#endregion //CustomButtonDisplay
		#endregion //Properties

		#region Methods
		#region UpdateDesigner
		internal void UpdateDesigner()
		{
			// Uses the same property name that CreateStyle registers, so the owner is told about
			// changes under "ButtonsAppearance".
			Style.UpdateDesigner(owner, "ButtonsAppearance");
		}
		#endregion //UpdateDesigner

		#region CreateStyle
		private Style CreateStyle()
		{
			// The new style starts tracking only if this object already does, so a style first
			// touched after tracking began still records its changes.
			Style s = new Style(this.isTrackingViewState);
			// Registers the style with the owner under "ButtonsAppearance", the same name
			// UpdateDesigner passes.
			s.SetDesignerOwner(owner, "ButtonsAppearance");
			return s;
		}
		#endregion //CreateStyle
		
		#region ToString
		/// <summary>
		/// Returns an empty string or a localized text indicating that the object has non-default property settings.
		/// </summary>
		public override string ToString()
		{
			string retValue = string.Empty;
			
			// With all defaults the result stays an empty string.
			if ( this.HasData() )
			{
                try
                {
                    // If this lookup throws MissingManifestResourceException, the exception is
                    // swallowed and the empty string is returned instead.
                    retValue = SR.GetString("ToString_HasData");
                }
                catch (System.Resources.MissingManifestResourceException) { }
			}

			return retValue;
		}
		#endregion //ToString
		
		#region HasData
		internal bool HasData()
		{
			// True as soon as any scalar differs from its getter fallback or any already-created
			// style reports data; for example, setting only StretchedImages to true makes this
			// true even with every style still null.
			return ((this.CustomButtonImageUrl.Length > 0) ||
				(this.CustomButtonHoverImageUrl.Length > 0) ||
				(this.CustomButtonPressedImageUrl.Length > 0) ||
				(this.CustomButtonDisabledImageUrl.Length > 0) ||
				(this.CustomButtonDefaultTriangleImages != DefaultTriangleImages.Normal1) ||
				(this.CustomButtonDisplay != ButtonDisplay.None) ||
				(this.CustomButtonTooltip.Length > 0) ||
				(this.StretchedImages == true) ||
				Style.HasData(this.buttonStyle, true) ||
				Style.HasData(this.buttonHoverStyle, true) ||
				Style.HasData(this.buttonPressedStyle, true) ||
				Style.HasData(this.buttonDisabledStyle));

		}
		#endregion //HasData

		#region Reset
		/// <summary>
		/// Resets the state of the ButtonsAppearance.
		/// </summary>
		public void Reset()
		{
			// Clearing the bag instead of discarding it keeps the same bag and its tracking state
			// for later settings.
			if ( null != this.viewState )
			{
				this.viewState.Clear();
			}

			// Styles are reset in place rather than set to null, so existing references and their
			// tracking remain valid; unlike the single-style reset methods, no designer update is
			// sent.
			if ( this.buttonStyle != null )
				this.buttonStyle.Reset(true);
			if ( this.buttonHoverStyle != null )
				this.buttonHoverStyle.Reset(true);
			if ( this.buttonPressedStyle != null )
				this.buttonPressedStyle.Reset(true);
			if ( this.buttonDisabledStyle != null )
				this.buttonDisabledStyle.Reset(true);
		}
		#endregion //Reset
		#endregion //Methods

		#region IStateManager Properties/Methods

		/// <summary>
		/// Returns the StateBag used to save control state
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					// The false argument makes the bag's keys case-sensitive, so "A" and "a" would
					// be different entries.
					this.viewState = new StateBag( false );

					// A bag created after tracking began must start tracking itself, or its
					// changes would not appear in SaveViewState.
					if ( this.isTrackingViewState )
						((IStateManager)this.viewState).TrackViewState();
				}

				return this.viewState;
			}
		}

		#region System.Web.UI.IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		void IStateManager.LoadViewState(object savedState)
		{
			// A non-array state comes from SaveViewState when only the bag had data and it
			// returned that slot unwrapped; such a value is handed straight to the bag.
			if ( !( savedState is object[] ) )
			{
				// A null state means nothing was saved, so nothing is loaded.
				if ( null != savedState )
					((IStateManager)this.ViewState).LoadViewState( savedState );
				return;
			}

			object[] values = (object[])savedState;
            object savedState1;
			int i = 0;

			// Slot 0 is the bag and slots 1 to 4 are the normal, hover, pressed and disabled
			// styles, matching the order in SaveViewState; a shorter array skips the missing
			// trailing slots, and a null slot leaves that part untouched.
			if ( values.Length > i && null != ( savedState1 = values[i] ) )
				((IStateManager)this.ViewState).LoadViewState( savedState1 );
			i++;

			// Going through the property creates the style on demand, so state can be restored
			// into a style this request has not touched yet.
			if ( values.Length > i && null != ( savedState1 = values[i] ) )
				((IStateManager)this.ButtonStyle).LoadViewState( savedState1 );
			i++;

			if ( values.Length > i && null != ( savedState1 = values[i] ) )
				((IStateManager)this.ButtonHoverStyle).LoadViewState( savedState1 );
			i++;

			if ( values.Length > i && null != ( savedState1 = values[i] ) )
				((IStateManager)this.ButtonPressedStyle).LoadViewState( savedState1 );
			i++;

			if ( values.Length > i && null != ( savedState1 = values[i] ) )
				((IStateManager)this.ButtonDisabledStyle).LoadViewState( savedState1 );
			i++;

		}

		object IStateManager.SaveViewState()
		{

			// Only the first five slots are filled; the trailing nulls are trimmed below.
			object[] retValue = new Object[12];
			int i = 0;

			// Each slot is null when its object was never created, so untouched parts cost nothing
			// in the saved state.
			retValue[i++] = null != this.viewState ? ((IStateManager)this.viewState).SaveViewState() : null; 

			retValue[i++] = null != this.buttonStyle ? ((IStateManager)this.buttonStyle).SaveViewState() : null; 

			retValue[i++] = null != this.buttonHoverStyle ? ((IStateManager)this.buttonHoverStyle).SaveViewState() : null; 

			retValue[i++] = null != this.buttonPressedStyle ? ((IStateManager)this.buttonPressedStyle).SaveViewState() : null; 

			retValue[i++] = null != this.buttonDisabledStyle ? ((IStateManager)this.buttonDisabledStyle).SaveViewState() : null; 


			// optimization - don't return an array of values if nothing needs to be
			// saved
			for ( ; --i >=0; ) 
				if ( retValue[i] != null )
					break;

			// After the backward scan, i is the last non-null index or -1. For example, with only
			// the bag saved i is 0, and with nothing saved i is -1, which returns the null in slot
			// 0.
			if ( i <= 0 )
				return retValue[0];

			// For example, when the bag and the normal style hold data, i is 1, so a two-element
			// array is built and slots 0 and 1 are copied.
			object[] valuesToSave = new Object[++i];

			for ( ; --i >= 0; ) 
				valuesToSave[i] = retValue[i]; 

			return valuesToSave;
		}

		void IStateManager.TrackViewState()
		{
			// The flag is set before propagating, so anything created from here on through the
			// lazy getters also starts tracking.
			this.isTrackingViewState = true;

			// Only objects that already exist are told to track; those created later pick up the
			// flag in the ViewState getter or in CreateStyle.
			if ( null != this.viewState )
				((IStateManager)this.viewState).TrackViewState();

			if ( null != this.buttonStyle )
				((IStateManager)this.buttonStyle).TrackViewState();
			if ( null != this.buttonHoverStyle )
				((IStateManager)this.buttonHoverStyle).TrackViewState();
			if ( null != this.buttonPressedStyle )
				((IStateManager)this.buttonPressedStyle).TrackViewState();
			if ( null != this.buttonDisabledStyle )
				((IStateManager)this.buttonDisabledStyle).TrackViewState();

		}
		#endregion //System.Web.UI.IStateManager

		#endregion //IStateManager Properties/Methods	
	}

    #endregion //ButtonsAppearance
}
