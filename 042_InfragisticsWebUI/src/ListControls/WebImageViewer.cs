using System;
using System.Web.UI;
using System.ComponentModel;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.EditorControls;
using System.Collections;
using System.Web;
using System.Linq;
using Infragistics.Web.UI.Framework.Data;
using System.Reflection;
using Infragistics.Web.UI;
namespace Infragistics.Web.UI.ListControls
{
	#region ClientEvents
	
	/// <summary>
	/// Defines the client-side API for the WebImageViewer control.
	/// </summary>
    /// <remarks>
    ///     <p class="body">This class lists the full set of client-side API for the WebImageViewer control. The client-side API is divided in three main groups: Events, Methods and Properties.</br></br> 
    ///         Please see the inherited members for the complete list of client-side events for the WebImageViewer.
    ///     </p>
    /// </remarks>
    /// <example>
    ///     <p class="body">
    ///     The following example demonstrates subscription to the OnImageSelected JavaScript function.
    ///     </p>
    ///     <p></p>
    ///     <b>&lt;ig:WebImageViewer id="WebImageViewer1" runat="server"
    ///     CurrentImageIndex="0"
    ///     ItemWidth="220"
    ///     ItemHeight="130"
    ///     ItemStartIndex="0"
    ///     NumberOfItemsVisible="4"
    ///     SelectedIndex="0">
    ///     <ClientEvents ImageSelected="OnImageSelected" />
    ///     &lt;/ig:WebImageViewer></b>
    /// </example>
	public class ImageViewerClientEvents : ClientEventsBase
	{
		#region Data members

		#region Private

		#region Constants

		/// <summary>
		/// Event IDs 3 to 11 follow the IDs the base class uses, so 3 local IDs plus these 9 give
		/// the total of 12 in NumberOfProperties. Each ID must stay one above the previous one,
		/// because ID 3 + i is the slot for _namesLocal[i].
		/// </summary>
		private const int ImageMouseOverID = 3;
		private const int ImageMouseOutID = 4;
		private const int ImageClickID = 5;
		private const int NextButtonClickedID = 6;
		private const int PrevButtonClickedID = 7;
		private const int ImageSelectedId = 8;
		private const int ImageItemAddedID = 9;
		private const int ImageItemRemovedID = 10;
		private const int ImageItemInsertedID = 11;
		
		// note: this should be updated when new client-side events are added.
		private const int NumberOfPropertiesLocal = 9; 

		/// <summary>
		/// The order must match the ID constants above. For example, "ImageSelected" is at index 5,
		/// which pairs with ImageSelectedId = 8 (3 + 5). Reordering this array without the IDs
		/// makes a handler set on one property render under another event's name.
		/// </summary>
		private static string[] _namesLocal = new string[] { "ImageMouseOver", "ImageMouseOut", "ImageClick", "NextButtonClicked", "PrevButtonClicked", "ImageSelected", "ImageItemAdded", "ImageItemRemoved", "ImageItemInserted" };

		#endregion // Constants

		#endregion // Private

		#region Internal

		#region Constants

		// note: this should be updated when new client-side events are added.
		/// <summary>
		/// The number of all available client-side events.
		/// </summary>
		protected const int NumberOfProperties = 12;

		#endregion // Constants

		#endregion // Internal

		#endregion // Data members

		#region Constructor
		/// <summary>
		/// The owner is typed as WebImageViewer so that PostBackAction can read
		/// HasSelectedIndexChanged from it.
		/// </summary>
		protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState) : base(owner, trackViewState)
		{
            // Registers the nine local event names with the base class. The names line up with IDs
            // 3 to 11 only if the base names already fill IDs 0 to 2.
            AddNames(_namesLocal);
		}
		#endregion // Constructor

		#region Properties

		#region Public Properties

		#region ImageMouseOver
		/// <summary>
		/// Gets/sets the event handler for the client-side ImageMouseOver event.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ImageMouseOver")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
        public String ImageMouseOver
		{
			get
			{
				// Returns the stored handler text for this event slot, which is an empty string by
				// default.
				return this.GetProperty(ImageMouseOverID);
			}
			set
			{
				SetProperty(ImageMouseOverID, value);
			}
		}
		#endregion ImageMouseOver

		#region ImageMouseOut
		/// <summary>
		/// Gets/sets the event handler for the client-side ImageMouseOut event.
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side ImageMouseOut event.
        /// A client-side event handler name or a client-side code block with a signature which matches the ImageMouseOut delegate defined in this topic.
        /// </value>
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ImageMouseOut")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [SwitchToDesignView(true)]
		public String ImageMouseOut
		{
			get
			{
				return this.GetProperty(ImageMouseOutID);
			}
			set
			{
				SetProperty(ImageMouseOutID, value);
			}
		}
		#endregion ImageMouseOut

		#region ImageClick
		/// <summary>
		/// Gets/sets the event handler for the client-side ImageClick event.
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side ImageClick event.
        /// A client-side event handler name or a client-side code block with a signature which matches the ImageClick delegate defined in this topic.
        /// </value>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ImageClick")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
		public String ImageClick
		{
			get
			{
				return this.GetProperty(ImageClickID);
			}
			set
			{
				SetProperty(ImageClickID, value);
			}
		}
		#endregion ImageClick

		#region NextButtonClicked
		/// <summary>
		/// Gets/sets the event handler for the client-side NextButtonClicked event.
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side NextButtonClicked event.
        /// A client-side event handler name or a client-side code block with a signature which matches the NextButtonClicked delegate defined in this topic.
        /// </value>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs" })]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_NextButtonClicked")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
		public String NextButtonClicked
		{
			get
			{
                return this.GetProperty(NextButtonClickedID);
			}
			set
			{
				SetProperty(NextButtonClickedID, value);
			}
		}
		#endregion NextButtonClicked

		#region PrevButtonClicked
		/// <summary>
		/// Gets/sets the event handler for the client-side PrevButtonClicked event.
		/// <para class="note"><b>Note:</b> The <i>eventArgs</i> parameter is of type <b>ImageViewerButtonEventArgs</b>. 
		/// Please see more information about this type below in the Events section.
		/// </para>
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side PrevButtonClicked event.
        /// A client-side event handler name or a client-side code block with a signature which matches the PrevButtonClicked delegate defined in this topic.
        /// </value>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs" })]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_PrevButtonClicked")]
		[NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
		public String PrevButtonClicked
		{
			get
			{
				return this.GetProperty(PrevButtonClickedID);
			}
			set
			{
				SetProperty(PrevButtonClickedID, value);
			}
		}
		#endregion PrevButtonClicked

		#region ImageSelected
		/// <summary>
		/// Gets/sets the event handler for the client-side ImageSelected event.
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side ImageSelected event.
        /// A client-side event handler name or a client-side code block with a signature which matches the ImageSelected delegate defined in this topic.
        /// </value>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ImageSelected")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
		public String ImageSelected
		{
			get
			{
				return this.GetProperty(ImageSelectedId);
			}
			set
			{
				SetProperty(ImageSelectedId, value);
			}
		}
		#endregion ImageSelected

		#region ImageItemAdded
		/// <summary>
		/// Gets/sets the event handler for the client-side ImageItemAdded event.
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side ImageItemAdded event.
        /// A client-side event handler name or a client-side code block with a signature which matches the ImageItemAdded delegate defined in this topic.
        /// </value>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
        [SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ImageItemAdded")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public String ImageItemAdded
		{
			get
			{
				return this.GetProperty(ImageItemAddedID);
			}
			set
			{
				SetProperty(ImageItemAddedID, value);
			}
		}
		#endregion ImageItemAdded

		#region ImageItemRemoved
		/// <summary>
		/// Gets/sets the event handler for the client-side ImageItemRemoved event.
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side ImageItemRemoved event.
        /// A client-side event handler name or a client-side code block with a signature which matches the ImageItemRemoved delegate defined in this topic.
        /// </value>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ImageItemRemoved")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
		public String ImageItemRemoved
		{
			get
			{
				return this.GetProperty(ImageItemRemovedID);
			}
			set
			{
				SetProperty(ImageItemRemovedID, value);
			}
		}
		#endregion ImageItemRemoved

		#region ImageItemInserted
		/// <summary>
		/// Gets/sets the event handler for the client-side ImageItemInserted event.
		/// </summary>
        /// <value>
        /// A client-side event handler that is called when the control raises the client-side ImageItemInserted event.
        /// A client-side event handler name or a client-side code block with a signature which matches the ImageItemInserted delegate defined in this topic.
        /// </value>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ImageItemInserted")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
		public String ImageItemInserted
		{
			get
			{
				return this.GetProperty(ImageItemInsertedID);
			}
			set
			{
				SetProperty(ImageItemInsertedID, value);
			}
		}
		#endregion ImageItemInserted

		#endregion // Public Properties

		#region Internal Properties
        #region PostBackAction
        /// <summary>
        /// Returns the action type that will be enabled for the client event with the specified index.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the client event for which to return the action type.</param>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Selecting an image forces a postback only when the server has a handler for the
            // selected-index change. With no handler, and for every other event, the base class
            // decides.
            if (indexOfClientEventName == ImageSelectedId)
            {
                // The cast depends on the owner being a WebImageViewer, which the constructor's
                // parameter type guarantees.
                if (((WebImageViewer)this.Owner).HasSelectedIndexChanged)
                    return AutoPostBackFlag.On;
            }

            // The base rule covers all events other than ImageSelected, and also ImageSelected
            // when no server handler is attached.
            return base.PostBackAction(indexOfClientEventName);
        }
        #endregion
		#endregion
		#endregion // Properties

	}

	#endregion // ClientEvents

    #region DataBindingManager

    /// <summary>
    /// Defines the mechanism for WebImageViewer <see cref="Infragistics.Web.UI.Framework.UIFramework"/> collection items and control data binding.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///        Holds helper methods which manage the run-time creation of <see cref="Infragistics.Web.UI.Framework.DataBinding"/>
    ///        objects as well as <see cref="ImageItem"/>s from the bound data objects.
    ///     </para>
    /// </remarks>
    public class ImageViewerDataBindingManager : DataBindingManager
    {
        private WebImageViewer _imageViewer;
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageViewerDataBindingManager"/> class.
        /// </summary>
        /// <param name="control"></param>
        public ImageViewerDataBindingManager(WebControl control)
            : base(control)
        {
            // This is null when the control is not a WebImageViewer. Every override below
            // dereferences the field, so this manager is only usable with a WebImageViewer.
            this._imageViewer = control as WebImageViewer;
        }

        #endregion Constructors

        #region Overrides

        #region CreateCollection

        /// <summary>
        /// Overriden. See Base class.
        /// </summary>
        /// <param name="parent">See Base class.</param>
        /// <returns>See Base class.</returns>
        protected internal override IList CreateCollection(IDataObject parent)
        {
            //create collection for the image viewer
            return this._imageViewer.Items;
        }
        #endregion CreateCollection
        #region CreateWebObject

        /// <summary>
        /// Overriden. See Base class.
        /// </summary>
        /// <param name="collection">See Base class.</param>
        /// <returns>See Base class.</returns>
        protected internal override IDataObject CreateWebObject(IList collection)
        {
            // The collection passed in is expected to be the ImageItemCollection from
            // CreateCollection. Any other list makes items null, and the Add below throws.
            ImageItemCollection items = collection as ImageItemCollection;


			//create new item with the manager's control
            CollectionUIObject newItem = this._imageViewer.CallCreateItem();
			//add the new item to the list. 
            items.Add(newItem as ImageItem);

			//return the newly created item
			return newItem;
            
        }

        #endregion CreateWebObject

        #region OnItemBound

        /// <summary>
        /// Overriden. See Base class.
        /// </summary>
        /// <param name="dataObject">See Base class.</param>
        protected internal override void OnItemBound(IDataObject dataObject)
        {
            // Hands the bound item to the viewer so page code can adjust it after its fields are
            // filled. If the object is not an ImageItem, the event args carry null.
            this._imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }
        #endregion OnItemBound
        #region GetDefaultBinding

        /// <summary>
        /// Overriden. See Base class.
        /// </summary>
        /// <returns>See Base class.</returns>
        public override DataBinding GetDefaultBinding()
        {
            // When no binding is configured, items are filled through the viewer's
            // ImageItemBinding.
            return this._imageViewer.ImageItemBinding;
        }

        #endregion GetDefaultBinding
        #endregion Overrides
    }

    #endregion DataBindingManager    
}
