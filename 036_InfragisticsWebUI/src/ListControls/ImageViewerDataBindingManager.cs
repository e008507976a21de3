using System.ComponentModel.Design;
using System.Collections;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// ImageViewerDataBindingManager
    /// <br />
    /// This class is used internally by <see cref="WebImageViewer"/> control for data bind operations.
    /// </summary>
    public class ImageViewerDataBindingManager : DataBindingManager
    {
        /// <summary>
        /// This field is null when the control passed in is not a WebImageViewer. Every member
        /// below dereferences it, so such a control would fail at the first bind call.
        /// </summary>
        private WebImageViewer _imageViewer;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="control"><see cref="WebImageViewer"/> control</param>
        public ImageViewerDataBindingManager(System.Web.UI.WebControls.WebControl control)
            : base(control)
        {
            // The cast uses 'as', so a wrong control type does not fail here. The failure only
            // shows up later, in the overrides.
            _imageViewer = control as WebImageViewer;
        }

        /// <summary>
        /// Returns the collection of ImageItems of the owner <see cref="WebImageViewer"/>.
        /// <br />
        /// <br />
        /// [NOTE]: The control must be sure the collection of items is in clean state. 
        /// </summary>
        /// <param name="parent"><see cref="ImageItem"/></param>
        /// <returns>The items collection <see cref="ImageItemCollection"/> of the <see cref="WebImageViewer"/>.</returns>
        protected internal override System.Collections.IList CreateCollection(IDataObject parent)
        {
            // The method returns the owner's own Items list rather than a new one, so bound items
            // land directly in the control. The parent argument is ignored.
            return _imageViewer.Items;
        }

        /// <summary>
        /// Creates an ImageItem.
        /// </summary>
        /// <param name="collection">The owner collection of ImageItems</param>
        /// <returns>The created <see cref="ImageItem"/>.</returns>
        /// <remarks>
        /// When user executes DataBind on the WebImageViewer all ImageItems are cleared and new ones are created according the data source of the control.
        /// The developer can intercept each item of the data source by using DataItemBinding.ItemBound event and customize it in any way needed.
        /// </remarks>
        protected internal override IDataObject CreateWebObject(System.Collections.IList collection)
        {
            // The cast uses 'as', so a list that is not an ImageItemCollection becomes null, and
            // the Add call below then throws.
            ImageItemCollection aCollection = collection as ImageItemCollection;
            // Creation goes through the viewer, so any override of item creation also applies to
            // data-bound items.
            var anItem = _imageViewer.CallCreateItem();


            // The item is added before it is returned, so it is already in the collection by the
            // time the base class fills it and raises ItemBound.
            aCollection.Add(anItem as ImageItem);
            return anItem;
        }

        /// <summary>
        /// Fires OnItemBound on <see cref="WebImageViewer"/>
        /// </summary>
        protected internal override void OnItemBound(IDataObject dataObject)
        {
            // The cast uses 'as', so anything that is not an ImageItem reaches the handler as null
            // inside the event args.
            _imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }

        /// <summary>
        /// Returns the default <see cref="DataBinding"/> object of <see cref="WebImageViewer"/>
        /// which is usually <see cref="WebImageViewer.ImageItemBinding"/>
        /// </summary>
        public override DataBinding GetDefaultBinding()
        {

            // The binding is taken from the owner on every call, so changes to ImageItemBinding
            // apply to the next bind.
            return _imageViewer.ImageItemBinding;
        }
    }
}
