using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Diagnostics;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region ClassCalendarLookStreamer
	/// <summary>
	/// This class is used to serialize ElementLook information.
	/// </summary>
	[Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CalendarLookStreamer : ISerializable
	{
		private const string serializeCount = "Count";
		private UltraCalendarLook owningCalendarLook = null;
		private YearLook[] deserializedYearLooks  = null;        

		/// <summary>
		/// The internal constructor.
		/// </summary>
		internal CalendarLookStreamer( UltraCalendarLook owningCalendarLook )
		{
			this.owningCalendarLook = owningCalendarLook;
		}


		protected CalendarLookStreamer( SerializationInfo info, StreamingContext context )
		{
			int counter = 0;
			SerializationInfoEnumerator iter = info.GetEnumerator( );
					
			while ( iter.MoveNext( ) )
			{			 
				SerializationEntry entry = iter.Current;
                                				
				if ( entry.ObjectType == typeof( YearLook ) )
				{
					YearLook yearLook = (YearLook)Utils.DeserializeProperty( entry, typeof( YearLook ), null );
					this.deserializedYearLooks[counter] = yearLook;
					counter++;
				}
				else
				{
					switch ( entry.Name )
					{
						case serializeCount:
							int count = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );
							this.deserializedYearLooks = new YearLook[count];
							break;

						default:
#if DEBUG
							System.Diagnostics.Debug.Assert( false, "Invalid entry in CalendarLookStreamer de-serialization ctor" );
#endif
							break;						
					}
				}								
			}					
		}

		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{			
			Utils.SerializeProperty( info, serializeCount, this.owningCalendarLook.YearLookHash.Count );            

			YearLook yearLook = null;
			foreach ( DictionaryEntry entry in this.owningCalendarLook.YearLookHash )
			{				             
				yearLook = entry.Value as YearLook;
                if ( null != yearLook && yearLook.ShouldSerialize( ) )
                {
					Utils.SerializeProperty( info, yearLook.Year.ToString( ), yearLook );
                }
			}		
		}
		internal YearLook[] DeserializedYearLooks
		{
			get
			{
				return this.deserializedYearLooks;
			}
		}
	}
	#endregion    //CalendarLookStreamer

	#region ClassCalendarLookStreamerAllProps
	/// <summary>
	/// This class is used to serialize CalendarLook All information.
	/// </summary>
	[Serializable()]
	public class CalendarLookStreamerAllProps : ISerializable
	{
		private UltraCalendarLook owningCalendarLook = null;

		internal AppearancesCollection appearances = null;
		internal AppearanceHolder[] appearanceHolders = null;
		internal DaysOfWeekLookCollection daysOfWeekLook = null;
		internal DaysOfMonthLookCollection daysOfMonthLook = null;
		internal DaysOfYearLookCollection daysOfYearLook = null;
		internal MonthsOfYearLookCollection monthsOfYearLook = null;
		internal WeeksOfYearLookCollection weeksOfYearLook = null;
		internal object tagValue = null;
		internal CalendarLookStreamer calendarLookStreamer = null;
		internal Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook = null;

		private CalendarLookCategories categories = CalendarLookCategories.None;

		internal CalendarLookStreamerAllProps( UltraCalendarLook owningCalendarLook, CalendarLookCategories categories )
		{
			this.owningCalendarLook = owningCalendarLook;
			this.categories = categories;
            int count = System.Enum.GetValues(typeof(UltraCalendarLook.CalendarLookAppearanceIndex)).Length;
			this.appearanceHolders = new AppearanceHolder[count];
		}

		protected CalendarLookStreamerAllProps( SerializationInfo info, StreamingContext context )
		{                               
			int count = System.Enum.GetValues( typeof( UltraCalendarLook.CalendarLookAppearanceIndex ) ).Length;
			this.appearanceHolders = new AppearanceHolder[count];
            
			SerializationInfoEnumerator iter = info.GetEnumerator( );
					
			while ( iter.MoveNext( ) )
			{			 
				SerializationEntry entry = iter.Current;
                
				switch ( entry.Name )
				{
					case "Appearances" :
						this.appearances = (AppearancesCollection)Utils.DeserializeProperty( entry, typeof( AppearancesCollection ), this.appearances );
						continue;

					case "CalendarLookStreamer":
						this.calendarLookStreamer = (CalendarLookStreamer)Utils.DeserializeProperty( entry, typeof( CalendarLookStreamer ), this.calendarLookStreamer );
						continue;
				   
					case "DaysOfWeekLook":
						this.daysOfWeekLook = (DaysOfWeekLookCollection)Utils.DeserializeProperty( entry, typeof( DaysOfWeekLookCollection ), this.daysOfWeekLook );
						continue;

					case "DaysOfMonthLook":
						this.daysOfMonthLook = (DaysOfMonthLookCollection)Utils.DeserializeProperty( entry, typeof( DaysOfMonthLookCollection ), this.daysOfMonthLook );
						continue;

					case "DaysOfYearLook":
						this.daysOfYearLook = (DaysOfYearLookCollection)Utils.DeserializeProperty( entry, typeof( DaysOfYearLookCollection ), this.daysOfYearLook );
						continue;

					case "MonthsOfYearLook":
						this.monthsOfYearLook = (MonthsOfYearLookCollection)Utils.DeserializeProperty( entry, typeof( MonthsOfYearLookCollection ), this.monthsOfYearLook );
						continue;

					case "WeeksOfYearLook":
						this.weeksOfYearLook = (WeeksOfYearLookCollection)Utils.DeserializeProperty( entry, typeof( WeeksOfYearLookCollection ), this.weeksOfYearLook );
						continue;
					
					case "Tag":
						this.tagValue = Utils.DeserializeObjectProperty( entry );
						continue;

					case "ScrollBarLook":
						this.scrollBarLook = (Infragistics.Win.UltraWinScrollBar.ScrollBarLook)Utils.DeserializeProperty( entry, typeof( Infragistics.Win.UltraWinScrollBar.ScrollBarLook ), this.scrollBarLook );
						continue;					
				}


				bool deserialized = false;
				UltraCalendarLook.AppearancePropData[] appearanceProps = UltraCalendarLook.AppearanceProps;

				for ( int i = 0; i < appearanceProps.Length; i++ )
				{
					UltraCalendarLook.AppearancePropData data = appearanceProps[i];

					if ( data.Name == entry.Name )
					{
						this.appearanceHolders[i] = entry.Value as AppearanceHolder;
						deserialized = true;
						break;
					}
				}
				
#if DEBUG
				System.Diagnostics.Debug.Assert( deserialized, "Invalid entry in CalendarLookStreamAllProps de-serialization ctor" );
#endif
				
			}					
		}

        [SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter )]        
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {            
			this.owningCalendarLook.SerializationHelper( info, context, this.categories );
        }
    }
	#endregion    //CalendarLookStreamerAllProps
}
