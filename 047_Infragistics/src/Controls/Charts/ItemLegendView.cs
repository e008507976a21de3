/*
 * A legend view for an ItemLegend model that always reports itself as discrete and answers whether
 * a data context already has a legend entry by asking its view manager.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	internal class ItemLegendView : LegendBaseView
	{
		public ItemLegendView(ItemLegend model)
			: base(model)
		{
			this.ItemModel = model;
		}

		[WeakAttribute]
		internal ItemLegend ItemModel{get;set;}

		internal override void OnInit()
		{
			base.OnInit();
		}
		
		protected internal override bool IsDiscrete
		{
			get
			{	
				return true;	
			}
		}
		internal bool ContainsContext(DataContext dataContext)
		{
			return ViewManager.ContainsContext(dataContext);
		}
	}
}
