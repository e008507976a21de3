/*
 * Defines the panes of the layout controls and the controls that own them. A ContentPane keeps its
 * settings in numbered property slots and learns its collection when inserted, which gives it its
 * index. A LayoutPaneCollection is tied to its control; when view state is reloaded, it asks that
 * control through ILayoutPaneOwner to create each pane. WebSplitter ties its pane collection to
 * itself at construction and renders one div per pane carrying that pane's client state. WebTab
 * adds only post-back flags and client events.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The side to which a pane collapses.
	/// </summary>
	public enum CollapseDirection
	{
		None,
		PreviousPane,
		NextPane
	}

	/// <summary>
	/// A pane of a layout control; slots 0 to 4 hold its common settings.
	/// </summary>
	public abstract class ContentPane : ObjectBase, ICollectionObject
	{
		/// <summary>
		/// Set only while the pane is in a LayoutPaneCollection; null otherwise.
		/// </summary>
		private LayoutPaneCollection _collection;

		protected ContentPane() : base(false)
		{
		}

		[DefaultValue(true)]
		public virtual bool Visible
		{
			// The fallback passed to GetValue matches the DefaultValue attribute, here and in the
			// slots below; keep the two equal when changing either.
			get { return this.GetValue(0, true); }
			set { this.SetValue(0, value); }
		}

		[DefaultValue("")]
		public string CssClass
		{
			get { return this.GetValue(1, string.Empty); }
			set { this.SetValue(1, value); }
		}

		[DefaultValue("")]
		public string ContentUrl
		{
			get { return this.GetValue(2, string.Empty); }
			set { this.SetValue(2, value); }
		}

		protected override int PropCount { get { return 5; } }

		/// <summary>
		/// The saved type name is the runtime class name, e.g. "SplitterPane", although
		/// LayoutPaneCollection does not use it when recreating panes.
		/// </summary>
		string ICollectionObject.GetObjectType() { return this.GetType().Name; }
		/// <summary>
		/// An owner of any other collection type leaves the pane unattached.
		/// </summary>
		void ICollectionObject.OnAddedToCollection(ObjectCollection owner) { _collection = owner as LayoutPaneCollection; }
		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner) { _collection = null; }
		void ICollectionObject.SetDirty() { }
		/// <summary>
		/// -1 when the pane is in no collection; otherwise found by a linear search of the
		/// collection.
		/// </summary>
		int ICollectionObject.Index { get { return _collection == null ? -1 : _collection.IndexOf(this); } }
	}

	/// <summary>
	/// The panes of a layout control; the control creates them.
	/// </summary>
	public abstract class LayoutPaneCollection : ObjectCollection
	{
		private ControlMain _controlMain;

		protected ControlMain ControlMain { get { return _controlMain; } }

		internal void SetControlMain(ControlMain controlMain)
		{
			_controlMain = controlMain;
		}

		protected ContentPane CreateLayoutPane()
		{
			// Gives null before SetControlMain is called, or when the control cannot create panes.
			ILayoutPaneOwner owner = _controlMain as ILayoutPaneOwner;
			return owner == null ? null : owner.CreateLayoutPane();
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// The type name is not used: every entry becomes whatever pane the owning control
			// creates. Without an owner this returns null, and the loader skips the entry.
			return this.CreateLayoutPane();
		}
	}

	/// <summary>
	/// A control that creates the panes of its pane collection.
	/// </summary>
	internal interface ILayoutPaneOwner
	{
		ContentPane CreateLayoutPane();
	}

	/// <summary>
	/// Which splitter events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SplitterAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag Collapsed { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag Expanded { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag SplitterBarPositionChanged { get; set; }
	}

	/// <summary>
	/// A splitter: panes side by side or one above the other.
	/// </summary>
	public class WebSplitter : ControlMain, ILayoutPaneOwner
	{
		private SplitterAutoPostBackFlags _autoPostBackFlags = new SplitterAutoPostBackFlags();
		private SplitterPaneCollection _panes = new SplitterPaneCollection();

		public WebSplitter()
		{
			// Must happen before view state loads; otherwise the collection has no control to
			// create SplitterPanes, and reloaded panes are dropped.
			_panes.SetControlMain(this);
		}

		public SplitterAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public SplitterClientEvents ClientEvents { get { return (SplitterClientEvents)this.ClientEventsBase; } }

		public SplitterPaneCollection Panes { get { return _panes; } }

		ContentPane ILayoutPaneOwner.CreateLayoutPane()
		{
			return new SplitterPane();
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new SplitterClientEvents(this, this.IsTrackingViewState);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			for (int i = 0; i < _panes.Count; i++)
			{
				SplitterPane pane = _panes[i];
				// Refreshed from Size on every render and written with the invariant culture, so
				// the text does not depend on the server's culture; an empty size gives an empty
				// string.
				pane.InitialSize = pane.Size.IsEmpty ? string.Empty : pane.Size.ToString(CultureInfo.InvariantCulture);
				// Ids follow the pane's position, e.g. with ClientID "Splitter1" they are
				// "Splitter1_pane0" and then "Splitter1_pane1"; reordering panes changes them.
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_pane" + i);
				// Attributes queued with AddAttribute go onto the next begin tag, so the id, class
				// and data-state must all come before the div opens.
				if (pane.CssClass.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Class, pane.CssClass);
				writer.AddAttribute("data-state", pane.ClientStateJson);
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				writer.RenderEndTag();
			}
		}
	}

	/// <summary>
	/// Which tab events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TabAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag SelectedIndexChanged { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag TabClosed { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag TabAdded { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag TabMoved { get; set; }
	}

	/// <summary>
	/// A tab control.
	/// </summary>
	public class WebTab : ControlMain
	{
		private TabAutoPostBackFlags _autoPostBackFlags = new TabAutoPostBackFlags();

		public TabAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public TabClientEvents ClientEvents { get { return (TabClientEvents)this.ClientEventsBase; } }

		protected override ClientEventsBase CreateClientEvents()
		{
			return new TabClientEvents(this, this.IsTrackingViewState);
		}
	}
}
