/*
 * Declares the drop-down and image-viewer controls and the items they hold. Both controls keep
 * their items in a plain list. When DataBind is called, a binding manager fills that list from
 * DataSource, and the controls offer internal hooks that make an item and raise ItemBound. Through
 * IDataBoundControl they can empty their items and ask for data without sorting or paging. The
 * drop-down renders its items as a select element of options; the image viewer hands its image
 * addresses to ImageManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Which drop-down events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DropDownAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag ValueChanged { get; set; }

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag SelectionChanged { get; set; }
	}

	/// <summary>
	/// An item of a drop-down.
	/// </summary>
	public class DropDownItem : CollectionUIObject
	{
		/// <summary>
		/// Uses slots 1 to 3; PropCount 4 also covers slot 0, which this class does not use.
		/// </summary>
		public string Text { get { return this.GetValue(1, string.Empty); } set { this.SetValue(1, value); } }
		public string Value { get { return this.GetValue(2, string.Empty); } set { this.SetValue(2, value); } }
		public string ImageUrl { get { return this.GetValue(3, string.Empty); } set { this.SetValue(3, value); } }

		protected override int PropCount { get { return 4; } }
	}

	/// <summary>
	/// A plain list: adding or removing items raises no events and sets no owner.
	/// </summary>
	public class DropDownItemCollection : List<DropDownItem>
	{
	}

	public class DropDownItemBoundEventArgs : EventArgs
	{
		private DropDownItem _item;

		public DropDownItemBoundEventArgs(DropDownItem item)
		{
			_item = item;
		}

		public DropDownItem Value { get { return _item; } }
	}

	/// <summary>
	/// A drop-down list.
	/// </summary>
	public class WebDropDown : ControlMain, Framework.Data.IDataBoundControl
	{
		private DropDownAutoPostBackFlags _autoPostBackFlags = new DropDownAutoPostBackFlags();
		private DropDownItemCollection _items = new DropDownItemCollection();
		private DataBinding _binding = new DataBinding();

		public event EventHandler<DropDownItemBoundEventArgs> ItemBound;

		[DefaultValue(false)]
		public bool AutoPostBack { get; set; }

		public DropDownAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public DropDownClientEvents ClientEvents { get { return (DropDownClientEvents)this.ClientEventsBase; } }

		public DropDownItemCollection Items { get { return _items; } }

		/// <summary>
		/// How the fields of a record fill an item.
		/// </summary>
		public DataBinding DropDownItemBinding { get { return _binding; } }

		public object DataSource { get; set; }

		public override void DataBind()
		{
			// A new manager is made on each call, so no binding state carries over from one call
			// to the next.
			new DropDownDataBindingManager(this).DataBind(this.DataSource);
		}

		internal CollectionUIObject CallCreateItem()
		{
			// Returns a fresh item on every call, typed as the base class; callers that need
			// DropDownItem members must cast.
			return new DropDownItem();
		}

		internal void CallOnItemBound(DropDownItemBoundEventArgs e)
		{
			// Raised only when a handler is attached; with none, the call does nothing.
			if (this.ItemBound != null)
				this.ItemBound(this, e);
		}

		void Framework.Data.IDataBoundControl.ClearDataItems()
		{
			// Removes every item, including items added by hand rather than by binding.
			_items.Clear();
		}

		DataSourceSelectArguments Framework.Data.IDataBoundControl.CreateDataSourceSelectArguments()
		{
			// The empty arguments ask the data source for all rows, unsorted and unpaged.
			return DataSourceSelectArguments.Empty;
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new DropDownClientEvents(this, this.IsTrackingViewState);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			// An empty Items list still renders an empty select element.
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			foreach (DropDownItem item in _items)
			{
				// Queued for the option tag opened next; the option's text is HTML-encoded by
				// WriteEncodedText.
				writer.AddAttribute(HtmlTextWriterAttribute.Value, item.Value);
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.WriteEncodedText(item.Text);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// An image of an image viewer.
	/// </summary>
	public class ImageItem : CollectionUIObject
	{
		public string ImageUrl { get { return this.GetValue(1, string.Empty); } set { this.SetValue(1, value); } }
		public string AltText { get { return this.GetValue(2, string.Empty); } set { this.SetValue(2, value); } }
		public string NavigateUrl { get { return this.GetValue(3, string.Empty); } set { this.SetValue(3, value); } }

		protected override int PropCount { get { return 4; } }
	}

	public class ImageItemCollection : List<ImageItem>
	{
	}

	public class ImageItemEventArgs : EventArgs
	{
		private ImageItem _item;

		public ImageItemEventArgs(ImageItem item)
		{
			_item = item;
		}

		public ImageItem ImageItem { get { return _item; } }
	}

	/// <summary>
	/// An image viewer: a strip of images, preloaded through the <see cref="ImageManager"/>.
	/// </summary>
	public class WebImageViewer : ControlMain, Framework.Data.IDataBoundControl
	{
		private ImageItemCollection _items = new ImageItemCollection();
		private DataBinding _binding = new DataBinding();

		public event EventHandler<ImageItemEventArgs> ItemBound;

		/// <summary>
		/// Raised on the server when the client selects an image.
		/// </summary>
		public event EventHandler SelectedIndexChanged;

		public ImageViewerClientEvents ClientEvents { get { return (ImageViewerClientEvents)this.ClientEventsBase; } }

		public ImageItemCollection Items { get { return _items; } }

		public DataBinding ImageItemBinding { get { return _binding; } }

		public object DataSource { get; set; }

		/// <summary>
		/// Lets other code skip work when no server handler would receive the change.
		/// </summary>
		internal bool HasSelectedIndexChanged { get { return this.SelectedIndexChanged != null; } }

		public override void DataBind()
		{
			new ImageViewerDataBindingManager(this).DataBind(this.DataSource);
		}

		internal CollectionUIObject CallCreateItem()
		{
			return new ImageItem();
		}

		internal void CallOnItemBound(ImageItemEventArgs e)
		{
			if (this.ItemBound != null)
				this.ItemBound(this, e);
		}

		void Framework.Data.IDataBoundControl.ClearDataItems()
		{
			_items.Clear();
		}

		DataSourceSelectArguments Framework.Data.IDataBoundControl.CreateDataSourceSelectArguments()
		{
			return DataSourceSelectArguments.Empty;
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new ImageViewerClientEvents(this, this.IsTrackingViewState);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			// urls[i] is the ImageUrl of Items[i], so the images keep the item order; an empty
			// list passes an empty array.
			string[] urls = new string[_items.Count];
			for (int i = 0; i < urls.Length; i++)
				urls[i] = _items[i].ImageUrl;
			// base.RenderContents runs first, so its output comes before the image markup.
			new ImageManager(string.Empty, urls, null).RenderImages(writer, this.ClientID);
		}
	}
}
