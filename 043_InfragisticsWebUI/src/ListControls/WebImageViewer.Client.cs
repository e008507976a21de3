/*
 * Defines two helpers for the image viewer control: the set of client-side event handler
 * properties and a data binding manager. The event properties keep each handler string in a
 * numbered slot through the inherited GetProperty/SetProperty, and the constructor registers the
 * matching names with AddNames. PostBackAction turns postback on for the selection event when the
 * owning viewer has a server-side selection-changed handler. The binding manager sends bound data
 * into the viewer's Items collection, creates each item through the viewer, and passes each bound
 * item back to the viewer.
 */
using System;
using System.Collections.Generic;

using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework.Licensing;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Client event handler names for the image viewer, each stored by an integer ID in the base
    /// class's property storage.
    /// </summary>
    public class ImageViewerClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
        #region Members

        /// <summary>
        /// The ID constants below follow this order, ImageMouseOver at 3 through ImageItemInserted
        /// at 11, so adding or reordering a name here means renumbering those constants to match.
        /// </summary>
        private static string[] _namesLocal = {
									  
                                              "ImageMouseOver",
                                              "ImageMouseOut",
                                              "ImageClick",
                                              "NextButtonClicked",
                                              "PrevButtonClicked",
                                              "ImageSelected",
                                              "ImageItemAdded",
                                              "ImageItemRemoved",
                                              "ImageItemInserted",

		};

        /// <summary>
        /// Local IDs start at 3 and run without gaps, one per entry in _namesLocal.
        /// </summary>
        private const int ImageMouseOverID = 3;
        private const int ImageMouseOutID = 4;
        private const int ImageClickID = 5;
        private const int NextButtonClickedID = 6;
        private const int PrevButtonClickedID = 7;
        /// <summary>
        /// ImageSelectedId is the one ID that PostBackAction checks, so its value must stay equal
        /// to the ImageSelected position.
        /// </summary>
        private const int ImageSelectedId = 8;
        private const int ImageItemAddedID = 9;
        private const int ImageItemRemovedID = 10;
        private const int ImageItemInsertedID = 11;
        /// <summary>
        /// Must equal the nine names in _namesLocal, which are the IDs 3 to 11.
        /// </summary>
        private const int NumberOfPropertiesLocal = 9;

        /// <summary>
        /// Total slot count for this class: the nine local events plus however many the base
        /// declares, so a subclass can number its own events after these.
        /// </summary>
        protected const int NumberOfProperties = ImageViewerClientEvents.NumberOfPropertiesLocal + ClientEventsBase.NumberOfBaseProperties;
        #endregion //Members

        #region Constructor

        /// <summary>
        /// The owner is typed as WebImageViewer, which is what lets PostBackAction cast Owner back
        /// to that type.
        /// </summary>
        protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the local names after the base constructor has run, so the IDs used by the
            // properties below resolve to these names.
            this.AddNames(_namesLocal);
        }
        #endregion //Constructor

        #region Properties

        #region Public Properties

        //ImageMouseOver
        
        [LocalizedDescription("LD_CV_ImageMouseOver"),
         DefaultValue(""),
         NotifyParentProperty(true),
         ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs" }),
         SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageMouseOver
        {
            get
            {
                // Returns the handler stored in slot 3; the DefaultValue attribute marks an empty
                // string as the unset state.
                return this.GetProperty(ImageMouseOverID);
            }
            set
            {
                // Stores the handler name in slot 3; the property also notifies the parent when it
                // changes (NotifyParentProperty).
                this.SetProperty(ImageMouseOverID, value);
            }
        }

        //ImageMouseOut
        
        [LocalizedDescription("LD_CV_ImageMouseOut"),
         DefaultValue(""),
         NotifyParentProperty(true),
         ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs" }),
         SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageMouseOut
        {
            get
            {
                return this.GetProperty(ImageMouseOutID);
            }
            set
            {
                this.SetProperty(ImageMouseOutID, value);
            }
        }

        /// <summary>
        /// Unlike the mouse over and mouse out events, the click handler declares
        /// ImageViewerEventArgs as its argument type rather than the plain EventArgs.
        /// </summary>
        [LocalizedDescription("LD_CV_ImageClick"),
         DefaultValue(""),
         NotifyParentProperty(true),
         ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" }),
         SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageClick
        {
            get
            {
                return this.GetProperty(ImageClickID);
            }
            set
            {
                this.SetProperty(ImageClickID, value);
            }
        }

        //NextButtonClicked
        
        [LocalizedDescription("LD_CV_NextButtonClicked"),
         DefaultValue(""),
         NotifyParentProperty(true),
         ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs" }),
         SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string NextButtonClicked
        {
            get
            {
                // Reads slot 6, the next button handler.
                return this.GetProperty(NextButtonClickedID);
            }
            set
            {
                this.SetProperty(NextButtonClickedID, value);
            }
        }

        //PrevButtonClicked
        
        [LocalizedDescription("LD_CV_PrevButtonClicked"),
         DefaultValue(""),
         NotifyParentProperty(true),
         ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs" }),
         SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string PrevButtonClicked
        {
            get
            {
                // Reads slot 7, the previous button handler.
                return this.GetProperty(PrevButtonClickedID);
            }
            set
            {
                this.SetProperty(PrevButtonClickedID, value);
            }
        }

        /// <summary>
        /// The only event whose postback behavior this class overrides; see PostBackAction.
        /// </summary>
        [LocalizedDescription("LD_CV_ImageSelected"),
         DefaultValue(""),
         NotifyParentProperty(true),
         ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" }),
         SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageSelected
        {
            get
            {
                // Reads slot 8, the ID that PostBackAction tests.
                return this.GetProperty(ImageSelectedId);
            }
            set
            {
                this.SetProperty(ImageSelectedId, value);
            }
        }

        /// <summary>
        /// The added, removed and inserted item events all pass ImageViewerEventArgs to the client
        /// handler.
        /// </summary>
        [LocalizedDescription("LD_CV_ImageItemAdded"),
        DefaultValue(""),
        NotifyParentProperty(true),
        ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" }),
        SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageItemAdded
        {
            get
            {
                // Reads slot 9.
                return this.GetProperty(ImageItemAddedID);
            }
            set
            {
                this.SetProperty(ImageItemAddedID, value);
            }
        }

        [LocalizedDescription("LD_CV_ImageItemRemoved"),
        DefaultValue(""),
        NotifyParentProperty(true),
        ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" }),
        SwitchToDesignView(true)
        ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageItemRemoved
        {
            get
            {
                // Reads slot 10.
                return this.GetProperty(ImageItemRemovedID);
            }
            set
            {
                this.SetProperty(ImageItemRemovedID, value);
            }
        }

        [LocalizedDescription("LD_CV_ImageItemInserted"),
       DefaultValue(""),
       NotifyParentProperty(true),
       ClientSideEventArguments(new[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" }),
       SwitchToDesignView(true)
       ]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageItemInserted
        {
            get
            {
                // Reads slot 11, the last local ID.
                return this.GetProperty(ImageItemInsertedID);
            }
            set
            {
                this.SetProperty(ImageItemInsertedID, value);
            }
        }
        #endregion //Public Properties

        #endregion //Properties

        /// <summary>
        /// Chooses the postback mode for a client event by its index. For example, index 8 while
        /// the viewer has a selection-changed handler gives On, and index 5 is left to the base
        /// class.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The cast is valid because the constructor only accepts a WebImageViewer as owner.
            // Without this check, selection on the client would not reach the server handler
            // unless the base enabled it.
            if (indexOfClientEventName == ImageViewerClientEvents.ImageSelectedId && ((WebImageViewer)this.Owner).HasSelectedIndexChanged)
                return AutoPostBackFlag.On;

            return base.PostBackAction(indexOfClientEventName);
        }
    }

    /// <summary>
    /// Connects the framework's generic data binding to the image viewer, so bound records become
    /// ImageItem objects in the viewer's Items.
    /// </summary>
    public class ImageViewerDataBindingManager : DataBindingManager
    {
        private WebImageViewer _imageViewer;

        public ImageViewerDataBindingManager(System.Web.UI.WebControls.WebControl control)
            : base(control)
        {
            // The viewer is kept as a field because every override below calls members on it.
            this._imageViewer = control as WebImageViewer;
        }

        #region Base Members

        #region Protected Internal Member
        /// <summary>
        /// The parent argument is not used; every call returns the viewer's own Items list rather
        /// than a new collection.
        /// </summary>
        protected internal override System.Collections.IList CreateCollection(IDataObject parent)
        {
            return this._imageViewer.Items;
        }

        /// <summary>
        /// Gets a new item from the viewer's CallCreateItem and adds it to the given collection
        /// before returning it. The collection is expected to be the ImageItemCollection that
        /// CreateCollection returned.
        /// </summary>
        protected internal override IDataObject CreateWebObject(System.Collections.IList collection)
        {
            ImageItemCollection imageItems = collection as ImageItemCollection;
            // The viewer creates the item so that its own item creation logic runs, rather than
            // the item being built directly here.
            CollectionUIObject obj = this._imageViewer.CallCreateItem();
            imageItems.Add(obj as ImageItem);
            return obj;
        }

        /// <summary>
        /// Wraps the bound object as an ImageItem in ImageItemEventArgs and hands it to the
        /// viewer's item-bound handling, one call per bound item.
        /// </summary>
        protected internal override void OnItemBound(Infragistics.Web.UI.Framework.IDataObject dataObject)
        {
            this._imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }
        #endregion
        #region Public Member

        /// <summary>
        /// The viewer's ImageItemBinding is the mapping used when no other binding is chosen.
        /// </summary>
        public override DataBinding GetDefaultBinding()
        {
            return this._imageViewer.ImageItemBinding;
        }
        #endregion

        #endregion
    }
}
