using System;
using System.ComponentModel; 
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Shared;

using Infragistics.Win.UltraWinSchedule.TimelineView.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraTimelineView
		: ControlWithActivityBase, Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl,
		Infragistics.Shared.IUltraLicensedComponent, ISelectionManager,
		ISupportInitialize, TimelineView.UIActionNotification.IUIActionNotifier , IEmbeddableEditorOwner, Touch.IGestureConsumer
	{
		#region Constants

		/// <summary>
		/// These are slot indices into the control's appearance storage. Each must be unique and
		/// stay stable, because get, set, has, serialize and reset all address the appearance by
		/// this number.
		/// </summary>

		#endregion Constants

		#region Properties
		/// <summary>
		/// Returns the effective tab navigation used by the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TabNavigation TabNavigationResolved
		{
			get
			{
				TabNavigation tabNav = this.TabNavigation;
				// Default resolves to NextControl, so the TAB key leaves the control unless
				// another value is set.
				return tabNav == TabNavigation.Default ? TabNavigation.NextControl : tabNav;
			}
		}

        /// <summary>
        /// Gets/sets whether an image is shown in the owner headers.
        /// </summary>
        [LocalizedDescription("LD_UltraTimelineView_OwnerHeaderImageVisible")]
		[LocalizedCategory("LC_Owners")]
		public bool OwnerHeaderImageVisible
		{
			get{ return this.ownerHeaderImageVisible; }
			set
			{
				if ( value != this.ownerHeaderImageVisible )
				{
					this.ownerHeaderImageVisible = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderImageVisible );
				}
			}
		}

		/// <summary>
		/// Returns true if the OwnerHeaderImageVisible property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeaderImageVisible()
		{
			// The default is true, so only false is written out.
			return !this.ownerHeaderImageVisible;
		}

		/// <summary>
		/// Resets the OwnerHeaderImageVisible property to its default value (true).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeaderImageVisible()
		{
			this.OwnerHeaderImageVisible = true;
		}

		/// <summary>
		/// Indicates whether owner headers are used.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeadersVisible")]
		[LocalizedCategory("LC_Owners")]
		public DefaultableBoolean OwnerHeadersVisible
		{
			get{ return this.ownerHeadersVisible; }
			set
			{
				if ( this.ownerHeadersVisible != value )
				{
					this.ownerHeadersVisible = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeadersVisible );
				}
			}
		}

		/// <summary>
		/// Returns true if the OwnerHeadersVisible property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeadersVisible()
		{
			return DefaultableBoolean.Default != this.ownerHeadersVisible;
		}

		/// <summary>
		/// Resets the OwnerHeadersVisible property to its default value (Default).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeadersVisible()
		{
			this.OwnerHeadersVisible = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Indicates whether owner headers are used.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerHeadersVisibleResolved
		{
			get
			{
				// The conversion of Default to True here is only used when the property is
				// explicitly set. The block below overrides it for Default.
				DefaultableBoolean ownerHeaders = this.OwnerHeadersVisible == DefaultableBoolean.Default
					? DefaultableBoolean.True :this.OwnerHeadersVisible;

				bool isVisible = ownerHeaders == DefaultableBoolean.True;

				// When left at Default, headers show only with Separate owner grouping. Merged
				// grouping hides them unless OwnerHeadersVisible is explicitly True.
				if ( DefaultableBoolean.Default == this.OwnerHeadersVisible )
				{
					isVisible = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;
				}

				return isVisible;
			}
		}

		/// <summary>
		/// The TextOrientationInfo class provides advanced options for setting text orientation for text that displays with the TimelineView control.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeaderTextOrientation")]
		[LocalizedCategory("LC_Owners")]
		public TextOrientationInfo OwnerHeaderTextOrientation
		{
			get{ return this.ownerHeaderTextOrientation; }
			set
			{
				if ( value != this.ownerHeaderTextOrientation )
				{
					this.ownerHeaderTextOrientation = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderTextOrientation );
				}
			}
		}

		/// <summary>
		/// Returns true if the OwnerHeaderTextOrientation property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeaderTextOrientation()
		{
			// Null is the default, and then the resolved property supplies the 90 degree
			// orientation.
			return null != this.ownerHeaderTextOrientation;
		}

		/// <summary>
		/// Resets the OwnerHeaderTextOrientation property to its default value (null).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeaderTextOrientation()
		{
			this.OwnerHeaderTextOrientation = null;
		}

		/// <summary>
		/// Returns the resolved text orientation of the owner headers.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TextOrientationInfo OwnerHeaderTextOrientationResolved
		{
			get
			{
				TextOrientationInfo toi = this.OwnerHeaderTextOrientation;

				// When no orientation is set, one default instance is created on first access and
				// cached. Every later call returns that same object, so changes made to it affect
				// all later reads.
				if ( null == toi && null == this.defaultOwnerHeaderTextOrientation)
					this.defaultOwnerHeaderTextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);

				return null != toi ? toi : this.defaultOwnerHeaderTextOrientation;
			}
		}

		/// <summary>
		/// Maximum owners to be displayed at a time.
		/// </summary>
		/// <remarks>
		/// <P>This property indicates the maximum number of owners that can be shown in a view at a time. If zero which is the default value, the timeline view estimates the number of owners that can be displayed.</P>
		/// </remarks>
		/// <seealso cref="UltraTimelineView.MinimumColumnResizeWidth"/>
		[LocalizedDescription("LD_UltraTimelineView_MaximumOwnersInView")]
		[LocalizedCategory("LC_Owners")]
		public int MaximumOwnersInView
		{
			get{ return this.maximumOwnersInView; }
			set
			{
				if ( value != this.maximumOwnersInView )
				{
					// Zero is allowed and means the view picks the count itself, as OwnersInView
					// shows. Negative values throw.
					if ( value < 0 )
						throw new ArgumentOutOfRangeException( "value" );

					this.maximumOwnersInView = value;

					this.NotifyPropChange( TimelineViewPropertyIds.MaximumOwnersInView );
				}
			}
		}

		/// <summary>
		/// Returns true if the MaximumOwnersInView property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMaximumOwnersInView()
		{
			return this.MaximumOwnersInView != 0;
		}

		/// <summary>
		/// Resets the MaximumOwnersInView property to its default value (0).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumOwnersInView()
		{
			this.MaximumOwnersInView = 0;
		}

		/// <summary>
		/// The minimum duration an activity should have regardless of the timeslot interval.
		/// </summary>
		[Editor("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Win_Design, typeof(System.Drawing.Design.UITypeEditor) )]
		[TypeConverterAttribute("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter, " + Infragistics.Shared.AssemblyRef.Fensarix_Win_Design)]
		[LocalizedDescription("LD_UltraTimelineView_MinimumActivityDuration")]
		[LocalizedCategory("LC_Activity")]
		public TimeSpan MinimumActivityDuration
		{
			get{ return this.minimumActivityDuration; }
			set
			{
				if ( value != this.minimumActivityDuration )
				{
					// Negative durations are rejected. Zero is allowed and means no minimum.
					if ( value < TimeSpan.Zero )
						throw new ArgumentOutOfRangeException( SR.GetString("UltraTimelineView_Exception_MinimumActivityDuration") );

					// fix the duration so it has minutes uniformly
					if (value.Seconds > 0 || value.Milliseconds > 0)
						value = ActivityBase.Floor(value);

					this.minimumActivityDuration = value;
						this.NotifyPropChange( TimelineViewPropertyIds.MinimumActivityDuration );
				}
			}
		}

		/// <summary>
		/// Returns true if the MinimumActivityDuration property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumActivityDuration()
		{
			return this.minimumActivityDuration != TimeSpan.Zero;
		}

		/// <summary>
		/// Resets the MinimumActivityDuration property to its default value (TimeSpan.Zero).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumActivityDuration()
		{
			this.MinimumActivityDuration = TimeSpan.Zero;
		}

		/// <summary>
		/// Returns the effective minimum duration an activity should have when drawn.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan MinimumActivityDurationResolved
		{
			get
			{
				// Zero is returned as-is, because subtracting a second from it would go negative.
				TimeSpan value = this.MinimumActivityDuration;
				if (value == TimeSpan.Zero)
					return TimeSpan.Zero;

				// The value is one second shorter than the setting. For example, 1 hour becomes
				// 0:59:59, and 30 minutes becomes 0:29:59.
				ActivityBase.SubtractOneSecond(ref value);
				return value;
			}
		}

		/// <summary>
		/// The minimum duration an activity duration should have when resized regardless of the timeslot interval.
		/// </summary>
		[Editor("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Win_Design, typeof(System.Drawing.Design.UITypeEditor) )]
		[TypeConverterAttribute("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter, " + Infragistics.Shared.AssemblyRef.Fensarix_Win_Design)]
		[LocalizedDescription("LD_UltraTimelineView_MinimumActivityDuration")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimeSpan MinimumAppointmentResizeDuration
		{
			// A null backing field reads as TimeSpan.Zero here, so callers cannot tell "never set"
			// from "set to zero". Only the Resolved property and ShouldSerialize look at the null.
			get{ return this.minimumAppointmentResizeDuration != null ? this.minimumAppointmentResizeDuration.Value : TimeSpan.Zero; }
			set
			{
				// The TimeSpan is compared against the nullable field. Assigning TimeSpan.Zero
				// while the field is null counts as a change and stores an explicit zero. From
				// then on ShouldSerialize returns true.
				if ( value != this.minimumAppointmentResizeDuration )
				{
					if ( value < TimeSpan.Zero )
						throw new ArgumentOutOfRangeException( SR.GetString("UltraTimelineView_Exception_MinimumAppointmentResizeDuration") );

					// fix the duration so it has minutes uniformly
					if (value.Seconds > 0 || value.Milliseconds > 0)
						value = ActivityBase.Floor(value);

					this.minimumAppointmentResizeDuration = value;
					this.NotifyPropChange( TimelineViewPropertyIds.MinimumAppointmentResizeDuration );
				}
			}
		}

		/// <summary>
		/// Returns true if the MinimumAppointmentResizeDuration property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumAppointmentResizeDuration()
		{
			return this.minimumAppointmentResizeDuration != null;
		}

		/// <summary>
		/// Resets the MinimumAppointmentResizeDuration property to its default value (null).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumAppointmentResizeDuration()
		{
			// This writes the field directly instead of going through the setter, because the
			// setter cannot assign null to a TimeSpan. The change notification is raised by hand
			// for the same reason.
			this.minimumAppointmentResizeDuration = null;
			this.NotifyPropChange( TimelineViewPropertyIds.MinimumAppointmentResizeDuration );
		}

		/// <summary>
		/// Returns the effective minimum duration an appointment should have when resized.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan MinimumAppointmentResizeDurationResolved
		{
			get
			{
				// With no explicit value, the resize minimum falls back to the primary interval's
				// NormalSpan. The longer of that span and the minimum activity duration wins.
				TimeSpan timeSpan = this.minimumAppointmentResizeDuration != null ? this.minimumAppointmentResizeDuration.Value : this.PrimaryInterval.NormalSpan;

				// The minimum activity duration is only considered when it is non-zero. A zero
				// value would never exceed timeSpan anyway, and this skips computing the resolved
				// value.
				if ( this.ShouldSerializeMinimumActivityDuration() )
				{
					// The resolved minimum activity duration is one second short. For example, a
					// 30 minute setting resolves to 29:59. Ceiling below brings it back to 30
					// minutes whenever it wins the comparison.
					TimeSpan minActivityDuration = this.MinimumActivityDurationResolved;

					if ( minActivityDuration > timeSpan )
						timeSpan = minActivityDuration;
				}

				// The result is rounded up by ActivityBase.Ceiling, so a resolved value is never
				// returned with a trailing partial unit.
				timeSpan = ActivityBase.Ceiling( timeSpan );

				return timeSpan;
			}
			
		}

		/// <summary>
		/// The minimum width of a timeline column that can be manually resized in pixels.
		/// </summary>
		/// <seealso cref="UltraTimelineView.MaximumOwnersInView"/>
		/// <seealso cref="UltraTimelineView.OwnerSizing"/>
		[LocalizedDescription("LD_UltraTimelineView_MinimumColumnResizeWidth")]
		[LocalizedCategory("LC_UserInteraction")]
		public int MinimumColumnResizeWidth
		{
			get{ return this.minimumColumnResizeWidth; }
			set
			{
				if ( value != this.minimumColumnResizeWidth )
				{
					// Negative widths throw. Zero is the unset value and resolves to 20 pixels.
					if ( value < 0 )
						throw new ArgumentOutOfRangeException( "value" );

					this.minimumColumnResizeWidth = value;
					this.NotifyPropChange( TimelineViewPropertyIds.MinimumColumnResizeWidth );
				}
			}
		}

		/// <summary>
		/// Returns true if the MinimumColumnResizeWidth property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumColumnResizeWidth()
		{
			return this.minimumColumnResizeWidth != 0;
		}

		/// <summary>
		/// Resets the MinimumColumnResizeWidth property to its default value (0).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumColumnResizeWidth()
		{
			this.MinimumColumnResizeWidth = 0;
		}

		/// <summary>
		/// The minimum width of a timeline column that can be manually resized in pixels.
		/// </summary>
		/// <seealso cref="UltraTimelineView.MaximumOwnersInView"/>
		/// <seealso cref="UltraTimelineView.OwnerSizing"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MinimumColumnResizeWidthResolved
		{
			// Zero, the unset value, resolves to 20 pixels. Any positive setting is used as given.
			get{ return this.minimumColumnResizeWidth > 0 ? this.minimumColumnResizeWidth : 20 ; }
		}

		/// <summary>
		/// The minimum height of a row that can be manually resized in pixels.
		/// </summary>
		/// <seealso cref="UltraTimelineView.MaximumOwnersInView"/>
		/// <seealso cref="UltraTimelineView.OwnerSizing"/>
		[LocalizedDescription("LD_UltraTimelineView_MinimumRowResizeHeight")]
		[LocalizedCategory("LC_UserInteraction")]
		public int MinimumRowResizeHeight
		{
			get{ return this.minimumRowResizeHeight; }
			set
			{
				if ( value != this.minimumRowResizeHeight )
				{
					// Negative heights throw. Zero is the unset value and resolves to 20 pixels.
					if ( value < 0 )
						throw new ArgumentOutOfRangeException( "value" );

					this.minimumRowResizeHeight = value;
						this.NotifyPropChange( TimelineViewPropertyIds.MinimumRowResizeHeight );
				}
			}
		}

		/// <summary>
		/// Returns true if the MinimumRowResizeHeight property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumRowResizeHeight()
		{
			return this.minimumRowResizeHeight != 0;
		}

		/// <summary>
		/// Resets the MinimumRowResizeHeight property to its default value (0).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumRowResizeHeight()
		{
			this.MinimumRowResizeHeight = 0;
		}

		/// <summary>
		/// The minimum height of a row that can be manually resized in pixels.
		/// </summary>
		/// <seealso cref="UltraTimelineView.MaximumOwnersInView"/>
		/// <seealso cref="UltraTimelineView.OwnerSizing"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int MinimumRowResizeHeightResolved
		{
			// Zero, the unset value, resolves to 20 pixels. Any positive setting is used as given.
			get{ return this.minimumRowResizeHeight > 0 ? this.minimumRowResizeHeight : 20 ; }
		}

		/// <summary>
		/// Returns the number of owners currently in view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int OwnersInView
		{
			get
			{
				// Merged grouping always shows exactly one owner, regardless of
				// MaximumOwnersInView or how many owners are visible.
				TimelineViewOwnerGroupingStyle style = this.OwnerGroupingStyleResolved;

				// if we're not individual, there is only 1 owner in view
				if ( style == TimelineViewOwnerGroupingStyle.Merged )
					return 1;

				UltraCalendarInfo ci = this.CalendarInfo;

				// there may be no individual owners so don't go below 0
				int count = ci.VisibleOwners.Count;

				// MaximumOwnersInView of 0 means no explicit limit, and up to 2 owners are shown.
				// For example, with 5 visible owners: max 0 gives 2, max 3 gives 3, and max 9
				// gives 5. With no visible owners the result is 0.
				int maxInView = this.MaximumOwnersInView;
				maxInView = Math.Min( maxInView, count );

				if ( maxInView == 0 )
					return Math.Min( 2, count ); 
				else
					return Math.Min( maxInView, count );
			}
		}

		/// <summary>
		/// Appearance for nonworking hours.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_NonWorkingHourAppearance")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public AppearanceBase NonWorkingHourAppearance
		{
			get{ return this.GetAppearance( NonWorkingHourAppearanceIndex ); }
			set
			{
				// Change notification is raised only when SetAppearance reports an actual change.
				bool appearanceChanged = this.SetAppearance( NonWorkingHourAppearanceIndex, value );
				if ( appearanceChanged )
					this.NotifyPropChange( TimelineViewPropertyIds.NonWorkingHourAppearance );
			}
		}

		/// <summary>
		/// Returns true if non-working hour appearance has been set.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasNonWorkingHourAppearance
		{
			get{ return this.GetHasAppearance( NonWorkingHourAppearanceIndex ); }
		}

		/// <summary>
		/// Returns true if the NonWorkingHourAppearance property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeNonWorkingHourAppearance()
		{
			return this.GetShouldSerializeAppearance( NonWorkingHourAppearanceIndex );
		}

		/// <summary>
		/// Resets the NonWorkingHourAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNonWorkingHourAppearance()
		{
			this.ResetAppearance( NonWorkingHourAppearanceIndex );
		}

		/// <summary>
		/// Determines when the scroll buttons should be displayed along the owners.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerScrollBarVisibility")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewOwnerScrollBarVisibility OwnerScrollBarVisibility
		{
			get { return this.ownerScrollBarVisibility; }
			set
			{
				if ( value != this.ownerScrollBarVisibility )
				{
					this.ownerScrollBarVisibility = value;
					this.NotifyPropChange( TimelineViewPropertyIds.OwnerScrollBarVisibility );
				}
			}
		}

		/// <summary>
		/// Returns true if the OwnerScrollBarVisibility property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerScrollBarVisibility()
		{
			// ShowOnlyWhenNeeded is the default, so only other values are persisted.
			return this.ownerScrollBarVisibility != TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded;
		}

		/// <summary>
		/// Resets the OwnerScrollBarVisibility property to its default value (TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerScrollBarVisibility()
		{
			this.OwnerScrollBarVisibility = TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded;
		}

		/// <summary>
		/// Determines if and how owners are sized.
		/// </summary>
		/// <seealso cref="UltraTimelineView.MaximumOwnersInView"/>
		/// <seealso cref="UltraTimelineView.MinimumColumnResizeWidth"/>
		/// <seealso cref="UltraTimelineView.MinimumRowResizeHeight"/>
		[LocalizedDescription("LD_UltraTimelineView_OwnerSizing")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewOwnerSizing OwnerSizing
		{
			get { return this.ownerSizing; }
			set
			{
				if ( value != this.ownerSizing )
				{
					this.ownerSizing = value;
						this.NotifyPropChange( TimelineViewPropertyIds.OwnerSizing );
				}
			}
		}

		/// <summary>
		/// Returns true if the OwnerSizing property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerSizing()
		{
			// HeaderOrRow is the default, so only other values are persisted.
			return this.ownerSizing != TimelineViewOwnerSizing.HeaderOrRow;
		}

		/// <summary>
		/// Resets the OwnerSizing property to its default value (TimelineViewOwnerSizing.HeaderOrRow).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerSizing()
		{
			this.OwnerSizing = TimelineViewOwnerSizing.HeaderOrRow;
		}

		internal TimelineViewOwnerSizing OwnerSizingResolved
		{
			get
			{
				// Merged grouping forces no owner sizing, whatever OwnerSizing holds.
				return this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Merged
					? TimelineViewOwnerSizing.None : this.OwnerSizing;
			}
		}

		/// <summary>
		/// The primary date time interval.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_UltraTimelineView_PrimaryInterval")]
		[LocalizedCategory("LC_DateTimeInterval")]
		[Editor("Infragistics.Win.UltraWinSchedule.TimelineView.Design.PrimaryIntervalUITypeEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Win_Design, typeof(UITypeEditor) )]
		[TypeConverter(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.DateTimeIntervalTypeConverter))]
		public DateTimeInterval PrimaryInterval
		{
			get{ return this.primaryInterval != null ? this.primaryInterval : this.DefaultPrimaryInterval; }
			set
			{
				// The reference comparison means that re-assigning the same interval does nothing:
				// no handler changes, no event and no notification.
				if ( value != this.primaryInterval )
				{
					// Throw an exception if the DateTimeRange belongs to another control
					if (value != null && value.Control != null && value.Control != this)
						throw new Exception(SR.GetString("UltraTimelineView_E_DateTimeIntervalAssociatedWithOtherControl"));

					// The old interval is detached first, so it stops raising change notifications
					// into this control. It also becomes free to be assigned to another control.
					if ( null != this.primaryInterval )
					{
						this.primaryInterval.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.primaryInterval.SetControl( null );
					}

					this.primaryInterval = value;

					if ( null != this.primaryInterval )
					{
						this.primaryInterval.SetControl( this );

						// An interval that is also in additionalIntervals does not get the handler
						// attached here.
						if ( null == this.additionalIntervals || !this.additionalIntervals.Contains( value ) )
							this.primaryInterval.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// The event always carries the interval in effect. When the property is set to
					// null, that is the default interval, never null.
					DateTimeInterval dtInterval = this.primaryInterval != null ? this.primaryInterval : this.DefaultPrimaryInterval;

					PrimaryIntervalChangedEventArgs args = new PrimaryIntervalChangedEventArgs(dtInterval);

					// fire the event
					this.EventManager.FireEvent( TimelineViewEventIds.PrimaryIntervalChanged, args );

					this.NotifyPropChange( TimelineViewPropertyIds.PrimaryInterval );
				}
			}
		}

		/// <summary>
		/// Returns true if the PrimaryInterval property should be serialized.
		/// </summary>
		protected bool ShouldSerializePrimaryInterval()
		{
			// With no explicit interval, serialization depends on whether the default interval
			// itself has been modified. An explicit interval is always serialized.
			return null == this.primaryInterval ? this.DefaultPrimaryInterval.ShouldSerialize() : true;
		}

		/// <summary>
		/// Resets the PrimaryInterval property to its default value.
		/// </summary>
		public void ResetPrimaryInterval()
		{
			// With an explicit interval, reset drops it so the default takes over. Otherwise the
			// default interval itself is reset in place. The same default instance stays attached
			// with its handler.
			if ( null != this.primaryInterval )
				this.PrimaryInterval = null;
			else
				this.DefaultPrimaryInterval.Reset();
		}

		internal TimeInterval DefaultPrimaryInterval
		{
			get
			{
				// The default interval is created lazily on first access and kept for the
				// control's lifetime. It is bound to this control and subscribed once, at
				// creation.
				if ( this.defaultPrimaryInterval == null )
				{
					// The default interval is built with a value of 0 and minute units.
					this.defaultPrimaryInterval = new TimeInterval(  0, TimeIntervalUnits.Minutes );
					this.defaultPrimaryInterval.SetControl( this );
					this.defaultPrimaryInterval.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.defaultPrimaryInterval;
			}
		}

		/// <summary>
		/// The currently selected date time range.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>SelectedDateTimeRange</b> property returns a <see cref="DateTimeRange"/> object that represents the current range selected in the TimelineView control.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTimeRange SelectedDateTimeRange			
		{
			get
			{
				return this.selectedDateTimeRange;
			}
		}

		/// <summary>
		/// Returns true only when the range was created by this call. Later calls leave the
		/// existing range untouched and return false.
		/// </summary>
		private bool CreateSelectedDateTimeRange( )
		{
			if ( null == this.selectedDateTimeRange )
			{
				// The initial selection spans today, from midnight to the latest time of day.
				this.selectedDateTimeRange = new DateTimeRange( DateTime.Today, UltraCalendarInfo.ForceLatestTimeOfDay(DateTime.Today) );
				// Edits to the selected range flow into the control's sub-object change handling.
				this.selectedDateTimeRange.SubObjectPropChanged += this.SubObjectPropChangeHandler;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Provides custom appearance for the selected date time range.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>SelectedDateTimeRangeAppearance</b> lets you set custom appearance properties for the range that is currently selected.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_UltraTimelineView_SelectedDateTimeRangeAppearance")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public AppearanceBase SelectedDateTimeRangeAppearance
		{
			get{ return this.GetAppearance( SelectedDateTimeRangeAppearanceIndex ); }
			set
			{
				// Change notification is raised only when SetAppearance reports an actual change.
				bool appearanceChanged = this.SetAppearance( SelectedDateTimeRangeAppearanceIndex, value );
				if ( appearanceChanged )
					this.NotifyPropChange( TimelineViewPropertyIds.SelectedDateTimeRangeAppearance );
			}
		}

		/// <summary>
		/// Returns true if the selected date time range appearance has been set.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasSelectedDateTimeRangeAppearance
		{
			get{ return this.GetHasAppearance( SelectedDateTimeRangeAppearanceIndex ); }
		}

		/// <summary>
		/// Returns true if the SelectedDateTimeRangeAppearance property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeSelectedDateTimeRangeAppearance()
		{
			return this.GetShouldSerializeAppearance( SelectedDateTimeRangeAppearanceIndex );
		}

		/// <summary>
		/// Resets the SelectedDateTimeRangeAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedDateTimeRangeAppearance()
		{
			this.ResetAppearance( SelectedDateTimeRangeAppearanceIndex );
		}

		/// <summary>
		/// Resolves to true if the active date is to be synchronized to the middle of the visible date range.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_SynchronizeWithActiveDay")]
		[LocalizedCategory("LC_UserInteraction")]
		public DefaultableBoolean SynchronizeWithActiveDay
		{
			get
			{
				return this.synchronizeWithActiveDay;
			}
			set
			{
				if ( value != this.synchronizeWithActiveDay )
				{
					this.synchronizeWithActiveDay = value;
						this.NotifyPropChange( TimelineViewPropertyIds.SynchronizeWithActiveDay );
				}
			}
		}

		/// <summary>
		/// Returns true if the SynchronizeWithActiveDay property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeSynchronizeWithActiveDay()
		{
			return DefaultableBoolean.Default != this.synchronizeWithActiveDay;
		}

		/// <summary>
		/// Resets the SynchronizeWithActiveDay property to its default value (Default).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSynchronizeWithActiveDay()
		{
			this.SynchronizeWithActiveDay = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resolves to true if the active date is to be synchronized to the middle of the visible date range.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SynchronizeWithActiveDayResolved
		{
			get
			{
				DefaultableBoolean value = this.SynchronizeWithActiveDay;
				// Default counts as true. Only an explicit False turns synchronization off.
				bool isSynched = value != DefaultableBoolean.False;
				
				return isSynched;
			}
		}

		/// <summary>
		/// Returns the UI element associated with the calendar.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIElement UIElement
		{
			get
			{
				return this.ControlUIElement;
			}
		}

		/// <summary>
		/// Control's viewable date range.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTimeRange VisibleDateTimeRange
		{
			get
			{
				// This is computed by the scroll manager on every read, not stored, so each call
				// may return a new range.
				return this.ScrollManager.GetVisibleDateTimeRange();
			}
		}

		/// <summary>
		/// Appearance for working hours.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_WorkingHourAppearance")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public AppearanceBase WorkingHourAppearance
		{
			get{ return this.GetAppearance( WorkingHourAppearanceIndex) ; }
			set
			{
				// Change notification is raised only when SetAppearance reports an actual change.
				bool appearanceChanged = this.SetAppearance(WorkingHourAppearanceIndex, value );
				if ( appearanceChanged )
					this.NotifyPropChange( TimelineViewPropertyIds.WorkingHourAppearance );
			}
		}

		/// <summary>
		/// Returns true if Working hour appearance has been set.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasWorkingHourAppearance
		{
			get{ return this.GetHasAppearance(WorkingHourAppearanceIndex); }
		}

		/// <summary>
		/// Returns true if the WorkingHourAppearance property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeWorkingHourAppearance()
		{
			return this.GetShouldSerializeAppearance(WorkingHourAppearanceIndex);
		}

		/// <summary>
		/// Resets the WorkingHourAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWorkingHourAppearance()
		{
			this.ResetAppearance(WorkingHourAppearanceIndex);
		}

		/// <summary>
		/// Determines whether scroll buttons are displayed for activities.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription("LD_UltraTimelineView_ActivityScrollButtonVisibility")]
		[Infragistics.Shared.LocalizedCategory("LC_UserInteraction")]
		public TimelineViewActivityScrollButtonVisibility ActivityScrollButtonVisibility
		{
			get { return this.activityScrollButtonVisibility; }
			set
			{
				if ( value != this.activityScrollButtonVisibility )
				{
					this.activityScrollButtonVisibility = value;

					// clear any current scroll positions
					if (value == TimelineViewActivityScrollButtonVisibility.Hide && this.scrollManager != null)
						this.scrollManager.ClearAllActivityScrollPositions();

					this.NotifyPropChange( TimelineViewPropertyIds.ActivityScrollButtonVisibility );
				}
			}
		}

		/// <summary>
		/// Returns true if the ActivityScrollButtonVisibility property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeActivityScrollButtonVisibility()
		{
			// Show is the default, so only other values are persisted.
			return this.activityScrollButtonVisibility != TimelineViewActivityScrollButtonVisibility.Show;
		}

		/// <summary>
		/// Resets the ActivityScrollButtonVisibility property to its default value (TimelineViewActivityScrollButtonVisibility.Show).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActivityScrollButtonVisibility()
		{
			this.ActivityScrollButtonVisibility = TimelineViewActivityScrollButtonVisibility.Show;
		}

		/// <summary>
		/// Returns the DateElement for the timelineview control for a given point.
		/// </summary>
		internal override UIElement DateElementFromPoint( Point point )
		{
			// Retrieve the ActivityAreaUIElement and use its GetNearestTimeSlotElement
			// method so the correct logic is used for determining the time slot element.
			UIElement controlElement = this.UIElement;
			// A control with no UI element yet yields null instead of throwing.
			Infragistics.Win.UIElement dateElement = controlElement != null ? controlElement.ElementFromPoint(point) : null;
			if (dateElement != null)
			{
				TimelineView.ActivityAreaUIElement activityAreaUIElement =
					dateElement.GetAncestor(typeof(TimelineView.ActivityAreaUIElement)) as TimelineView.ActivityAreaUIElement;
				
				// Only points within an activity area map to a time slot, and the nearest slot is
				// returned. Points on headers or elsewhere return null.
				if (activityAreaUIElement != null)
					return activityAreaUIElement.GetNearestTimeSlotElement(point, true);
			}

			return null;
		}

		/// <summary>
		/// The text associated with the control is not relevant for this control
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get{ return base.Text; }
			set{ base.Text = value; }
		}

		/// <summary>
		/// Must be overridden by controls that derive from 'ControlWithActivityBase' and represent the default size of the control when it is first dropped on a form.
		/// </summary>
		protected override Size DefaultSize
		{
			get{ return DefaultControlSize ; }
		}

#region BackColor

		/// <summary>
		/// Hide this property from the design-time property browser and intellisense
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Color BackColor 
		{
			get
			{
				return base.BackColor;
			}

			set
			{
				base.BackColor = value;
			}
		}

		#endregion // BackColor		
    
#region ForeColor

		/// <summary>
		/// Hide this property from the design-time property browser and intellisense
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor 
		{
			get
			{
				return base.ForeColor;
			}

			set
			{
				base.ForeColor = value;
			}
		}

		#endregion // ForeColor		

		/// <summary>
		/// Determines what happens when the user presses the TAB key while the control has the focus.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_TabNavigation")]
		[LocalizedCategory("LC_UserInteraction")]
		public TabNavigation TabNavigation
		{
			get { return this.tabNavigation; }
			set
			{
				if (value != this.tabNavigation)
				{
					this.tabNavigation = value;
					this.NotifyPropChange(PropertyIds.TabNavigation);
				}
			}
		}

		/// <summary>
		/// Returns a flag indicating whether the <see cref="TabNavigation"/> property is to be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeTabNavigation()
		{
			return this.tabNavigation != TabNavigation.Default;
		}

		/// <summary>
		/// Resets the <see cref="TabNavigation"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTabNavigation()
		{
			this.TabNavigation = TabNavigation.Default;
		}

		#endregion Properties

    }
}
