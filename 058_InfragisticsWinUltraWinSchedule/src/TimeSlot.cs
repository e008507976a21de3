namespace Infragistics.Win.UltraWinSchedule
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Diagnostics;
	using System.Security.Permissions;
	using System.Runtime.Serialization;
	
    using Infragistics.Shared;
    using Infragistics.Shared.Serialization;

	/// <summary>
	/// Class that represents a <b>TimeSlot</b> in an <see cref="UltraDayView"/>.
	/// </summary>
	/// <remarks>
	/// <p class="body">A <b>TimeSlot</b> represents a portion of the day. Timeslots of
	/// the same time interval make up the complete day in the <see cref="UltraDayView"/>.</p>
	/// <p class="body">The <see cref="UltraDayView.LoadTimeSlots"/> event can
	/// be used to define your own timeslot intervals.</p>
	/// </remarks>
	[Serializable()]
	public class TimeSlot : SubObjectBase, ISerializable
	{
		private DateTime startTime;
		private DateTime endTime;
		private UltraDayView dayView = null;
		private AppearanceHolder nonWorkingHourAppearanceHolder = null;
		private AppearanceHolder workingHourAppearanceHolder = null;
		private AppearanceHolder selectedAppearanceHolder = null;
		private TimeSlotsCollection timeSlotsCollection = null;
		private int index = -1;



		/// <summary>
		/// PrivateReset here only matters if holders already exist; for a new slot they are null.
		/// </summary>
		internal TimeSlot( UltraDayView dayView, DateTime startTime, DateTime endTime, int index )
		{
			this.dayView = dayView;
			this.startTime = startTime;
			this.endTime = endTime;
			this.index = index;
			this.PrivateReset();
		}

		#region De-serialization Constructor
		//
		/// <summary>
		/// DeSerialization ctor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TimeSlot( SerializationInfo info, StreamingContext context )
		{
			// Entries not present in the stream keep their reset state; unknown names only assert
			// in debug builds.
			this.PrivateReset();
			
			SerializationInfoEnumerator en = info.GetEnumerator();

			while( en.MoveNext() )
			{
				SerializationEntry entry = en.Current;
				switch( entry.Name ) 
				{
					case "NonWorkingHourAppearance":
						this.nonWorkingHourAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), this.nonWorkingHourAppearanceHolder );
						break;
					case "WorkingHourAppearance":
						this.workingHourAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), this.workingHourAppearanceHolder );
						break;
					case "SelectedAppearance":
						this.selectedAppearanceHolder = (AppearanceHolder) Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), this.selectedAppearanceHolder );
						break;
					case "StartTime":
						this.startTime = (DateTime) Utils.DeserializeProperty( entry, typeof( DateTime ), this.startTime );
						break;
					case "EndTime":
						this.endTime = (DateTime) Utils.DeserializeProperty( entry, typeof( DateTime ), this.endTime );
						break;
					case "Tag":
						this.DeserializeTag( entry );
						break;

					default:
						Debug.Assert( false, "Invalid entry in TimeSlot de-serialization ctor" );
						break;
				}
			}

		}

		#endregion DeSerialization Constructor
	
		
		#region ISerializable Members
		//
		/// <summary>
		/// Serialization Method - ISerializable Interface
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerializeNonWorkingHourAppearance() )
				Utils.SerializeProperty( info, "NonWorkingHourAppearance", this.nonWorkingHourAppearanceHolder );

			if ( this.ShouldSerializeWorkingHourAppearance() )
				Utils.SerializeProperty( info, "WorkingHourAppearance", this.workingHourAppearanceHolder );

			if ( this.ShouldSerializeSelectedAppearance() )
				Utils.SerializeProperty( info, "SelectedAppearance", this.selectedAppearanceHolder );

			//Serialize the Tag property by calling the SerializeTag method
			//from the SubObject Base.
			//
			this.SerializeTag( info );

			// Start and end are written unconditionally, while appearances are written only when
			// they hold serializable settings.
			Utils.SerializeProperty( info, "StartTime", this.startTime );

			Utils.SerializeProperty( info, "EndTime", this.endTime );

			// Calls the protected virtual overload so derived classes can add their own data.
			this.GetObjectData( info, context );
		}

		#endregion ISerializable Members

		/// <summary>
		/// Unhooks change handlers before dropping the holders so a released appearance no longer
		/// raises notifications on this slot.
		/// </summary>
		private void PrivateReset()
		{
			if ( this.HasNonWorkingHourAppearance )
			{
				this.nonWorkingHourAppearanceHolder.Appearance.SubObjectPropChanged -= new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				this.nonWorkingHourAppearanceHolder = null;
			}

			if ( this.HasWorkingHourAppearance )
			{
				this.workingHourAppearanceHolder.Appearance.SubObjectPropChanged -= new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				this.workingHourAppearanceHolder = null;
			}
		}

		/// <summary>
		/// Scrolls the <see cref="UltraDayView"/> so that this <see cref="TimeSlot"/> is in view.
		/// </summary>
		/// <param name="forceIntoFirstVisibleTimeSlot">True to make this the first visible time slot.</param>
		public void EnsureVisible( bool forceIntoFirstVisibleTimeSlot )
		{
			// The result of EnsureTimeSlotVisible is ignored.
			if ( !this.dayView.EnsureTimeSlotVisible( this.Index, forceIntoFirstVisibleTimeSlot ) )
			{
			}
		}
		#region Public Properties


		/// <summary>
		/// Returns the <see cref="UltraDayView"/> that the instance is associated with.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraDayView DayView
		{
			get
			{
				return this.dayView;
			}
		}

		/// <summary>
		/// Returns the ending time of this <see cref="TimeSlot"/>.
		/// </summary>
		[LocalizedDescription("LD_TimeSlot_P_EndTime")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime EndTime
		{
			get
			{
				return this.endTime;
			}
		}

		/// <summary>
		/// Returns the index of this <see cref="TimeSlot"/> in the <see cref="TimeSlotsCollection"/>.
		/// </summary>
		[LocalizedDescription("LD_TimeSlot_P_Index")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get
			{
				// The index is looked up in the parent collection once and then cached; a slot
				// with no parent collection fails here.
				if ( this.index == -1 )
					this.index = this.ParentCollection.IndexOf(this);

				return this.index;
			}
		}

		/// <summary>
		/// Returns if this <see cref="TimeSlot"/> is visible in the display area of the <see cref="UltraDayView"/> control.
		/// </summary>
		/// <remarks>
		/// <seealso cref="UltraDayView.FirstVisibleTimeSlotIndex"/>
		/// <seealso cref="UltraDayView.AutoAdjustTimeSlotHeight"/>
		/// <seealso cref="UltraDayView.TotalVisibleTimeSlots"/>
		/// </remarks>
		[LocalizedDescription("LD_TimeSlot_P_IsVisible")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsVisible
		{
			get
			{
				// Visible means the index falls in the half-open range [FirstVisibleTimeSlotIndex,
				// FirstVisibleTimeSlotIndex + TotalVisibleTimeSlots).
				return (this.Index >= this.DayView.FirstVisibleTimeSlotIndex && this.Index < (this.DayView.FirstVisibleTimeSlotIndex + this.DayView.TotalVisibleTimeSlots));
			}
		}

		/// <summary>
		/// Returns or sets the appearance settings to be used when the <see cref="TimeSlot"/> is considered as non-working hours.
		/// </summary>
		/// <remarks>
		/// <p class="body">A <see cref="TimeSlot"/> is considered non-working hours when it doesn't fall into <see cref="DayOfWeek"/> for which the <see cref="UltraDayView"/> is considered <see cref="OfficeHoursEnabled"/>.</p>
		/// </remarks>
		[LocalizedDescription("LD_TimeSlot_P_NonWorkingHourAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppearanceBase NonWorkingHourAppearance
		{	
			get
			{	
				// The holder is created lazily, so reading the property allocates it;
				// HasNonWorkingHourAppearance stays false until an appearance is actually
				// assigned.
				if ( this.nonWorkingHourAppearanceHolder == null )
				{
					this.nonWorkingHourAppearanceHolder = new AppearanceHolder();
					this.nonWorkingHourAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				// Re-bound to the day view's Appearances on every access because a deserialized
				// slot may get its day view only later through InitControl.
				if(this.DayView != null)
					this.nonWorkingHourAppearanceHolder.Collection = this.DayView.Appearances;

				return this.nonWorkingHourAppearanceHolder.Appearance;
			}
			set 
			{		
				// Assigning the same appearance again is a no-op and raises no property change.
				if ( this.nonWorkingHourAppearanceHolder != null && this.nonWorkingHourAppearanceHolder.HasAppearance && value == this.nonWorkingHourAppearanceHolder.Appearance )
					return;

				if ( this.nonWorkingHourAppearanceHolder == null )
				{
					this.nonWorkingHourAppearanceHolder = new AppearanceHolder();
					this.nonWorkingHourAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				if(this.DayView != null)
					this.nonWorkingHourAppearanceHolder.Collection = this.DayView.Appearances;

				this.nonWorkingHourAppearanceHolder.Appearance = value;
				this.NotifyPropChange( PropertyIds.NonWorkingHourAppearance );
			}
		}

		/// <summary>
		/// Returns true if a <see cref="NonWorkingHourAppearance"/> has been set for this <see cref="TimeSlot"/>.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool HasNonWorkingHourAppearance
		{
			get
			{
				return this.nonWorkingHourAppearanceHolder != null && this.nonWorkingHourAppearanceHolder.HasAppearance;
			} 
		}

		/// <summary> 
		/// Used during serialization to determine if the <see cref="NonWorkingHourAppearance"/> property is dirty.
		/// </summary>
		protected bool ShouldSerializeNonWorkingHourAppearance()
		{
			// Both conditions are needed: a holder can exist with no appearance, or with one that
			// has nothing to persist.
			return this.HasNonWorkingHourAppearance && this.nonWorkingHourAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the NonWorkingHourAppearance property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetNonWorkingHourAppearance()
		{
			// Notifies only when something was set, so resetting an unset appearance raises no
			// change.
			if ( this.HasNonWorkingHourAppearance )
			{
				this.nonWorkingHourAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.NonWorkingHourAppearance );
			}
		}

		/// <summary>
		/// Returns or sets the appearance obejct to be used when the <see cref="TimeSlot"/> is selected.
		/// </summary>
		[LocalizedDescription("LD_TimeSlot_P_SelectedAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppearanceBase SelectedAppearance
		{	
			get
			{	
				if ( this.selectedAppearanceHolder == null )
				{
					this.selectedAppearanceHolder = new AppearanceHolder();
					this.selectedAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				if(this.DayView != null)
					this.selectedAppearanceHolder.Collection = this.DayView.Appearances;

				return this.selectedAppearanceHolder.Appearance;
			}
			set 
			{		
				if ( this.selectedAppearanceHolder != null && this.selectedAppearanceHolder.HasAppearance && value == this.selectedAppearanceHolder.Appearance )
					return;

				if ( this.selectedAppearanceHolder == null )
				{
					this.selectedAppearanceHolder = new AppearanceHolder();
					this.selectedAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				if(this.DayView != null)
					this.selectedAppearanceHolder.Collection = this.DayView.Appearances;

				this.selectedAppearanceHolder.Appearance = value;
				this.NotifyPropChange( PropertyIds.SelectedAppearance );
			}
		}

		/// <summary>
		/// Returns true if a <see cref="SelectedAppearance"/> has been set for this <see cref="TimeSlot"/>.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool HasSelectedAppearance
		{
			get
			{
				return this.selectedAppearanceHolder != null && this.selectedAppearanceHolder.HasAppearance;
			} 
		}

		/// <summary> 
		/// Used during serialization to determine if the <see cref="SelectedAppearance"/> property is dirty.
		/// </summary>
		protected bool ShouldSerializeSelectedAppearance()
		{
			return this.HasSelectedAppearance && this.selectedAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the SelectedAppearance property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedAppearance()
		{
			if ( this.HasSelectedAppearance )
			{
				this.selectedAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.SelectedAppearance );
			}
		}

		/// <summary>
		/// Returns the starting time of this <see cref="TimeSlot"/>.
		/// </summary>
		[LocalizedDescription("LD_TimeSlot_P_StartTime")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime StartTime
		{
			get
			{
				return this.startTime;
			}
		}

		/// <summary>
		/// Returns or sets the appearance settings to be used when the <see cref="TimeSlot"/> is considered as working hours.
		/// </summary>
		/// <remarks>
		/// <p class="body">A <see cref="TimeSlot"/> is considered as working hours when it falls into <see cref="DayOfWeek"/> for which the <see cref="UltraDayView"/> is considered <see cref="OfficeHoursEnabled"/>.</p>
		/// </remarks>
		[LocalizedDescription("LD_TimeSlot_P_WorkingHourAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppearanceBase WorkingHourAppearance
		{	
			get
			{	
				if ( this.workingHourAppearanceHolder == null )
				{
					this.workingHourAppearanceHolder = new AppearanceHolder();
					this.workingHourAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				if(this.DayView != null)
					this.workingHourAppearanceHolder.Collection = this.DayView.Appearances;

				return this.workingHourAppearanceHolder.Appearance;
			}
			set 
			{		
				if ( this.workingHourAppearanceHolder != null && this.workingHourAppearanceHolder.HasAppearance && value == this.workingHourAppearanceHolder.Appearance )
					return;

				if ( this.workingHourAppearanceHolder == null )
				{
					this.workingHourAppearanceHolder = new AppearanceHolder();
					this.workingHourAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				if(this.DayView != null)
					this.workingHourAppearanceHolder.Collection = this.DayView.Appearances;

				this.workingHourAppearanceHolder.Appearance = value;
				this.NotifyPropChange( PropertyIds.WorkingHourAppearance );
			}
		}

		/// <summary>
		/// Returns true if a <see cref="WorkingHourAppearance"/> has been set for this <see cref="TimeSlot"/>.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool HasWorkingHourAppearance
		{
			get
			{
				return this.workingHourAppearanceHolder != null && this.workingHourAppearanceHolder.HasAppearance;
			} 
		}

		/// <summary> 
		/// Used during serialization to determine if the <see cref="WorkingHourAppearance"/> property is dirty.
		/// </summary>
		protected bool ShouldSerializeWorkingHourAppearance()
		{
			return this.HasWorkingHourAppearance && this.workingHourAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the WorkingHourAppearance property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetWorkingHourAppearance()
		{
			if ( this.HasWorkingHourAppearance )
			{
				this.workingHourAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.WorkingHourAppearance );
			}
		}

		#endregion Public Properties

		#region Internal Properties

		internal TimeSlotsCollection ParentCollection
		{
			get { return this.timeSlotsCollection; }
			set { this.timeSlotsCollection = value; }
		}

		internal TimeSpan TimeSpanned
		{
			get 
			{
				// End times are inclusive to the minute, so one minute is added: a 09:00 to 09:29
				// slot spans 30 minutes.
				TimeSpan span = this.endTime.Subtract( this.startTime );
				span = span.Add( new TimeSpan(0,1,0) );
				return span;
			}
		}

		internal TimeSpan OffsetFromDayStart
		{
			get 
			{
				TimeSpan span = TimeSpan.Zero;

				// The first slot always starts at the day-view start.
				if ( this.Index == 0 )
					span = new TimeSpan( 0,0,0 );
				else
				{
					
					UltraDayView dayView = this.DayView;

					int timeInterval = (int)dayView.TimeSlotInterval;

					int firstTimeSlotTotalMinutes = 0;
					int lastTimeSlotTotalMinutes = 0;
					int totalTimeSlots			 = dayView.GetTotalTimeSlots(out firstTimeSlotTotalMinutes, out lastTimeSlotTotalMinutes );

					// When first and last slots are full-length, offset is interval times index,
					// e.g. 30 × 3 = 90 minutes.
					if ( firstTimeSlotTotalMinutes == timeInterval && lastTimeSlotTotalMinutes == timeInterval )
						span = new TimeSpan( 0, timeInterval * this.Index, 0 );
					else
					{												
						// A shorter first slot shifts the rest: with a 20-minute first slot and
						// 30-minute interval, index 3 starts at 20 + 30 × 2 = 80 minutes.
						int timeOffsetInMins = firstTimeSlotTotalMinutes + timeInterval * (this.Index-1);
					
						span = new TimeSpan( 0, timeOffsetInMins, 0 );
					}
				}

				return span;
			}
		}

		#endregion Internal Properties

		#region Internal Methods

		internal void InitControl( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		/// <summary>
		/// Both bounds are inclusive and seconds and dates are ignored, so 09:29 belongs to a 09:00
		/// to 09:29 slot.
		/// </summary>
		internal bool ContainsTime( int hour, int minute )
		{
			int timeInMin = hour *60 + minute;
			return timeInMin >= this.startTime.Hour * 60 + this.startTime.Minute &&
				   timeInMin <= this.endTime.Hour * 60 + this.endTime.Minute;
		}

		/// <summary>
		/// Returns a DateTime of the TimeSlot start time on a specific date
		/// </summary>
		/// <param name="date">Date to use</param>
		/// <returns>DateTime of the slot's start time on the given date.</returns>
		internal DateTime GetStartDateTimeOnDate(DateTime date)
		{
			// Seconds are dropped; only hour and minute of the slot are carried onto the given
			// date.
			return new DateTime( date.Year, date.Month, date.Day, this.startTime.Hour, this.startTime.Minute, 0);
		}

		/// <summary>
		/// Returns a DateTime of the TimeSlot end time on a specific date
		/// </summary>
		/// <param name="date">Date to use</param>
		/// <returns>DateTime of the slot's end time on the given date.</returns>
		internal DateTime GetEndDateTimeOnDate(DateTime date)
		{
			return new DateTime( date.Year, date.Month, date.Day, this.endTime.Hour, this.endTime.Minute, 0);
		}

		#endregion Internal Methods

		/// <summary>
		/// Serialization Method
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
		}

		#region Methods related to Appearance Painting
		/// <summary>
		/// Fills only properties that were requested and not already set, then clears their flags
		/// in requestedProps so later resolution steps do not override them.
		/// </summary>
		internal static void GetDefaultAppearancePropertyValues( UltraDayView dayView, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool adjustBorderColor, bool isSelected, bool inWorkingHour, TimeSlot timeSlot, Owner owner )
		{
			ViewStyle calendarViewStyle = dayView.ViewStyleResolved;
			bool isO2k3		= calendarViewStyle == ViewStyle.Office2003;
			bool isIDE		= calendarViewStyle == ViewStyle.VisualStudio2005;
			bool isO2k7		= calendarViewStyle == ViewStyle.Office2007;
			// Slots starting on the hour get a different border than intra-hour slots.
			bool isHour		= timeSlot.StartTime.Minute == 0;
			// With HideSelection on, a selected slot is painted as unselected.
			isSelected		= isSelected && dayView.HideSelection == false;

			if ((requestedProps & AppearancePropFlags.BackGradientStyle) == AppearancePropFlags.BackGradientStyle && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
			{
				appearance.BackGradientStyle = GradientStyle.None;
				requestedProps = requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}

			// TextHAlign and AlwaysUseAppearance are cleared from the request without assigning a
			// value.
			if ((requestedProps & AppearancePropFlags.TextHAlign) != 0)
				requestedProps = requestedProps &= ~AppearancePropFlags.TextHAlign;

			if ((requestedProps & AppearancePropFlags.AlwaysUseAppearance) != 0)
				requestedProps = requestedProps &= ~AppearancePropFlags.AlwaysUseAppearance;

			if (calendarViewStyle == ViewStyle.Standard)
			{
				if (isSelected)
				{
					if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
						!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						appearance.BackColor = Color.MidnightBlue;
					
						requestedProps = requestedProps &= ~AppearancePropFlags.BackColor;
					}
				}
				else
				{
					if ( inWorkingHour)
					{
						if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
							!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
						{
							appearance.BackColor = dayView.DefaultWorkingHourTimeSlotBackColor;
						
							requestedProps = requestedProps &= ~AppearancePropFlags.BackColor;
						}
					}
					else
					{
						if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
							!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
						{
							appearance.BackColor = dayView.DefaultNonWorkingHourTimeSlotBackColor;
						
							requestedProps = requestedProps &= ~AppearancePropFlags.BackColor;
						}
					}
				}
			}
			else if ( isO2k3 || isIDE	) 
			{
				if (isSelected)
				{
					if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
						!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						appearance.BackColor		= isO2k3 ? System.Drawing.SystemColors.Highlight : dayView.DefaultSelectedDateBackColor;
					
						requestedProps			= requestedProps &= ~AppearancePropFlags.BackColor;
					}
				}
				else
				{
					if ( inWorkingHour)
					{
						if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
							!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
						{
							appearance.BackColor	= dayView.DefaultWorkingHourTimeSlotBackColor;
						
							requestedProps			= requestedProps &= ~AppearancePropFlags.BackColor;
						}
					}
					else
					{
						if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
							!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
						{
							appearance.BackColor	= dayView.DefaultNonWorkingHourTimeSlotBackColor;
						
							requestedProps			= requestedProps &= ~AppearancePropFlags.BackColor;
						}
					}
				}

				// adjustBorderColor forces the border adjustment even when BorderColor was not
				// requested.
				if ((requestedProps & AppearancePropFlags.BorderColor) == AppearancePropFlags.BorderColor || adjustBorderColor)
				{
					if (!appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					{
						appearance.BorderColor = System.Drawing.Color.Gray;
					
						requestedProps			= requestedProps &= ~AppearancePropFlags.BorderColor;
					}

					// This runs whether or not the border color had been set explicitly, so hour
					// slots always get black borders here and intra-hour slots a colour derived
					// from the current border.
					if ( !isHour )
					{
						appearance.BorderColor		= Outlook2003Colors.GetIntraHourTimeSlotBorderColor(appearance.BorderColor);
					}

					else
					{
						appearance.BorderColor = System.Drawing.Color.Black;
					}
				}
			}
            else if (isO2k7)
            {
                UltraCalendarLook  uce = dayView.CalendarLook;
                Outlook2007ColorSchemeCollection  scl = uce.Outlook2007ColorSchemes;
                // The scheme comes from the owner; with no owner, schm is null and must not be
                // reached by the lookups below.
                Outlook2007ColorScheme schm = owner != null ? owner.GetResolvedOutlook2007ColorScheme(scl) : null;

                Color backColor   = Color.Empty;
                Color borderColor = Color.Empty;
                bool  needBackPropChk   = schm != null && ((requestedProps & AppearancePropFlags.BackColor)   == AppearancePropFlags.BackColor   && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor));
                bool  needBorderPropChk = schm != null && ((requestedProps & AppearancePropFlags.BorderColor) == AppearancePropFlags.BorderColor && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor));

                if (isSelected)
                {
                    backColor     = (needBackPropChk ? schm.SelectedTimeSlotBackColor : backColor);
                    // Once the selected colour is taken, the working and non-working branches keep
                    // it instead of overwriting it.
                    needBackPropChk= false;
                }

                if (inWorkingHour)
                {
                    backColor     = (needBackPropChk   ? schm.WorkingHourTimeSlotBackColor : backColor);
                    if (!isHour) borderColor = (needBorderPropChk ? schm.WorkingHourTimeSlotMinuteBorderColor : borderColor);
                }
                else
                {
                    backColor = (needBackPropChk ? schm.NonWorkingHourTimeSlotBackColor : backColor);
                    if (!isHour) borderColor = (needBorderPropChk ? schm.NonWorkingHourTimeSlotMinuteBorderColor : borderColor);
                }

                // Hour slots use the shared hour border colour regardless of working hours.
                if (isHour) borderColor = (needBorderPropChk ? schm.TimeSlotHourBorderColor : borderColor);

                // Empty colours mean nothing was resolved, so the flag stays requested for later
                // resolution.
                if (!backColor.IsEmpty)
                {
                    appearance.BackColor = backColor;
                    requestedProps = requestedProps &= ~AppearancePropFlags.BackColor;
                }

                if (!borderColor.IsEmpty)
                {
                    appearance.BorderColor = borderColor;
                    requestedProps = requestedProps &= ~AppearancePropFlags.BorderColor;
                }
            }
		}

		#endregion

		internal bool HasActivity( DateTime date, Owner owner )
		{				
			// The slot's time-of-day bounds are applied to the given date to form the query range.
			DateTime lowerBound = date.Date;
			DateTime upperBound = date.Date; 
		
			lowerBound = lowerBound.Add( this.StartTime.TimeOfDay );
			upperBound = upperBound.Add( this.EndTime.TimeOfDay );

			UltraCalendarInfo calInfo = this.DayView.CalendarInfo;

			AppointmentsSubsetCollection apps = calInfo.GetAppointmentsInRange(lowerBound, upperBound, owner);
			
			if ((apps == null) || (apps.Count == 0))
				return false;

			// Loop through the appointments to make sure that they are not invisible.
			for (int i = 0; i < apps.Count; i++)
			{
				Appointment app = apps[i];
				// Hidden appointments and all-day events do not count as activity in a time slot.
				if (app.VisibleResolved && !app.AllDayEvent)
					return true;
			}

			return false;
		}
	}
}
