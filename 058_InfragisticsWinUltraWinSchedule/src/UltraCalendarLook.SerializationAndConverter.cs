using System;
using System.Runtime.Serialization;
using System.Diagnostics;
using Infragistics.Shared;
using System.ComponentModel;
using System.ComponentModel.Design;				// for IComponentChangeService interface
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;

using Infragistics.Shared.Serialization;

using Infragistics.Win.UltraWinToolbars;


namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraCalendarLook

	/// <summary>
	/// The <b>UltraCalendarLook</b> class provides the 'perspective' in which <see cref="UltraCalendarInfo"/> or <see cref="UltraCalendarView"/> visually appear.  
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// Think of the look as being the 'style' under which <see cref="UltraCalendarInfo"/> instances are viewed. 
	/// Entities such as <see cref="Appearance"/>s are normally associated with looks,
	/// so this component provides an easy mechanism to share visual elements among 
	/// multiple objects instead of associating appearances, etc with each individual object.
	/// </p>
	/// <p class="body">
	/// There are several classes that contain a 
	/// <see cref="UltraCalendarLook"/> associated object and are downstream of the calendar look object hierarchy.</p>
	/// <p class="note"><b>Note:</b> </p>
	/// <p class="body">It is important to note
	/// that it is NOT the actual appearance objects on these downstream objects which 'use' the
	/// agregated base appearance objects of the calendar look. Properties on downstream objects
	/// which are of type <see cref="AppearanceData"/> do nothing more than contribute towards a
	/// 'final' agregated appearance. So, it is not necessary to code something in the style of
	/// <b>weeksOfYearLook.Appearance.X="something"</b> because the setting of any property on an
	/// appearance object automatically results in the appearance (though not directly on the
	/// downstream objects' own implementation of an appearance) to be created for that object.
	/// </p>
	/// <p class="body">
	///<see cref="UltraCalendarLook"/> is included in <see cref="CalendarLookSettings"/> when 
	///<see cref="UltraCalendarView.Settings"/> or <see cref="UltraCalendarInfo.Settings"/> are serialized.</p>
	/// </remarks>
	public partial class UltraCalendarLook : Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
	{
		#region SerializationHelper

		/// <summary>
		/// This is used to serialize this object. It goes thru all its subobjects and serializes them
		/// in the name and value pairs format in the provided serialization info.
		/// </summary>
		/// <param name="info"></param>
        /// <param name="context">Not used</param>
		/// <param name="categories">Controls which properties of the <c>CalendarLook</c> are included in the settings</param>
		//
		internal void SerializationHelper( SerializationInfo info, StreamingContext context, CalendarLookCategories categories ) 
		{
			// If no categories are requested, then there is nothing to serialize
			if ( categories == CalendarLookCategories.None )
				return;

			// The appearances collection
			//
			if ( ShouldSerializeAppearances( ) && 0 != ( categories & CalendarLookCategories.AppearancesCollection ) )
				Utils.SerializeProperty( info, serializeAppearances, this.appearances );
			
			// The streamer is written under the Years category. The deserializer reads it back
			// under the same bit.
			if ( ShouldSerializeCalendarLookStreamer( ) && 0 != ( categories & CalendarLookCategories.Years ) )
				Utils.SerializeProperty( info, serializeCalendarLookStreamer, this.CalendarLookStreamer );
			
			if ( ShouldSerializeDaysOfWeekLook( ) && 0 != ( categories & CalendarLookCategories.DaysOfWeekLook ) )
				Utils.SerializeProperty( info, serializeDaysOfWeekLook, this.daysOfWeekLook );
			
			if ( ShouldSerializeDaysOfMonthLook( ) && 0 != ( categories & CalendarLookCategories.DaysOfMonthLook ) )
				Utils.SerializeProperty( info, serializeDaysOfMonthLook, this.daysOfMonthLook );
			if ( ShouldSerializeDaysOfYearLook( ) && 0 != ( categories & CalendarLookCategories.DaysOfYearLook ) )
				Utils.SerializeProperty( info, serializeDaysOfYearLook, this.daysOfYearLook );
			if ( ShouldSerializeMonthsOfYearLook( ) && 0 != ( categories & CalendarLookCategories.MonthsOfYearLook ) )
				Utils.SerializeProperty( info, serializeMonthsOfYearLook, this.monthsOfYearLook );
			if ( ShouldSerializeWeeksOfYearLook( ) && 0 != ( categories & CalendarLookCategories.WeeksOfYearLook ) )
				Utils.SerializeProperty( info, serializeWeeksOfYearLook, this.weeksOfYearLook );

			// Only serialize the general category if its enabled.
			//
			if ( 0 != ( categories & CalendarLookCategories.General ) )
			{
				// The basic stuff
				if ( ShouldSerializeTag( ) )
					Utils.SerializeObjectProperty( info, serializeTag, this.Tag );

				// The Appearance objects.
				//
				if ( this.ShouldSerializeActiveDayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.ActiveDay );

				if ( this.ShouldSerializeAllDayEventAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.AllDayEvent );

				if ( this.ShouldSerializeAlternateMonthAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.AlternateMonth );

				if ( this.ShouldSerializeAlternateMonthDayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.AlternateMonthDay );

				if ( this.ShouldSerializeAlternateMonthHeaderAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.AlternateMonthHeader );

				if ( this.ShouldSerializeAppointmentAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.Appointment );

				if ( this.ShouldSerializeDayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.Day );

				if ( this.ShouldSerializeDayOfWeekHeaderAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.DayOfWeekHeader );

				if ( this.ShouldSerializeDayWithActivityAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.DayWithActivity );

				if ( this.ShouldSerializeHolidayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.Holiday );

				if ( this.ShouldSerializeMonthAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.Month );

				if ( this.ShouldSerializeMonthHeaderAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.MonthHeader );

				if ( this.ShouldSerializeNoteAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.Note );

				if ( this.ShouldSerializeSelectedAppointmentAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.SelectedAppointment );

				if ( this.ShouldSerializeSelectedDayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.SelectedDay );

				if ( this.ShouldSerializeSelectedHolidayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.SelectedHoliday );

				if ( this.ShouldSerializeSelectedNoteAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.SelectedNote );

				if ( this.ShouldSerializeTrailingDayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.TrailingDay );

				if ( this.ShouldSerializeMonthDayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.MonthDay );

				if ( this.ShouldSerializeTodayAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.Today );

				if ( this.ShouldSerializeWeekAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.Week );

				if ( this.ShouldSerializeWeekHeaderAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.WeekHeader );

				if ( this.ShouldSerializeDayHeaderAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.DayHeader );

				if ( this.ShouldSerializeAlternateMonthDayHeaderAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.AlternateMonthDayHeader );

				if ( this.ShouldSerializeScrollBarLook( ) )
					Utils.SerializeProperty( info, serializeScrollBarLook, this.scrollbarLook );

				if ( this.ShouldSerializeTodayHeaderAppearance( ) )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.TodayHeader );

				if ( this.ShouldSerializeOwnerHeaderAppearance() )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.OwnerHeader );

				if ( this.ShouldSerializeDayHeaderHotTrackingAppearance() )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.DayHeaderHotTracking );

				if ( this.ShouldSerializeWeekHeaderHotTrackingAppearance() )
					this.SerializeAppearanceHelper( info, CalendarLookAppearanceIndex.WeekHeaderHotTracking );
			}
		}

		private void SerializeAppearanceHelper( SerializationInfo info, CalendarLookAppearanceIndex index )
		{
			// The property name comes from AppearanceProps at the same enum index as the holder,
			// so the table and the enum must stay in the same order. For example, Holiday is index
			// 9, so its holder is written under "HolidayAppearance".
			Utils.SerializeProperty( info, UltraCalendarLook.AppearanceProps[ ( int )index ].Name, this.appearanceHolders[ ( int )index ] );
		}
		#endregion //SerializationHelper

		#region DeSerializationHelper

		internal void DeSerializationHelper( CalendarLookStreamerAllProps cls,
									         CalendarLookCategories categories )
		{

			// While this flag is set, FireCalendarLookChangedHelper raises nothing. Swapping in
			// the deserialized objects therefore does not produce a burst of change events. It is
			// cleared once every requested category has been applied.
			this.loadingDeserializedProps = true;

			// Each category is applied only when its bit is requested. Objects outside the
			// requested categories keep their current values and handlers.
			if ( 0 != ( categories & CalendarLookCategories.AppearancesCollection ) )
			{
				// The old collection is unhooked before it is replaced so that it no longer routes
				// changes to this look. Either the old or the new collection may be null.
				if ( null != this.appearances )
					this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				// This is assigned even when null, so a stream without the collection clears the
				// current one for this category.
				this.appearances = cls.appearances;

				if ( null != cls.appearances )
					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( 0 != ( categories & CalendarLookCategories.General ) )
			{
				// Hook unhook the subobject prop change handler before and after.
				//
				if ( null != this.appearanceHolders )
				{
					for ( int i = 0; i < appearanceHolders.GetUpperBound( 0 ); i++ )
					{
						if ( null != this.appearanceHolders[ i ] )
							this.appearanceHolders[ i ].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					}
				}

				// A null array means no appearance holders were stored. Keeping the field null
				// instead of allocating lets the Has*Appearance checks report that nothing is set.
				if ( cls.appearanceHolders == null )
				{
					// if none were serialized, the reset the appearanceHolders to null
					// so we don't allocate them, but can use the HasAppearance methods
					// to see if they were serialized or not. pretty efficient when only
					// one appearance is get/ser'd
					//
					this.appearanceHolders = null;
				}
				else
				{
					for ( int i = 0; i < this.AppearanceHolders.Length; i++ )
					{
						this.appearanceHolders[ i ] = cls.appearanceHolders[ i ];

						if ( null != this.appearanceHolders[ i ] && this.appearanceHolders[ i ].HasAppearance )
							this.appearanceHolders[ i ].Appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler ;
					}
				}
			}


			if ( 0 != ( categories & CalendarLookCategories.Years ) )
			{
				// The Years category is carried by the streamer object rather than by a separate
				// look field.
				this.CalendarLookStreamer = cls.calendarLookStreamer;
			}

			if ( 0 != ( categories & CalendarLookCategories.DaysOfWeekLook ) )
			{
				if ( null != this.daysOfWeekLook )
				{
					this.daysOfWeekLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				}


				// This is assigned even when the stream held none, which clears the existing
				// days-of-week look when its category is requested.
				this.daysOfWeekLook = cls.daysOfWeekLook;


				// Call the init method to set up the Owner and CalenLook porpeties on the
				// object. Only do this if we deserialized one.
				//
				if ( null != cls.daysOfWeekLook )
				{
					// The deserialized look is tied to this calendar look before its change event
					// is hooked, so it is fully set up before any notification can reach this
					// look.
					daysOfWeekLook.InitCalendarLook( this );
					this.daysOfWeekLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}

			if ( 0 != ( categories & CalendarLookCategories.DaysOfMonthLook ) )
			{
				if ( null != this.daysOfMonthLook )
				{
					this.daysOfMonthLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				}


				// As with the other nested looks, a null here clears the current value. Init and
				// hooking happen only when an instance was read.
				this.daysOfMonthLook = cls.daysOfMonthLook;


				// Call the init method to set up the Owner and CalenLook porpeties on the
				// object. Only do this if we deserialized one.
				if ( null != cls.daysOfMonthLook )
				{
					daysOfMonthLook.InitCalendarLook( this );
					daysOfMonthLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}

			if ( 0 != ( categories & CalendarLookCategories.DaysOfYearLook ) )
			{
				if ( null != this.daysOfYearLook )
				{
					this.daysOfYearLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				}


				// A null here clears the current days-of-year look. It is initialized and hooked
				// only when one was read.
				this.daysOfYearLook = cls.daysOfYearLook;


				// Call the init method to set up the Owner and CalenLook porpeties on the
				// object. Only do this if we deserialized one.
				if ( null != cls.daysOfYearLook )
				{
					daysOfYearLook.InitCalendarLook( this );
					this.daysOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}

			if ( 0 != ( categories & CalendarLookCategories.WeeksOfYearLook ) )
			{
				if ( null != this.weeksOfYearLook )
				{
					this.weeksOfYearLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				}


				// A null here clears the current weeks-of-year look. It is initialized and hooked
				// only when one was read.
				this.weeksOfYearLook = cls.weeksOfYearLook;


				// Call the init method to set up the Owner and CalenLook porpeties on the
				// object. Only do this if we deserialized one.
				if ( null != cls.weeksOfYearLook )
				{
					weeksOfYearLook.InitCalendarLook( this );
					this.weeksOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}

			if ( 0 != ( categories & CalendarLookCategories.MonthsOfYearLook ) )
			{
				if ( null != this.monthsOfYearLook )
				{
					this.monthsOfYearLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				}


				// A null here clears the current months-of-year look. It is initialized and hooked
				// only when one was read.
				this.monthsOfYearLook = cls.monthsOfYearLook;


				// Call the init method to set up the Owner and CalenLook porpeties on the
				// object. Only do this if we deserialized one.
				if ( null != cls.monthsOfYearLook )
				{
					monthsOfYearLook.InitCalendarLook( this );
					this.monthsOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}

			// General propreties
			//
			if ( 0 != ( categories & CalendarLookCategories.General ) )
			{
				// Tag and ScrollBarLook belong to the General category, matching the serializer,
				// which writes them only under General.
				this.Tag				= cls.tagValue;
				this.ScrollBarLook		= cls.scrollBarLook;
			}

			this.loadingDeserializedProps = false;
		}
		#endregion // DeSerializationHelper

		#region OnSubObjectProperyChanged
		/// <summary>
		/// Called when a sub object property has changed and the OnSubObjectPropChanged method
		/// is called if it isn't overriden.
		/// </summary>
		/// <param name="propChangeInfo">Information about the sub object property/ies that have changed</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			object source;

			#region DesignMode
			// If in design mode, fire the IComponentChange event
			//
			if ( this.DesignMode )
			{
				try
				{
					// At design time the designer is told the component changed so it can mark the
					// form dirty. The service may be missing, and any exception is swallowed so
					// the runtime event below still fires.
					IComponentChangeService s = this.GetService( typeof( IComponentChangeService ) ) as IComponentChangeService;

					if ( s != null )
						s.OnComponentChanged( this, null, null, null );
				}
				catch ( Exception )
				{
					// Just ignore exceptions
				}
			}
			#endregion //DesignMode

			// The source identifies which nested object raised the change. It is matched by
			// reference against each owned object.
			source = propChangeInfo.Source;
			
			// If anyone is listening to the event.
			//
			if ( null != this.CalendarLookChanged )
			{
				// The first matching branch wins, so each change maps to exactly one property id.
				// Each Has*Appearance check comes first, so the comparison is skipped when that
				// appearance is not set. A new appearance needs a branch here as well as an entry
				// in the table and the enum.
				if ( this.HasActiveDayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.ActiveDay ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.ActiveDayAppearance );
				else if ( this.HasAllDayEventAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.AllDayEvent ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.AllDayEventAppearance );
				else if ( this.HasAlternateMonthAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.AlternateMonth ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.AlternateMonthAppearance );
				else if ( this.HasAlternateMonthDayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.AlternateMonthDay ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.AlternateMonthDayAppearance );
				else if ( this.HasAlternateMonthHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.AlternateMonthHeaderAppearance );
				else if ( source == this.Appearances )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.Appearances );
				else if ( this.HasAppointmentAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.Appointment ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.AppointmentAppearance );
				else if ( this.HasDayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.Day ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DayAppearance );
				else if ( this.HasDayOfWeekHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DayOfWeekHeaderAppearance );
				else if ( this.HasDayWithActivityAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.DayWithActivity ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DayWithActivityAppearance );
				else if ( this.HasHolidayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.Holiday ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.HolidayAppearance );
				else if ( this.HasMonthAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.Month ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.MonthAppearance );
				else if ( this.HasMonthHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.MonthHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.MonthHeaderAppearance );
				else if ( this.HasNoteAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.Note ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.NoteAppearance );
				else if ( this.HasSelectedAppointmentAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.SelectedAppointment ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.SelectedAppointmentAppearance );
				else if ( this.HasSelectedDayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.SelectedDay ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.SelectedDayAppearance );
				else if ( this.HasSelectedHolidayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.SelectedHoliday ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.SelectedHolidayAppearance );
				else if ( this.HasSelectedNoteAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.SelectedNote ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.SelectedNoteAppearance );
				else if ( this.HasTrailingDayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.TrailingDay ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.TrailingDayAppearance );
				else if ( source == this.weeksOfYearLook )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.WeeksOfYearLook );
				else if ( source == this.monthsOfYearLook )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.MonthsOfYearLook );
				else if ( source == this.daysOfMonthLook )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DaysOfMonthLook );
				else if ( source == this.daysOfWeekLook )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DaysOfWeekLook );
				else if ( source == this.daysOfYearLook )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DaysOfYearLook );
				else if ( source.GetType() == typeof	( YearLook ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.YearLook );
				else if ( this.HasMonthDayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.MonthDay ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.MonthDayAppearance );
				else if ( this.HasTodayAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.Today ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.TodayAppearance );
				else if ( this.HasTodayHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.TodayHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.TodayHeaderAppearance );
				else if ( this.HasWeekAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.Week ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.WeekAppearance );
				else if ( this.HasWeekHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.WeekHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.WeekHeaderAppearance );
				else if ( this.HasDayHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.DayHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DayHeaderAppearance );
				else if ( this.HasAlternateMonthDayHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.AlternateMonthDayHeaderAppearance );
				else if ( null != this.scrollbarLook && source == this.scrollbarLook )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.ScrollBarLook );
				else if ( this.HasOwnerHeaderAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.OwnerHeader ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.OwnerHeaderAppearance );
				else if ( this.HasDayHeaderHotTrackingAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.DayHeaderHotTrackingAppearance );
				else if ( this.HasWeekHeaderHotTrackingAppearance && source == this.GetRootAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking ) )
					this.FireCalendarLookChangedHelper( propChangeInfo, PropertyIds.WeekHeaderHotTrackingAppearance );

				else
					Debug.Fail( "SubObjectPropChange not accounted for: " + source.GetType().ToString() );
			}
		}

		/// <summary>
		/// While deserialized properties are loading, every notification is dropped rather than
		/// queued. Nothing is replayed after loading ends.
		/// </summary>
		private void FireCalendarLookChangedHelper( PropChangeInfo propChangeInfo, PropertyIds propertyId )
		{
			if (this.loadingDeserializedProps)
			{
				// We just want to prevent a bunch of calendar event notifications while we are loading the props from
				// the deserialization code.
			}
			else
			{
				if (null != this.CalendarLookChanged)
				{
					// The child change is wrapped with this look and the mapped property id as the
					// outer level. Listeners see which look property changed, with the original
					// change nested inside.
					PropChangeInfo topChange = new PropChangeInfo( this, propertyId, propChangeInfo );
					CalendarLookChangedEventArgs e = new CalendarLookChangedEventArgs( topChange );
					this.OnCalendarLookChanged( e );
				}
			}
		}

		/// <summary>
		/// Called when something has changed about any of the child objects in the <b>Calendar Look</b>.
		/// </summary>
		/// <param name="e">Event args containing data about the change.</param>
		protected virtual void OnCalendarLookChanged( CalendarLookChangedEventArgs e )
		{
			if ( null != this.CalendarLookChanged )
			{
				// EventManager can block this event, for example while it is already in progress.
				// In that case the handler is not invoked at all.
				if ( !EventManager.CanFireEvent( CalendarLookEventIds.CalendarLookChanged ) )
					return;

				// The in-progress count is decremented in finally, so a throwing handler does not
				// leave the event marked as running.
				EventManager.IncrementInProgress( CalendarLookEventIds.CalendarLookChanged );

				try
				{
					this.CalendarLookChanged( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarLookEventIds.CalendarLookChanged );
				}
			}
		}
		#endregion // OnSubObjectProperyChanged

		#region SubObjectPropChangeHandler property

		/// <summary>
		/// The prop change notification handler.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				// The delegate is created once and cached, so every += and -= in this class uses
				// the same instance and unhooking matches what was hooked.
				if ( null == this.subObjectPropChangeHandler )
					subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return subObjectPropChangeHandler;
			}
		}

		#endregion SubObjectPropChangeHandler property

		#region Private Methods

		#region StripPropFlag



		/// <summary>
		/// The method returns true only when every bit of propFlag is present, and then clears
		/// those bits. For example, with requested 0b0110 and flag 0b0010 it returns true and
		/// leaves requested as 0b0100. With flag 0b1010 it returns false and changes nothing.
		/// </summary>
		private static bool StripPropFlag(ref AppearancePropFlags requestedProps,
											AppearancePropFlags propFlag )
		{
			// If this propFlag bit was set, then clear it and return true.
			bool retVal = ( requestedProps & propFlag ) == propFlag;

			if ( retVal )
			{
				requestedProps = requestedProps & ~propFlag;
			}

			return retVal;
		}
		#endregion // StripPropFlag

		#region RestorePropFlag

		/// <summary>
		/// The bit is put back only when the appearance did not resolve that property. A later
		/// resolution pass then still asks for it, while properties already set stay excluded.
		/// </summary>
		private static void RestorePropFlag(ref AppearanceData appearance,
												ref AppearancePropFlags requestedProps,
												AppearancePropFlags propFlag )
		{
			// If the property hasn't been resolve (meaning its not in the AppearanceData)
			// then set the bit flag for when we create a new resolved object.
			bool hasBeenSet = appearance.HasPropertyBeenSet( propFlag );

			if ( !hasBeenSet )
				requestedProps = requestedProps | propFlag;
		}
		#endregion // RestorePropFlag

		#endregion // Private Methods
	
		#region Events

		#region CalendarLookChanged OnSolProductGroupChanged etc..

		private void OnOffice2007ColorSchemeChanged( object sender, EventArgs e )
		{
			this.OnOutlook2007ColorSchemeCollectionChange( );
		}

		internal void OnOutlook2007ColorSchemeCollectionChange( )
		{
			// The source is the color scheme collection and there is no nested change. Listeners
			// receive Outlook2007ColorSchemes as both the inner and the outer property id.
			PropChangeInfo prop = new PropChangeInfo( this.outlook2007ColorSchemeCollection, PropertyIds.Outlook2007ColorSchemes, null );
			// This goes through the same helper as other changes, so it is also suppressed while
			// deserialized properties are loading.
			this.FireCalendarLookChangedHelper( prop, PropertyIds.Outlook2007ColorSchemes );
		}

		#endregion // CalendarLookChanged OnSolProductGroupChanged etc..

		#endregion Events

		#region Base Class Overrides

		#region AppearanceProperties

		/// <summary>
		/// Entry i names the holder at appearanceHolders[i] and must follow the order of
		/// CalendarLookAppearanceIndex exactly. There are 28 entries, indexes 0 through 27.
		/// Reordering or inserting here changes the name each appearance is saved and read under.
		/// </summary>
		internal static readonly AppearancePropData[ ] AppearanceProps = new AppearancePropData[] 
		{ 
			new AppearancePropData( "ActiveDayAppearance", PropertyIds.ActiveDayAppearance ),
			new AppearancePropData( "AllDayEventAppearance", PropertyIds.AllDayEventAppearance ),
			new AppearancePropData( "AlternateMonthAppearance", PropertyIds.AlternateMonthAppearance ),
			new AppearancePropData( "AlternateMonthDayAppearance", PropertyIds.AlternateMonthDayAppearance ),
			new AppearancePropData( "AlternateMonthHeaderAppearance", PropertyIds.AlternateMonthHeaderAppearance ),
			new AppearancePropData( "AppointmentAppearance", PropertyIds.AppointmentAppearance ),
			new AppearancePropData( "DayAppearance", PropertyIds.DayAppearance ),
			new AppearancePropData( "DayOfWeekHeaderAppearance", PropertyIds.DayOfWeekHeaderAppearance ),
			new AppearancePropData( "DayWithActivityAppearance", PropertyIds.DayWithActivityAppearance ),
			new AppearancePropData( "HolidayAppearance", PropertyIds.HolidayAppearance ),
			new AppearancePropData( "MonthAppearance", PropertyIds.MonthAppearance ),
			new AppearancePropData( "MonthHeaderAppearance", PropertyIds.MonthHeaderAppearance ),
			new AppearancePropData( "NoteAppearance", PropertyIds.NoteAppearance ),
			new AppearancePropData( "SelectedAppointmentAppearance", PropertyIds.SelectedAppointmentAppearance ),
			new AppearancePropData( "SelectedDayAppearance", PropertyIds.SelectedDayAppearance ),
			new AppearancePropData( "SelectedHolidayAppearance", PropertyIds.SelectedHolidayAppearance ),
			new AppearancePropData( "SelectedNoteAppearance", PropertyIds.SelectedNoteAppearance ),
			new AppearancePropData( "TrailingDayAppearance", PropertyIds.TrailingDayAppearance ),
			new AppearancePropData( "MonthDayAppearance", PropertyIds.MonthDayAppearance ),
			new AppearancePropData( "TodayAppearance", PropertyIds.TodayAppearance ),
			new AppearancePropData( "WeekAppearance", PropertyIds.WeekAppearance ),
			new AppearancePropData( "WeekHeaderAppearance", PropertyIds.WeekHeaderAppearance ),
			new AppearancePropData( "DayHeaderAppearance", PropertyIds.DayHeaderAppearance ),
			new AppearancePropData( "AlternateMonthDayHeaderAppearance", PropertyIds.AlternateMonthDayHeaderAppearance ),
			new AppearancePropData( "TodayHeaderAppearance", PropertyIds.TodayHeaderAppearance ),
			new AppearancePropData( "OwnerHeaderAppearance", PropertyIds.OwnerHeaderAppearance ),
			new AppearancePropData( "DayHeaderHotTrackingAppearance", PropertyIds.DayHeaderHotTrackingAppearance ),
			new AppearancePropData( "WeekHeaderHotTrackingAppearance", PropertyIds.WeekHeaderHotTrackingAppearance )
		};

		#endregion // AppearanceProperties

		#region AppearancePropData class
		internal class AppearancePropData
		{
			private string name;
			private PropertyIds id;

			internal AppearancePropData( string name, PropertyIds id )
			{
				this.name = name;
				this.id = id;
			}

			internal string Name
			{
				get
				{
					return this.name;
				}
			}

			internal PropertyIds Id
			{
				get
				{
					return this.id;
				}
			}
		}
		#endregion // AppearancePropData class

		#region CalendarLookAppearanceIndex

		/// <summary>
		/// Values start at 0 and go up by one with no gaps, because they are used directly as array
		/// indexes into AppearanceProps and appearanceHolders. New members belong at the end with a
		/// matching entry in AppearanceProps. Inserting in the middle shifts every later index.
		/// </summary>
		internal enum CalendarLookAppearanceIndex : int
		{
			ActiveDay = 0,
			AllDayEvent,
			AlternateMonth,
			AlternateMonthDay,
			AlternateMonthHeader,
			Appointment,
			Day,
			DayOfWeekHeader,
			DayWithActivity,
			Holiday,
			Month,
			MonthHeader,
			Note,
			SelectedAppointment,
			SelectedDay,
			SelectedHoliday,
			SelectedNote,
			TrailingDay,
			MonthDay,
			Today,
			Week,
			WeekHeader,
			DayHeader,
			AlternateMonthDayHeader,
			TodayHeader,
			OwnerHeader,
			DayHeaderHotTracking,
			WeekHeaderHotTracking,

		};

		#endregion //CalendarLookAppearanceIndex
		#endregion // Base Class Overrides
		
	#region UltraCalendarLookApplicationSettings class

	/// <summary>
	/// Represents the UltraCalendarLookApplicationSettingsBase derived class for <see cref="UltraCalendarLook"/>.
	/// </summary>
	/// <remarks>
	/// <p class="body">For more information, please refer to <see cref="UltraControlLibraryApplicationSettingsBase"/>.</p>
	/// </remarks>
	[ System.Configuration.SettingsGroupName( "Infragistics.Win.UltraWinSchedule.UltraCalendarLook" ) ]
	public class UltraCalendarLookApplicationSettings : UltraApplicationSettingsBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraCalendarLookApplicationSettings"/> class.
		/// </summary>
		/// <param name="owner">Component that owns the settings.</param>
		/// <param name="settingsKey">A unique string that identifies the control instance for which the settings are stored.</param>
		public UltraCalendarLookApplicationSettings( System.ComponentModel.IComponent owner, string settingsKey ) : base( owner, settingsKey )
        {
		}

		#endregion //Constructor

		#region Base Class Overrides

		/// <summary>
		/// Gets or sets the binary serialized data.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		public byte[ ] BinaryData 
		{
			get
			{
				return ( byte[ ] )this[ "BinaryData" ]; 
			}
			set
			{
				this[ "BinaryData" ] = value;
			}
		}

		/// <summary>
		/// Gets or sets the XML serialized data.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		public string XmlData
		{
			get
			{
				return ( string )this[ "XmlData" ];
			}
			set
			{
				this[ "XmlData" ] = value;
			}
		}

		#endregion //Base Class Overrides	
	} 
	#endregion //UltraCalendarLookApplicationSettings class
	}

	#endregion // UltraCalendarLook 

	#region CalendarLookConverter

	/// <summary>
	/// Hidden from editor IntelliSense, because it is only used through type descriptor lookup.
	/// </summary>
	[EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
	public class CalendarLookConverter : ComponentConverter
	{
		public CalendarLookConverter( ) : base( typeof( UltraCalendarLook ) )
		{
		}

		#region GetPropertiesSupported

		public override bool GetPropertiesSupported( System.ComponentModel.ITypeDescriptorContext context )
		{
			// Returning false keeps the property grid from expanding the look's properties under
			// the property that refers to it.
			return false;
		}

		#endregion // GetPropertiesSupported 
	}

	#endregion // CalendarLookConverter 
}
