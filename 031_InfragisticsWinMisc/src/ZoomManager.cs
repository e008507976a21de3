using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc.CommonControls
{
	/// <summary>The zoom factor and the scroll offsets a zoom manager scales controls by.</summary>
	internal interface IZoomProvider
	{
		float ZoomFactor { get; }
		Point Offsets { get; }
	}
}

namespace Infragistics.Win.Misc
{
	using Infragistics.Win.Misc.CommonControls;

	/// <summary>
	/// Scales the controls of a zoom provider: each keeps the bounds and font it had before its first
	/// zoom, and is set to them times the provider's zoom factor, less the scroll offsets; its own
	/// controls are scaled with it. A panel that does not support zooming keeps its size.
	/// </summary>
	internal class ZoomManager : IDisposable
	{
		private readonly IZoomProvider provider;
		private readonly Dictionary<Control, KeyValuePair<Rectangle, Font>> originals = new Dictionary<Control, KeyValuePair<Rectangle, Font>>();

		internal ZoomManager(IZoomProvider provider)
		{
			this.provider = provider;
		}

		/// <summary>Scales <paramref name="control"/> to the provider's zoom factor.</summary>
		internal void ZoomControl(Control control)
		{
			this.ZoomControl(control, this.provider.Offsets);
		}

		private void ZoomControl(Control control, Point offsets)
		{
			UltraPanel panel = control as UltraPanel;
			if (panel != null && !panel.SupportsZooming)
				return;
			KeyValuePair<Rectangle, Font> original;
			if (!this.originals.TryGetValue(control, out original))
			{
				original = new KeyValuePair<Rectangle, Font>(new Rectangle(control.Left + offsets.X, control.Top + offsets.Y, control.Width, control.Height), control.Font);
				this.originals[control] = original;
				control.Disposed += delegate { this.originals.Remove(control); };
			}
			float factor = this.provider.ZoomFactor;
			Rectangle bounds = original.Key;
			control.Bounds = new Rectangle(Utilities.GetZoomedValue(bounds.X, factor, false) - offsets.X, Utilities.GetZoomedValue(bounds.Y, factor, false) - offsets.Y,
				Utilities.GetZoomedValue(bounds.Width, factor, false), Utilities.GetZoomedValue(bounds.Height, factor, false));
			control.Font = new Font(original.Value.FontFamily, original.Value.SizeInPoints * factor, original.Value.Style);
			foreach (Control child in control.Controls)
				this.ZoomControl(child, Point.Empty);
		}

		public void Dispose()
		{
			this.originals.Clear();
		}
	}
}
