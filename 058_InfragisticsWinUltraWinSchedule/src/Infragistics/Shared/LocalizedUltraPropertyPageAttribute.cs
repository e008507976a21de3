using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Custom UltraPropertyPageAttribute used to support localization of tab captions.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, AllowMultiple=true )]
	internal sealed class LocalizedUltraPropertyPageAttribute : UltraPropertyPageAttribute 
	{
		/// <summary>
		/// Initializes a new instance of the LocalizedUltraPropertyPageAttribute class
		/// </summary>
		/// <param name="tabCaption">tab caption</param>
		/// <param name="ultraPropControlType">type containing property page control</param>
		public LocalizedUltraPropertyPageAttribute( string tabCaption, Type ultraPropControlType) : base( tabCaption, ultraPropControlType )
		{
		}

		/// <summary>
		/// Initializes a new instance of the LocalizedUltraPropertyPageAttribute class
		/// </summary>
		/// <param name="tabCaption">tab caption</param>
		/// <param name="ultraPropControlType">full name of the type containing attributed property page control</param>
		public LocalizedUltraPropertyPageAttribute( string tabCaption, string ultraPropControlType ) : base( tabCaption, ultraPropControlType  )
		{
		}

		/// <summary>
		/// Gets tab caption stored in this attribute.
		/// </summary>
		public override string TabCaption
		{
			get
			{
				// Looked up on every call without caching; the base caption is kept as the
				// resource key.
				return Shared.SR.GetUncustomizedString( null, base.TabCaption );
			}
		}
	}
}
