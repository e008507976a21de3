using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
    #region ImageViewerClientEvents

    /// <summary>
    /// Class used to set client side events.
    /// </summary>
    public class ImageViewerClientEvents : ClientEventsBase
    {

        // All names should be added in the right order.
        // At the end all names storage must be locked and the base class names should be passed to this one.

        // Add new ids here.
        private const int ImageMouseOverID = 3;
        /// <summary>
        /// Each ID is this event's position in the combined name list, so the base class's three
        /// names must fill slots 0 to 2. ImageMouseOver at 3 lines up with the first entry of
        /// _namesLocal, and every later ID steps up by one in the same order as that array.
        /// </summary>
        private const int ImageMouseOutID = 4;
        /// <summary>
        /// ImageClick is 5 because it is the third local name: 3 base names plus index 2 in
        /// _namesLocal.
        /// </summary>
        private const int ImageClickID = 5;
        /// <summary>
        /// NextButtonClicked is the fourth local name, so its slot is 3 + 3 = 6.
        /// </summary>
        private const int NextButtonClickedID = 6;
        /// <summary>
        /// PrevButtonClicked is the fifth local name, so its slot is 3 + 4 = 7.
        /// </summary>
        private const int PrevButtonClickedID = 7;
        /// <summary>
        /// ImageSelected is the sixth local name, at slot 3 + 5 = 8. PostBackAction compares
        /// against this value, so a mismatch would attach the forced postback to a different
        /// handler.
        /// </summary>
        private const int ImageSelectedId = 8;
        /// <summary>
        /// ImageItemAdded is the seventh local name, at slot 3 + 6 = 9.
        /// </summary>
        private const int ImageItemAddedID = 9;
        /// <summary>
        /// ImageItemRemoved is the eighth local name, at slot 3 + 7 = 10.
        /// </summary>
        private const int ImageItemRemovedID = 10;
        /// <summary>
        /// ImageItemInserted is the ninth and last local name, at slot 3 + 8 = 11. Adding a new
        /// event means taking 12, appending its name at the end of _namesLocal, and raising both
        /// counts by one.
        /// </summary>
        private const int ImageItemInsertedID = 11;

        // Add new client event names here.
        private static string[] _namesLocal = new string[] { "ImageMouseOver", "ImageMouseOut", "ImageClick", "NextButtonClicked", "PrevButtonClicked", "ImageSelected", "ImageItemAdded", "ImageItemRemoved", "ImageItemInserted" };

        // Set the total number of new client events (new ids).
        private const int NumberOfPropertiesLocal = 8 + 1;

        /// <summary>
        /// Total number of properties.
        /// </summary>
        protected const int NumberOfProperties = 2 * 6;  // Inherited + new.

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageViewerClientEvents"/> class.
        /// </summary>
        /// <param name="owner"><see cref="ClientEventsBase.Owner"/></param>
        /// <param name="trackViewState">track the control's ViewState.</param>
        protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The names are appended after whatever the base constructor registered. Because of
            // this the local names start at index 3, and a new name has to go at the end of the
            // array to keep the earlier IDs valid.
            AddNames(_namesLocal);
        }


        /// <summary>
        /// The name of a JavaScript function to handle the client-side MouseOver event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>ImageMouseOver</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <para class="note">
        /// <b>Note:</b> Since the ImageMouseOver event fires frequently, it is recommended to use only lightweight internal code.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="PrevButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemRemoved"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOver")]
        public string ImageMouseOver
        {
            // The value is read by numeric slot, not by name, so the getter only works while
            // ImageMouseOverID and the array order agree.
            get { return GetProperty(ImageMouseOverID); }
            // The value is stored under the same slot the getter reads, so the two always refer to
            // the same handler.
            set { SetProperty(ImageMouseOverID, value); }
        }


        /// <summary>
        /// The name of a JavaScript function to handle the client-side MouseOut event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>ImageMouseOut</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <para class="note">
        /// <b>Note:</b> Since the ImageMouseOver and ImageMouseOut events fire frequently, it is recommended to use only lightweight internal code.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="PrevButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemRemoved"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer",
            "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOut")]
        public string ImageMouseOut
        {
            // The value is read from slot 4, which must stay paired with the second entry in
            // _namesLocal.
            get { return GetProperty(ImageMouseOutID); }
            // The value is written to slot 4, the same slot the getter uses.
            set { SetProperty(ImageMouseOutID, value); }
        }
        
        /// <summary>
        /// The name of a client-side JavaScript function that handles the client-side ImageClick event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>ImageClick</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="PrevButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemRemoved"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageClick")]
        public string ImageClick
        {
            // The value is read from slot 5. The attribute above declares an ImageViewerEventArgs
            // argument for this handler.
            get { return GetProperty(ImageClickID); }
            // The value is written to slot 5, the same slot the getter uses.
            set { SetProperty(ImageClickID, value); }
        }

        
        /// <summary>
        /// The name of a client-side function to handle the client-side NextButtonClick event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>NextButtonClicked</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="PrevButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemRemoved"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_NextButtonClicked")]
        public string NextButtonClicked
        {
            // The value is read from slot 6. Next and Previous share the button event args type
            // but keep separate slots.
            get { return GetProperty(NextButtonClickedID); }
            // The value is written to slot 6, the same slot the getter uses.
            set { SetProperty(NextButtonClickedID, value); }
        }


        /// <summary>
        /// The name of a client-side JavaScript function that handles the client-side PrevButtonClicked event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>PrevButtonClicked</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <para class="note">
        /// <b>Note:</b> Since the ImageMouseOver and ImageMouseOut events fire frequently, it is recommended to use only lightweight internal code.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemRemoved"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_PrevButtonClicked")]
        public string PrevButtonClicked
        {
            // The value is read from slot 7, which must match the fifth local name.
            get { return GetProperty(PrevButtonClickedID); }
            // The value is written to slot 7, the same slot the getter uses.
            set { SetProperty(PrevButtonClickedID, value); }
        }

        /// <summary>
        /// The name of a JavaScript function to handle the client-side ImageSelected event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>ImageSelected</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemRemoved"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageSelected")]
        public string ImageSelected
        {
            // The value is read from slot 8. This is the one slot that PostBackAction can force to
            // post back.
            get { return GetProperty(ImageSelectedId); }
            // Setting a handler here does not by itself cause a postback. That depends on
            // HasSelectedIndexChanged in PostBackAction.
            set { SetProperty(ImageSelectedId, value); }
        }

        /// <summary>
        /// The name of a JavaScript function to handle the client-side ImageItemAdded event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>ImageItemAdded</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="ImageItemRemoved"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemAdded")]
        public string ImageItemAdded
        {
            // The value is read from slot 9, which must match the seventh local name.
            get { return GetProperty(ImageItemAddedID); }
            // The value is written to slot 9, the same slot the getter uses.
            set { SetProperty(ImageItemAddedID, value); }
        }
        
        /// <summary>
        /// The name of a JavaScript function to handle the client-side ImageItemRemoved event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>ImageItemRemoved</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemInserted"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemRemoved")]
        public string ImageItemRemoved
        {
            // The value is read from slot 10, which must match the eighth local name.
            get { return GetProperty(ImageItemRemovedID); }
            // The value is written to slot 10, the same slot the getter uses.
            set { SetProperty(ImageItemRemovedID, value); }
        }

        /// <summary>
        /// The name of a JavaScript function to handle the client-side ImageItemInserted event.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When adding an event handler to this property, the most common approach is to surround your JavaScript 
        /// in a set of double-quotes. For documentation please see <em>ImageItemInserted</em> section under <em>The Dynamic Properties</em>
        /// topic in the Developer's Guide.
        /// </p>
        /// <para class="note">
        /// <b>Note:</b> In order to access some of the arguments from within the function you need to use the arguments object in JavaScript.
        /// </para>
        /// <p class="body"> The following parameters are set for this event:</p> 
        /// </remarks>
        /// <seealso cref="ClientEventsBase.this[string]"/>
        /// <seealso cref="ImageMouseOver"/>
        /// <seealso cref="ImageMouseOut"/>
        /// <seealso cref="ImageClick"/>
        /// <seealso cref="NextButtonClicked"/>
        /// <seealso cref="ImageItemAdded"/>
        /// <seealso cref="ImageItemRemoved"/>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemInserted")]
        public string ImageItemInserted
        {
            // The value is read from slot 11, which must match the last entry in _namesLocal.
            get { return GetProperty(ImageItemInsertedID); }
            // The value is written to slot 11, the same slot the getter uses.
            set { SetProperty(ImageItemInsertedID, value); }
        }

        #region Overrides of ClientEventsSettings

        /// <summary>
        /// Overrides the AutoPostbackFlag on PostBackValueChange for the ImageSelected event
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the client event whose auto postback property to return.</param>
        /// <remarks>
        /// <para class="body">
        /// When <strong>HasSelectedIndexChanged</strong> is set to true, the <strong>AutoPostBackFlag</strong> is On for the ImageSelected event.
        /// </para>
        /// </remarks>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Where required sets On for the ImageSelected client event.
            if (ImageSelectedId == indexOfClientEventName && ((WebImageViewer)Owner).HasSelectedIndexChanged)
            {
                // Whenever the owner reports HasSelectedIndexChanged, ImageSelected is forced to
                // post back, regardless of any setting the base class would return for it.
                return AutoPostBackFlag.On;
            }

            // Every other event, and ImageSelected when no server handler is attached, falls back
            // to the base class rules.
            return base.PostBackAction(indexOfClientEventName);
        }

        #endregion Overrides of ClientEventsSettings 
    }

    #endregion // ImageViewerClientEvents
}
