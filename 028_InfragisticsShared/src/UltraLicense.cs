using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// The licence that a licensed component keeps. <see cref="UltraLicenseProvider"/> grants none.
	/// </summary>
	public abstract class UltraLicense : License
	{
	}

	/// <summary>
	/// Implemented by the components that carry a licence.
	/// </summary>
	public interface IUltraLicensedComponent
	{
		/// <summary>
		/// The licence the component was given.
		/// </summary>
		UltraLicense License { get; }
	}

	/// <summary>
	/// Names the product that a licensed component belongs to.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = false, Inherited = true )]
	public sealed class UltraLicenseAttribute : Attribute
	{
		private string productName;

		/// <summary>
		/// Names the product <paramref name="productName"/>.
		/// </summary>
		public UltraLicenseAttribute( string productName )
		{
			this.productName = productName;
		}

		/// <summary>
		/// The product's name.
		/// </summary>
		public string ProductName
		{
			get { return this.productName; }
		}
	}

	/// <summary>
	/// The licence provider of the licensed components. No licence key is available to this build,
	/// so it refuses every request: <see cref="LicenseManager.Validate(Type, object)"/> throws a
	/// <see cref="LicenseException"/> for each component that names it.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Refuses the request: throws when exceptions are allowed, else returns null.
		/// </summary>
		public override License GetLicense( LicenseContext context, Type type, object instance, bool allowExceptions )
		{
			if ( allowExceptions )
				throw new LicenseException( type, instance, string.Format( "No valid licence was found for {0}.", type ) );

			return null;
		}
	}
}
