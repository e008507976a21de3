using System;

namespace Infragistics.Win
{
	/// <summary>The color scheme of the Office 2007 look.</summary>
	public enum Office2007ColorScheme
	{
		Blue,
		Black,
		Silver,
	}

	/// <summary>The Office 2007 look's color scheme, which the controls follow.</summary>
	public static class Office2007ColorTable
	{
		private static Office2007ColorScheme colorScheme = Office2007ColorScheme.Blue;

		/// <summary>The scheme in use; a change raises <see cref="ColorSchemeChanged"/>.</summary>
		public static Office2007ColorScheme ColorScheme
		{
			get { return colorScheme; }
			set
			{
				if ( colorScheme == value )
					return;

				colorScheme = value;

				EventHandler handler = ColorSchemeChanged;
				if ( handler != null )
					handler( null, EventArgs.Empty );
			}
		}

		/// <summary>Raised when the color scheme changes.</summary>
		public static event EventHandler ColorSchemeChanged;
	}
}
