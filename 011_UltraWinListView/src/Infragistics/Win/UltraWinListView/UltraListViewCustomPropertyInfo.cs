using System;
using Infragistics.Win.AppStyling.Definitions;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// The list view's properties that application styling may set.
	/// </summary>
	public enum UltraListViewApplicationStylingCustomProperty
	{
		/// <summary>The default image of the items.</summary>
		DefaultImage,
		/// <summary>The color drawn transparent in the images.</summary>
		ImageTransparentColor,
	}

	/// <summary>
	/// Ids of the list view's properties, reported in property change notifications.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>UltraListViewItemSettings.DefaultImage</summary>
		DefaultImage,
		/// <summary>UltraListView.ImageTransparentColor</summary>
		ImageTransparentColor,
	}

	/// <summary>
	/// Describes one <see cref="UltraListViewApplicationStylingCustomProperty"/>: its name, type, defaults,
	/// property id and description. Infos sort by the property's integer value.
	/// </summary>
	internal class UltraListViewCustomPropertyInfo : IComparable
	{
		#region Member Variables

		private UltraListViewApplicationStylingCustomProperty property;
		private string name;
		private Type type;
		private object defaultValue;
		private object defaultValueProperty;
		private PropertyIds propertyId;
		private string description;
		private AppStyleProperty appStyleProperty;

		#endregion // Member Variables

		#region Constructor

		internal UltraListViewCustomPropertyInfo( UltraListViewApplicationStylingCustomProperty property, string name, Type type,
			object defaultValue, object defaultValueProperty, PropertyIds propertyId, string description )
		{
			this.property				= property;
			this.name					= name;
			this.type					= type;
			this.defaultValue			= defaultValue;
			this.defaultValueProperty	= defaultValueProperty;
			this.propertyId				= propertyId;
			this.description			= description;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// The name application styling knows the property by.
		/// </summary>
		public string Name
		{
			get { return this.name; }
		}

		/// <summary>
		/// The id of the list view property.
		/// </summary>
		public PropertyIds PropertyId
		{
			get { return this.propertyId; }
		}

		/// <summary>
		/// The description of the property for application styling, made on first use.
		/// </summary>
		public AppStyleProperty AppStyleProperty
		{
			get
			{
				if ( this.appStyleProperty == null )
					this.appStyleProperty = new AppStyleProperty( this.name, this.type, this.defaultValue, this.defaultValueProperty, this.description );

				return this.appStyleProperty;
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// The integer value of <paramref name="property"/>, its index among the sorted infos.
		/// </summary>
		internal static int ToInteger( UltraListViewApplicationStylingCustomProperty property )
		{
			return (int)property;
		}

		/// <summary>
		/// The name of <paramref name="property"/>.
		/// </summary>
		internal static string ToName( UltraListViewApplicationStylingCustomProperty property )
		{
			return property.ToString();
		}

		int IComparable.CompareTo( object obj )
		{
			UltraListViewCustomPropertyInfo other = (UltraListViewCustomPropertyInfo)obj;
			return ToInteger( this.property ).CompareTo( ToInteger( other.property ) );
		}

		#endregion // Methods
	}
}
