using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// Class used to style scroll buttons of tab strip
	/// </summary>
	public class ScrollButtons : IStateManager
	{
		internal Infragistics.WebUI.Shared.Style style;
		internal Infragistics.WebUI.Shared.Style hoverStyle;
		internal Infragistics.WebUI.Shared.Style pressedStyle;
		internal Infragistics.WebUI.Shared.Style disabledStyle;
		private ScrollButton leftButton;
		private ScrollButton rightButton;
		private MoreTabs moreTabs;
		internal System.Web.UI.StateBag viewState;

		private bool isTrackingViewState;

		/// <summary>
		/// Keys into the one StateBag that ScrollButtons, both ScrollButton objects and MoreTabs
		/// all share, so every letter must stay unique across them. The left and right images get
		/// separate keys because both buttons write into the same bag. Changing a letter stops
		/// state saved under the old letter from being read back.
		/// </summary>
		internal const string		ImageLeftID				= "A";
		internal const string		HoverImageLeftID		= "B";
		internal const string		PressedImageLeftID		= "C";
		internal const string		DisabledImageLeftID		= "D";
		internal const string		ImageRightID			= "E";
		internal const string		HoverImageRightID		= "F";
		internal const string		PressedImageRightID		= "H";
		internal const string		DisabledImageRightID	= "G";
		internal const string		StretchRightID			= "I";
		internal const string		StretchLeftID			= "J";
		internal const string		OuterBorderColorID		= "K";
		internal const string		MoreTabsImageOnRightID	= "O";
		internal const string		MoreTabsImageOnLeftID	= "P";
		internal const string		MoreTabsVisibilityID	= "R";
		private const string		ShowPartialTabsID		= "S";
		private const string		AllowScrollToLastTabID	= "T";
		private const string		UseBrowserDefaultsID	= "U";
		private const string		VisibilityID			= "V";
		private const string		DelayID					= "W";
		private const string		VerticalAlignID			= "Y";
		private const int			DefDelay				= 300;
		private const ScrollButtonsVisibility	DefVisibility			= ScrollButtonsVisibility.OnRight;
		internal const ScrollButtonsVisibility	DefMoreTabsVisibility	= ScrollButtonsVisibility.None;

		private RenderProps owner;

		/// <summary>
		/// The owner may already be tracking when this object is created lazily. Tracking starts
		/// here too, so that later changes are recorded in view state.
		/// </summary>
		internal ScrollButtons( RenderProps owner )
		{
			this.owner = owner;
			if ( owner.IsTrackingViewState )
				((IStateManager)this).TrackViewState();
		}

		/// <summary>
		/// Style for the scroll buttons (read only)
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_Style"),
			TypeConverter( typeof( ExpandableObjectConverter ) ),
			PersistenceMode( PersistenceMode.InnerProperty )
		]
		public Infragistics.WebUI.Shared.Style Style
		{
			// The style is created on first access with the current tracking state. Reading the
			// property therefore allocates a style, while the ShouldSerialize and Reset members
			// read the field so that they do not.
			get
			{
				if ( null == this.style )
				{
					this.style = this.CreateStyle();
				}
				return style;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeStyle()
		{
			// The style is serialized only when it holds data; a style never created stays null
			// here.
			return Infragistics.WebUI.Shared.Style.HasData( this.style );
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetStyle()
		{
			// Only a style with data is reset, so no style is allocated and the designer is not
			// notified when nothing changes.
			if ( this.ShouldSerializeStyle() )
			{
				this.style.Reset();
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// Style used when mouse is over the scroll arrows
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_HoverStyle"),
			PersistenceMode( PersistenceMode.InnerProperty ),
			TypeConverter( typeof( ExpandableObjectConverter ) )
		]
		public Infragistics.WebUI.Shared.Style HoverStyle
		{
			get
			{
				if ( null == this.hoverStyle )
				{
					this.hoverStyle = this.CreateStyle();
				}
				return this.hoverStyle;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeHoverStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.hoverStyle );
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetHoverStyle()
		{
			if ( this.ShouldSerializeHoverStyle() )
			{
				this.hoverStyle.Reset();
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// Style of the scroll arrows when clicked
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_PressedStyle"),
			PersistenceMode( PersistenceMode.InnerProperty ),
			TypeConverter( typeof( ExpandableObjectConverter ) )
		]
		public Infragistics.WebUI.Shared.Style PressedStyle
		{
			get
			{
				if ( null == this.pressedStyle )
				{
					this.pressedStyle = this.CreateStyle();
				}
				return this.pressedStyle;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializePressedStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.pressedStyle );
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetPressedStyle()
		{
			if ( this.ShouldSerializePressedStyle() )
			{
				this.pressedStyle.Reset();
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// Style of the scroll arrows when disabled
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_DisabledStyle"),
			PersistenceMode( PersistenceMode.InnerProperty ),
			TypeConverter( typeof( ExpandableObjectConverter ) )
		]
		public Infragistics.WebUI.Shared.Style DisabledStyle
		{
			get
			{
				if ( null == this.disabledStyle )
				{
					this.disabledStyle = this.CreateStyle();
				}
				return this.disabledStyle;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDisabledStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData( this.disabledStyle );
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetDisabledStyle()
		{
			if ( this.ShouldSerializeDisabledStyle() )
			{
				this.disabledStyle.Reset();
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// Left Scroll Button (read only)
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_LeftButton"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter( typeof( ExpandableObjectConverter ) )
		]
		public Infragistics.WebUI.WebSchedule.UltraWebTab.ScrollButton LeftButton
		{
			get
			{
				// The flag passed to the constructor picks the left or right key set for every
				// image and stretch property.
				if ( null == this.leftButton )
				{
					this.leftButton = new ScrollButton( true );
				}
				// The owner is set again on every access, so the button always reads and writes
				// this object's StateBag.
				this.leftButton.owner = this;
				return this.leftButton;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLeftButton()
		{
			// A null field means the button was never touched, which counts the same as empty.
			return null != this.leftButton && !this.leftButton.IsEmpty();
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetLeftButton()
		{
			if ( null != this.leftButton )
			{
				this.leftButton.Reset( );
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// Right Scroll Button (read only)
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_RightButton"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter( typeof( ExpandableObjectConverter ) )
		]
		public Infragistics.WebUI.WebSchedule.UltraWebTab.ScrollButton RightButton
		{
			get
			{
				if ( null == this.rightButton )
				{
					this.rightButton = new ScrollButton( false );
				}
				this.rightButton.owner = this;
				return this.rightButton;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeRightButton()
		{
			return null != this.rightButton && !this.rightButton.IsEmpty();
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetRightButton()
		{
			if ( null != this.rightButton )
			{
				this.rightButton.Reset( );
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// More tabs indicator (read only)
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_MoreTabs"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter( typeof( ExpandableObjectConverter ) )
		]
		public Infragistics.WebUI.WebSchedule.UltraWebTab.MoreTabs MoreTabs
		{
			get
			{
				if ( null == this.moreTabs )
				{
					// MoreTabs has no state of its own and keeps its values in this object's bag
					// through owner.
					this.moreTabs = new MoreTabs(  );
				}
				this.moreTabs.owner = this;
				return this.moreTabs;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeMoreTabs()
		{
			return null != this.moreTabs && !this.moreTabs.IsEmpty();
		}

		[EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetMoreTabs()
		{
			if ( null != this.moreTabs )
			{
				this.moreTabs.Reset( );
				this.UpdateDesigner();
			}
		}

		/// <summary>
		/// Whether to use the browsers default behavior of rendering buttons relative to align
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_UseBrowserDefaults"),
			DefaultValue(true)
		]
		public bool UseBrowserDefaults
		{
			get
			{
				return StyleHelper.GetProp( this.ViewState, UseBrowserDefaultsID, true );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, UseBrowserDefaultsID, value, true );
			}
		}

		/// <summary>
		/// The time the scroll buttons will scroll when they are pressed.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_Delay"),
			DefaultValue(DefDelay)
		]
		public int Delay
		{
			get
			{
				// The default is returned while the key is absent from the bag.
				return StyleHelper.GetProp( this.ViewState, DelayID, DefDelay );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, DelayID, value, DefDelay );
			}
		}

		/// <summary>
		/// Where the scroll buttons are displayed in relation to the tabstrip.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_Visibility"),
			DefaultValue(DefVisibility)
		]
		public ScrollButtonsVisibility Visibility
		{
			get
			{
				// Enums are stored as int and cast back on read; the default is passed as int to
				// match.
				return (ScrollButtonsVisibility)StyleHelper.GetProp( this.ViewState, VisibilityID, (int)DefVisibility );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, VisibilityID, (int)value, (int)DefVisibility );
			}
		}

		/// <summary>
		/// Specifies the vartical align alignment of the scroll buttons. This can be different then the tab strip.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_VerticalAlign"),
			DefaultValue(VerticalAlign.NotSet)
		]
		public VerticalAlign VerticalAlign
		{
			get
			{
				return (VerticalAlign)StyleHelper.GetProp( this.ViewState, VerticalAlignID, (int)VerticalAlign.NotSet );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, VerticalAlignID, (int)value, (int)VerticalAlign.NotSet );
			}
		}

		/// <summary>
		/// Whether partial tabs are displayed to the right of the scroll buttons
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_ShowPartialTabs"),
			DefaultValue(true)
		]
		public bool ShowPartialTabs
		{
			get
			{
				return StyleHelper.GetProp( this.ViewState, ShowPartialTabsID, true );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, ShowPartialTabsID, value, true );
			}
		}

		/// <summary>
		/// Whether the scroll buttons may scroll up to the last tab
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_AllowScrollToLastTab"),
			DefaultValue(false)
		]
		public bool AllowScrollToLastTab
		{
			get
			{
				return StyleHelper.GetProp( this.ViewState, AllowScrollToLastTabID, false );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, AllowScrollToLastTabID, value, false );
			}
		}

		/// <summary>
		/// Sets the color for drawing the flat border around each scroll bar. If not specified the color will
		/// be the same as the background color of the scroll buttons. Only valid if CSS is not used (UseCss =false)
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_OuterBorderColor"),
			DefaultValue(typeof(Color),"")
		]
		public System.Drawing.Color OuterBorderColor
		{
			get
			{
				return StyleHelper.GetProp( this.ViewState, OuterBorderColorID, Color.Empty );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, OuterBorderColorID, value, Color.Empty );
			}
		}

		/// <summary>
		/// The designer of owner.owner is notified under the name "ScrollButtons", the same name
		/// CreateStyle registers.
		/// </summary>
		internal void UpdateDesigner()
		{
			if(null != this.owner)
			{
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this.owner.owner, "ScrollButtons");
			}
		}

		private Infragistics.WebUI.Shared.Style CreateStyle()
		{
			// The new style copies this object's tracking state, so changes made to it after
			// tracking began are saved.
			Infragistics.WebUI.Shared.Style st = new Infragistics.WebUI.Shared.Style( this.isTrackingViewState );
			if ( null != this.owner )
			{
				st.SetDesignerOwner(this.owner.owner, "ScrollButtons");
			}
			return st;
		}

		/// <summary>
		/// Overridden. Returns a user friendly string for the object
		/// </summary>
		public override string ToString() { return this.Visibility.ToString(); }

		/// <summary>
		/// Reset the object to its default initialized state.
		/// </summary>
		public void Reset()
		{
			// The styles and child objects are reset first, then the plain values are written back
			// to their defaults.
			this.ResetStyle( );
			this.ResetHoverStyle( );
			this.ResetPressedStyle( );
			this.ResetDisabledStyle( );
			this.ResetLeftButton( );
			this.ResetRightButton( );
			this.ResetMoreTabs();

			this.Visibility = DefVisibility;
			this.Delay = DefDelay;
			this.UseBrowserDefaults = true;
			this.AllowScrollToLastTab = false;
			this.ShowPartialTabs=true;
			this.VerticalAlign=VerticalAlign.NotSet;
		}

		/// <summary>
		/// Copies the properties from another instance of the object.
		/// </summary>
		public void CopyFrom( ScrollButtons source )
		{
			// A null source resets this object instead of copying.
			if ( source == null ) { this.Reset(); return; }

			this.Visibility = source.Visibility;
			this.UseBrowserDefaults = source.UseBrowserDefaults;
			this.Delay = source.Delay;
			this.VerticalAlign=source.VerticalAlign;
			this.ShowPartialTabs = source.ShowPartialTabs;
			this.AllowScrollToLastTab = source.AllowScrollToLastTab;
			this.OuterBorderColor = source.OuterBorderColor;
			// Source fields are passed rather than properties, so a child the source never created
			// arrives as null and the child resets itself instead of allocating one on the source.
			this.LeftButton.CopyFrom( source.leftButton );
			this.RightButton.CopyFrom( source.rightButton );
			this.MoreTabs.CopyFrom( source.moreTabs );
			// Merge receives the source's style field, which may be null when the source never
			// created that style.
			this.Style.Merge(source.style, true);
			this.HoverStyle.Merge(source.hoverStyle, true);
			this.PressedStyle.Merge(source.pressedStyle, true);
			this.DisabledStyle.Merge(source.disabledStyle, true);
		}

		/// <summary>
		/// Returns true if all the properties are empty. 
		/// </summary>
		public bool IsEmpty()
		{
			// True only when no style or child has data and every plain value equals its default.
			return !this.ShouldSerializeStyle() &&
				!this.ShouldSerializeHoverStyle() &&
				!this.ShouldSerializePressedStyle() &&
				!this.ShouldSerializeDisabledStyle() &&
				!this.ShouldSerializeLeftButton() &&
				!this.ShouldSerializeRightButton() &&
				!this.ShouldSerializeMoreTabs() &&
				this.Delay == DefDelay && 
				this.UseBrowserDefaults &&
				this.ShowPartialTabs &&
				!this.AllowScrollToLastTab &&
				this.Visibility == DefVisibility &&
				this.VerticalAlign==VerticalAlign.NotSet &&
				this.OuterBorderColor.IsEmpty;
		}

		/// <summary>
		/// Get a refereence to the WebControl's ViewState
		/// </summary>
		internal System.Web.UI.StateBag ViewState
		{
			get
			{
				if ( null == this.viewState )
				{
					// StateBag(false) makes keys case-sensitive. The bag is created lazily and
					// starts tracking if this object already tracks, so changes made from then on
					// are saved.
					this.viewState = new System.Web.UI.StateBag( false );
					if ( this.isTrackingViewState )
					{
						((IStateManager)this.viewState).TrackViewState( );
					}
				}
				return this.viewState;
			}
		}

		#region Implementation of IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		/// <summary>
		/// Layout is [bag, style, hover, pressed, disabled]. Shorter arrays are accepted and null
		/// slots are skipped, matching the trimmed output of SaveViewState.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			if ( savedState is object[] )
			{
				object[] state = (object[])savedState;
				int i = 0;
				if ( state.Length > i && null != state[i] )
					((IStateManager)this.ViewState).LoadViewState( state[i] );
				++i;
				if ( state.Length > i && null != state[i] )
					((IStateManager)this.Style).LoadViewState( state[i] );
				++i;	

				if ( state.Length > i && null != state[i] )
					((IStateManager)this.HoverStyle).LoadViewState( state[i] );
				++i;
				
				if ( state.Length > i && null != state[i] )
					((IStateManager)this.PressedStyle).LoadViewState( state[i] );
				++i;

				if ( state.Length > i && null != state[i] )
					((IStateManager)this.DisabledStyle).LoadViewState( state[i] );
				++i;
			}
			else if ( null != savedState )
				((IStateManager)this.ViewState).LoadViewState( savedState );
		}

		object IStateManager.SaveViewState()
		{
			// The slot order must match LoadViewState exactly.
			object[] states = new object[ 5 ];
			int count = 0;
			states[count++] = (null != this.viewState)
				? ((IStateManager)this.viewState).SaveViewState()
				: null;
			states[count++] = (null != this.style)
				? ((IStateManager)this.style).SaveViewState()
				: null;
			states[count++] = (null != this.hoverStyle)
				? ((IStateManager)this.hoverStyle).SaveViewState()
				: null;
			states[count++] = (null != this.pressedStyle)
				? ((IStateManager)this.pressedStyle).SaveViewState()
				: null;
			states[count++] = (null != this.disabledStyle)
				? ((IStateManager)this.disabledStyle).SaveViewState()
				: null;

			// Trailing null slots are trimmed. For example, if only the bag and style have state,
			// the loop stops at index 1 and a two-element array is returned.
			while ( count-- > 0 )
			{
				if ( null != states[count] )
					break;
			}

			// When only slot 0 can be non-null it is returned bare, or null when nothing has
			// state.
			if ( count <= 0 )
				return states[0];
			
			object[] rets = new object[ ++count ];
			while ( count-- > 0 )
			{
				rets[count] = states[count];
			}
			return rets;
		}

		void IStateManager.TrackViewState()
		{
			// Repeat calls do nothing; only parts already created start tracking, and parts
			// created later pick up the flag.
			if ( this.isTrackingViewState ) return;

			this.isTrackingViewState = true;
			if ( null != this.viewState ) ((IStateManager)this.viewState).TrackViewState();
			if ( null != this.style ) ((IStateManager)this.style).TrackViewState( );
			if ( null != this.hoverStyle ) ((IStateManager)this.hoverStyle).TrackViewState( );
			if ( null != this.pressedStyle ) ((IStateManager)this.pressedStyle).TrackViewState( );
			if ( null != this.disabledStyle ) ((IStateManager)this.disabledStyle).TrackViewState( );
		}
		#endregion

	}



	/// <summary>
	/// Style used for scroll buttons
	/// </summary>
	public class ScrollButton
	{
		/// <summary>
		/// Set by ScrollButtons.LeftButton and RightButton; until then ViewState is null.
		/// </summary>
		internal ScrollButtons owner;
		private bool left = true;

		internal ScrollButton( bool left )
		{
			this.left = left;
		}

		/// <summary>
		/// The image used to display the scroll button. This overrides the image set by
		/// ScrollButtons.ImageLeft and ScrollButtons.ImageRight
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_Image"),
			Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor )),
			DefaultValue("")
		]
		public string Image
		{
			get
			{
				return this.left ? 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.ImageLeftID, string.Empty ) : 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.ImageRightID, string.Empty );
			}
			set
			{
				if(this.left)
					StyleHelper.SetProp( this.ViewState, ScrollButtons.ImageLeftID, value, string.Empty );
				else
					StyleHelper.SetProp( this.ViewState, ScrollButtons.ImageRightID, value, string.Empty );
			}
		}

		/// <summary>
		/// The image used to display the scroll button when the mouse is over the scroll arrows.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_HoverImage"),
			Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor )),
			DefaultValue("")
		]
		public string HoverImage
		{
			get
			{
				return this.left ? 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.HoverImageLeftID, string.Empty ) : 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.HoverImageRightID, string.Empty );
			}
			set
			{
				if(this.left)
					StyleHelper.SetProp( this.ViewState, ScrollButtons.HoverImageLeftID, value, string.Empty );
				else
					StyleHelper.SetProp( this.ViewState, ScrollButtons.HoverImageRightID, value, string.Empty );
			}
		}

		/// <summary>
		/// The image used to display the scroll button when the mouse pressed down on the scroll arrows.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_PressedImage"),
			Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor )),
			DefaultValue("")
		]
		public string PressedImage
		{
			get
			{
				return this.left ? 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.PressedImageLeftID, string.Empty ) : 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.PressedImageRightID, string.Empty );
			}
			set
			{
				if(this.left)
					StyleHelper.SetProp( this.ViewState, ScrollButtons.PressedImageLeftID, value, string.Empty );
				else
					StyleHelper.SetProp( this.ViewState, ScrollButtons.PressedImageRightID, value, string.Empty );
			}
		}

		/// <summary>
		/// The image used to display the scroll button when disabled.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_DisabledImage"),
			Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor )),
			DefaultValue("")
		]
		public string DisabledImage
		{
			get
			{
				return this.left ? 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.DisabledImageLeftID, string.Empty ) : 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.DisabledImageRightID, string.Empty );
			}
			set
			{
				if(this.left)
					StyleHelper.SetProp( this.ViewState, ScrollButtons.DisabledImageLeftID, value, string.Empty );
				else
					StyleHelper.SetProp( this.ViewState, ScrollButtons.DisabledImageRightID, value, string.Empty );
			}
		}

		/// <summary>
		/// Whether to stretch the scroll buttons to fit the height of the tabstrip
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_Stretch"),
			DefaultValue(false)
		]
		public bool Stretch
		{
			get
			{
				return this.left ? 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.StretchLeftID, false ) : 
					StyleHelper.GetProp( this.ViewState, ScrollButtons.StretchRightID, false );
			}
			set
			{
				if(this.left)
					StyleHelper.SetProp( this.ViewState, ScrollButtons.StretchLeftID, value, false );
				else
					StyleHelper.SetProp( this.ViewState, ScrollButtons.StretchRightID, value, false );
			}
		}

		/// <summary>
		/// Overridden. Returns a user friendly string for the object
		/// </summary>
		public override string ToString()
		{
			// An empty button shows as blank in the designer grid; otherwise it shows a localized
			// marker text.
			if ( this.IsEmpty() ) return String.Empty;
			return SR.GetString( "UltraWebTab_HasData" );
		}

		/// <summary>
		/// Reset the object to its default initialized state.
		/// </summary>
		public void Reset()
		{
			this.Image = String.Empty;
			this.HoverImage = String.Empty;
			this.PressedImage = String.Empty;
			this.DisabledImage = String.Empty;
		}

		/// <summary>
		/// Copies the properties from another instance of the object.
		/// </summary>
		public void CopyFrom( ScrollButton source )
		{
			if ( source == null ) { this.Reset(); return; }

			this.Image = source.Image ;
			this.HoverImage = source.HoverImage ;
			this.PressedImage = source.PressedImage;
			this.DisabledImage = source.DisabledImage ;
			this.Stretch = source.Stretch;
		}

		/// <summary>
		/// Returns true if all the properties are empty.
		/// </summary>
		public bool IsEmpty()
		{
			// The four images and Stretch are checked here.
			return this.Image.Length == 0 &&
				this.HoverImage.Length == 0 &&
				this.PressedImage.Length == 0 &&
				this.DisabledImage.Length == 0 &&
				!this.Stretch;
		}

		/// <summary>
		/// Get a reference to the StateBag
		/// </summary>
		internal System.Web.UI.StateBag ViewState
		{
			get
			{
				return null != this.owner ? this.owner.ViewState : null;
			}
		}
	}

	/// <summary>
	/// Style to use for more tabs indicator
	/// </summary>
	public class MoreTabs
	{
		/// <summary>
		/// The default for both images, also used by Reset and IsEmpty.
		/// </summary>
		private const string		DefMoreTabs				= "...";
		internal ScrollButtons owner;
		
		/// <summary>
		/// The image used to display the more tab indicator. When the Alignment is left, then ImageOnLeft is used
		/// when ImageOnRight used to display the indicator when the tabs are all left aligned. This overrides the image 
		/// set by ScrollButtons.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_MoreTabsImageOnRight"),
			Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor )),
			DefaultValue(DefMoreTabs)
		]
		public string ImageOnRight
		{
			get
			{
				return StyleHelper.GetProp( this.ViewState, ScrollButtons.MoreTabsImageOnRightID, DefMoreTabs );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, ScrollButtons.MoreTabsImageOnRightID, value, DefMoreTabs );
			}
		}

		/// <summary>
		/// The image used to display the more tab indicator when the Alignment of the tab strip
		/// is right.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_MoreTabsImageOnLeft"),
			Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor )),
			DefaultValue(DefMoreTabs)
		]
		public string ImageOnLeft
		{
			get
			{
				return StyleHelper.GetProp( this.ViewState, ScrollButtons.MoreTabsImageOnLeftID, DefMoreTabs );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, ScrollButtons.MoreTabsImageOnLeftID, value, DefMoreTabs );
			}
		}
				
		/// <summary>
		/// Whether more tabs indicator is visible.
		/// </summary>
		[
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ScrollButtons_MoreTabsVisibility"),
			DefaultValue(ScrollButtons.DefMoreTabsVisibility)
		]
		public ScrollButtonsVisibility Visibility
		{
			get
			{
				return (ScrollButtonsVisibility)StyleHelper.GetProp( this.ViewState, ScrollButtons.MoreTabsVisibilityID, (int)ScrollButtons.DefMoreTabsVisibility );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, ScrollButtons.MoreTabsVisibilityID, (int)value, (int)ScrollButtons.DefMoreTabsVisibility );
			}
		}

		/// <summary>
		/// Overridden. Returns a user friendly string for the object
		/// </summary>
		public override string ToString() { return this.Visibility.ToString(); }

		/// <summary>
		/// Reset the object to its default initialized state.
		/// </summary>
		public void Reset()
		{
			this.ImageOnLeft = DefMoreTabs;
			this.ImageOnRight = DefMoreTabs;
			this.Visibility = ScrollButtons.DefMoreTabsVisibility;
		}

		/// <summary>
		/// Copies the properties from another instance of the object.
		/// </summary>
		public void CopyFrom( MoreTabs source )
		{
			if ( source == null ) { this.Reset(); return; }

			this.ImageOnLeft = source.ImageOnLeft;
			this.ImageOnRight = source.ImageOnRight;
			this.Visibility = source.Visibility;
		}

		/// <summary>
		/// Returns true if all the properties are empty. 
		/// </summary>
		public bool IsEmpty()
		{
			// Empty means both images still equal the default and Visibility equals the default.
			return DefMoreTabs.Equals( this.ImageOnLeft ) &&
				DefMoreTabs.Equals( this.ImageOnRight ) &&
				this.Visibility == ScrollButtons.DefMoreTabsVisibility;
		}

		/// <summary>
		/// Get a refereence to the WebControl's ViewState
		/// </summary>
		internal System.Web.UI.StateBag ViewState
		{
			get
			{
				return null != this.owner ? this.owner.ViewState : null;
			}
		}
	}
}
