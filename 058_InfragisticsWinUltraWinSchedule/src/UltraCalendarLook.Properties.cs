#region Using directives

using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;
using Infragistics.Win;
using Infragistics.Win.Misc;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A class that is used control the look and feel of a calendar
	/// whose parent is the schedule object
	/// </summary>
	public partial class UltraCalendarLook : Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
	{
		#region Appearance Things
		#region SelectedHolidayAppearance
		/// <summary>
		/// Indicates whether the <see cref="SelectedHolidayAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="SelectedHolidayAppearance"/> 
		/// <seealso cref="ResetSelectedHolidayAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasSelectedHolidayAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedHoliday );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeSelectedHolidayAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedHoliday );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="SelectedHolidayAppearance"/> 
		/// <seealso cref="HasSelectedHolidayAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedHolidayAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedHoliday );
		}
		#endregion SelectedHolidayAppearance

		#region SelectedNoteAppearance

		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalendarLook_P_SelectedNoteAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase SelectedNoteAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedNote );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedNote, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="SelectedNoteAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="SelectedNoteAppearance"/> 
		/// <seealso cref="ResetSelectedNoteAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasSelectedNoteAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedNote );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeSelectedNoteAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedNote );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="SelectedNoteAppearance"/> 
		/// <seealso cref="HasSelectedNoteAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedNoteAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.SelectedNote );
		}
		#endregion SelectedNoteAppearance

		#region TodayAppearance

		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalendarLook_P_TodayAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase TodayAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Today );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Today, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="TodayAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="TodayAppearance"/> 
		/// <seealso cref="ResetTodayAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasTodayAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Today );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeTodayAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Today );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="TodayAppearance"/> 
		/// <seealso cref="HasTodayAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetTodayAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Today );
		}
		#endregion TodayAppearance

		#region TrailingDayAppearance
		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalendarLook_P_TrailingDayAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase TrailingDayAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TrailingDay );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TrailingDay, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="TrailingDayAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="TrailingDayAppearance"/> 
		/// <seealso cref="ResetTrailingDayAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasTrailingDayAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TrailingDay );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeTrailingDayAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TrailingDay );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="TrailingDayAppearance"/> 
		/// <seealso cref="HasTrailingDayAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetTrailingDayAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TrailingDay );
		}
		#endregion TrailingDayAppearance

		#endregion Appearance Things

		#region Tag
		/// <summary>
		/// User-supplied data
		/// </summary>
		[LocalizedCategory("LC_Data")]
        [TypeConverter(typeof(StringConverter))]
        [LocalizedDescription("LD_UltraCalendarLook_P_Tag")]
		public object Tag
		{
			get => this.tagValue;
			set
			{
				// Reference equality for reference types and boxed-value identity otherwise.
				// Assigning an equal but distinct object still raises a change.
				if ( value == this.tagValue )
					return;

				this.tagValue = value;
				this.FireCalendarLookChangedHelper( null, PropertyIds.Tag );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize tagValue
		/// </summary>
		protected bool ShouldSerializeTag()
		{
			// The Tag is written only when Utils.IsSafelySerializable accepts its runtime type.
			// Any other value is left out of the designer code.
			return Utils.IsSafelySerializable(Tag);		
		}

		/// <summary>
		/// Resets the Tag
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTag()
		{
			// This goes through the setter, so clearing a non-null Tag raises CalendarLookChanged.
			Tag = null;
		}
		#endregion Tag

		#region WeekAppearance

		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalendarLook_P_WeekAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase WeekAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Week );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Week, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="WeekAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="WeekAppearance"/> 
		/// <seealso cref="ResetWeekAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasWeekAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Week );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeWeekAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Week );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="WeekAppearance"/> 
		/// <seealso cref="HasWeekAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetWeekAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.Week );
		}
		#endregion WeekAppearance

		#region WeekHeaderAppearance
		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"),LocalizedDescription("LD_UltraCalendarLook_P_WeekHeaderAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase WeekHeaderAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.WeekHeader );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.WeekHeader, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="WeekHeaderAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="WeekHeaderAppearance"/> 
		/// <seealso cref="ResetWeekHeaderAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasWeekHeaderAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.WeekHeader );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeWeekHeaderAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.WeekHeader );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="WeekHeaderAppearance"/> 
		/// <seealso cref="HasWeekHeaderAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetWeekHeaderAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.WeekHeader );
		}
		#endregion WeekHeaderAppearance

		#region EventManager
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public CalendarLookEventManager EventManager
		{
			get
			{
				// The event manager is created on first access and bound to this component. Later
				// reads return the same instance.
				if ( this.eventManager == null )
					this.eventManager = new CalendarLookEventManager( this );

				return this.eventManager;
			}
		}
		#endregion EventManager

		#region DaysOfWeekLook
		/// <summary>
		/// A strongly typed collection of <see cref="DayOfWeekLook"/> objects that are
		/// intitalized based on the currently selected locale's culture settings and 
		/// which determine the appearance attributes of the column headers
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraCalendarLook_P_DaysOfWeekLook")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DaysOfWeekLookCollection DaysOfWeekLook
		{
			get
			{
				// The collection is created lazily and wired to the shared change handler once.
				// This keeps it null until first use, and the ShouldSerialize and Reset methods
				// treat null as nothing to do.
				if ( this.daysOfWeekLook == null )
				{
					this.daysOfWeekLook = new DaysOfWeekLookCollection( this );
					this.daysOfWeekLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfWeekLook;
			}
		}


		/// <summary>
		/// Used to indicate if the DaysOfWeekLookCollection should be serialized
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDaysOfWeekLook()
		{
			// A collection that has never been accessed is not serialized, and is not created just
			// to be checked.
			return this.daysOfWeekLook != null && this.daysOfWeekLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DaysOfWeekLook collection to its initial state. Any appearance
		/// object that were created using other settings will be set to their 
		/// initial state.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDaysOfWeekLook()
		{
			// Reset does not create the collection. It raises a change event only when there was a
			// collection to reset.
			if ( this.daysOfWeekLook != null )
			{
				// The items are reset in place, not replaced, so references held by callers stay
				// valid and stay hooked.
				this.daysOfWeekLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper( null, PropertyIds.DaysOfWeekLook );
			}
		} 
		#endregion DaysOfWeekLook

		#region DaysOfMonthLook
		/// <summary>
		/// A strongly typed collection of <see cref="DayOfMonthLook"/> 
		/// objects which determine the appearance of the days of the month
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraCalendarLook_P_DaysOfMonthLook")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DaysOfMonthLookCollection DaysOfMonthLook
		{
			get
			{
				if ( this.daysOfMonthLook == null )
				{
					this.daysOfMonthLook = new DaysOfMonthLookCollection( this );
					this.daysOfMonthLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfMonthLook;
			}
		}


		/// <summary>
		/// Used to indicate if the DaysOfMonthLookCollection should be serialized
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDaysOfMonthLook()
		{
			return this.daysOfMonthLook != null && this.daysOfMonthLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DaysOfMonthLook collection to its initial state. Any appearance
		/// object that were created using other settings will be set to their 
		/// initial state.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDaysOfMonthLook()
		{
			if ( this.daysOfMonthLook != null )
			{
				this.daysOfMonthLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper( null, PropertyIds.DaysOfMonthLook );
			}
		}
		#endregion DaysOfMonthLook

		#region DaysOfYearLook
		/// <summary>
		/// A strongly typed collection of day of year look objects which
		/// determine the appearance of the days within a calendar year
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraCalendarLook_P_DaysOfYearLook")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DaysOfYearLookCollection DaysOfYearLook
		{
			get
			{
				if ( this.daysOfYearLook == null )
				{
					this.daysOfYearLook = new DaysOfYearLookCollection( this );
					this.daysOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfYearLook;
			}
		}


		/// <summary>
		/// Used to indicate if the DaysOfYearLookCollection should be serialized
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDaysOfYearLook()
		{
			return this.daysOfYearLook != null && this.daysOfYearLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DaysOfYearLook collection to its initial state. Any appearance
		/// object that were created using other settings will be set to their 
		/// initial state.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDaysOfYearLook()
		{
			if ( this.daysOfYearLook != null )
			{
				this.daysOfYearLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper( null, PropertyIds.DaysOfYearLook );
			}
		}
		#endregion DaysOfYearLook

		#region WeeksOfYearLook
		/// <summary>
		/// A strongly typed collection of <see cref="WeekOfYearLook"/> objects
		/// which determine the appearance attributesof each row in a calendar
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraCalendarLook_P_WeeksOfYearLook")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public WeeksOfYearLookCollection WeeksOfYearLook
		{
			get
			{
				if ( this.weeksOfYearLook == null )
				{
					this.weeksOfYearLook = new WeeksOfYearLookCollection( this );
					this.weeksOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.weeksOfYearLook;
			}
		}


		/// <summary>
		/// Used to indicate if the WeeksOfYearLookCollection should be serialized
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeWeeksOfYearLook()
		{
			return this.weeksOfYearLook != null && this.weeksOfYearLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the WeeksOfYearLook collection to its initial state. Any appearance
		/// object that were created using other settings will be set to their 
		/// initial state.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetWeeksOfYearLook()
		{
			if ( this.weeksOfYearLook != null )
			{
				this.weeksOfYearLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper( null, PropertyIds.WeeksOfYearLook );
			}
		}
		#endregion WeeksOfYearLook

		#region MonthsOfYearLook
		/// <summary>
		/// A strongly typed collection of <see cref="MonthOfYearLook"/> objects
		/// which determine the appearance of each individual month within a calendar
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraCalendarLook_P_MonthsOfYearLook")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public MonthsOfYearLookCollection MonthsOfYearLook
		{
			get
			{
				if ( this.monthsOfYearLook == null )
				{
					this.monthsOfYearLook = new MonthsOfYearLookCollection( this );
					this.monthsOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.monthsOfYearLook;
			}
		}


		/// <summary>
		/// Used to indicate if the MonthsOfYearLookCollection should be serialized
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeMonthsOfYearLook()
		{
			return this.monthsOfYearLook != null && this.monthsOfYearLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the MonthsOfYearLook collection to its initial state. Any appearance
		/// object that were created using other settings will be set to their 
		/// initial state.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMonthsOfYearLook()
		{
			if ( this.monthsOfYearLook != null )
			{
				this.monthsOfYearLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper( null, PropertyIds.MonthsOfYearLook );
			}
		}
		#endregion MonthsOfYearLook
				
		#region CalendarLookStreamer
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( false )]
		public CalendarLookStreamer CalendarLookStreamer
		{
			get
			{
				// A new streamer is built on every get. The designer serializes through it, so it
				// must reflect the current year looks at the moment it is read.
				CalendarLookStreamer calLookStreamer = new CalendarLookStreamer( this );
				return calLookStreamer;
			}
			// Setting the streamer replaces all year looks. Existing ones are unhooked and reset
			// before the hash is refilled, so stale entries never survive a deserialize and do not
			// keep raising change events.
			set
			{
				// Reset Years
				this.ResetYears( );

				// ResetYears sets yearLookHash to null, so the YearLookHash property is used here,
				// presumably to recreate it. The loop below then writes to the field directly,
				// relying on that property having assigned it.
				YearLookHash.Clear( );

				// Streamer is only used for serialization so return if null
				if ( null == value || null == value.DeserializedYearLooks )
					return;

				// Iterate through the returned collection of year look objects and
				// populate the yearLookHash
				for ( int ndx = 0; ndx <= value.DeserializedYearLooks.GetUpperBound( 0 ); ndx++ )
				{
					// Keys are the year as a string, so two deserialized entries for the same year
					// make Hashtable.Add throw an ArgumentException.
					yearLookHash.Add( value.DeserializedYearLooks[ndx].Year.ToString(), value.DeserializedYearLooks[ndx] );

					// Initialize the calLook, otherwise is set to null 
					value.DeserializedYearLooks[ndx].InitCalendarLook( this );
					// Subscribing here forwards changes from deserialized years to
					// CalendarLookChanged, matching what ResetYears unsubscribes.
					value.DeserializedYearLooks[ndx].SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}
		}

		/// <summary>
		/// Used to indicate if the CalendarLookStreamer should be serialized
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeCalendarLookStreamer()
		{
			// Only years with at least one non-default setting cause the streamer to be written
			// out. An empty hash returns false.
			YearLook yearLook = null;

			// loop through the returned collection of year look objects and
			// check all years to see if streamer needs to be serialized
			foreach ( DictionaryEntry de in this.YearLookHash )
			{
				yearLook = de.Value as YearLook;

				if ( null != yearLook && yearLook.ShouldSerialize() )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Resets the YearLook collection to its initial state. Any appearance
		/// object that were created using other settings will be set to their 
		/// initial state.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetYears( )
		{
			// No hash is assigned until a YearLook is added, so if it is null, there is nothing to do.
			if ( this.yearLookHash == null )
				return;

			YearLook yearLook = null;

			// loop through the returned collection of year look objects and reset
			foreach ( DictionaryEntry de in this.yearLookHash )
			{
				// Entries that are not YearLook are skipped rather than cast, so an unexpected
				// value does not throw here.
				yearLook = de.Value as YearLook;

				if ( null != yearLook )
				{
					yearLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					yearLook.Reset( );
				}
			}

			// Release the year look objects
			yearLookHash = null;

			// Notify controls of change
			this.FireCalendarLookChangedHelper( null, PropertyIds.YearLook );

		}
		#endregion CalendarLookStreamer

		#region MonthDayAppearance

		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalendarLook_P_MonthDayAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase MonthDayAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.MonthDay );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.MonthDay, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="MonthDayAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="MonthDayAppearance"/> 
		/// <seealso cref="ResetMonthDayAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasMonthDayAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.MonthDay );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeMonthDayAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.MonthDay );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="MonthDayAppearance"/> 
		/// <seealso cref="HasMonthDayAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMonthDayAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.MonthDay );
		}
		#endregion MonthDayAppearance

		#region Style
		/// <summary>
		/// A <see cref="Infragistics.Win.UltraWinScrollBar.ScrollBarLook"/> object that 
		/// determines the appearance attributes of the verticle scrollbar
		/// displayed within the calendar
		/// </summary>
		[LocalizedCategory("LC_Behavior"),LocalizedDescription("LD_UltraCalendarLook_P_ScrollBarLook")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook
		{
			get
			{
				// A disposed look is replaced as well as a missing one, so callers never get a
				// disposed object. Creating it raises a change notification because the effective
				// scrollbar settings are new.
				if ( this.scrollbarLook == null || this.scrollbarLook.Disposed )
				{
					this.scrollbarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook( this.Appearances );
					this.scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					this.FireCalendarLookChangedHelper( null, PropertyIds.ScrollBarLook );
				}
				return this.scrollbarLook;
			}

			set
			{
				// Added check to see if we're setting ourselves to ourselves.
				//
				if ( this.scrollbarLook == value )
					return;

				// The old look is unhooked before it is replaced, so its later changes no longer
				// reach this component.
				if (null != this.scrollbarLook)
					this.scrollbarLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.scrollbarLook = value;

				if (null != this.scrollbarLook)
				{
					this.scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					// An assigned look is bound to this component's appearances collection, the
					// same one the lazily created look gets in the getter.
					this.scrollbarLook.InitializeAppearances(this.Appearances);
				}

				this.FireCalendarLookChangedHelper( null, PropertyIds.ScrollBarLook );
			}
		}


		/// <summary>
		/// Used to indicate if the ScrollBarLook should be serialized
		/// </summary>
		protected bool ShouldSerializeScrollBarLook()
		{
			return this.scrollbarLook != null && this.scrollbarLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ScrollBarLook object to its initial state. Any appearance
		/// object that were created using other settings will be set to their 
		/// initial state.
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetScrollBarLook()
		{
			// No change event is raised here. Any notification comes through the look's own
			// SubObjectPropChanged if Reset raises it. A null look is left alone, so resetting
			// does not create one.
			if ( this.scrollbarLook != null )
				this.scrollbarLook.Reset();
		} 
		#endregion Style

		#region ViewStyle

		// PackageSchedule-0005
		//
		/// <summary>
		/// Returns/sets the style in which the UltraWinSchedule control
		/// is displayed.
		/// </summary>
		/// <seealso cref="ViewStyle"/>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_ViewStyle")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public ViewStyle ViewStyle
		{
			get
			{
				return this.viewStyle;
			}
			set
			{
				// Setting the same value is ignored so that no change event is raised.
				if ( value == this.viewStyle )
					return;

				this.viewStyle = value;

				this.FireCalendarLookChangedHelper( null, PropertyIds.ViewStyle );
			}
		}

		/// <summary>
		/// Used to indicate if the ViewStyle should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeViewStyle()
		{
			// Only a non-Default ViewStyle is persisted. ResetViewStyle restores Default through
			// the setter, which raises a change if the value differed.
			return this.viewStyle != Infragistics.Win.UltraWinSchedule.ViewStyle.Default;
		}

		/// <summary>
		/// Resets the ViewStyle to its initial state
		/// </summary>		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetViewStyle()
		{
			this.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Default;
		}

		/// <summary>
		/// Overload for callers that hold the control rather than its role. A null control is
		/// passed on as a null role, so the role overload's assert and Standard fallback apply.
		/// </summary>
		internal ViewStyle GetResolvedViewStyle( UltraScheduleControlBase control )
		{
			// Call GetResolvedViewStyle passing in the control role
			UltraScheduleControlRoleBase roleBase = control == null ? null : 
													control.ScheduleControlRole;
			return this.GetResolvedViewStyle(roleBase);
		}

		internal ViewStyle GetResolvedViewStyle(UltraScheduleControlRoleBase componentRole)
		{
			// A null role cannot be asked for a resolution order or an app-style view style. In
			// debug builds this asserts, and in release builds it returns Standard rather than
			// Default, so callers always get a concrete style.
			if (componentRole == null)
			{
				Debug.Assert(false, "Null componentRole specified in UltraCalendarLook.GetResolvedViewStyle - was this the intention?");

				return ViewStyle.Standard;
			}

			// The three flags set the precedence between the application style and this
			// component's ViewStyle. UseStyleBefore puts the app style first, UseControlInfo lets
			// the user value take part, and UseStyleAfter makes the app style the last fallback.
			ResolutionOrderInfo resInfo = componentRole.GetResolutionOrderInfo();
			bool alwaysUseAppStyling = resInfo.UseStyleBefore;
			bool useControlInfo = resInfo.UseControlInfo;
			bool neverUseAppStyling = resInfo.UseStyleAfter;

			AppStyling.ViewStyle componentRoleViewStyle = componentRole.ViewStyle;


			// CONVERT from AppStyling viewStyle to UWS viewStyle
			//
			ViewStyle convertedViewStyle = ViewStyle.Default;

			// The AppStyling enum is mapped onto this library's ViewStyle. Any app-style value
			// without its own case, including ones added later, becomes Standard, so it is never
			// left as Default.
			switch (componentRoleViewStyle)
			{
				case AppStyling.ViewStyle.Default:						// This is here for completeness purposes - the 
					convertedViewStyle = ViewStyle.Default;				// componentRoleViewStyle can never be Default
					break;												// because of the way that it is obtained!!!

				case AppStyling.ViewStyle.Office2003:
					convertedViewStyle = ViewStyle.Office2003;
					break;

				case AppStyling.ViewStyle.Office2007:
					convertedViewStyle = ViewStyle.Office2007;
					break;

				case AppStyling.ViewStyle.VisualStudio2005:
					convertedViewStyle = ViewStyle.VisualStudio2005;
					break;

				default:
					convertedViewStyle = ViewStyle.Standard;
					break;
			}


			// RETRIEVE relevant viewstyle values
			//
			ViewStyle userDefinedViewStyle = this.ViewStyle;


			// RESOLVE viewstyle
			//
			ViewStyle resolvedViewStyle = ViewStyle.Default;

			// The first pass only applies when the app style takes precedence. The converted value
			// is never Default from this switch, so once this branch runs the later steps cannot
			// override it.
			if (alwaysUseAppStyling)
				resolvedViewStyle = convertedViewStyle;

			// The user's ViewStyle is consulted only while nothing has resolved yet and control
			// info is allowed. If the user's value is Default, resolution falls through to the
			// next step.
			if (resolvedViewStyle == ViewStyle.Default &&					// Either we had AppStyle UseAlways setting and went
				useControlInfo)												// last step, or we're setup to go 2nd.
				resolvedViewStyle = userDefinedViewStyle;

			// The app style is the final fallback when it is set to apply after the control
			// settings. For example, with UseStyleBefore false, UseControlInfo true, a user value
			// of Default and UseStyleAfter true, the result is the converted app style.
			if (resolvedViewStyle == ViewStyle.Default && neverUseAppStyling)	// Either we had AppStyle NeverUse setting
				resolvedViewStyle = convertedViewStyle;							// and went 2nd, or we're setup to go last

			// Fall back to our backup
			resolvedViewStyle = resolvedViewStyle == ViewStyle.Default ? ViewStyle.Standard : resolvedViewStyle;

			// Because of the Default to Standard fallback above, this method never returns
			// Default.
			return resolvedViewStyle;
		}
		#endregion ViewStyle

		#region TodayHeaderAppearance

		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalendarLook_P_TodayHeaderAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase TodayHeaderAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TodayHeader );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TodayHeader, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="TodayHeaderAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="TodayHeaderAppearance"/> 
		/// <seealso cref="ResetTodayHeaderAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasTodayHeaderAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TodayHeader );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeTodayHeaderAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TodayHeader );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="TodayHeaderAppearance"/> 
		/// <seealso cref="HasTodayHeaderAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetTodayHeaderAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.TodayHeader );
		}
		#endregion TodayHeaderAppearance

		#region OwnerHeaderAppearance

		/// <summary>
		/// Returns or sets the AppearanceBase object that is assigned to this control, or one of its child objects, is not resolved.
		/// </summary>
		[LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalendarLook_P_OwnerHeaderAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase OwnerHeaderAppearance
		{
			get
			{
				return this.GetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.OwnerHeader );
			}
			set
			{
				this.SetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.OwnerHeader, value );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="OwnerHeaderAppearance"/> property is set.
		/// </summary>
		/// <returns>Returns a boolean indicating whether the value is set.</returns>
		/// <seealso cref="OwnerHeaderAppearance"/> 
		/// <seealso cref="ResetOwnerHeaderAppearance"/> 
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasOwnerHeaderAppearance
		{
			get
			{
				return this.HasAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.OwnerHeader );
			}
		}

		/// <summary>
		/// Returns/sets whether serialize appearance properties
		/// </summary>
		protected bool ShouldSerializeOwnerHeaderAppearance()
		{
			return this.ShouldSerializeAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.OwnerHeader );
		}

		/// <summary>
		/// Resets the AppearanceHolder to an uninitialized state. The AppearanceHolder will not contain a copy of any of the appearance object's properties.
		/// </summary>
		/// <seealso cref="OwnerHeaderAppearance"/> 
		/// <seealso cref="HasOwnerHeaderAppearance"/> 
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerHeaderAppearance()
		{
			this.ResetAppearance( UltraCalendarLook.CalendarLookAppearanceIndex.OwnerHeader );
		}
		#endregion OwnerHeaderAppearance

		#region CALENDARLOOK_CHANGED

		#region CalendarLookChanged
		/// <summary>
		/// Event is fired when a change has been made to the CalendarLook object.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_E_CalendarLookChanged")]
		public event CalendarLookChangedEventHandler CalendarLookChanged;
		#endregion CalendarLookChanged
		#endregion CALENDARLOOK_CHANGED

		#region SaveSettings

		// Changed default value to false.
		// 
		[DefaultValue(false)]
		[LocalizedCategory("LC_Serialization")]
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettings")]
		public bool SaveSettings
		{
			// This is a plain stored flag. Changing it raises no CalendarLookChanged, unlike the
			// look properties.
			get { return this.saveSettings; }
			set { this.saveSettings = value; }
		}

		[LocalizedCategory("LC_Serialization")]
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettingsFormat")]
		[DefaultValue(SaveSettingsFormat.Binary)]
		public SaveSettingsFormat SaveSettingsFormat
		{
			get { return this.saveSettingsFormat; }
			set { this.saveSettingsFormat = value; }
		}

		[DefaultValue(CalendarLookCategories.All)]
		[LocalizedCategory("LC_Serialization")]
		[Editor(typeof(FlagsEnumUITypeEditor), typeof(UITypeEditor))]
		[LocalizedDescription("LD_UltraCalendarLook_P_SaveSettingsInfoCategories")]
		public CalendarLookCategories SaveSettingsInfoCategories
		{
			// A flags value, so categories can be combined. By default all categories are saved.
			get { return this.saveSettingsCatagories; }
			set { this.saveSettingsCatagories = value; }
		}

		[LocalizedCategory("LC_Serialization")]
		[LocalizedDescription("LD_UltraWinSchedule_P_SettingsKey")]
		public string SettingsKey
		{
			get { return this.settingsKey; }
			set { this.settingsKey = value; }
		}

		#endregion SaveSettings

		#region Outlook2007ColorSchemes
		/// <summary>
		/// The profiles that define the Appearance for each Outlook2007ColorScheme.
		/// When not Outlook2007, the collection is empty.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public Outlook2007ColorSchemeCollection Outlook2007ColorSchemes
		{
			get
			{
				// The color scheme collection is created on first access and held for the life of
				// the component. It is hidden from the designer and not serialized.
				if ( this.outlook2007ColorSchemeCollection == null )
				{
					this.outlook2007ColorSchemeCollection = new Outlook2007ColorSchemeCollection( this );
				}
				return this.outlook2007ColorSchemeCollection;
			}
		}
		#endregion Outlook2007ColorSchemes

	}
}
