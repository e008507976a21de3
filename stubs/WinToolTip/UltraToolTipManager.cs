// Stand-in: the tool tip library (namespace Infragistics.Win.UltraWinToolTip, which no part declares)
// whose manager 065's user controls use: each control's UltraToolTipInfo carries its text, shown by a
// Windows Forms tool tip with the manager's title, icon and delays.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>The tool tip of one control.</summary>
	public class UltraToolTipInfo
	{
		private string toolTipText = string.Empty;
		internal UltraToolTipManager manager;
		internal Control control;

		public UltraToolTipInfo()
		{
		}

		public UltraToolTipInfo(string toolTipText)
		{
			this.toolTipText = toolTipText ?? string.Empty;
		}

		public string ToolTipText
		{
			get { return this.toolTipText; }
			set
			{
				this.toolTipText = value ?? string.Empty;
				if (this.manager != null)
					this.manager.Apply(this);
			}
		}
	}

	/// <summary>Shows the tool tips of the controls of its containing control.</summary>
	public class UltraToolTipManager : Component
	{
		private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
		private ToolTipImage toolTipImage;

		public UltraToolTipManager()
		{
		}

		public UltraToolTipManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public Control ContainingControl { get; set; }
		public AppearanceBase Appearance { get; set; } = new Infragistics.Win.Appearance();
		public int InitialDelay { get { return this.toolTip.InitialDelay; } set { this.toolTip.InitialDelay = value; } }
		public int AutoPopDelay { get { return this.toolTip.AutoPopDelay; } set { this.toolTip.AutoPopDelay = value; } }
		public bool Enabled { get { return this.toolTip.Active; } set { this.toolTip.Active = value; } }
		public string ToolTipTitle { get { return this.toolTip.ToolTipTitle; } set { this.toolTip.ToolTipTitle = value ?? string.Empty; } }

		/// <summary>The icon beside the title.</summary>
		public ToolTipImage ToolTipImage
		{
			get { return this.toolTipImage; }
			set
			{
				this.toolTipImage = value;
				this.toolTip.ToolTipIcon = value == ToolTipImage.Error ? ToolTipIcon.Error : value == ToolTipImage.Warning ? ToolTipIcon.Warning
					: value == ToolTipImage.Info ? ToolTipIcon.Info : ToolTipIcon.None;
			}
		}

		/// <summary>The tool tip of <paramref name="control"/>, created on first use.</summary>
		public UltraToolTipInfo GetUltraToolTip(Control control)
		{
			UltraToolTipInfo info;
			if (!this.infos.TryGetValue(control, out info))
			{
				info = new UltraToolTipInfo();
				this.SetUltraToolTip(control, info);
			}
			return info;
		}

		/// <summary>Gives <paramref name="control"/> the tool tip <paramref name="info"/>.</summary>
		public void SetUltraToolTip(Control control, UltraToolTipInfo info)
		{
			info.manager = this;
			info.control = control;
			this.infos[control] = info;
			this.Apply(info);
		}

		internal void Apply(UltraToolTipInfo info)
		{
			if (info.control != null)
				this.toolTip.SetToolTip(info.control, info.ToolTipText);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
