/*
 * Connects the image viewer to its client-side script events and to the data-binding framework
 * that fills its items. ImageViewerClientEvents stores the name of a script handler for each event
 * under an integer ID, reading and writing it through the GetProperty and SetProperty methods
 * inherited from ClientEventsBase, and can require a postback when an image is selected.
 * ImageViewerDataBindingManager forwards each binding step to the owning WebImageViewer: it
 * supplies the viewer's Items as the target list, has the viewer create each item and append it
 * there, reports each bound item back to the viewer, and uses the viewer's ImageItemBinding as the
 * default mapping.
 */
namespace Infragistics.Web.UI.ListControls
{
	using System;
	using System.Security;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Resources;
	using System.Web;
	using System.Web.Configuration;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Drawing.Design;
	using System.Web.UI.Design;
	using Infragistics.Web.UI.Framework;
	using Infragistics.Web.Framework.LocalizationStubs;
	using Infragistics.Web.UI.Framework.Situations;
	using Infragistics.Web.UI.Framework.Data;
	using Infragistics.Web.UI.LayoutControls;

    /// <summary>
    /// Holds the script handler names for the nine image viewer events on top of the ones the base
    /// class already defines.
    /// </summary>
    public class ImageViewerClientEvents : ClientEventsBase
    {
        #region Infragistics Source Cleaner Generated - ctor

        /// <summary>
        /// The owner is passed to the base class, and PostBackAction later casts it back to
        /// WebImageViewer, so the owner must be the viewer itself.
        /// </summary>
        protected internal ImageViewerClientEvents( WebImageViewer owner, bool trackViewState )
            : base( owner, trackViewState )
        {
            // Registers the nine local event names with the base class so that IDs 3 through 11
            // have names alongside the base class's own entries.
            this.AddNames( _namesLocal );
        }

        #endregion //ctor

        #region Infragistics Source Cleaner Generated - ClientEvents

        /// <summary>
        /// Local IDs start at 3 and run to 11 without gaps, which leaves IDs 0 to 2 below the first
        /// local ID.
        /// </summary>
        private const int ImageMouseOverID		     = 3;
        private const int ImageMouseOutID		     = 4;
        private const int ImageClickID			     = 5;
        private const int NextButtonClickedID	     = 6;
        private const int PrevButtonClickedID	     = 7;
        private const int ImageSelectedId			 = 8;
        private const int ImageItemAddedID           = 9;
        private const int ImageItemRemovedID         = 10;
        private const int ImageItemInsertedID        = 11;
        /// <summary>
        /// Equals the count of local IDs, 11 − 3 + 1 = 9, and sizes the name array below.
        /// </summary>
        private const int NumberOfPropertiesLocal    = 9;
        /// <summary>
        /// Total slots including the base range: 9 local IDs plus the 3 IDs below 3 gives 12,
        /// matching the highest local ID 11 plus one.
        /// </summary>
        protected const int NumberOfProperties       = 12;
        /// <summary>
        /// Entries follow the ID constants in order: index 0 is ImageMouseOver (ID 3) and index 8
        /// is ImageItemInserted (ID 11), so an entry's ID is its index plus 3, and both lists must
        /// change together when an event is added.
        /// </summary>
        private static string[] _namesLocal = new string[NumberOfPropertiesLocal] {
                                                                                    "ImageMouseOver",
                                                                                    "ImageMouseOut",
                                                                                    "ImageClick",
                                                                                    "NextButtonClicked",
                                                                                    "PrevButtonClicked",
                                                                                    "ImageSelected",
                                                                                    "ImageItemAdded",
                                                                                    "ImageItemRemoved",
                                                                                    "ImageItemInserted"
        };

        #endregion //ClientEvents

        #region Infragistics Source Cleaner Generated - ImageMouseOver

		/// <summary>
		/// Gets or sets the client side function that will fire when mouse over the image.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public string ImageMouseOver
		{
			// Looks up the stored handler name under this event's ID, and the setter stores it
			// under the same ID. The other event properties below follow the same pattern with
			// their own IDs.
			get { return GetProperty( ImageMouseOverID ); }
			set { SetProperty( ImageMouseOverID, value ); }
		}

        #endregion //ImageMouseOver

        #region Infragistics Source Cleaner Generated - ImageMouseOut

		/// <summary>
		/// The client side function that will fire when mouse out of the image.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public string ImageMouseOut
		{
			get { return GetProperty( ImageMouseOutID ); }
			set { SetProperty( ImageMouseOutID, value ); }
		}

        #endregion //ImageMouseOut

        #region Infragistics Source Cleaner Generated - ImageClick

		/// <summary>
		/// Gets or sets the client side function that will fire when click the image.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageClick")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		public string ImageClick
		{
			// ImageClick, ImageSelected and the three item events declare ImageViewerEventArgs for
			// the script handler, while the mouse-over and mouse-out events declare the plain
			// EventArgs.
			get { return GetProperty( ImageClickID ); }
			set { SetProperty( ImageClickID, value ); }
		}

        #endregion //ImageClick

        #region Infragistics Source Cleaner Generated - NextButtonClicked

		/// <summary>
		/// Gets or sets the client side function that will fire when click the Next button.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_NextButtonClicked")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
		public string NextButtonClicked
		{
			// Both navigation events declare ImageViewerButtonEventArgs as their script argument
			// type, unlike the image events above.
			get { return GetProperty( NextButtonClickedID ); }
			set { SetProperty( NextButtonClickedID, value ); }
		}

        #endregion //NextButtonClicked

        #region Infragistics Source Cleaner Generated - PrevButtonClicked

		/// <summary>
		/// Gets or sets the client side function that will fire when click the Previous button.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_PrevButtonClicked")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
		public string PrevButtonClicked
		{
			get { return GetProperty( PrevButtonClickedID ); }
			set { SetProperty( PrevButtonClickedID, value ); }
		}

        #endregion //PrevButtonClicked

        #region Infragistics Source Cleaner Generated - ImageSelected

		/// <summary>
		/// Gets or sets the client side function that will fire when image is selected.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageSelected")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		public string ImageSelected
		{
			// This is the one event whose ID PostBackAction tests, so its handler can be paired
			// with a server round trip.
			get { return GetProperty(ImageSelectedId); }
			set { SetProperty(ImageSelectedId, value); }
		}

        #endregion //ImageSelected

        #region Infragistics Source Cleaner Generated - ImageItemAdded

		/// <summary>
		/// Gets or sets the client side function that will fire when an ImageItem is added.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageItemAdded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		public string ImageItemAdded
		{
			get { return GetProperty(ImageItemAddedID); }
			set { SetProperty(ImageItemAddedID, value); }
		}

        #endregion //ImageItemAdded

        #region Infragistics Source Cleaner Generated - ImageItemRemoved

		/// <summary>
		/// Gets or sets the client side function that will fire when an ImageItem is removed.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageItemRemoved")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		public string ImageItemRemoved
		{
			get { return GetProperty(ImageItemRemovedID); }
			set { SetProperty(ImageItemRemovedID, value); }
		}

        #endregion //ImageItemRemoved

        #region Infragistics Source Cleaner Generated - ImageItemInserted

		/// <summary>
		/// Gets or sets the client side function that will fire when an ImageItem is inserted into the Items collection.
		/// </summary>
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageItemInserted")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		public string ImageItemInserted
		{
			// The inserted event is kept separate from ImageItemAdded, so a script can tell an
			// insert at a position apart from an append.
			get { return GetProperty(ImageItemInsertedID); }
			set { SetProperty(ImageItemInsertedID, value); }
		}

        #endregion //ImageItemInserted

        // set AutoPostBackFlag for client events
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Returns On only when both checks pass. For example, with index 8 (ImageSelectedId)
			// and an owner whose HasSelectedIndexChanged is true, the result is On. With index 8
			// and the flag false, or with any other index such as 5 (ImageClick), the base class
			// decides. The cast to WebImageViewer runs only after the index test passes.
			return indexOfClientEventName == ImageSelectedId && ((WebImageViewer)this.Owner).HasSelectedIndexChanged ? AutoPostBackFlag.On : base.PostBackAction( indexOfClientEventName );
		}

    }
}
namespace Infragistics.Web.UI.ListControls
{
	using System;
	using System.Collections;
	using Infragistics.Web.UI.Framework.Data;
	using Infragistics.Web.UI.Framework;
    using System.Web.UI.WebControls;
    using Infragistics.Web.UI.LayoutControls;

    /// <summary>
    /// Adapts the generic DataBindingManager to the image viewer, so that bound records become
    /// ImageItem objects in the viewer's Items collection.
    /// </summary>
    public class ImageViewerDataBindingManager : DataBindingManager
    {
        /// <summary>
        /// Set once in the constructor. If the control passed in is not a WebImageViewer, the `as`
        /// cast leaves this null.
        /// </summary>
        WebImageViewer _imageViewer = null;
        public ImageViewerDataBindingManager(WebControl control)
            : base(control)
        {
            // Keeps a typed reference so the overrides can reach viewer-specific members such as
            // Items, CallCreateItem and ImageItemBinding.
            _imageViewer = control as WebImageViewer;
        }

        /// <summary>
        /// Ignores the parent and always returns the viewer's existing Items list, so every bound
        /// item goes into that one collection.
        /// </summary>
        protected internal override IList CreateCollection(IDataObject parent)
        {
            return _imageViewer.Items;
        }

        /// <summary>
        /// Receives the list from CreateCollection, which is the viewer's Items. The item is
        /// created, appended and then returned so the framework can apply the binding values to it.
        /// </summary>
        protected internal override IDataObject CreateWebObject(IList collection)
        {
            // The cast gives access to the typed Add method of ImageItemCollection. If the list is
            // of another type, `items` is null.
            ImageItemCollection items = collection as ImageItemCollection;
            // Creation is delegated to the viewer, so whatever CallCreateItem produces there is
            // what gets added to the list.
            CollectionUIObject item = _imageViewer.CallCreateItem();
            // The item is added before it is returned, so it already belongs to the collection
            // when the binding values are applied to it.
            items.Add(item as ImageItem);
            return item;
        }

        /// <summary>
        /// Runs after a data object has been bound. It wraps the object as an ImageItem and hands
        /// it to the viewer.
        /// </summary>
        protected internal override void OnItemBound(IDataObject dataObject)
        {
            // If the data object is not an ImageItem, the `as` cast passes null into the event
            // arguments.
            _imageViewer.CallOnItemBound(new ImageItemEventArgs((dataObject as ImageItem)));
        }

        /// <summary>
        /// Supplies the field mapping used when no other binding is given; it comes from the
        /// viewer's ImageItemBinding property.
        /// </summary>
        public override DataBinding GetDefaultBinding()
        {
            // Returns the viewer's live ImageItemBinding instance, so changes made to that binding
            // on the viewer also apply here.
            return _imageViewer.ImageItemBinding;
        }


    }
}
