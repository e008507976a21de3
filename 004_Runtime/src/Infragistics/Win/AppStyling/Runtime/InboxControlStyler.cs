using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling.Runtime
{
	/// <summary>
	/// Specifies whether application styling reaches the Windows Forms controls of a form.
	/// </summary>
	public enum ApplyAppStyling
	{
		Inherit = 0,
		No,
		YesExceptForClientAppearanceSettings,
	}

	/// <summary>
	/// The styling settings of one Windows Forms control.
	/// </summary>
	public class InboxControlStyleSettings
	{
		private DefaultableBoolean useAppStyling;

		public InboxControlStyleSettings( DefaultableBoolean useAppStyling )
		{
			this.useAppStyling = useAppStyling;
		}

		public DefaultableBoolean UseAppStyling
		{
			get { return this.useAppStyling; }
		}
	}

	/// <summary>
	/// Holds the styling settings of the Windows Forms controls of a form. No style library is loaded in this
	/// build, so the controls keep their own look.
	/// </summary>
	public class InboxControlStyler : Component, ISupportInitialize
	{
		private ApplyAppStyling applyAppStyling = ApplyAppStyling.Inherit;
		private Dictionary<Control, InboxControlStyleSettings> settings = new Dictionary<Control, InboxControlStyleSettings>();
		private string defaultStyleSetName = string.Empty;
		private string defaultStyleLibraryName = string.Empty;

		public InboxControlStyler( IContainer container )
		{
			if ( container != null )
				container.Add( this );
		}

		public ApplyAppStyling ApplyAppStyling
		{
			get { return this.applyAppStyling; }
			set { this.applyAppStyling = value; }
		}

		/// <summary>
		/// The style set the controls look up when their own settings name none.
		/// </summary>
		public string DefaultStyleSetName
		{
			get { return this.defaultStyleSetName; }
			set { this.defaultStyleSetName = value ?? string.Empty; }
		}

		/// <summary>
		/// The style library the controls use when their own settings name none.
		/// </summary>
		public string DefaultStyleLibraryName
		{
			get { return this.defaultStyleLibraryName; }
			set { this.defaultStyleLibraryName = value ?? string.Empty; }
		}

		public void SetStyleSettings( Control control, InboxControlStyleSettings styleSettings )
		{
			this.settings[control] = styleSettings;
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
