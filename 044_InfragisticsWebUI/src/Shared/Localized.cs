namespace Infragistics.WebUI
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// Loads the strings of the web controls from the assembly's string resources; a name with no
	/// string stands for itself.
	/// </summary>
	internal sealed class SR
	{
		private static ResourceManager resources = new ResourceManager( "Infragistics.WebUI.Strings", typeof( SR ).Assembly );

		private SR() { }

		public static string GetString( string name, params object[] args )
		{
			string value = resources.GetString( name, CultureInfo.CurrentUICulture );
			if ( value == null )
				return name;
			return args != null && args.Length > 0 ? String.Format( value, args ) : value;
		}
	}

	/// <summary>
	/// CategoryAttribute whose category is looked up in the string resources.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute( string category ) : base( category ) { }

		protected override string GetLocalizedString( string value )
		{
			return SR.GetString( value );
		}
	}

	/// <summary>
	/// DescriptionAttribute whose description is looked up in the string resources once.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded;

		public LocalizedDescriptionAttribute( string description ) : base( description ) { }

		public override string Description
		{
			get
			{
				if ( !this.loaded )
				{
					this.loaded = true;
					this.DescriptionValue = SR.GetString( base.Description );
				}
				return base.Description;
			}
		}
	}
}
