namespace Infragistics.Win
{
	public abstract partial class AppearanceBase
	{
		/// <summary>
		/// The groups of settings (such as "FontData|") that this appearance applies over an application
		/// style's resources; kept as set: no style library is loaded, so the appearance's own settings
		/// always apply.
		/// </summary>
		public string ForceApplyResources { get; set; }

		/// <summary><see cref="TextHAlign"/> as its name, as a localized form's resources hold it.</summary>
		public string TextHAlignAsString
		{
			get { return this.TextHAlign.ToString(); }
			set { this.TextHAlign = (HAlign)System.Enum.Parse(typeof(HAlign), value, true); }
		}

		/// <summary><see cref="TextVAlign"/> as its name, as a localized form's resources hold it.</summary>
		public string TextVAlignAsString
		{
			get { return this.TextVAlign.ToString(); }
			set { this.TextVAlign = (VAlign)System.Enum.Parse(typeof(VAlign), value, true); }
		}
	}
}
