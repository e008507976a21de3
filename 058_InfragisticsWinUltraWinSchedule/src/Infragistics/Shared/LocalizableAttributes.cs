using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Custom System.ComponentModel.CategoryAttribute used to support localization of the categories.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple=false, Inherited=true )]
	internal sealed class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute
	{	
		/// <summary>
		/// Initializes a new instance of the LocalizedCategoryAttribute class
		/// </summary>
		public LocalizedCategoryAttribute( string category ) : base ( category )
		{
		}

		/// <summary>
		/// Extracts localized string resource
		/// </summary>
		/// <param name="value">resource id</param>
		/// <returns>localized resource string</returns>
		protected override string GetLocalizedString( string value )
		{				
			// The uncustomized lookup is used, so design-time categories ignore customized
			// strings.
			return SR.GetUncustomizedString( null, value );
		}
	}

	/// <summary>
	/// Custom System.ComponentModel.DescriptionAttribute used to support localization of the descriptions.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple=false, Inherited=true )]
	internal sealed class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{		
		/// <summary>
		/// Prevents a second lookup after the first call; the resource key is replaced by its
		/// localized text at that point.
		/// </summary>
		private bool loaded = false;

		/// <summary>
		/// Initializes a new instance of the LocalizedDescriptionAttribute class
		/// </summary>
		public LocalizedDescriptionAttribute( string description ): base ( description )
		{
		}

		/// <summary>
		/// Gets the description stored in this attribute.
		/// </summary>
		public override string Description
		{
			get
			{
				// This check is not synchronized, so two threads could both do the lookup; both
				// would store the same result.
				if ( this.loaded == false )
				{
					// Set before the lookup so that, should it throw, the lookup is not tried
					// again.
					this.loaded = true;
					// The key comes from base.Description, which still holds the key until this
					// assignment replaces it.
					this.DescriptionValue =  SR.GetUncustomizedString( null, base.Description );				
				}

				// After the first call this returns the localized text, not the key.
				return base.Description;
			}
		}
	}
}
