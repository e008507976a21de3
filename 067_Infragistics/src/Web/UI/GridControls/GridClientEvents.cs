using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Describes the collection of client side events used to associate the client side module with the server object.
    /// </summary>
    public class GridClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
        #region Constructor

        /// <summary>
        /// The order of these names must match the ID constants below: the name at position n
        /// belongs to ID n + 3, so KeyDown (position 0) is ID 3 and DataBound (position 12) is ID
        /// 15. Reordering this array without renumbering the IDs would tie each property to another
        /// event's name.
        /// </summary>
        static private string[] _namesLocal = new string[NumberOfPropertiesLocal] {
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
			"DataBound"
		};

		/// <summary>
		/// The grid owns this object. trackViewState is passed to the base so the handler names can
		/// be kept with the control's state.
		/// </summary>
		protected internal GridClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The local names are registered once per instance, after the base constructor has
			// run. The first local name therefore follows whatever the base has already added.
			AddNames(_namesLocal);
		}

		#endregion //Constructor

		#region Client Events

		// COLUMN_LEVEL_EVENTS

		private const int KeyDownID = 3;
		/// <summary>
		/// The key and mouse IDs run from 3 to 10 without a gap, in the same order as the first
		/// eight names in _namesLocal.
		/// </summary>
		private const int KeyPressID = 4;
		private const int KeyUpID = 5;
		private const int MouseOverID = 6;
		private const int MouseOutID = 7;
		private const int MouseMoveID = 8;
		private const int MouseDownID = 9;
		private const int MouseUpID = 10;

		/// <remarks>
		/// This member overrides a definition in the ClientEventsBase class.
		/// </remarks>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Only the key-down handler is forced to AutoPostBackFlag.Off. Every other index,
			// including those below 3 that this class does not define, keeps the base class rule.
			if (indexOfClientEventName == KeyDownID)
				return AutoPostBackFlag.Off;
			else
				return base.PostBackAction(indexOfClientEventName);
		}

        /// <summary>
        /// Client-side event that is triggered when any key is pressed.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		public string KeyDown
		{
			get
			{
				// GetProperty reads by index, so this getter and the KeyDown entry in
				// PostBackAction must both use KeyDownID (3).
				return GetProperty(KeyDownID);
			}
			set
			{
				// Stored under the same index that PostBackAction compares against; changing
				// KeyDownID moves both the stored name and the postback rule.
				SetProperty(KeyDownID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when a key is pressed and released.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsKeyPress")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		public string KeyPress
		{
			get
			{
				// KeyPress uses index 4, the second name in _namesLocal.
				return GetProperty(KeyPressID);
			}
			set
			{
				// Unlike KeyDown, a KeyPress handler gets the base postback action.
				SetProperty(KeyPressID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when a key is released.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsKeyUp")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
		public string KeyUp
		{
			get
			{
				// KeyUp uses index 5; it also keeps the base postback action.
				return GetProperty(KeyUpID);
			}
			set
			{
				SetProperty(KeyUpID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when the mouse pointer is moved onto the image element.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsMouseOver")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseOver
		{
			get
			{
				// MouseOver uses index 6. The mouse events from here to MouseUp are passed
				// ItemEventArgs instead of BrowserEventArgs.
				return GetProperty(MouseOverID);
			}
			set
			{
				// Shares the ID-to-name mapping with _namesLocal; position 3 there is "MouseOver".
				SetProperty(MouseOverID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when the mouse pointer moves away from the image element.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsMouseOut")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseOut
		{
			get
			{
				// MouseOut uses index 7.
				return GetProperty(MouseOutID);
			}
			set
			{
				SetProperty(MouseOutID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when the mouse pointer moves over the image element.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsMouseMove")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseMove
		{
			get
			{
				// MouseMove uses index 8.
				return GetProperty(MouseMoveID);
			}
			set
			{
				SetProperty(MouseMoveID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when the left mouse button is pressed down over the image element.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsMouseDown")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseDown
		{
			get
			{
				// MouseDown uses index 9.
				return GetProperty(MouseDownID);
			}
			set
			{
				SetProperty(MouseDownID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when the left mouse button is released over the image element.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsMouseUp")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string MouseUp
		{
			get
			{
				// MouseUp uses index 10, the last of the contiguous key and mouse range.
				return GetProperty(MouseUpID);
			}
			set
			{
				SetProperty(MouseUpID, value);
			}
		}

        // GRID_LEVEL_EVENTS 

        private const int ContextMenuID = 12;
        /// <summary>
        /// ClickID (11) is lower than ContextMenuID (12) although it is declared later. The index,
        /// not the order of declaration, decides which name in _namesLocal applies.
        /// </summary>
        private const int ClickID = 11;
        /// <summary>
        /// The grid-level IDs 11 to 15 continue directly after MouseUpID (10), so there is no
        /// unused slot between the two groups.
        /// </summary>
        private const int DoubleClickID = 13;
        private const int DataBindingID = 14;
        private const int DataBoundID = 15;
        /// <summary>
        /// This must equal the length of _namesLocal (13). The array initializer fails to compile
        /// if the count and the number of listed names differ.
        /// </summary>
        private const int NumberOfPropertiesLocal = 13;
        /// <summary>
        /// This equals 3 + NumberOfPropertiesLocal: the 13 local IDs start at 3 and end at 15. It
        /// is protected so derived classes can place any further IDs after 15.
        /// </summary>
        protected const int NumberOfProperties = 16;

        /// <summary>
        /// Client-side event that is triggered when a context menu is requested from the header or the data cell.
        /// The context menu appears when the user right-clicks the element.
        /// </summary>
        /// <summary>The ContextMenu client event allows developers to substitute a custom context menu for the
        /// browser's built-in context menu, which is displayed by default.</summary>
        /// <remarks>
        /// <p class="CLASSIFICATION_WARNING">This property is non-applicable when used server side.</p>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string ContextMenu
		{
			get
			{
				// ContextMenu uses index 12, the eleventh local name.
				return GetProperty(ContextMenuID);
			}
			set
			{
				// Setting a name here only records the handler. The ContextMenu remarks mark the
				// event as not applicable on the server side.
				SetProperty(ContextMenuID, value);
			}
		}

		#region Common Events

        /// <summary>
        /// Client-side event that is triggered when data cell is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsClick")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string Click
		{
			get
			{
				// Click uses index 11, even though this property is declared after ContextMenu.
				return GetProperty(ClickID);
			}
			set
			{
				SetProperty(ClickID, value);
			}
		}

        /// <summary>
        /// Client-side event that is triggered when a data cell is double clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsDoubleClick")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
		public string DoubleClick
		{
			get
			{
				// DoubleClick uses index 13.
				return GetProperty(DoubleClickID);
			}
			set
			{
				SetProperty(DoubleClickID, value);
			}
		}

        // MODEL_LEVEL_EVENTS

        /// <summary>
        /// Client-side event that occurs before the associated Infragistics WebDataGrid control is bound.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsDataBinding")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		public string DataBinding
		{
			// DataBinding uses index 14. Its handler receives CancelEventArgs, unlike the item and
			// browser events above.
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
        /// Client-side event that occurs after the associated Infragistics WebDataGrid control is bound.
        /// </summary>
        /// <remarks>
        /// <p class="body">The return value of the client-side event handler determines whether the default action should be canceled. To cancel the default, action return <b>false</b>; to allow the default action return <b>true</b>.</p>
        /// </remarks>
        /// <exception cref="System.ArgumentException">The value is neither null nor empty.</exception>
        /// <exception cref="System.ArgumentNullException">The specified name is null.</exception>
        /// <exception cref="System.FormatException">The function name is not a well-formed javascript function name.</exception>
        /// <exception cref="System.InvalidOperationException">The name has already been assigned.</exception>
        [LocalizedDescription("LD_CV_GridEventsDataBound")]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
		public string DataBound
		{
			// DataBound uses index 15, the highest ID and the last name in _namesLocal. Its
			// handler is declared with only the sender argument.
			get
			{
				return GetProperty(DataBoundID);
			}
			set
			{
				// Any new event added after this one needs an ID of 16 or more, and
				// NumberOfProperties and NumberOfPropertiesLocal must both be raised with it.
				SetProperty(DataBoundID, value);
			}
		}

		#endregion // Common Events

		#endregion //Client Events

	}
}
