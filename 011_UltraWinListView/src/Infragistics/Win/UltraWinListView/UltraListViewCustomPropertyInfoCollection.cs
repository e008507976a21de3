/*
 * Builds, on construction, one info entry per value of the custom-property enum, filling in its
 * type, defaults, property id and localized description. It then sorts the entries through its own
 * IComparer, which defers to each entry's IComparable. Entries can be looked up by enum value
 * (converted to a list position), by PropertyIds (linear search) or by position. PropertyNames and
 * AppStyleProperties copy the sorted list into arrays in that same order.
 */
using System;
using System.Collections;
using System.Text;
using Infragistics.Win.AppStyling.Definitions;

namespace Infragistics.Win.UltraWinListView
{
	internal class UltraListViewCustomPropertyInfoCollection : CollectionBase, IComparer
	{
		public UltraListViewCustomPropertyInfoCollection()
		{
			this.Populate();
			
		}


		public UltraListViewCustomPropertyInfo this[UltraListViewApplicationStylingCustomProperty property]         
		{
			get
			{
				// This lookup depends on the sort leaving each entry at the position ToInteger
				// gives for its enum value; an index outside the list throws rather than returning
				// null.
				int index = UltraListViewCustomPropertyInfo.ToInteger( property );
				return this.InnerList[ index ] as UltraListViewCustomPropertyInfo;
			}
		}
		public UltraListViewCustomPropertyInfo this[ PropertyIds property ]
		{
			get
			{
				ArrayList list = this.InnerList;
				int count = list.Count;
				// The scan returns the first entry with a matching id, or null when none matches.
				for ( int i = 0; i < count; i++ )
				{
					UltraListViewCustomPropertyInfo propInfo = list[ i ] as UltraListViewCustomPropertyInfo;
					if ( propInfo.PropertyId == property )
						return propInfo;				
				}
				return null;
			}
		}
		public UltraListViewCustomPropertyInfo this[ int index ]         
		{
			get
			{
				return this.InnerList[ index ] as UltraListViewCustomPropertyInfo;
			}
		}
		private void Sort()
		{
			this.InnerList.Sort( this );
		}

		private void Populate()
		{
			Array values = Enum.GetValues( typeof( UltraListViewApplicationStylingCustomProperty ) );

			int count = values.Length;

			// Clearing first means a second Populate call rebuilds the list instead of adding
			// duplicates.
			this.InnerList.Clear();

			for ( int i = 0; i < count; i++ )
			{
				UltraListViewApplicationStylingCustomProperty value = (UltraListViewApplicationStylingCustomProperty)values.GetValue( i );
				
				// get the name
				//
				string name = UltraListViewCustomPropertyInfo.ToName( value );

				// get the type, default value, default value property and property ids
				//

				Type type = null;
                object defaultValue = null;
				object defaultValueProperty = null;
                // Enum values with no case in the switch keep these starting values, so their
                // entry has a null type, an empty description and the DefaultImage id.
                PropertyIds propertyId = PropertyIds.DefaultImage;

				string description = String.Empty;

				switch ( value )
				{
					case UltraListViewApplicationStylingCustomProperty.DefaultImage:

						type = typeof( System.Drawing.Image );
						defaultValue = null;
						defaultValueProperty = null;
						propertyId = PropertyIds.DefaultImage;

						description = Shared.SR.GetString( "UltraListViewItemSettings_P_DefaultImage" );

						break;


					case UltraListViewApplicationStylingCustomProperty.ImageTransparentColor:

						type = typeof( System.Drawing.Color );
						defaultValue = System.Drawing.Color.Empty;
						// The info carries two defaults here: Color.Empty as the value itself and
						// the control's defaultImageTransparentColor field as the default-value
						// property.
						defaultValueProperty = UltraListView.defaultImageTransparentColor;
						propertyId = PropertyIds.ImageTransparentColor;

						description = Shared.SR.GetString( "UltraListView_P_ImageTransparentColor" );

						break;
				}

				// create the info
				//
				UltraListViewCustomPropertyInfo info = new UltraListViewCustomPropertyInfo( value, 
					                                                                        name, 
																							type, 
																							defaultValue, 
																							defaultValueProperty, 
																							propertyId, 
																							description );

				this.InnerList.Add( info );
			}

			// Sorting happens once, after every entry is added, so positional access and both
			// array properties follow the comparer's order.
			this.Sort();			
		}

		
		public string[] PropertyNames
		{
			get
			{
				int count = this.Count;
				string[] names = new string[count];

				for ( int i = 0; i < count; i++ )
				{
					names[i] = this[i].Name;
				}

				return names;
			}
		}

		public AppStyleProperty[] AppStyleProperties
		{
			get
			{
				int count = this.Count;
				AppStyleProperty[] appStyleProperties = new AppStyleProperty[count];

				for ( int i = 0; i < count; i++ )
				{
					appStyleProperties[i] = this[i].AppStyleProperty;
				}

				return appStyleProperties;
			}
		}

		#region IComparer Members

		/// <summary>
		/// If either argument is null or is not an info entry, this returns 0 and treats the two as
		/// equal. For example, comparing an entry with a string gives 0, so the sort gives that
		/// pair no defined order.
		/// </summary>
		int IComparer.Compare(object x, object y)
		{
			IComparable p1 = x as UltraListViewCustomPropertyInfo;
			IComparable p2 = y as UltraListViewCustomPropertyInfo;

			if ( p1 == null || p2 == null )
				return 0;

			return p1.CompareTo(p2);
		}
		#endregion
	}
}
