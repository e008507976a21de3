/*
 * A legend view for a Legend model: it keeps a typed reference to the model and otherwise relies
 * on the base view's behaviour, including its init step.
 */
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	internal class LegendView : LegendBaseView
	{
		public LegendView(Legend model)
			: base(model)
		{
			this.LegendModel = model;
		}

		[WeakAttribute]
		protected Legend LegendModel { get; set; }

		#region Methods

		internal override void OnInit()
		{
			base.OnInit();
		}

		#endregion //Methods
    }
}
