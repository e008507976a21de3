using System;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A class that contains the client events of the <see cref="Infragistics.Web.UI.LayoutControls.WebTab"/> class.
	/// </summary>
	public class TabClientEvents : ClientEventsBase
	{
		#region Constants

		/// <summary>
		/// Each event ID is the slot its function name is stored under through GetProperty and
		/// SetProperty. The IDs run without gaps from 3 to 35, so there are 33 of them. The first
		/// ID, 3, sits three past zero, and no ID below 3 is defined or used in this class. A new
		/// event needs the next free ID, a matching entry at the same position in _namesLocal, and
		/// an increase to both counts below.
		/// </summary>
		private const int MouseOverID = 3;
		private const int MouseOutID = 4;
		private const int MouseDownID = 5;
		private const int ScrollingID = 6;
		private const int ScrolledID = 7;
		private const int SelectedIndexChangingID = 8;
		private const int SelectedIndexChangedID = 9;
		private const int LoadedID = 10;
		private const int TabClosingID = 11;
		private const int TabClosedID = 12;
		private const int AjaxSubmittingID = 13;
		private const int AjaxSubmittedID = 14;
		private const int AjaxLoadedID = 15;
		private const int UrlSubmittingID = 16;
		private const int UrlSubmittedID = 17;
		private const int UrlLoadRequestID = 18;
		private const int UrlLoadedID = 19;
		private const int IndicatorShowID = 20;
		private const int IndicatorHideID = 21;
		private const int FocusID = 22;
		private const int BlurID = 23;
		private const int KeyDownID = 24;
		private const int ActiveTabChangeID = 25;
		private const int TabMovingStartID = 26;
		private const int TabMovingID = 27;
		private const int TabMovedID = 28;
		private const int TabMovingEndID = 29;
		private const int TabMovedEndID = 30;
		private const int TabAddingID = 31;
		private const int TabAddedID = 32;
		private const int TabAddAnimationEndedID = 33;
		private const int StartEditingID = 34;
		private const int EndEditingID = 35;
		/// <summary>
		/// This must equal the number of entries in _namesLocal and the number of IDs declared
		/// above: 33, which is 35 - 3 + 1. If one of the three is changed without the others, the
		/// names stop lining up with their IDs.
		/// </summary>
		private const int NumberOfPropertiesLocal = 33;

		/// <summary>
		/// Defines the number of supported properties.
		/// </summary>
		protected const int NumberOfProperties = 36;
		#endregion //Constants

		#region Constructor

		/// <summary>
		/// This stays null until AutoPostBackFlags is first read. After that it holds the owner's
		/// flags object, and the owner is never asked again.
		/// </summary>
		private TabAutoPostBackFlags _autoPostBack;

		/// <summary>
		/// Initializes a new instance of the ClientEvents class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="trackViewState"></param>
		protected internal TabClientEvents ( WebTab owner, bool trackViewState ) : base(owner, trackViewState)
		{
			// This registers the client-side names of this control's events with the base class.
			// The order of _namesLocal is what ties each name to its ID, so the array must not be
			// reordered on its own.
			this.AddNames( _namesLocal );
		} 
		#endregion //Constructor

		#region Private Members

		/// <summary>
		/// This is a lazily cached view of the owning WebTab's post-back settings, read by
		/// PostBackAction. The cache keeps the first object the owner returns. If the owner later
		/// swaps in a different flags object, this class keeps reporting the old one.
		/// </summary>
		private TabAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// The comparison with null relies on TabAutoPostBackFlags being a reference type.
				// That check is what makes the fetch happen only once per instance.
				if ( _autoPostBack == null )
				{
					// The constructor only accepts a WebTab, so the "as" cast yields the owner in
					// normal use. If Owner were ever some other control, the cast would give null,
					// and this line would throw a NullReferenceException.
					_autoPostBack = ( this.Owner as WebTab ).AutoPostBackFlags;
				}
				return _autoPostBack;
			}
		}



		#endregion // Private Members

		#region Public Properties

		#region MouseOver

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onMouseOver event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOver")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string MouseOver
		{
			get
			{
				// Every getter in this class reads its slot by ID. The DefaultValue of "" on each
				// property is what the designer treats as "no handler".
				return this.GetProperty( MouseOverID );
			}
			set
			{
				// Every setter in this class writes its slot by ID. Whether the base class records
				// the value in view state is governed by the trackViewState flag given to the
				// constructor.
				this.SetProperty( MouseOverID, value );
			}
		}
		#endregion //MouseOver

		#region MouseOut

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onMouseOut event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOut")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string MouseOut
		{
			get	
			{
				return this.GetProperty( MouseOutID );
			}
			set
			{
				this.SetProperty( MouseOutID, value );
			}
		}
		#endregion //MouseOut

		#region MouseDown

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onMouseDown event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_MouseDown")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string MouseDown
		{
			get	
			{
				return this.GetProperty( MouseDownID );
			}
			set
			{
				this.SetProperty( MouseDownID, value );
			}
		}
		#endregion //MouseDown

		#region Scrolling

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onScrolling event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolling")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string Scrolling
		{
			get	
			{
				return this.GetProperty( ScrollingID );
			}
			set
			{
				this.SetProperty( ScrollingID, value );
			}
		}
		#endregion //Scrolling

		#region Scrolled

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onScrolled event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolled")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string Scrolled
		{
			get	
			{
				return this.GetProperty( ScrolledID );
			}
			set
			{
				this.SetProperty( ScrolledID, value );
			}
		}
		#endregion //Scrolled

		#region SelectedIndexChanging

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onSelectedIndexChanging event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string SelectedIndexChanging
		{
			get	
			{
				// The handler named here runs before the selection changes. Its event-args type is
				// the cancel-capable kind, as opposed to the post-back kind used by
				// SelectedIndexChanged. PostBackAction gives no post-back to this ID.
				return this.GetProperty( SelectedIndexChangingID );
			}
			set
			{
				this.SetProperty( SelectedIndexChangingID, value );
			}
		}
		#endregion //SelectedIndexChanging

		#region SelectedIndexChanged

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onSelectedIndexChanged event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string SelectedIndexChanged
		{
			get	
			{
				// This is one of only four events that PostBackAction can turn into a post-back.
				// Whether it does so depends on AutoPostBackFlags.SelectedIndexChanged.
				return this.GetProperty( SelectedIndexChangedID );
			}
			set
			{
				this.SetProperty( SelectedIndexChangedID, value );
			}
		}
		#endregion //SelectedIndexChanged

		#region Loaded

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onLoaded event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_Loaded")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string Loaded
		{
			get	
			{
				return this.GetProperty( LoadedID );
			}
			set
			{
				this.SetProperty( LoadedID, value );
			}
		}
		#endregion //Loaded

		#region TabClosing

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabClosing event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_TabClosing")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabClosing
		{
			get	
			{
				// This is the cancel-capable step that comes before TabClosed. This ID falls
				// through to the default case in PostBackAction, so it never posts back on its own
				// account.
				return this.GetProperty( TabClosingID );
			}
			set
			{
				this.SetProperty( TabClosingID, value );
			}
		}
		#endregion //TabClosing

		#region TabClosed

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabClosed event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_TabClosed")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabClosed
		{
			get	
			{
				// This can post back, depending on AutoPostBackFlags.TabClosed. Its arguments are
				// declared as TabItemPostBackEventArgs, which fits that role.
				return this.GetProperty( TabClosedID );
			}
			set
			{
				this.SetProperty( TabClosedID, value );
			}
		}
		#endregion //TabClosed

		#region AjaxSubmitting

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onAjaxSubmitting event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string AjaxSubmitting
		{
			get	
			{
				return this.GetProperty( AjaxSubmittingID );
			}
			set
			{
				this.SetProperty( AjaxSubmittingID, value );
			}
		}
		#endregion //AjaxSubmitting

		#region AjaxSubmitted

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onAjaxSubmitted event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string AjaxSubmitted
		{
			get	
			{
				return this.GetProperty( AjaxSubmittedID );
			}
			set
			{
				this.SetProperty( AjaxSubmittedID, value );
			}
		}
		#endregion //AjaxSubmitted

		#region AjaxLoaded

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onAjaxLoaded event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string AjaxLoaded
		{
			get	
			{
				return this.GetProperty( AjaxLoadedID );
			}
			set
			{
				this.SetProperty( AjaxLoadedID, value );
			}
		}
		#endregion //AjaxLoaded

		#region UrlSubmitting

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onUrlSubmitting event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string UrlSubmitting
		{
			get	
			{
				return this.GetProperty( UrlSubmittingID );
			}
			set
			{
				this.SetProperty( UrlSubmittingID, value );
			}
		}
		#endregion //UrlSubmitting

		#region UrlSubmitted

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onUrlSubmitted event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string UrlSubmitted
		{
			get	
			{
				return this.GetProperty( UrlSubmittedID );
			}
			set
			{
				this.SetProperty( UrlSubmittedID, value );
			}
		}
		#endregion //UrlSubmitted

		#region UrlLoadRequest

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onUrlLoadRequest event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string UrlLoadRequest
		{
			get	
			{
				return this.GetProperty( UrlLoadRequestID );
			}
			set
			{
				this.SetProperty( UrlLoadRequestID, value );
			}
		}
		#endregion //UrlLoadRequest

		#region UrlLoaded

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onUrlLoaded event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoaded")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string UrlLoaded
		{
			get	
			{
				return this.GetProperty( UrlLoadedID );
			}
			set
			{
				this.SetProperty( UrlLoadedID, value );
			}
		}
		#endregion //UrlLoaded

		#region IndicatorShow

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onIndicatorShow event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorShow")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string IndicatorShow
		{
			get	
			{
				return this.GetProperty( IndicatorShowID );
			}
			set
			{
				this.SetProperty( IndicatorShowID, value );
			}
		}
		#endregion //IndicatorShow

		#region IndicatorHide

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onIndicatorHide event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorHide")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string IndicatorHide
		{
			get	
			{
				return this.GetProperty( IndicatorHideID );
			}
			set
			{
				this.SetProperty( IndicatorHideID, value );
			}
		}
		#endregion //IndicatorHide

		#region Focus

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onFocus event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_Focus")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string Focus
		{
			get	
			{
				return this.GetProperty( FocusID );
			}
			set
			{
				this.SetProperty( FocusID, value );
			}
		}
		#endregion //Focus

		#region Blur

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onBlur event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_Blur")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string Blur
		{
			get	
			{
				return this.GetProperty( BlurID );
			}
			set
			{
				this.SetProperty( BlurID, value );
			}
		}
		#endregion //Blur

		#region KeyDown

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onKeyDown event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_KeyDown")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string KeyDown
		{
			get	
			{
				return this.GetProperty( KeyDownID );
			}
			set
			{
				this.SetProperty( KeyDownID, value );
			}
		}
		#endregion //KeyDown

		#region ActiveTabChange

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onActiveTabChange event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string ActiveTabChange
		{
			get	
			{
				return this.GetProperty( ActiveTabChangeID );
			}
			set
			{
				this.SetProperty( ActiveTabChangeID, value );
			}
		}
		#endregion //ActiveTabChange

		#region TabMovingStart

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabMovingStart event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingStart")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabMovingStart
		{
			get	
			{
				// The four moving events share TabMovingEventArgs or TabMovedEventArgs. Of the
				// whole moving sequence, only TabMovedEnd is checked for a post-back.
				return this.GetProperty( TabMovingStartID );
			}
			set
			{
				this.SetProperty( TabMovingStartID, value );
			}
		}
		#endregion //TabMovingStart

		#region TabMoving

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabMoving event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_TabMoving")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabMoving
		{
			get	
			{
				return this.GetProperty( TabMovingID );
			}
			set
			{
				this.SetProperty( TabMovingID, value );
			}
		}
		#endregion //TabMoving

		#region TabMoved

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabMoved event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_TabMoved")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabMoved
		{
			get	
			{
				// TabMoved does not post back, even though the flag that is consulted is called
				// TabMoved. That flag is read only for TabMovedEndID.
				return this.GetProperty( TabMovedID );
			}
			set
			{
				this.SetProperty( TabMovedID, value );
			}
		}
		#endregion //TabMoved

		#region TabMovingEnd

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabMovingEnd event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabMovingEnd
		{
			get	
			{
				return this.GetProperty( TabMovingEndID );
			}
			set
			{
				this.SetProperty( TabMovingEndID, value );
			}
		}
		#endregion //TabMovingEnd

		#region TabMovedEnd

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabMovedEnd event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabMovedEnd
		{
			get	
			{
				// This is the one moving event that can post back. PostBackAction maps it to
				// AutoPostBackFlags.TabMoved, so there is no separate "moved end" flag on the
				// server side.
				return this.GetProperty( TabMovedEndID );
			}
			set
			{
				this.SetProperty( TabMovedEndID, value );
			}
		}
		#endregion //TabMovedEnd

		#region TabAdding
        
		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabAdding event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_TabAdding")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabAdding
		{
			get	
			{
				// This is the cancel-capable step before TabAdded. It never posts back.
				return this.GetProperty( TabAddingID );
			}
			set
			{
				this.SetProperty( TabAddingID, value );
			}
		}
		#endregion //TabAdding

		#region TabAdded

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabAdded event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_TabAdded")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabAdded
		{
			get	
			{
				// This can post back, depending on AutoPostBackFlags.TabAdded.
				// TabAddAnimationEnded, which follows it, never posts back.
				return this.GetProperty( TabAddedID );
			}
			set
			{
				this.SetProperty( TabAddedID, value );
			}
		}
		#endregion //TabAdded

		#region TabAddAnimationEnded

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onTabAddAnimationEnded event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string TabAddAnimationEnded
		{
			get	
			{
				return this.GetProperty( TabAddAnimationEndedID );
			}
			set
			{
				this.SetProperty( TabAddAnimationEndedID, value );
			}
		}
		#endregion //TabAddAnimationEnded

		#region StartEditing

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onStartEditing event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string StartEditing
		{
			get	
			{
				return this.GetProperty( StartEditingID );
			}
			set
			{
				this.SetProperty( StartEditingID, value );
			}
		}
		#endregion //StartEditing

		#region EndEditing

		/// <summary>
		/// Returns or sets the javascript function name that will gets called when the onEndEditing event fires.
		/// </summary>
		[ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs" )]
		[LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[SwitchToDesignView( true )]
		public string EndEditing
		{
			get	
			{
				// EndEditing has its own event-args type, TabItemEndEditingEventArgs. Neither
				// editing event is listed in PostBackAction.
				return this.GetProperty( EndEditingID );
			}
			set
			{
				this.SetProperty( EndEditingID, value );
			}
		}
		#endregion //EndEditing

		#endregion // Public Properties

		#region Protected Members
			
		#region PostBackAction

			/// <summary>
			/// This decides, for one event ID, which post-back setting applies when that event
			/// fires on the client. The argument is an ID from the constants above, not a position
			/// in _namesLocal. Only four IDs can ever yield anything other than Off:
			/// SelectedIndexChanged (9), TabClosed (12), TabAdded (32) and TabMovedEnd (30). Every
			/// other ID, including IDs that do not exist, returns AutoPostBackFlag.Off.
			/// </summary>
			protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
			{
			// The case labels are the private ID constants. Renumbering an ID changes which event
			// posts back here, with no compile error.
			switch ( indexOfClientEventName )
			{
				case SelectedIndexChangedID:
					// The first call to this method triggers the lazy fetch of the owner's flags.
					// After that, every branch reads the same cached object.
					return AutoPostBackFlags.SelectedIndexChanged;
				case TabClosedID:
					return AutoPostBackFlags.TabClosed;
				case TabAddedID:
					return AutoPostBackFlags.TabAdded;
				case TabMovedEndID:
					// The end of a whole move sequence is reported under the TabMoved flag. This
					// maps ID 30 to the flag that shares its name with ID 28.
					return AutoPostBackFlags.TabMoved;
				default:
					// Events that are not listed, such as the cancel-capable "-ing" events, fall
					// through to Off below. This means they never post back because of this class.
					break;
			}
			// Off is the result for every ID not matched above, so returning it is the default
			// behaviour of this method.
			return AutoPostBackFlag.Off;
		}
		#endregion //PostBackAction
		#endregion // Protected Members
	
	    #region Private Vars

		/// <summary>
		/// There are 33 names here, listed in the same order as the IDs from MouseOverID (3)
		/// through EndEditingID (35). For example, "MouseOver" is first, paired with ID 3, and
		/// "EndEditing" is last, paired with ID 35. The array is static and shared by every
		/// instance, and it is passed to AddNames in the constructor. Inserting, removing or
		/// reordering an entry shifts every later name onto a different ID, unless the constants
		/// are changed to match. The count must stay equal to NumberOfPropertiesLocal.
		/// </summary>
		private static string [ ] _namesLocal = new string[ ] { "MouseOver",
"MouseOut",
"MouseDown",
"Scrolling",
"Scrolled",
"SelectedIndexChanging",
"SelectedIndexChanged",
"Loaded",
"TabClosing",
"TabClosed",
"AjaxSubmitting",
"AjaxSubmitted",
"AjaxLoaded",
"UrlSubmitting",
"UrlSubmitted",
"UrlLoadRequest",
"UrlLoaded",
"IndicatorShow",
"IndicatorHide",
"Focus",
"Blur",
"KeyDown",
"ActiveTabChange",
"TabMovingStart",
"TabMoving",
"TabMoved",
"TabMovingEnd",
"TabMovedEnd",
"TabAdding",
"TabAdded",
"TabAddAnimationEnded",
"StartEditing",
"EndEditing" };
		#endregion
	}
}
