/*
 * Exposes the WebImageViewer's client-side events as string properties, each holding the name of a
 * JavaScript handler. Every property reads and writes through the base class's GetProperty and
 * SetProperty using a fixed integer ID. The constructor registers the matching event names with
 * AddNames, so IDs and names have to stay in step. The PostBackAction override lets the
 * ImageSelected event ask for an automatic postback when the owning viewer reports
 * HasSelectedIndexChanged, and otherwise leaves the choice to the base class.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;

namespace Infragistics.Web.UI.ListControls
{
	public class ImageViewerClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		/// <summary>
		/// This class's event IDs start at 3 and run without gaps to 11; each getter and setter
		/// below passes one of them, so two events given the same ID would read and write the same
		/// stored handler name.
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
		/// <summary>
		/// Nine local events, the same count as the entries in _namesLocal and as the IDs 3 through
		/// 11.
		/// </summary>
		private const int NumberOfPropertiesLocal = 9;

		/// <summary>
		/// The names are listed in the same order as the ID constants, ImageMouseOver for 3 through
		/// ImageItemInserted for 11; adding an event means changing its name, its ID and its
		/// position here together.
		/// </summary>
		private static string[] _namesLocal = new string[] { "ImageMouseOver", "ImageMouseOut", "ImageClick",
															"NextButtonClicked", "PrevButtonClicked", 
															"ImageSelected", 
															"ImageItemAdded", "ImageItemRemoved", "ImageItemInserted" };

		/// <summary>
		/// PostBackAction casts Owner to WebImageViewer, so the owner handed to the base here is
		/// expected to be that type.
		/// </summary>
		protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Runs after the base constructor, so these event names are registered before any
			// property below can be read or set.
			AddNames(_namesLocal);
		}

		/// <summary>
		/// Gets and sets the name of the JavaScript function to be fired when the mouse pointer moves over an image.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_ImageMouseOver")]
		public String ImageMouseOver
		{
			get
			{
				// Reads the slot stored under ID 3, the same slot the setter below writes.
				return GetProperty(ImageMouseOverID);
			}
			set
			{
				SetProperty(ImageMouseOverID, value);
			}
		}

		/// <summary>
		/// Gets and sets the name of the JavaScript function that will fire when the mouse pointer moves off an image.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_ImageMouseOut")]
		public String ImageMouseOut
		{
			get
			{
				return GetProperty(ImageMouseOutID);
			}
			set
			{
				SetProperty(ImageMouseOutID, value);
			}
		}

		/// <summary>
		/// Gets and sets the name of the JavaScript function that will fire when an image in the WebImageViewer is clicked.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_ImageClick")]
		public String ImageClick
		{
			// Unlike the mouse over and mouse out events, whose handlers receive plain EventArgs,
			// ImageClick handlers are declared to receive ImageViewerEventArgs.
			get
			{
				return GetProperty(ImageClickID);
			}
			set
			{
				SetProperty(ImageClickID, value);
			}
		}
		/// <summary>
		/// Gets and sets the name of the client-side event handler for the NextButtonClicked event.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_NextButtonClicked")]
		public String NextButtonClicked
		{
			// The next and previous button events both declare ImageViewerButtonEventArgs as the
			// type of the handler's second argument.
			get
			{
				return GetProperty(NextButtonClickedID);
			}
			set
			{
				SetProperty(NextButtonClickedID, value);
			}
		}

		/// <summary>
		/// Gets and sets the name of the JavaScript function that will fire when the previous button in the WebImageViewer is clicked.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_PrevButtonClicked")]
		public String PrevButtonClicked
		{
			get
			{
				return GetProperty(PrevButtonClickedID);
			}
			set
			{
				SetProperty(PrevButtonClickedID, value);
			}
		}

		/// <summary>
		/// Gets and sets the name of the JavaScript function for the ImageSelected event.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_ImageSelected")]
		public String ImageSelected
		{
			get
			{
				// ID 8 is the only ID that PostBackAction tests, so ImageSelected is the one event
				// in this class whose postback behaviour depends on the viewer.
				return GetProperty(ImageSelectedId);
			}
			set
			{
				SetProperty(ImageSelectedId, value);
			}
		}

		/// <summary>
		/// ImageItemAdded, ImageItemRemoved and ImageItemInserted use IDs 9, 10 and 11, and all
		/// three declare ImageViewerEventArgs for their handlers.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_ImageItemAdded")]
		public String ImageItemAdded
		{
			get { return GetProperty(ImageItemAddedID); }
			set { SetProperty(ImageItemAddedID, value); }
		}

		/// <summary>
		/// Gets and sets the name of the JavaScript function that will fire when the ImageItemRemoved event fires.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_ImageItemRemoved")]
		public String ImageItemRemoved
		{
			get { return GetProperty(ImageItemRemovedID); }
			set { SetProperty(ImageItemRemovedID, value); }
		}

		/// <summary>
		/// Gets and sets the name of the JavaScript function that will fire when the ImageItemInserted event fires.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_CV_ImageItemInserted")]
		public String ImageItemInserted
		{
			get { return GetProperty(ImageItemInsertedID); }
			set { SetProperty(ImageItemInsertedID, value); }
		}

		/// <summary>
		/// Twelve is one past the highest ID used here, 11, so it counts slots 0 through 11,
		/// including those below 3.
		/// </summary>
		protected const int NumberOfProperties = 12;

		/// <summary>
		/// Decides, for the client event with the given ID, whether firing it should cause an
		/// automatic postback.
		/// </summary>
		protected override Infragistics.Web.UI.Framework.AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// The && short-circuits, so Owner is cast only when the index is ImageSelectedId. For
			// index 5 (ImageClick) the test fails at once and the base decides; for index 8 the
			// result is On only while the viewer's HasSelectedIndexChanged is true.
			if ((indexOfClientEventName == ImageSelectedId) && ((WebImageViewer)Owner).HasSelectedIndexChanged)
			{				
				return Infragistics.Web.UI.Framework.AutoPostBackFlag.On;
			}
			// Every other case falls back to the base class's rule, including ImageSelected while
			// HasSelectedIndexChanged is false.
			return base.PostBackAction(indexOfClientEventName);
		}		
	}
}
