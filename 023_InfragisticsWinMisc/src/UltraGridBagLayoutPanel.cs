using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A panel that places its child controls by a grid-bag layout: each child's cell, span, weights
	/// and fill come from the constraint set for it on the panel's layout manager component.
	/// </summary>
	public class UltraGridBagLayoutPanel : UltraControlBase
	{
		private readonly UltraGridBagLayoutManager layoutManagerComponent;
		private UltraGridBagLayoutPanelUIElement element;

		public UltraGridBagLayoutPanel()
		{
			this.layoutManagerComponent = new UltraGridBagLayoutManager(this);
		}

		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.element == null)
					this.element = new UltraGridBagLayoutPanelUIElement(this, this);
				return this.element;
			}
		}

		/// <summary>The component that holds the layout manager and the children's constraints.</summary>
		[Browsable(false)]
		public UltraGridBagLayoutManager GridBagLayoutManagerComponent
		{
			get { return this.layoutManagerComponent; }
		}

		/// <summary>Sets where <paramref name="control"/> goes and lays the panel out again.</summary>
		public void SetGridBagConstraint(Control control, GridBagConstraint constraint)
		{
			this.layoutManagerComponent.SetGridBagConstraint(control, constraint);
			this.PerformLayout();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			this.layoutManagerComponent.RemoveControl(e.Control);
			base.OnControlRemoved(e);
		}

		/// <summary>Places the children: the main element's layout pass runs the grid-bag layout.</summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			ControlUIElementBase main = this.ControlUIElement;
			main.Rect = this.ClientRectangle;
			main.DirtyChildElements(false);
			main.VerifyChildElements();
			base.OnLayout(levent);
		}
	}

	/// <summary>The component that keeps a grid-bag layout manager and the constraints of a panel's children.</summary>
	public class UltraGridBagLayoutManager : Component
	{
		private readonly GridBagLayoutManager gridBagLayoutManager = new GridBagLayoutManager();
		private readonly Hashtable items = new Hashtable();
		private readonly Control container;

		public UltraGridBagLayoutManager(Control container)
		{
			this.container = container;
		}

		/// <summary>The layout manager.</summary>
		public GridBagLayoutManager GridBagLayoutManager
		{
			get { return this.gridBagLayoutManager; }
		}

		/// <summary>Sets the constraint of <paramref name="control"/>.</summary>
		public void SetGridBagConstraint(Control control, GridBagConstraint constraint)
		{
			ControlLayoutItem item = (ControlLayoutItem)this.items[control];
			if (item == null)
				this.items[control] = item = new ControlLayoutItem(control);
			this.gridBagLayoutManager.Add(item, constraint);
		}

		/// <summary>The constraint of <paramref name="control"/>; null when it has none.</summary>
		public GridBagConstraint GetGridBagConstraint(Control control)
		{
			ControlLayoutItem item = (ControlLayoutItem)this.items[control];
			return item == null ? null : (GridBagConstraint)this.gridBagLayoutManager.GetConstraint(item);
		}

		internal void RemoveControl(Control control)
		{
			ControlLayoutItem item = (ControlLayoutItem)this.items[control];
			if (item != null)
			{
				this.gridBagLayoutManager.Remove(item);
				this.items.Remove(control);
			}
		}

		/// <summary>A child control as a layout item.</summary>
		internal class ControlLayoutItem : ILayoutItem
		{
			internal readonly Control Control;
			private readonly Size preferredSize;

			// The size the control has when it joins the layout is the size it asks for; a fill
			// then changes its bounds without changing what it asks for.
			public ControlLayoutItem(Control control)
			{
				this.Control = control;
				this.preferredSize = control.Size;
			}

			public Size PreferredSize { get { return this.preferredSize; } }
			public Size MinimumSize { get { return this.Control.MinimumSize; } }
			public bool IsVisible { get { return this.Control.Visible || !this.Control.IsHandleCreated; } }
		}
	}

	/// <summary>The panel's display area as a layout container: a placed item moves its control.</summary>
	internal class GridBagLayoutPanelContainer : ILayoutContainer
	{
		private readonly UltraGridBagLayoutPanel panel;
		private Rectangle bounds;
		private ArrayList oldElements;

		public GridBagLayoutPanelContainer(UltraGridBagLayoutPanel panel)
		{
			this.panel = panel;
		}

		/// <summary>Takes the elements of the last pass and the area to lay out.</summary>
		public void Initialize(ArrayList oldElements, Rectangle bounds)
		{
			this.oldElements = oldElements;
			this.bounds = bounds;
		}

		public Rectangle GetBounds(object containerContext)
		{
			return this.bounds;
		}

		public void PositionItem(ILayoutItem item, Rectangle itemBounds, object containerContext)
		{
			UltraGridBagLayoutManager.ControlLayoutItem controlItem = item as UltraGridBagLayoutManager.ControlLayoutItem;
			if (controlItem != null && controlItem.Control.Parent == this.panel)
				controlItem.Control.Bounds = itemBounds;
		}
	}
}
