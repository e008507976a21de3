/*
 * Exposes the grid's client-side event handlers as seventeen string properties, each stored in the
 * base collection under a fixed integer ID from 3 to 19. The constructor registers the event names
 * with the base class through AddNames, and every property getter and setter passes its ID to
 * GetProperty or SetProperty, so the names array, the ID constants and the property counts must
 * stay aligned. The design-time attributes tell the property grid which editor to open and which
 * sender and argument types a handler receives. PostBackAction overrides the postback choice for
 * two events and defers to the base class for the rest.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// A collection of client-side events that are exposed by <see cref="WebDataGrid"/>.
    /// </summary>
    public class GridClientEvents : ClientEventsBase
    {
        /// <summary>
        /// Event names in the same order as the ID constants: the first entry pairs with ID 3 and
        /// the last, RowRendered, with ID 19, so a name added here needs a matching ID and updated
        /// counts.
        /// </summary>
        private static string[] _namesLocal = new string[] 
        {
            "KeyDown",
            "KeyPress",
            "KeyUp",
            "MouseOver",
            "MouseOut",
            "MouseMove",
            "MouseDown",
            "MouseUp",
            "Click",
            "ContextMenu",
            "DoubleClick",
            "DataBinding",
            "DataBound",
			"HeaderCheckBoxClicking",
            "HeaderCheckBoxClicked",
            "RowRendering",	
            "RowRendered"
        };

        /// <summary>
        /// IDs run consecutively from 3 up to 19; the last three are declared beside their
        /// properties further down rather than here.
        /// </summary>
        private const int KeyDownID = 3;
        private const int KeyPressID = 4;
        private const int KeyUpID = 5;
        private const int MouseOverID = 6;
        private const int MouseOutID = 7;
        private const int MouseMoveID = 8;
        private const int MouseDownID = 9;
        private const int MouseUpID = 10;
        private const int ClickID = 11;
        private const int ContextMenuID = 12;
        private const int DoubleClickID = 13;
        private const int DataBindingID = 14;
        private const int DataBoundID = 15;
        private const int HeaderCheckBoxClickingID = 16;

        /// <summary>
        /// Equals the 17 entries in _namesLocal; the protected total of 20 that follows is the
        /// highest ID, 19, plus one.
        /// </summary>
        private const int NumberOfPropertiesLocal = 17;

        /// <summary>
        /// The total number of properties.
        /// </summary>
        protected const int NumberOfProperties = 20;

        /// <summary>
        /// Assembly-qualified name of the design-time editor that every event property names in its
        /// Editor attribute; it is given as a string, so this assembly needs no compile-time
        /// reference to that editor type.
        /// </summary>
        private const string ClientSideEventEditorType = "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        /// <summary>
        /// Hands the owning grid and the view-state tracking flag to the base class before the
        /// names are registered.
        /// </summary>
        protected internal GridClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the 17 names on every new instance, although the array itself is a single
            // static shared by all instances.
            AddNames(_namesLocal);
        }

        /// <summary>
        /// Client-side event that is triggered when the user presses a key when the control has focus. 
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [NotifyParentProperty(true)]
        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		[SwitchToDesignView(true)]
        public string KeyDown
        {
            get
            {
                // Looks the value up by KeyDownID rather than by name, so the constant must match
                // this event's position in the names array.
                return GetProperty(KeyDownID);
            }
            set
            {
                // Stores the value under the same ID the getter reads; PostBackAction always
                // reports no automatic postback for this ID.
                SetProperty(KeyDownID, value);
            }
        }

		/// <summary>
		/// Same attribute set as KeyDown in a different order; attribute order has no effect on
		/// their meaning.
		/// </summary>
		[Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_GridEventsKeyPress")]
		[SwitchToDesignView(true)]
        public string KeyPress
        {
            get
            {
                return GetProperty(KeyPressID);
            }
            set
            {
                SetProperty(KeyPressID, value);
            }
        }

        /// <summary>
        /// ID 5 completes the three keyboard events, all of which describe BrowserEventArgs for the
        /// handler.
        /// </summary>
        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsKeyUp")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        public string KeyUp
        {
            get
            {
                return GetProperty(KeyUpID);
            }
            set
            {
                SetProperty(KeyUpID, value);
            }
        }

        /// <summary>
        /// From here through DoubleClick the handler is described as receiving ItemEventArgs rather
        /// than BrowserEventArgs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[LocalizedDescription("LD_CV_GridEventsMouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        public string MouseOver
        {
            get
            {
                return GetProperty(MouseOverID);
            }
            set
            {
                SetProperty(MouseOverID, value);
            }
        }

        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_GridEventsMouseOut")]
		[SwitchToDesignView(true)]
        public string MouseOut
        {
            get
            {
                return GetProperty(MouseOutID);
            }
            set
            {
                SetProperty(MouseOutID, value);
            }
        }

		[Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_GridEventsMouseMove")]
		[SwitchToDesignView(true)]
        public string MouseMove
        {
            get
            {
                return GetProperty(MouseMoveID);
            }
            set
            {
                SetProperty(MouseMoveID, value);
            }
        }

		[Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_GridEventsMouseDown")]
		[SwitchToDesignView(true)]
        public string MouseDown
        {
            get
            {
                return GetProperty(MouseDownID);
            }
            set
            {
                SetProperty(MouseDownID, value);
            }
        }

        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsMouseUp")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        public string MouseUp
        {
            get
            {
                return GetProperty(MouseUpID);
            }
            set
            {
                SetProperty(MouseUpID, value);
            }
        }

        /// <summary>
        /// ContextMenuID is 12 and ClickID 11, so this property is declared before Click while the
        /// IDs and the names array keep Click first.
        /// </summary>
        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsContextMenu")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        public string ContextMenu
        {
            get
            {
                return GetProperty(ContextMenuID);
            }
            set
            {
                SetProperty(ContextMenuID, value);
            }
        }

        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsClick")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        public string Click
        {
            get
            {
                return GetProperty(ClickID);
            }
            set
            {
                SetProperty(ClickID, value);
            }
        }

        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsDoubleClick")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        public string DoubleClick
        {
            get
            {
                return GetProperty(DoubleClickID);
            }
            set
            {
                SetProperty(DoubleClickID, value);
            }
        }

        /// <summary>
        /// Its handler is described as receiving CancelEventArgs, unlike the pointer and keyboard
        /// events above.
        /// </summary>
        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsDataBinding")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        public string DataBinding
        {
            get
            {
                return GetProperty(DataBindingID);
            }
            set
            {
                SetProperty(DataBindingID, value);
            }
        }

        /// <summary>
        /// Only a sender is declared for this handler, with no event-argument type.
        /// </summary>
        [Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
		[LocalizedDescription("LD_CV_GridEventsDataBound")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        public string DataBound
        {
            get
            {
                return GetProperty(DataBoundID);
            }
            set
            {
                SetProperty(DataBoundID, value);
            }
        }

		/// <summary>
		/// Counterpart to HeaderCheckBoxClicked; only the latter gets special handling in
		/// PostBackAction, so this one follows the base postback rule.
		/// </summary>
		[Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		public string HeaderCheckBoxClicking
		{
			get
			{
				return GetProperty(HeaderCheckBoxClickingID);
			}
			set
			{
				SetProperty(HeaderCheckBoxClickingID, value);
			}
		}

		/// <summary>
		/// Declared next to its property, yet it still fills slot 17 of the consecutive sequence
		/// right after HeaderCheckBoxClickingID.
		/// </summary>
		private const int HeaderCheckBoxClickedID = 17;
		[Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		public string HeaderCheckBoxClicked
		{
			get
			{
				return GetProperty(HeaderCheckBoxClickedID);
			}
			set
			{
				SetProperty(HeaderCheckBoxClickedID, value);
			}
		}

		/// <summary>
		/// ID 18, matching RowRendering's place as the sixteenth name in _namesLocal.
		/// </summary>
		private const int RowRenderingID = 18;
		
		[Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsRowRendering")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		public string RowRendering
		{
			get
			{
				return GetProperty(RowRenderingID);
			}
			set
			{
				SetProperty(RowRenderingID, value);
			}
		}

		/// <summary>
		/// Highest ID in use; NumberOfProperties is set to one more than this.
		/// </summary>
		private const int RowRenderedID = 19;

		[Editor(ClientSideEventEditorType, typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
		[LocalizedDescription("LD_CV_GridEventsRowRendered")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		public string RowRendered
		{
			get
			{
				// Last of the 17 accessor pairs; each one differs from the others only in the ID
				// it passes.
				return GetProperty(RowRenderedID);
			}
			set
			{
				SetProperty(RowRenderedID, value);
			}
		}

		/// <summary>
		/// Chooses how the page posts back when the client event with the given ID fires. Example:
		/// for ID 17 on a grid whose HeaderCheckBoxChecked flag is set and EnableAjax is true, both
		/// checks pass and Async is returned; with EnableAjax false the result is On; with the flag
		/// clear it is Off regardless of EnableAjax.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// KeyDown, ID 3, never triggers an automatic postback, whatever the base class would
			// decide.
			if (indexOfClientEventName == KeyDownID)
				return AutoPostBackFlag.Off;

			else if (indexOfClientEventName == HeaderCheckBoxClickedID)
			{
				// Owner is cast to WebDataGrid by way of object; the constructor only accepts a
				// WebDataGrid owner, and any other owner type would make this cast throw
				// InvalidCastException.
				WebDataGrid grid = (WebDataGrid)(object)this.Owner;

				// The grid's HeaderCheckBoxChecked flag is checked first, so clearing it
				// suppresses the postback even when Ajax is enabled.
				if (!grid.AutoPostBackFlags.HeaderCheckBoxChecked)
				{
					return AutoPostBackFlag.Off;
				}

				// Without Ajax, On is returned instead of Async.
				if (!grid.EnableAjax)
				{
					return AutoPostBackFlag.On;
				}

				// Reached only when both the flag and EnableAjax are true.
				return AutoPostBackFlag.Async;
			}

			// Every other ID, including HeaderCheckBoxClicking and the row rendering events, uses
			// the base class's decision.
			return base.PostBackAction(indexOfClientEventName);
		}
    }
}
