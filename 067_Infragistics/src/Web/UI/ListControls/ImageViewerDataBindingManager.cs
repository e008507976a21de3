/*
 * Connects the shared data-binding machinery to a WebImageViewer: bound records become ImageItems
 * created by the viewer and placed in its Items collection. Each bind is reported back to the
 * viewer, and ImageItemBinding supplies the default binding.
 */
using System.Collections.Generic;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using System.Collections;
using System.Web.UI;

namespace Infragistics.Web.UI.ListControls
{
	public class ImageViewerDataBindingManager : DataBindingManager
    {
		private WebImageViewer _imageViewer;

		public ImageViewerDataBindingManager(System.Web.UI.WebControls.WebControl control)
			: base(control)
        {
            // The control is expected to be a WebImageViewer; otherwise _imageViewer is null and
            // the overrides below have no viewer to use.
            _imageViewer = control as WebImageViewer;
        }

        protected internal override IList CreateCollection(IDataObject parent)
        {
            // The parent is not consulted; every call returns the viewer's own Items.
            return _imageViewer.Items;
        }

        protected internal override IDataObject CreateWebObject(IList collection)
        {
			ImageItemCollection imageCollection = collection as ImageItemCollection;

			CollectionUIObject newItem = _imageViewer.CallCreateItem();

			// The new item is added to the collection before it is returned, so the caller
			// receives an item that is already part of Items.
			imageCollection.Add(newItem as ImageItem);

            return newItem;
        }

        protected internal override void OnItemBound(IDataObject dataObject)
        {
            _imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }

		public override DataBinding GetDefaultBinding()
		{
			return _imageViewer.ImageItemBinding;
		}
	}
}
