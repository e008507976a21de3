namespace Infragistics.Win.UltraWinSchedule
{
	using System.ComponentModel;
	using System.Drawing;
	using Infragistics.Shared;

	/// <summary>
	/// Component used to control the look and feel of calendar displays.
	/// </summary>
	[DefaultEvent("CalendarLookChanged")]
	[DefaultProperty("DayAppearance")]

	[LocalizedDescription("LD_UltraCalendarLook")]
	[Designer("Infragistics.Win.UltraWinSchedule.UltraCalendarLookDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
	[ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow)]
	[ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraCalendarLook.png")]
	public partial class UltraCalendarLook : System.ComponentModel.Component, Infragistics.Shared.IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
	{
		#region Constants
		
		/// <summary>
		/// These names are internal constants, so every class in the assembly that reads or writes
		/// them compiles against this one copy. Each name must stay distinct from the others.
		/// </summary>
		internal const string	serializeAppearances				= "Appearances";
		internal const string   serializeCalendarLookStreamer       = "CalendarLookStreamer";	
		internal const string	serializeTag						= "Tag";
		internal const string	serializeScrollBarLook				= "ScrollBarLook";
		internal const string   serializeDaysOfWeekLook             = "DaysOfWeekLook";
		internal const string   serializeDaysOfMonthLook            = "DaysOfMonthLook";
		internal const string   serializeDaysOfYearLook             = "DaysOfYearLook";
		internal const string   serializeMonthsOfYearLook           = "MonthsOfYearLook";
		internal const string   serializeWeeksOfYearLook            = "WeeksOfYearLook";
		#endregion // Constants

		/// <summary>
		/// Holds an IContainer. None of the code here reads or assigns it.
		/// </summary>
		private System.ComponentModel.IContainer container;

		/// <summary>
		/// Starts out null. None of the code here assigns it.
		/// </summary>
		private UltraCalendarLookApplicationSettings		settings = null;

		/// <summary>
		/// Returns the collection of default UltraCalendarLookAppearances object.
		/// </summary>
		/// <remarks>
		/// <para class="body">Accessing this property will ensure that the collection is constructed.</para>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_Appearances")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Infragistics.Win.AppearancesCollection Appearances
		{
			// Created on first read. Any caller of this getter, the designer included, leaves a
			// collection allocated afterwards. Code that only needs to know whether one exists
			// should test the field, as ShouldSerializeAppearances does.
			get
			{
				if (null == this.appearances)
				{
					// The collection is built with null as its constructor argument. Its change
					// notices reach this component only through the handler attached on the next
					// line.
					this.appearances = new Infragistics.Win.AppearancesCollection( null );
					// The handler is attached only here, right after the collection is made. The
					// field is never replaced while it holds a collection, so one collection never
					// carries the handler twice.
					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Never null at this point. It is either the existing collection or the one just
				// created.
				return this.appearances;
			}
		}

		/// <summary>
		/// Returns true if an <see cref="Infragistics.Win.AppearanceBase"/> object needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAppearances()
		{
			// Reads the field rather than the property, so asking the question never creates a
			// collection. A collection that was created but has no items is also not written.
			return ( null != this.appearances && this.appearances.Count > 0 );
		}

		/// <summary>
		/// Resets the default appearances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearances()
		{
			// Does nothing when no collection was ever created. In that case no
			// CalendarLookChanged notice is raised either.
			if ( null != this.appearances )
			{
				// The handler must be removed before the field is cleared. Once the reference is
				// gone it can no longer be unhooked, and a caller still holding the old collection
				// would keep routing its changes into this component.
				this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                
				// The next read of Appearances creates a new, empty collection with its own
				// handler.
				this.appearances = null;
				// Raised after the field is cleared. A listener that reads Appearances in response
				// sees the reset state, not the discarded collection.
				this.FireCalendarLookChangedHelper( null, PropertyIds.Appearances );
			}
		}

		/// <summary>
		/// Gets or sets the appearance used for the active day.
		/// <seealso cref="UltraCalendarLook.HasActiveDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeActiveDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetActiveDayAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_ActiveDayAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase ActiveDayAppearance
		{
			// Get, set, Has, ShouldSerialize and Reset for this appearance all use
			// CalendarLookAppearanceIndex.ActiveDay. When copying this group for another
			// appearance, change the index in all five places. Otherwise one property will read,
			// write, persist or reset a different appearance's slot.
			get
			{
				// The getter and the Has property go through different helpers, GetAppearance and
				// HasAppearance. Use the Has property to test for an appearance without relying on
				// what the getter does.
				return this.GetAppearance( CalendarLookAppearanceIndex.ActiveDay );
			}
			set
			{
				// Stored by index through SetAppearance. The same slot is later checked by
				// HasActiveDayAppearance and cleared by ResetActiveDayAppearance.
				this.SetAppearance( CalendarLookAppearanceIndex.ActiveDay, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasActiveDayAppearance
		{
			// The attributes above keep this off the property grid and out of designer-generated
			// code. It reports state derived from the appearance slot and is not a value of its
			// own to persist.
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.ActiveDay );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="ActiveDayAppearance"/>
		/// <seealso cref="ResetActiveDayAppearance"/>
		/// <seealso cref="HasActiveDayAppearance"/>
		/// </summary>
		protected bool ShouldSerializeActiveDayAppearance() 
		{
			// The Windows Forms designer finds this method by name, ShouldSerialize followed by
			// the property name. If ActiveDayAppearance is renamed without renaming this method,
			// the designer falls back to its own rules for whether to write the property.
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.ActiveDay );
		}

		/// <summary>
		/// Resets the ActiveDayAppearance to its default state.
		/// <seealso cref="ActiveDayAppearance"/>
		/// <seealso cref="ShouldSerializeActiveDayAppearance"/>
		/// <seealso cref="HasActiveDayAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveDayAppearance() 
		{
			// The property grid's Reset command finds this method by name, Reset followed by the
			// property name. It clears the same slot the getter reads.
			this.ResetAppearance( CalendarLookAppearanceIndex.ActiveDay );
		}
        
		/// <summary>
		/// Gets or sets the appearance used when an <see cref="UltraCalendarInfo"/> drawing the control contains an <see cref="AllDayEvent"/>.
		/// <seealso cref="UltraCalendarLook.HasAllDayEventAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAllDayEventAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAllDayEventAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_AllDayEventAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase AllDayEventAppearance
		{
			get
			{
				// Uses the AllDayEvent index. All five members of this group must keep using the
				// same index.
				return this.GetAppearance( CalendarLookAppearanceIndex.AllDayEvent );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.AllDayEvent, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasAllDayEventAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AllDayEvent );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="AllDayEventAppearance"/>
		/// <seealso cref="ResetAllDayEventAppearance"/>
		/// <seealso cref="HasAllDayEventAppearance"/>
		/// </summary>
		protected bool ShouldSerializeAllDayEventAppearance() 
		{
			// Matched to AllDayEventAppearance by name. Rename both together or not at all.
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AllDayEvent );
		}

		/// <summary>
		/// Resets the AllDayEventAppearance to its default state.
		/// <seealso cref="AllDayEventAppearance"/>
		/// <seealso cref="ShouldSerializeAllDayEventAppearance"/>
		/// <seealso cref="HasAllDayEventAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllDayEventAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AllDayEvent );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw dates not assigned to the current month.
		/// <seealso cref="UltraCalendarLook.HasAlternateMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAlternateMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAlternateMonthAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase AlternateMonthAppearance
		{
			get
			{
				// Uses the AlternateMonth index. AlternateMonthAppearance and
				// AlternateMonthDayAppearance share a description but use different index members,
				// AlternateMonth here and AlternateMonthDay below.
				return this.GetAppearance( CalendarLookAppearanceIndex.AlternateMonth );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.AlternateMonth, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasAlternateMonthAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AlternateMonth );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="AlternateMonthAppearance"/>
		/// <seealso cref="ResetAlternateMonthAppearance"/>
		/// <seealso cref="HasAlternateMonthAppearance"/>
		/// </summary>
		protected bool ShouldSerializeAlternateMonthAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonth );
		}

		/// <summary>
		/// Resets the AlternateMonthAppearance to its default state.
		/// <seealso cref="AlternateMonthAppearance"/>
		/// <seealso cref="ShouldSerializeAlternateMonthAppearance"/>
		/// <seealso cref="HasAlternateMonthAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAlternateMonthAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonth );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw dates not assigned to the current month.
		/// <seealso cref="UltraCalendarLook.HasAlternateMonthDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAlternateMonthDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAlternateMonthDayAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthDayAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase AlternateMonthDayAppearance
		{
			get
			{
				// Uses the AlternateMonthDay index, not AlternateMonth. Each of the two properties
				// has its own Has, ShouldSerialize and Reset members.
				return this.GetAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.AlternateMonthDay, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasAlternateMonthDayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="AlternateMonthDayAppearance"/>
		/// <seealso cref="ResetAlternateMonthDayAppearance"/>
		/// <seealso cref="HasAlternateMonthDayAppearance"/>
		/// </summary>
		protected bool ShouldSerializeAlternateMonthDayAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
		}

		/// <summary>
		/// Resets the AlternateMonthDayAppearance to its default state.
		/// <seealso cref="AlternateMonthDayAppearance"/>
		/// <seealso cref="ShouldSerializeAlternateMonthDayAppearance"/>
		/// <seealso cref="HasAlternateMonthDayAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAlternateMonthDayAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw MonthHeaderAreas flagged as <see cref="UltraCalendarInfo.AlternateMonth"/>.
		/// <seealso cref="UltraCalendarLook.HasAlternateMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAlternateMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAlternateMonthHeaderAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthHeaderAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase AlternateMonthHeaderAppearance
		{
			get
			{
				// Uses the AlternateMonthHeader index. It is a separate member from
				// AlternateMonthDayHeader, which the day headers outside the current month use.
				return this.GetAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasAlternateMonthHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="AlternateMonthHeaderAppearance"/>
		/// <seealso cref="ResetAlternateMonthHeaderAppearance"/>
		/// <seealso cref="HasAlternateMonthHeaderAppearance"/>
		/// </summary>
		protected bool ShouldSerializeAlternateMonthHeaderAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
		}

		/// <summary>
		/// Resets the <see cref="AlternateMonthHeaderAppearance"/> to its default state.
		/// <seealso cref="AlternateMonthHeaderAppearance"/>
		/// <seealso cref="ShouldSerializeAlternateMonthHeaderAppearance"/>
		/// <seealso cref="HasAlternateMonthHeaderAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAlternateMonthHeaderAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw the appointment area.
		/// <seealso cref="UltraCalendarLook.HasAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAppointmentAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_AppointmentAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase AppointmentAppearance
		{
			get
			{
				return this.GetAppearance( CalendarLookAppearanceIndex.Appointment );
			}
			set
			{
				// Same slot as the getter and as ResetAppointmentAppearance.
				this.SetAppearance(CalendarLookAppearanceIndex.Appointment, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.AppointmentAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAppointmentAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasAppointmentAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Appointment );
			}
		}
		
		/// <summary>
		/// Returns true if a <see cref="UltraCalendarLook.AppointmentAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.AppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAppointmentAppearance"/>
		/// </summary>
		protected bool ShouldSerializeAppointmentAppearance() 
		{
			// Matched to AppointmentAppearance by name, as with the other ShouldSerialize methods.
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Appointment );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.AppointmentAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.AppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAppointmentAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointmentAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Appointment );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw days within the current month.
		/// <seealso cref="UltraCalendarLook.HasDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_DayAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase DayAppearance
		{
			get
			{
				// DayAppearance is named as the class's default property. That attribute holds the
				// property name as a string, so it must be updated if this property is renamed.
				return this.GetAppearance( CalendarLookAppearanceIndex.Day );
			}
			set
			{
				// Writes the Day slot. HasDayAppearance reports on this same slot afterwards.
				this.SetAppearance( CalendarLookAppearanceIndex.Day, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.DayAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasDayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Day );
			}
		}
		
		/// <summary>
		/// Returns true if a <see cref="UltraCalendarLook.DayAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.DayAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayAppearance"/>
		/// </summary>
		protected bool ShouldSerializeDayAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Day );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.DayAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.DayAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDayAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Day );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw the headers for the days.
		/// <seealso cref="UltraCalendarLook.HasDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayHeaderAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_DayHeaderAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase DayHeaderAppearance
		{
			get
			{
				return this.GetAppearance( CalendarLookAppearanceIndex.DayHeader );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.DayHeader, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.DayHeaderAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayHeaderAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasDayHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayHeader );
			}
		}
		
		/// <summary>
		/// Returns true if a <see cref="UltraCalendarLook.DayHeaderAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.DayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayHeaderAppearance"/>
		/// </summary>
		protected bool ShouldSerializeDayHeaderAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayHeader );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.DayHeaderAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.DayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayHeaderAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDayHeaderAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayHeader );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw the headers for the days not within the current month.
		/// <seealso cref="UltraCalendarLook.HasAlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAlternateMonthDayHeaderAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthDayHeaderAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase AlternateMonthDayHeaderAppearance
		{
			get
			{
				// Uses the AlternateMonthDayHeader index. It is distinct from DayHeader, which
				// DayHeaderAppearance above uses.
				return this.GetAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.AlternateMonthDayHeaderAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasAlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAlternateMonthDayHeaderAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasAlternateMonthDayHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
			}
		}
		
		/// <summary>
		/// Returns true if a <see cref="UltraCalendarLook.AlternateMonthDayHeaderAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.AlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasAlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetAlternateMonthDayHeaderAppearance"/>
		/// </summary>
		protected bool ShouldSerializeAlternateMonthDayHeaderAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.AlternateMonthDayHeaderAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.AlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasAlternateMonthDayHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeAlternateMonthDayHeaderAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAlternateMonthDayHeaderAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
		}
        
		/// <summary>
		/// Gets or sets the appearance used for day headers when the mouse is over them.
		/// <seealso cref="UltraCalendarLook.HasDayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayHeaderHotTrackingAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
	    [LocalizedDescription("LD_UltraCalendarLook_P_DayHeaderHotTrackingAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase DayHeaderHotTrackingAppearance
		{
			get
			{
				// Uses the DayHeaderHotTracking index. It is separate from the DayHeader index, so
				// setting one leaves the other as it was.
				return this.GetAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.DayHeaderHotTrackingAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasDayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayHeaderHotTrackingAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasDayHeaderHotTrackingAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
			}
		}
		
		/// <summary>
		/// Returns true if a <see cref="UltraCalendarLook.DayHeaderHotTrackingAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.DayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayHeaderHotTrackingAppearance"/>
		/// </summary>
		protected bool ShouldSerializeDayHeaderHotTrackingAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.DayHeaderHotTrackingAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.DayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayHeaderHotTrackingAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDayHeaderHotTrackingAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
		}
        
		/// <summary>
		/// Gets or sets the appearance used for week headers when the mouse is over them.
		/// <seealso cref="UltraCalendarLook.HasWeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeWeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetWeekHeaderHotTrackingAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraCalendarLook_P_WeekHeaderHotTrackingAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase WeekHeaderHotTrackingAppearance
		{
			get
			{
				// Uses the WeekHeaderHotTracking index. It is independent of the day header
				// hot-tracking appearance.
				return this.GetAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// <seealso cref="UltraCalendarLook.HasWeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeWeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetWeekHeaderHotTrackingAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasWeekHeaderHotTrackingAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="UltraCalendarLook.WeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasWeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetWeekHeaderHotTrackingAppearance"/>
		/// </summary>
		protected bool ShouldSerializeWeekHeaderHotTrackingAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.WeekHeaderHotTrackingAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.WeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasWeekHeaderHotTrackingAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeWeekHeaderHotTrackingAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeekHeaderHotTrackingAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw the headers for the day of week areas.
		/// <seealso cref="UltraCalendarLook.HasDayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayOfWeekHeaderAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_DayOfWeekHeaderAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase DayOfWeekHeaderAppearance
		{
			get
			{
				// Uses the DayOfWeekHeader index. It is distinct from DayHeader and
				// AlternateMonthDayHeader.
				return this.GetAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.DayOfWeekHeaderAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasDayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayOfWeekHeaderAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasDayOfWeekHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
			}
		}
		
		/// <summary>
		/// Returns true if a <see cref="UltraCalendarLook.DayOfWeekHeaderAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.DayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayOfWeekHeaderAppearance"/>
		/// </summary>
		protected bool ShouldSerializeDayOfWeekHeaderAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.DayOfWeekHeaderAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.DayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayOfWeekHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayOfWeekHeaderAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDayOfWeekHeaderAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw days containing appointments.
		/// <seealso cref="UltraCalendarLook.HasDayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayWithActivityAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_DayWithActivityAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase DayWithActivityAppearance
		{
			get
			{
				// Uses the DayWithActivity index. All five members of this group must keep using
				// the same index.
				return this.GetAppearance( CalendarLookAppearanceIndex.DayWithActivity );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.DayWithActivity, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// <seealso cref="UltraCalendarLook.HasDayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayWithActivityAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasDayWithActivityAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayWithActivity );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="UltraCalendarLook.DayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetDayWithActivityAppearance"/>
		/// </summary>
		protected bool ShouldSerializeDayWithActivityAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayWithActivity );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.DayWithActivityAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.DayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasDayWithActivityAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeDayWithActivityAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDayWithActivityAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayWithActivity );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw holidays.  Holiday determination is based on the HolidayCalendar in use.
		/// <seealso cref="UltraCalendarLook.HasHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetHolidayAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_HolidayAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase HolidayAppearance
		{
			get
			{
				// Uses the Holiday index. SelectedHolidayAppearance below uses its own index,
				// SelectedHoliday, so the two are stored separately.
				return this.GetAppearance( CalendarLookAppearanceIndex.Holiday );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.Holiday, value );
			}
		}

		/// <summary>
		/// Returns true if an Appearance has been allocated.
		/// <seealso cref="UltraCalendarLook.HasHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetHolidayAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasHolidayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Holiday );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="UltraCalendarLook.HolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetHolidayAppearance"/>
		/// </summary>
		protected bool ShouldSerializeHolidayAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Holiday );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.HolidayAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.HolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeHolidayAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHolidayAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Holiday );
		}
        
		/// <summary>
		/// Gets or sets the appearance used for the month areas.
		/// <seealso cref="UltraCalendarLook.HasMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetMonthAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_MonthAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase MonthAppearance
		{
			get
			{
				// Uses the Month index. It is separate from MonthHeader, which
				// MonthHeaderAppearance uses.
				return this.GetAppearance( CalendarLookAppearanceIndex.Month );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.Month, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.MonthAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetMonthAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasMonthAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Month );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="UltraCalendarLook.MonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetMonthAppearance"/>
		/// </summary>
		protected bool ShouldSerializeMonthAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Month );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.MonthAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.MonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasMonthAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeMonthAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMonthAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Month );
		}
        
		/// <summary>
		/// Gets or sets the appearance used for the month headers.
		/// <seealso cref="UltraCalendarLook.HasMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetMonthHeaderAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_MonthHeaderAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase MonthHeaderAppearance
		{
			get
			{
				// Uses the MonthHeader index. It is distinct from AlternateMonthHeader, which the
				// header areas flagged as alternate months use.
				return this.GetAppearance( CalendarLookAppearanceIndex.MonthHeader );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.MonthHeader, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.MonthHeaderAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetMonthHeaderAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasMonthHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.MonthHeader );
			}
		}
		
		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.MonthHeaderAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.MonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetMonthHeaderAppearance"/>
		/// </summary>
		protected bool ShouldSerializeMonthHeaderAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.MonthHeader );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.MonthHeaderAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.MonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasMonthHeaderAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeMonthHeaderAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMonthHeaderAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.MonthHeader );
		}
        
		/// <summary>
		/// Gets or sets the appearance used for the note areas.
		/// <seealso cref="UltraCalendarLook.HasNoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeNoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetNoteAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraCalendarLook_P_NoteAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase NoteAppearance
		{
			get
			{
				// Uses the Note index. All five members of this group must keep using the same
				// index.
				return this.GetAppearance( CalendarLookAppearanceIndex.Note );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.Note, value );
			}
		}

		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.NoteAppearance"/> has been allocated.
		/// <seealso cref="UltraCalendarLook.HasNoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeNoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetNoteAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasNoteAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Note );
			}
		}
		
		/// <summary>
		/// Returns true if an <see cref="UltraCalendarLook.NoteAppearance"/> should be serialized.
		/// <seealso cref="UltraCalendarLook.NoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasNoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetNoteAppearance"/>
		/// </summary>
		protected bool ShouldSerializeNoteAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Note );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.NoteAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.NoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasNoteAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeNoteAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNoteAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Note );
		}
        
		/// <summary>
		/// Gets or sets the appearance used to draw <see cref="UltraCalendarInfo.SelectedItems"/>.
		/// <seealso cref="UltraCalendarLook.HasSelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeSelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetSelectedAppointmentAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_SelectedAppointmentAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase SelectedAppointmentAppearance
		{
			get
			{
				// Uses the SelectedAppointment index. It is separate from Appointment, so the
				// selected and unselected looks are stored apart.
				return this.GetAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.SelectedAppointment, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// <seealso cref="UltraCalendarLook.HasSelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeSelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetSelectedAppointmentAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasSelectedAppointmentAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="UltraCalendarLook.SelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasSelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetSelectedAppointmentAppearance"/>
		/// </summary>
		protected bool ShouldSerializeSelectedAppointmentAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.SelectedAppointmentAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.SelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasSelectedAppointmentAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeSelectedAppointmentAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedAppointmentAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
		}
        
		/// <summary>
		/// Gets or sets the appearance used when the Selected Date is drawn.
		/// <seealso cref="UltraCalendarLook.HasSelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeSelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetSelectedDayAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_SelectedDayAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase SelectedDayAppearance
		{
			get
			{
				// Uses the SelectedDay index. It is separate from Day and ActiveDay.
				return this.GetAppearance( CalendarLookAppearanceIndex.SelectedDay );
			}
			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.SelectedDay, value );
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated.
		/// <seealso cref="UltraCalendarLook.HasSelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeSelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetSelectedDayAppearance"/>
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public bool HasSelectedDayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.SelectedDay );
			}
		}
		
		/// <summary>
		/// Returns true if an Appearance object should be serialized.
		/// <seealso cref="UltraCalendarLook.SelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasSelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetSelectedDayAppearance"/>
		/// </summary>
		protected bool ShouldSerializeSelectedDayAppearance() 
		{
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.SelectedDay );
		}

		/// <summary>
		/// Resets the <see cref="UltraCalendarLook.SelectedDayAppearance"/> to its default state.
		/// <seealso cref="UltraCalendarLook.SelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.HasSelectedDayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeSelectedDayAppearance"/>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedDayAppearance() 
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.SelectedDay );
		}
        
		/// <summary>
		/// Gets or sets the appearance used for the selected holiday.
		/// <seealso cref="UltraCalendarLook.HasHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ShouldSerializeHolidayAppearance"/>
		/// <seealso cref="UltraCalendarLook.ResetHolidayAppearance"/>
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_SelectedHolidayAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase SelectedHolidayAppearance
		{
			get
			{
				// Reads the SelectedHoliday index, not Holiday. Clearing HolidayAppearance does
				// not clear this one.
				return this.GetAppearance( CalendarLookAppearanceIndex.SelectedHoliday );
			}
			set
			{
				// Writes the SelectedHoliday index, the same slot this property's getter reads.
				this.SetAppearance( CalendarLookAppearanceIndex.SelectedHoliday, value );
			}
		}
    }
}
