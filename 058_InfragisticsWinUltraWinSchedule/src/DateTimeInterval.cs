using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.TimelineView.Design;
using Infragistics.Win.UltraWinSchedule.Timeline;


namespace Infragistics.Win.UltraWinSchedule
{
    #region DateTimeInterval

	/// <summary>
	/// Provides basic timeline view interval settings and behavior.
	/// </summary>
    [Serializable]
    [InfragisticsFeatureAttribute(FeatureName = "UltraTimeLineView", Version = "9.2")]
    public abstract class DateTimeInterval : SubObjectBase, ISerializable, IComparable<DateTimeInterval>
    {
        #region Private Vars

        private AppearanceHolder[] appearanceHolders;

        private string headerTextFormat;
		private TimelineViewHeaderTextFormatStyle headerTextFormatStyle;
		private TextOrientationInfo headerTextOrientation;
        
        private bool visible = true;
        private int interval;

		private string labelText;
        private string labelToolTipText;

		private TimelineViewDateNavigationButtonVisibility dateNavigationButtonVisibility;
		private TimelineViewDateNavigationButtonAction dateNavigationButtonAction;
        
		private UltraScheduleControlBase control;

		private string cachedDefaultHeaderText;

		#endregion // Private Vars

		#region Constructors
        int IComparable<DateTimeInterval>.CompareTo(DateTimeInterval other)
        {
            // Intervals are ordered by the length of one normal step, so shorter intervals sort
            // first. A null other compares as equal.
            return null == other ? 0 : this.NormalSpan.CompareTo(other.NormalSpan);
        }

		/// <summary>
		/// Initializes a new <see cref="DateTimeInterval"/> using the default interval.
		/// </summary>
		public DateTimeInterval() : this(0)
		{
		}

		/// <summary>
		/// Initializes a new <see cref="DateTimeInterval"/> with configurable interval.
		/// </summary>
		/// <param name="interval">Integer that represent the interval associated with this instance. If 0 is the speciefied
		/// will be used default.</param>        
        public DateTimeInterval(int interval)
		{            
            // A stored 0 means DefaultInterval. The value is not validated here, unlike in the
            // Interval setter.
            this.interval = interval;
        }
		#endregion // Constructors

        #region Base class overrides
		#endregion // Base class overrides

        #region Properties

		#region NormalSpan

		/// <summary>
		/// Returns the normal duration of a single interval step.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public abstract TimeSpan NormalSpan
		{
			get;
		}

		#endregion // NormalSpan

		#region HasFixedDuration

		/// <summary>
		/// Indicates whether each interval step has a fixed duration.
		/// </summary>
		protected internal abstract bool HasFixedDuration
		{
			get;
		}

		#endregion // HasFixedDuration

        #region HeaderAppearance

		/// <summary>
		/// Returns or sets the appearance of the header cells.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>HeaderAppearance</b> allows the user to specify the
		/// appearance of the header cells.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_DateTimeInterval_HeaderAppearance")]
		[LocalizedCategory("LC_DateTimeInterval_Header")]
		public AppearanceBase HeaderAppearance
        {
            get
            { 
                return this.GetAppearance( DateTimeInterval.HeaderAppearanceIndex );
            }

            set
            {
                bool changed = this.SetAppearance( DateTimeInterval.HeaderAppearanceIndex, value );

                if ( changed )
                    this.NotifyPropChange( TimelineViewPropertyIds.HeaderAppearance );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="HeaderAppearance"/> property has been set
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property allows the check to
		/// be made without triggering the creation of the object. 
		/// </para>
		/// </remarks>
		/// <seealso cref="HeaderAppearance"/>

		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasHeaderAppearance
        {
            get
            {
                return this.GetHasAppearance( DateTimeInterval.HeaderAppearanceIndex );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="HeaderAppearance"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        protected internal bool ShouldSerializeHeaderAppearance()
        {
            return this.GetShouldSerializeAppearance( DateTimeInterval.HeaderAppearanceIndex );
        }

		/// <summary>
		/// Resets the <see cref="HeaderAppearance"/> property to its default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The default implementation resets the appearance and raises the PropertyChanged notification.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetHeaderAppearance()
        {
            this.ResetAppearance( DateTimeInterval.HeaderAppearanceIndex );
        }

        #endregion // HeaderAppearance

        #region HeaderHotTrackingAppearance

		/// <summary>
		/// Returns or sets the appearance of the header cells when the mouse hovers.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>HeaderHotTrackingAppearance</b> allows the user to specify the
		/// appearance of the header cells when the mouse hovers.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_DateTimeInterval_HeaderHotTrackingAppearance")]
		[LocalizedCategory("LC_DateTimeInterval_Header")]
		public AppearanceBase HeaderHotTrackingAppearance
        {
            get
            { 
                return this.GetAppearance( DateTimeInterval.HeaderHotTrackingAppearanceIndex );
            }

            set
            {
                bool changed = this.SetAppearance( DateTimeInterval.HeaderHotTrackingAppearanceIndex, value );

                if ( changed )
                    this.NotifyPropChange( TimelineViewPropertyIds.HeaderHotTrackingAppearance );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="HeaderHotTrackingAppearance"/> property has been set
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property allows the check to
		/// be made without triggering the creation of the object. 
		/// </para>
		/// </remarks>
		/// <seealso cref="HeaderHotTrackingAppearance"/>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasHeaderHotTrackingAppearance
        {
            get
            {
                return this.GetHasAppearance( DateTimeInterval.HeaderHotTrackingAppearanceIndex );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="HeaderHotTrackingAppearance"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        protected internal bool ShouldSerializeHeaderHotTrackingAppearance()
        {
            return this.GetShouldSerializeAppearance( DateTimeInterval.HeaderHotTrackingAppearanceIndex );
        }

		/// <summary>
		/// Resets the <see cref="HeaderHotTrackingAppearance"/> property to its default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The default implementation resets the appearance and raises the PropertyChanged notification.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetHeaderHotTrackingAppearance()
        {
            this.ResetAppearance( DateTimeInterval.HeaderHotTrackingAppearanceIndex );
        }

        #endregion // HeaderHotTrackingAppearance

        #region HeaderTextFormat

        /// <summary>
		/// Returns or sets the format to use to display the date/time values in the header cells
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>HeaderTextFormat</b> specifies the format to use to display the associated date/time values in the header cells. If 
		/// the HeaderTextFormat has not been set, the object will use the format indicated by the <see cref="DefaultHeaderTextFormat"/>.
		/// </para>
		/// <seealso cref="DefaultHeaderTextFormat"/>
		/// <seealso cref="HeaderTextFormatResolved"/>
		/// <seealso cref="ResetHeaderTextFormat"/>
		/// </remarks>
		[LocalizedDescription("LD_DateTimeInterval_HeaderTextFormat")]
		[LocalizedCategory("LC_DateTimeInterval_Header")]
		[Editor(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.DateTimeFormatTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string HeaderTextFormat
        {
            get
            {
                // Null and empty are both reported as empty. HeaderTextFormatResolved is what
                // falls back to the default.
                return string.IsNullOrEmpty(this.headerTextFormat) ? string.Empty : this.headerTextFormat;
            }
            set
            {
                // The comparison uses the raw field, so setting null after empty, or empty after
                // null, still counts as a change and raises a notification.
                if (this.headerTextFormat != value)
                {
					// The format is tried against the current time before it is stored. An invalid
					// pattern is rejected and the old value kept, wrapping the original error as
					// the inner exception. Null or empty skips the check and means "use the
					// default".
					if (!string.IsNullOrEmpty(value))
					{
						try
						{
							string test = DateTime.Now.ToString(value);
						}
						catch (Exception e)
						{
							throw new Exception(SR.GetString("DateTimeInterval_HeaderTextFormat_Exception", value), e);
						}
					}

                    this.headerTextFormat = value;

                    this.NotifyPropChange(TimelineViewPropertyIds.HeaderTextFormat);
                }
            }
        }

		/// <summary>
		/// Returns true if the <see cref="HeaderTextFormat"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
        protected internal bool ShouldSerializeHeaderTextFormat()
        {
            return !string.IsNullOrEmpty(this.headerTextFormat);
        }

		/// <summary>
		/// Resets the <see cref="HeaderTextFormat"/> property to its default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The <b>HeaderTextFormat</b> property resets to its default value by removing the date/time format settings so that the <see cref="DefaultHeaderTextFormat"/> will be used.
		/// </para>
		/// <seealso cref="DefaultHeaderTextFormat"/>
		/// <seealso cref="HeaderTextFormatResolved"/>
		/// <seealso cref="HeaderTextFormat"/>
		/// </remarks>
		public void ResetHeaderTextFormat()
        {
            this.HeaderTextFormat = null;
        }

		/// <summary>
		/// Returns the date/time format that will be used to format the value(s) in the associated header cells
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>HeaderTextFormatResolved</b> if the date/time format used to format the values in the associated header cells. If <see cref="HeaderTextFormat"/> has not been set, the <see cref="DefaultHeaderTextFormat"/> is returned.
		/// </para>
		/// <seealso cref="DefaultHeaderTextFormat"/>
		/// <seealso cref="HeaderTextFormat"/>
		/// </remarks>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public string HeaderTextFormatResolved
        {
            get
            {         
                // Both null and empty fall back to the default format, matching
                // ShouldSerializeHeaderTextFormat.
                return string.IsNullOrEmpty( this.headerTextFormat ) ? this.DefaultHeaderTextFormat : this.headerTextFormat;
            }
        }

		/// <summary>
		/// Returns the default date/time format used to format the values in the associated header cells
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>FormatResolved</b> if the date/time format used to format the values in the associated header cells if <see cref="HeaderTextFormat"/> has not been set. The current custom formatting settings in this object are disregarded and the returned values will reflect the current state of the default formatting settings.
		/// </para>
		/// <seealso cref="HeaderTextFormatResolved"/>
		/// <seealso cref="HeaderTextFormat"/>
		/// </remarks>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public string DefaultHeaderTextFormat
        {
            get
            {
                // The default format is computed lazily and cached. The cache is only refreshed
                // after ResetDefaultHeaderTextFormat clears it, for example when Interval changes.
                // If the abstract method returns empty, it is simply recomputed on every read.
                if ( string.IsNullOrEmpty( this.cachedDefaultHeaderText ) )
                    this.cachedDefaultHeaderText = this.GetDefaultHeaderTextFormat();

                return this.cachedDefaultHeaderText;
            }
        }

		/// <summary>
		/// Internally used method that will reset the cached default header text format.
		/// </summary>
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public void ResetDefaultHeaderTextFormat()
        {
			this.cachedDefaultHeaderText = null;
        }

        #endregion // HeaderTextFormat

		#region GetDefaultHeaderTextFormat

        /// <summary>
        /// Returns the default format for intervals
        /// </summary>
        protected abstract string GetDefaultHeaderTextFormat();
        #endregion //GetDefaultHeaderTextFormat

		#region HeaderTextFormatStyle

		/// <summary>
		/// Indicates the mechanism used to provide the header text.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The HeaderTextFormatStyle determines the style in which the time range associated with the header is used when producing its text value.</para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.TimelineViewHeaderTextFormatStyle"/></remarks>
		[LocalizedDescription("LD_DateTimeInterval_HeaderTextFormatStyle")]
		[LocalizedCategory("LC_DateTimeInterval_Header")]
		public TimelineViewHeaderTextFormatStyle HeaderTextFormatStyle
		{
			get
			{ 
				return this.headerTextFormatStyle;
			}

			set
			{
				if ( this.headerTextFormatStyle != value )
				{
					this.headerTextFormatStyle = value;
					this.NotifyPropChange( TimelineViewPropertyIds.HeaderTextFormatStyle );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="HeaderTextFormatStyle"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		protected internal bool ShouldSerializeHeaderTextFormatStyle()
		{
			return this.headerTextFormatStyle != TimelineViewHeaderTextFormatStyle.Default;
		}

		/// <summary>
		/// Resets the HeaderTextFormatStyle property to its default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The default implementation uses the default value of the <see cref="HeaderTextFormatStyle"/> property
		/// type to reset it.
		/// </para>
		/// </remarks>
		public void ResetHeaderTextFormatStyle()
		{
			this.HeaderTextFormatStyle = TimelineViewHeaderTextFormatStyle.Default;
		}

		/// <summary>
		/// Returns the <see cref="HeaderTextFormatStyle"/> setting used. Can take into account per timeline settings.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual TimelineViewHeaderTextFormatStyle HeaderTextFormatStyleResolved
		{
			get
			{ 
				TimelineViewHeaderTextFormatStyle style = this.HeaderTextFormatStyle;

				// An explicit style always wins. After that, the timeline-wide default is
				// consulted only when no custom HeaderTextFormat is set. A user format with
				// Default style therefore falls through to RangeStart, even if the timeline
				// supplies a default style.
				if ( style != TimelineViewHeaderTextFormatStyle.Default )
					return style;

				if ( !this.ShouldSerializeHeaderTextFormat() )
				{
					ITimelineControl timeline = this.Control as ITimelineControl;

					// With no control, or a control that is not an ITimelineControl, the nullable
					// stays empty and RangeStart is used.
					TimelineViewHeaderTextFormatStyle? defaultTextFormatStyle = timeline != null ? timeline.DefaultHeaderTextFormatStyle : null;

					if ( defaultTextFormatStyle.HasValue )
						return defaultTextFormatStyle.Value;
				}

				return TimelineViewHeaderTextFormatStyle.RangeStart;
			}
		}

		#endregion // HeaderTextFormatStyle

        #region HeaderTextOrientation

		/// <summary>
		/// Returns or sets the text orientation used in the header cells.
		/// </summary>
		[LocalizedDescription("LD_DateTimeInterval_HeaderTextOrientation")]
		[LocalizedCategory("LC_DateTimeInterval_Header")]
		public TextOrientationInfo HeaderTextOrientation
        {
            get
            {
                return this.headerTextOrientation;
            }

            set
            {
                if (value != this.headerTextOrientation)
                {
                    this.headerTextOrientation = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.HeaderTextOrientation);
                }
            }
        }

		/// <summary>
		/// Returns true if the <see cref="HeaderTextOrientation"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
        protected internal bool ShouldSerializeHeaderTextOrientation()
        {
            // Any orientation object is persisted. Null means the default orientation.
            return this.headerTextOrientation != null;
        }

		/// <summary>
		/// Resets the <see cref="HeaderTextOrientation"/> property to its initial default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The HeaderTextOrientation resets by removing the value so that the default orientation will be used.
		/// </para>
		/// </remarks>
		public void ResetHeaderTextOrientation()
        {
            this.HeaderTextOrientation = null;
        }

        #endregion // HeaderTextOrientation

		#region Visible
        
		/// <summary>
		/// Returns or sets the visibility of the interval.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Visible</b> controls whether or not the header items of this interval are visible. Defaults to <b>true</b>. Note that this function is dependent on the interval having
		/// headers currently being displayed to be visible. If Visible is 
		///	true but the browser does not currently represent ranges of time of this duration, the user will not see the headers.</para>
		/// </remarks>
		[LocalizedDescription("LD_DateTimeInterval_Visible")]
		[LocalizedCategory("LC_DateTimeInterval_Header")]
		public bool Visible
		{
			get
			{
				return this.visible;
			}

			set
			{
				if ( value != this.visible )
				{
					this.visible = value;
					this.NotifyPropChange( TimelineViewPropertyIds.Visible );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="Visible"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		protected internal bool ShouldSerializeVisible()
		{
			// True is the default, so only false is persisted.
			return this.visible == false;
		}

		/// <summary>
		/// Resets the <see cref="Visible"/> property to its initial default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The Visible resets to its initial value of <b>true</b>.
		/// </para>
		/// </remarks>
		public void ResetVisible()
		{
			this.Visible = true;
		}

        /// <summary>
        /// Indicates whether the interval will have visible items
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property will indicate whether the interval will be visible and whether its associated header items will be visible. If <see cref="Visible"/> is true and the interval is 
        /// in the visible intervals collection, this property will return <b>true</b>. If either of the prior requirements are <b>false</b>, this property will return <b>false</b>.
        /// </para>
        /// </remarks>
        /// <seealso cref="NormalSpan"/>
        /// <seealso cref="Visible"/>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool VisibleResolved
        {
            get
            {
                // The interval must be visible, attached to a timeline, and present in the
                // timeline's visible interval collection.
                if ( !this.visible )
                    return false;

                ITimelineControl timeline = this.Control as ITimelineControl;

                if ( timeline == null )
                    return false;

                return timeline.VisibleIntervals.Contains( this );
            }
        }
		#endregion //Visible

        #region Interval
		/// <summary>
		/// Determines the spacing between the intervals in the collection
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The Interval must not be a negative number in order for the value to be valid. A value of 0 means that the <see cref="DefaultInterval"/> is used.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_DateTimeInterval_Interval")]
		[LocalizedCategory("LC_DateTimeInterval_Interval")]
		public int Interval
		{
			get
			{
				// A stored 0 means "not set" and reads as DefaultInterval. Setting 0 is how
				// ResetInterval clears it.
				return this.interval == 0 ? this.DefaultInterval : this.interval;
			}
			set
			{
				// The equality check is made before the range check. Assigning the value already
				// stored is a no-op even though that value was never validated.
				if (value != this.interval)
				{
					// Negative steps are rejected. 0 is allowed and means the default.
					if(value < 0)
						throw new ArgumentOutOfRangeException();

					this.interval = value;
					// A changed step size may change the default header format, so the cached
					// default is dropped before listeners are notified.
					this.ResetDefaultHeaderTextFormat();
					this.NotifyPropChange(TimelineViewPropertyIds.Interval);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="Interval"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		protected internal bool ShouldSerializeInterval()
		{
			// Only a positive stored value is persisted. Reading back a missing entry leaves the
			// constructor's 0, which again resolves to the default.
			return this.interval > 0;
		}

		/// <summary>
		/// Resets the <see cref="Interval"/> property to its initial default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The Interval resets by removing the value so that the <see cref="DefaultInterval"/> will be used.
		/// </para>
		/// </remarks>
		public void ResetInterval()
		{
			this.Interval = 0;
		}
		#endregion //Interval

		#region DefaultInterval
		/// <summary>
		/// Determines the default value of the Interval property.
		/// </summary>
		protected internal virtual int DefaultInterval
		{
			get
			{
				// A step of one unit is used when Interval has not been set.
				return 1;
			}
		} 	
		#endregion // DefaultInterval

        #region LabelAppearance

		/// <summary>
		/// Returns or sets the appearance of the label cell.
		/// </summary>
		/// <remarks>
		/// <seealso cref="LabelText"/>
		/// <seealso cref="LabelToolTipText"/></remarks>
		[LocalizedDescription("LD_DateTimeInterval_LabelAppearance")]
		[LocalizedCategory("LC_DateTimeInterval_Label")]
		public AppearanceBase LabelAppearance
        {
            get
            { 
                return this.GetAppearance( DateTimeInterval.LabelAppearanceIndex );
            }

            set
            {
                bool changed = this.SetAppearance( DateTimeInterval.LabelAppearanceIndex, value );

                if ( changed )
                    this.NotifyPropChange( TimelineViewPropertyIds.LabelAppearance );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="LabelAppearance"/> property has been set
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property allows the check to
		/// be made without triggering the creation of the object. 
		/// </para>
		/// </remarks>
		/// <seealso cref="LabelAppearance"/>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasLabelAppearance
        {
            get
            {
                return this.GetHasAppearance( DateTimeInterval.LabelAppearanceIndex );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="LabelAppearance"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        protected internal bool ShouldSerializeLabelAppearance()
        {
            return this.GetShouldSerializeAppearance( DateTimeInterval.LabelAppearanceIndex );
        }

		/// <summary>
		/// Resets the <see cref="LabelAppearance"/> property to its default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The default implementation resets the appearance and raises the PropertyChanged notification.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetLabelAppearance()
        {
            this.ResetAppearance( DateTimeInterval.LabelAppearanceIndex );
        }
        #endregion // LabelAppearance

        #region LabelText

		/// <summary>
		/// Returns or sets the text to display in the label cell.
		/// </summary>
		/// <remarks>
		/// <seealso cref="FormatRange"/>
		/// <seealso cref="HeaderTextFormat"/>
		/// <seealso cref="LabelAppearance"/>
		/// <seealso cref="LabelToolTipText"/></remarks>
		[LocalizedDescription("LD_DateTimeInterval_LabelText")]
		[LocalizedCategory("LC_DateTimeInterval_Label")]
		public string LabelText
        {
            get
            {
                // Null is reported as empty. ShouldSerializeLabelText treats null and empty alike.
                return null == this.labelText ? string.Empty : this.labelText;
            }
            set
            {
                if (value != this.labelText)
                {
                    this.labelText = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.LabelText);
                }
            }
        }

		/// <summary>
		/// Returns true if the <see cref="LabelText"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
        protected internal bool ShouldSerializeLabelText()
        {
            return !string.IsNullOrEmpty(this.labelText);
        }

		/// <summary>
		/// Resets the <see cref="LabelText"/> property to its initial default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The LabelText resets to its initial value of string.Empty.
		/// </para>
		/// </remarks>
		public void ResetLabelText()
        {
            this.LabelText = null;
        }

        #endregion // LabelText

        #region LabelToolTipText
        /// <summary>
        /// Gets/sets the text to display in the tooltip for label cell
        /// </summary>
        [LocalizedDescription("LD_DateTimeInterval_LabelToolTipText")]
		[LocalizedCategory("LC_DateTimeInterval_Label")]
		public string LabelToolTipText
        {
            get
            {
                return null == this.labelToolTipText ? string.Empty : this.labelToolTipText;
            }
            set
            {
                if (value != this.labelToolTipText)
                {
                    this.labelToolTipText = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.LabelToolTipText);
                }
            }
        }
		/// <summary>
		/// Returns true if the <see cref="LabelToolTipText"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
        protected internal bool ShouldSerializeLabelToolTipText()
        {
            return !string.IsNullOrEmpty(this.labelToolTipText);
        }

		/// <summary>
		/// Resets the <see cref="LabelToolTipText"/> property to its initial default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The LabelToolTipText resets to its initial value of string.Empty.
		/// </para>
		/// </remarks>
		public void ResetLabelToolTipText()
        {
            this.LabelToolTipText = null;
        }

        #endregion // LabelToolTipText

        #region DateNavigationButtonAppearance

		/// <summary>
		/// Returns or sets the appearance of the date navigation buttons.
		/// </summary>
		[LocalizedDescription("LD_DateTimeInterval_DateNavigationButtonAppearance")]
		[LocalizedCategory("LC_DateTimeInterval_Navigation")]
		public AppearanceBase DateNavigationButtonAppearance
        {
            get
            { 
                return this.GetAppearance( DateTimeInterval.DateNavigationButtonAppearanceIndex );
            }

            set
            {
                bool changed = this.SetAppearance( DateTimeInterval.DateNavigationButtonAppearanceIndex, value );

                if ( changed )
                    this.NotifyPropChange( TimelineViewPropertyIds.DateNavigationButtonAppearance );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="DateNavigationButtonAppearance"/> property has been set
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property allows the check to
		/// be made without triggering the creation of the object. 
		/// </para>
		/// </remarks>
		/// <seealso cref="DateNavigationButtonAppearance"/>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasDateNavigationButtonAppearance
        {
            get
            {
                return this.GetHasAppearance( DateTimeInterval.DateNavigationButtonAppearanceIndex );
            }
        }

		/// <summary>
		/// Returns true if the <see cref="DateNavigationButtonAppearance"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        protected internal bool ShouldSerializeDateNavigationButtonAppearance()
        {
            return this.GetShouldSerializeAppearance( DateTimeInterval.DateNavigationButtonAppearanceIndex );
        }

		/// <summary>
		/// Resets the <see cref="DateNavigationButtonAppearance"/> property to its default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The default implementation resets the appearance and raises the PropertyChanged notification.
		/// </para>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetDateNavigationButtonAppearance()
        {
            this.ResetAppearance( DateTimeInterval.DateNavigationButtonAppearanceIndex );
        }

        #endregion // DateNavigationButtonAppearance

        #region DateNavigationButtonVisibility

		/// <summary>
		/// Returns or sets the visibility of the date navigation buttons.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>DateNavigationButtonVisibility</b> determines when a date navigation button is displayed for
		/// the interval. By default the button is displayed when the cursor hovers over the associated 
		/// interval.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.TimelineViewDateNavigationButtonVisibility"/></remarks>
		[LocalizedDescription("LD_DateTimeInterval_DateNavigationButtonVisibility")]
		[LocalizedCategory("LC_DateTimeInterval_Navigation")]
		public TimelineViewDateNavigationButtonVisibility DateNavigationButtonVisibility
		{
			get
			{ 
				return this.dateNavigationButtonVisibility;
			}

			set
			{
				if ( value != this.dateNavigationButtonVisibility )
				{
					this.dateNavigationButtonVisibility = value;
					this.NotifyPropChange( TimelineViewPropertyIds.DateNavigationButtonVisibility );
				}				
			}
		}

		/// <summary>
		/// Returns true if the <see cref="DateNavigationButtonVisibility"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
		protected internal bool ShouldSerializeDateNavigationButtonVisibility()
		{
			return this.dateNavigationButtonVisibility != TimelineViewDateNavigationButtonVisibility.Default;
		}

		/// <summary>
		/// Resets the <see cref="DateNavigationButtonVisibility"/> property to its initial default value
		/// </summary>
		/// <remarks>
		/// The default implementation sets the value of the <see cref="DateNavigationButtonVisibility"/>
		/// to its default value.
		/// </remarks>
		public void ResetDateNavigationButtonVisibility()
		{
			this.DateNavigationButtonVisibility = TimelineViewDateNavigationButtonVisibility.Default;
		}

		/// <summary>
		/// Returns the current visibility of the date navigation buttons.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimelineViewDateNavigationButtonVisibility DateNavigationButtonVisibilityResolved
		{
			get
			{ 
				// Default resolves to ShowOnFirstAndLastHeader.
				return this.dateNavigationButtonVisibility == TimelineViewDateNavigationButtonVisibility.Default 
					? TimelineViewDateNavigationButtonVisibility.ShowOnFirstAndLastHeader
					: this.dateNavigationButtonVisibility;
			}
		}

        #endregion // DateNavigationButtonVisibility

        #region DateNavigationButtonAction

        /// <summary>
		/// Returns or sets the action performed when the date navigation buttons are clicked.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>DateNavigationButtonAction</b> determines the action to perform when the associated navigation
		/// buttons are clicked. By default the timeline will select the date range associated with the
		/// next or previous interval when the buttons are clicked.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_DateTimeInterval_DateNavigationButtonAction")]
		[LocalizedCategory("LC_DateTimeInterval_Navigation")]
		public TimelineViewDateNavigationButtonAction DateNavigationButtonAction
        {
            get
            { 
                return this.dateNavigationButtonAction;
            }

            set
            {
                if ( value != this.dateNavigationButtonAction )
                {
                    this.dateNavigationButtonAction = value;
                    this.NotifyPropChange( TimelineViewPropertyIds.DateNavigationButtonAction );
                }
            }
        }

		/// <summary>
		/// Returns true if the <see cref="DateNavigationButtonAction"/> property should be serialized
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// ShouldSerialize methods are used during design time to determine if the indicated property
		/// value has been modified so that code can be generated or XML can be produced to preserve
		/// the changes. At design time, the Infragistics designers examine this value after calling 
		/// the corresponding <b>HasXXX</b> property to determine if the indicated or serialized.
		/// </para>
		/// </remarks>
        protected internal bool ShouldSerializeDateNavigationButtonAction()
        {
            return this.dateNavigationButtonAction != TimelineViewDateNavigationButtonAction.Default;
        }

		/// <summary>
		/// Resets the <see cref="DateNavigationButtonAction"/> property to its initial default value
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The DateNavigationButtonAction resets to its initial value of <b>TimelineViewDateNavigationButtonAction.Default</b> .
		/// </para>
		/// </remarks>
        public void ResetDateNavigationButtonAction()
        {
            this.DateNavigationButtonAction = TimelineViewDateNavigationButtonAction.Default;
        }

		/// <summary>
		/// Returns the current action to take when the navigation buttons are clicked.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public TimelineViewDateNavigationButtonAction DateNavigationButtonActionResolved
        {
            get
            { 
                // Default resolves to ScrollByInterval.
                return this.dateNavigationButtonAction == TimelineViewDateNavigationButtonAction.Default 
                    ? TimelineViewDateNavigationButtonAction.ScrollByInterval
                    : this.dateNavigationButtonAction;
            }
        }

        #endregion // DateNavigationButtonAction

		#region HorizontalScrollRange

		/// <summary>
		/// Gets the total amount that can be scrolled within the timeline using this interval
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected internal virtual TimeSpan HorizontalScrollRange
		{
			get
			{
				// With no control, or a control that is not a timeline, the scroll range is zero.
				ITimelineControl timeline = this.Control as ITimelineControl;

				if (timeline == null)
					return TimeSpan.Zero;

				TimelineScrollManagerBase scrollManager = timeline.ScrollManager;

				DateTime _dummy = DateTime.Today;
				// Only the range is used; the out date is not read.
				DateTimeRange range = scrollManager.GetVisibleDateTimeRange(out _dummy);

				// Minutes are truncated to an int before the range is scaled up.
				int rangeInMinutes = (int)range.Range.TotalMinutes;

				return TimeSpan.FromMinutes(rangeInMinutes * 10);
			}
		}

		#endregion //HorizontalScrollRange

		#region CalendarInfo

		/// <summary>
		/// Gets the <see cref="UltraCalendarInfo"/> associated with the calendar contorl.
		/// </summary>
		protected internal UltraCalendarInfo CalendarInfo
        {
            get
            {
                // Without a control there is no calendar info, so this returns null.
                return this.Control != null ? this.Control.CalendarInfo : null;
            }
        }

		#endregion // CalendarInfo

		#region Control

		/// <summary>
		/// Gets the <see cref="UltraScheduleControlBase"/> that the timeline is associated with.
		/// </summary>
		protected internal UltraScheduleControlBase Control
        {
            get
            {
                return this.control;
            }
        }

		#endregion // Control

		#region GetTimeSlotAppearanceResolutionContext

		/// <summary>
		/// Returns a value that helps determine which appearance is used for time slots of this interval.
		/// </summary>
		internal virtual TimeSlotAppearanceResolutionContext GetTimeSlotAppearanceResolutionContext(Owner owner, DateTime startTime, DateTime endTime)
        {
            // Only the day resolution asks the calendar about working days. Weeks, months and
            // years get their own contexts, and other resolutions get None.
            switch (this.TimeScaleResolution)
            {
                case TimeScaleResolution.Day:

                    // determine if the specified day is within work hours
                    bool inWorkDay = false, inWorkingHours = false;

                    // Without a control, inWorkDay stays false and the day is treated as non-work.
                    // Only the date part of the start time is checked.
                    if (null != this.control)
                        this.control.CalendarInfo.IsInWorkingHoursHelper(startTime.Date, null, null, owner, out inWorkDay, out inWorkingHours);

					return inWorkDay 
						? TimeSlotAppearanceResolutionContext.WorkDay
						: TimeSlotAppearanceResolutionContext.NonWorkDay;
				case TimeScaleResolution.Week:
					return TimeSlotAppearanceResolutionContext.Week;
				case TimeScaleResolution.Month:
					return TimeSlotAppearanceResolutionContext.Month;
				case TimeScaleResolution.Year:
					return TimeSlotAppearanceResolutionContext.Year;
				default:
					return TimeSlotAppearanceResolutionContext.None;
            }
        }

		#endregion // GetTimeSlotAppearanceResolutionContext

		#region IsAlwaysInWorkingHours [static] (2 overloads)
		/// <summary>
		/// Week, month and year slots are always treated as within working hours. The two overloads
		/// must list the same three values.
		/// </summary>
		internal static bool IsAlwaysInWorkingHours(TimeSlotAppearanceResolutionContext context)
		{
			return context == TimeSlotAppearanceResolutionContext.Week || 
					context == TimeSlotAppearanceResolutionContext.Month ||
					context == TimeSlotAppearanceResolutionContext.Year;
		} 

		internal static bool IsAlwaysInWorkingHours(TimeScaleResolution resolution)
		{
			return resolution == TimeScaleResolution.Week ||
				resolution == TimeScaleResolution.Month ||
				resolution == TimeScaleResolution.Year;
		} 
		#endregion //IsAlwaysInWorkingHours [static]

		#region SupportsLogicalDay

		internal bool SupportsLogicalDay
		{
			get
			{
				// Only fixed-duration intervals shorter than the logical day can use it. Without a
				// control the duration is zero, so the result is always false.
				if (!this.HasFixedDuration)
					return false;

				TimeSpan logicalDayDuration = this.Control != null ? this.Control.CalendarInfo.LogicalDayDuration : TimeSpan.Zero;

				return this.NormalSpan < logicalDayDuration;
			}
		}

		#endregion // SupportsLogicalDay

		#region IsPrimaryInterval

		/// <summary>
		/// Indicates if this interval represents the primary interval (the one that defines the top interval).
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsPrimaryInterval
		{
			get
			{ 
				ITimelineControl timeline = this.Control as ITimelineControl;

				// This is a reference comparison with the timeline's primary interval.
				return timeline != null && timeline.PrimaryInterval == this;
			}
		}
		#endregion // IsPrimaryInterval

		#region ColumnHeaderAppStylingRole

		internal virtual TimelineViewApplicationStylingRole ColumnHeaderAppStylingRole
		{
			get { return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderBase; }
		} 

		#endregion // ColumnHeaderAppStylingRole

		#endregion // Properties

		#region Methods

		#region Floor

		internal DateTime Floor(DateTime dateTime)
		{
			TimeSpan duration = TimeSpan.Zero;
			return this.Floor(dateTime, out duration);
		}

        /// <summary>
        /// Returns a date time that has been adjusted based on the dates within the calendar and the interval.
        /// </summary>
        /// <param name="dateTime">Date to adjust using floor calculation</param>
		/// <param name="duration">The duration of the range.</param>
		/// <returns>The date to use as the floor of the spcified <paramref name="dateTime"/>.</returns>
		/// <remarks>
		/// <para class="body">
		/// This method will return a date that is aligned directly according to the base units of the interval where the interval is floored against the date itself. For example, with an interval whose interval is defined in minutes and has an interval of 20 minutes and was used on a September 1, 1800, it will return dates like 9/1/1800 12:00:00, 9/1/1800 12:20:00, 9/1/1800 12:40:00 and so on.
		/// </para>
		/// </remarks>
		protected virtual DateTime Floor(DateTime dateTime, out TimeSpan duration)
        {
			// The reported duration is one second short of NormalSpan, so the range ends inside
			// the step instead of at the start of the next one. For a 20 minute span this gives
			// 00:19:59.
			duration = this.NormalSpan.Subtract(TimeSpan.FromSeconds(1));

            DateTime startOfDay = dateTime.Date;

			// Both values are truncated to whole minutes. The floor is measured from midnight of
			// the same day, so steps restart at midnight whether or not they fit the day evenly.
			// Example: a 20 minute span with 09:47:30 gives totalMinutes 587, slot 29, and a
			// result of 09:40.
			int intervalInMinutes = (int) this.NormalSpan.TotalMinutes;
			int totalMinutes = (int)dateTime.Subtract(startOfDay).TotalMinutes;
			// A span under one minute truncates to 0 minutes. The guard then gives slot 0, so the
			// result collapses to midnight rather than dividing by zero.
			int slot = intervalInMinutes > 0 
				? totalMinutes / intervalInMinutes 
				: 0;

			// Seconds and smaller units are dropped because only whole minutes from midnight are
			// added back to the date. Intervals longer than a day also fall back to midnight of
			// the given date, since slot is then always 0.
			return startOfDay.Add(TimeSpan.FromMinutes(slot * intervalInMinutes));
        }

		internal DateTime Floor(DateTime dateTime, out TimeSpan duration, out TimeSpan difference)
		{
			DateTime floor = this.Floor(dateTime, out duration);

			// The difference is how far the input sits past its floor. For 09:47:30 floored to
			// 09:40 it is 7 minutes 30 seconds.
			difference = dateTime.Subtract(floor);

			return floor;
		}
		#endregion //Floor

		#region TranslateRangeForLogicalDay [virtual]
		/// <summary>
		/// Called to translate the range based on a logical day
		/// </summary>
		/// <param name="start">Start date of the time range to adjust</param>
		/// <param name="end">End date of the time range to adjust</param>
		/// <param name="logicalDayOffset">Logical day offset specified by the day view</param>
		/// <param name="logicalDayDuration">Duration of the logical day specified by the day view</param>
		protected internal virtual void TranslateRangeForLogicalDay(ref DateTime start, ref DateTime end, TimeSpan logicalDayOffset, TimeSpan logicalDayDuration)
		{
		} 
		#endregion //TranslateRangeForLogicalDay

		#region TranslateRangeForTimeZone [virtual]
		/// <summary>
		/// Called to translate the range based on a time zone
		/// </summary>
		protected internal virtual void TranslateRangeForTimeZone(ref DateTime start, ref DateTime end)
		{
		} 
		#endregion //TranslateRangeForTimeZone

		#region HasUtcOffset [virtual]
		/// <summary>
		/// Returns true if the item has a utc offset defined
		/// </summary>
		internal virtual bool HasUtcOffset
		{
			get
			{
				// The base interval has no UTC offset. Derived intervals may override this.
				return false;
			}
		}
		#endregion //HasUtcOffset

		#region TimeScaleResolution

		/// <summary>
		/// Returns the time scale resolution used by the interval to render timescale items
		/// </summary>
		protected internal virtual TimeScaleResolution TimeScaleResolution
		{
			get
			{
				// Undefined makes the short header format and the slot context use their default
				// branches.
				return Infragistics.Win.UltraWinSchedule.TimeScaleResolution.Undefined;
			}
		}

		#endregion // TimeScaleResolution

		#region GetNextDate

		/// <summary>
		/// Returns the resulting date/time after a multiple of <see cref="Interval"/> steps.
		/// </summary>
		/// <param name="date">Date/time to use as a baseline to add/subtract the interval duration.</param>
		/// <param name="vector">The number of intervals to add or subtract to the date.</param>
		/// <returns>The result of moving in multiples of <see cref="Interval"/> duration.</returns>
		internal DateTime GetNextDate(DateTime date, int vector)
		{
			if (vector == 0)
				return date;

			bool forward = vector > 0;

			int increment = forward ? 1 : -1;

			DateTime working = date;

			// The loop steps one interval at a time through the single-step overload, toward zero
			// from either sign. Derived classes whose steps vary in length (months, years) are
			// therefore honoured. The cost is linear in the size of the vector.
			for (int i = 0; i != vector; i += increment)
			{
				// Each step starts from the previous result, not from the original date.
				// Variable-length steps therefore accumulate; a month step from Jan 31 may not
				// land on the 31st again.
				working = this.GetNextDate(working, forward);
			}

			return working;
		}
		#endregion //GetNextDate

		#region GetNextDate

		/// <summary>
		/// Returns the resulting date/time one interval step after or before a specified date.
		/// </summary>
		/// <param name="date">Date/time to use as a baseline to add/subtract the interval duration.</param>
		/// <param name="forward">Direction of the direction to move.</param>
		/// <returns>The result of moving one interval.</returns>
		/// <remarks>
		/// <para class="body">
		/// This method should be overriden by all intervals to make use of the <see cref="DateTimeInterval.Interval"/> property to introduce arbitrary resolution on the intervals.  For example, if the DateInterval is used with an <see cref="DateTimeInterval.Interval"/> of 2.  Calling this method would increment the date by two days instead of one.  A precedent for this would be to set an interval to eight hours instead of one day.
		/// </para>		
		/// </remarks>
		/// <seealso cref="DateTimeInterval.Interval"/>	
        public virtual DateTime GetNextDate(DateTime date, bool forward)
        {
			// The base step is a fixed NormalSpan. Derived intervals that do not have a fixed
			// duration are expected to override this.
			return forward ? date.Add(this.NormalSpan) : date.Subtract(this.NormalSpan);
        }

		#endregion //GetNextDate

		#region FormatDateRange

		/// <summary>
		/// Returns the formatted range of dates using the interval.
		/// </summary>
		/// <param name="start">Start date/time of range.</param>
		/// <param name="end">End date/time of range.</param>
		/// <remarks>
		/// <para class="body">
		/// This method returns the specified range of dates formatted using the format and style information in 
		/// this object. If HeaderTextFormatResolved is <b>null/Nothing</b>, DefaultHeaderTextFormat will be used instead.
		/// </para>
		/// <seealso cref="HeaderTextFormatStyle"/>
		/// <seealso cref="HeaderTextFormatResolved"/>
		/// <seealso cref="HeaderTextFormat"/>
		/// </remarks>
        public virtual string FormatDateRange( DateTime start, DateTime end )
        {
            string format = this.HeaderTextFormatResolved;
			// The resolved style, not the stored one, drives the switch, so Default never reaches
			// it directly.
			TimelineViewHeaderTextFormatStyle formatStyle = this.HeaderTextFormatStyleResolved;

            switch ( formatStyle )
            {
				case TimelineViewHeaderTextFormatStyle.RangeStart:
					return start.ToString( format );
            	// FullRange and FullRangeAdjusted share one branch. Only FullRangeAdjusted passes
            	// the end through ActivityBase.Ceiling and asks DateTimeRange.Format to adjust it,
            	// so both ends are joined with " - " using the same resolved format.
            	case TimelineViewHeaderTextFormatStyle.FullRange:
				case TimelineViewHeaderTextFormatStyle.FullRangeAdjusted:
					bool adjustEnd = formatStyle == TimelineViewHeaderTextFormatStyle.FullRangeAdjusted;
					DateTime adj = adjustEnd ? ActivityBase.Ceiling( end ) : end;
                    return DateTimeRange.Format( start, adj, format, " - ", adjustEnd );
                case TimelineViewHeaderTextFormatStyle.Short:
                    return DateTimeInterval.FormatHeaderTextShort( this, start );
            }

			// Any style not handled above, including Default, formats only the range start.
			return start.ToString( format );
        }

        private static string FormatHeaderTextShort(DateTimeInterval interval, DateTime start)
        {
            string result = null;
            switch ( interval.TimeScaleResolution )
            {
                case TimeScaleResolution.Day:
                    // DayOfWeek is 0 for Sunday, and this index is used directly against the
                    // culture's ShortestDayNames array. The "ddd" fallback covers a null array or
                    // an index past its end.
                    int dayOfWeekIndex = (int)start.DayOfWeek;
                    string[] dayNames = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortestDayNames;
                    result = ( null != dayNames && dayOfWeekIndex < dayNames.Length ) ? dayNames[dayOfWeekIndex] : start.ToString("ddd");
                    // Only the first character is kept. Different days can share the same letter,
                    // e.g. two days starting with "T" in English. An empty day name would make
                    // Substring throw.
                    result = result.Substring(0, 1);
                    break;
                case TimeScaleResolution.Week:
                    System.Globalization.DateTimeFormatInfo dateTimeFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                    string yearMonthPattern = dateTimeFormat.YearMonthPattern;
                    string monthDayPattern = dateTimeFormat.MonthDayPattern;

					// For the month day pattern use the abbreviated month that is used by the 
					// YearMonthPattern because depending on the culture the month pattern
					// may return full month while the year month pattern returns abbreviated month.
					// 
					monthDayPattern = monthDayPattern.Replace( "MMMM", "MMM" );

                    // If the culture's year-month pattern starts with the year ("y") or era ("g"),
                    // the full long date pattern is used. Otherwise the abbreviated month-day
                    // pattern is followed by an apostrophe and a two-digit year, e.g. "Mar 5,
                    // '24".
                    string pattern  = ( yearMonthPattern.StartsWith( "y", StringComparison.InvariantCultureIgnoreCase ) ||
                        yearMonthPattern.StartsWith( "g", StringComparison.InvariantCultureIgnoreCase ) )
                        ? dateTimeFormat.LongDatePattern : string.Format("{0}, \\'yy", monthDayPattern);
                    
					result = start.ToString(pattern);
                     break;
                case TimeScaleResolution.Month:
                    result = start.ToString("MMM");
                    break;
                case TimeScaleResolution.Year:
                    // The escaped apostrophe is a literal, so a year header reads like "'24".
                    result = start.ToString("\\'yy");
                    break;
                default:
                    // Resolutions without a short form fall back to the default format. This
                    // ignores any HeaderTextFormat the user set.
                    result = start.ToString(interval.DefaultHeaderTextFormat);
                    break;
            }
            return result;
        }

		/// <summary>
		/// Internally used method to produce the range.
		/// </summary>
        protected internal virtual string FormatRange(DateTime start, DateTime end )
        {
			return this.FormatDateRange( start, end );
        }
        #endregion // FormatRange

		#region ShouldSerialize

		/// <summary>
		/// Returns true if any property of this object should be serialized.
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			// The object needs saving if any single property differs from its default. This list
			// must stay in step with Reset and GetObjectData.
			return this.ShouldSerializeHeaderAppearance() ||
				this.ShouldSerializeHeaderHotTrackingAppearance() ||
				this.ShouldSerializeHeaderTextFormat() ||
				this.ShouldSerializeHeaderTextFormatStyle() ||
				this.ShouldSerializeHeaderTextOrientation() ||
				this.ShouldSerializeVisible() ||
				this.ShouldSerializeInterval() ||
				this.ShouldSerializeLabelAppearance() ||
				this.ShouldSerializeLabelText() ||
				this.ShouldSerializeLabelToolTipText() ||
				this.ShouldSerializeDateNavigationButtonAppearance() ||
				this.ShouldSerializeDateNavigationButtonAction() ||
				this.ShouldSerializeDateNavigationButtonVisibility() ||
				this.ShouldSerializeTag();
		}

		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties of this object to their default values.
		/// </summary>
		public virtual void Reset()
		{
			// Every reset goes through a public setter or reset method, so each property that
			// actually changes raises its own notification.
			this.ResetHeaderAppearance();
			this.ResetHeaderHotTrackingAppearance();
			this.ResetHeaderTextFormat();
			this.ResetHeaderTextFormatStyle();
			this.ResetHeaderTextOrientation();
			this.ResetVisible();
			this.ResetInterval();
			this.ResetLabelAppearance();
			this.ResetLabelText();
			this.ResetLabelToolTipText();
			this.ResetDateNavigationButtonAppearance();
			this.ResetDateNavigationButtonAction();
			this.ResetDateNavigationButtonVisibility();
			this.ResetTag();
		}

		#endregion // Reset

		#region DateNavigationButtonTooltipText

		internal string GetDateNavigationButtonToolTipFormat( TimelineViewDateNavigationButtonAction buttonAction )
		{
			// Paging shows a full short date and time in the tooltip. Other actions reuse the
			// header's resolved format.
			return buttonAction == TimelineViewDateNavigationButtonAction.ScrollByPage
				?  string.Format( "{0} {1}", DateInterval.ShortDatePattern, TimeInterval.ShortTimePattern )
				: this.HeaderTextFormatResolved;
		}
		#endregion // DateNavigationButtonTooltipText

		#region GetSynchronizingDate

		/// <summary>
		/// The base interval supplies no synchronizing date. Derived intervals may override this.
		/// </summary>
		internal virtual DateTime? GetSynchronizingDate()
		{
			return null;
		}
		#endregion // GetSynchronizingDate

		#region AppearanceRelated Methods

		#region GetAppearance
		internal AppearanceBase GetAppearance(int index)
		{
			// The four appearance slots are fixed: header, hot-tracking header, label and
			// navigation button. The count must match AppearancePropertyCount and the index
			// constants below.
			const int expectedPropertyCount = 4;

			if ( index < 0 || index >= expectedPropertyCount )
			{
				Debug.Assert( false, "Invalid index in GetAppearance method." );
				return null;
			}

			// The array is created on first use. Reading an appearance also creates its holder,
			// which is why the Has* properties exist to check without allocating.
			this.CreateAppearanceHolderArray( expectedPropertyCount );

			if ( this.appearanceHolders[index] == null )
			{
				this.appearanceHolders[index] = new AppearanceHolder();
				// The handler is attached once, when the holder is created, so that changes inside
				// the appearance are reported as this interval's property changes.
				this.appearanceHolders[index].SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
			}

			// The holder is bound to the control's appearance collection on every access. A holder
			// created before the control was set gets bound once a control is assigned.
			this.SetCollection( this.appearanceHolders[index] );
			return this.appearanceHolders[index].Appearance;
		}
		#endregion //GetAppearance

		#region SetAppearance

		internal bool SetAppearance(int index, AppearanceBase value)
        {
			const int expectedPropertyCount = 4;

			if (index < 0 || index >= expectedPropertyCount)
			{
				Debug.Assert(false, "Invalid index specified in SetAppearance method.");
				return false;
			}

            this.CreateAppearanceHolderArray( expectedPropertyCount );

			// A new holder gets the handler attached. For an existing holder the handler is
			// removed and attached again, so it is attached once.
			if (this.appearanceHolders[index] == null)
			{
				this.appearanceHolders[index] = new AppearanceHolder();
				this.appearanceHolders[index].SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
			}
			else
			{
				this.appearanceHolders[index].SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				this.appearanceHolders[index].SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
			}

			this.SetCollection( this.appearanceHolders[index] );

			// The setter returns true only when a different appearance object is assigned. Callers
			// use this to decide whether to raise a notification.
			if (value != this.appearanceHolders[index].Appearance)
			{
				this.appearanceHolders[index].Appearance = value;
				return true;
			}

			return false;
        }
		#endregion //SetAppearance

		#region CreateAppearanceHolderArray

		internal void CreateAppearanceHolderArray(int propertyCount)
		{
			// The array is allocated once. A later call with a different count keeps the existing
			// array, so InitializeFrom relies on both instances using the same length.
			if (this.appearanceHolders == null)
				this.appearanceHolders = new AppearanceHolder[propertyCount];
		} 
		#endregion // CreateAppearanceHolderArray		

		#region GetHasAppearance
		internal bool GetHasAppearance(int index)
		{
			const int expectedPropertyCount = 4;

			if ( index < 0 || index >= expectedPropertyCount )
			{
				Debug.Assert( false, "Invalid index specified in GetHasAppearance method." );
				return false;
			}

			// This never creates the array or a holder, so it can run during serialization checks
			// without side effects.
			return this.appearanceHolders != null && this.appearanceHolders[index] != null &&
				this.appearanceHolders[index].HasAppearance;
		}
		#endregion //GetHasAppearance

		#region GetShouldSerializeAppearance
		internal bool GetShouldSerializeAppearance(int index)
		{
			const int expectedPropertyCount = 4;

			if ( index < 0 || index >= expectedPropertyCount )
			{
				Debug.Assert( false, "Invalid index specified in GetShouldSerializeAppearance method." );
				return false;
			}

			return this.GetHasAppearance(index) && this.appearanceHolders[index].ShouldSerialize();
		}
		#endregion //GetShouldSerializeAppearance

		#region ResetAppearance
		internal void ResetAppearance(int index)
        {
			const int expectedPropertyCount = 4;

			if ( index < 0 || index >= expectedPropertyCount )
			{
				Debug.Assert( false, "Invalid index specified in ResetAppearance method." );
				return;
			}

            // Nothing is reset or notified when the appearance was never created.
            if (this.GetHasAppearance(index))
            {
                this.appearanceHolders[index].Reset();
                // Resetting an appearance raises the property ID that matches its slot.
                this.NotifyPropChange( DateTimeInterval.PropIdFromAppearanceIndex( index ) );
            }
		}
		#endregion //ResetAppearance

        #region SetCollection
		private void SetCollection(AppearanceHolder appearanceHolder)
		{
			if (null != appearanceHolder && this.control != null)
				appearanceHolder.Collection = control.Appearances;
		}
        #endregion //SetCollection

        #region DisposeAppearances
        internal void DisposeAppearances()
		{
			if (this.appearanceHolders == null)
				return;

            const int expectedPropertyCount = 4;

            for (int i = 0; i < expectedPropertyCount; i++)
			{
				AppearanceHolder appearanceHolder = this.appearanceHolders[i];

				if (appearanceHolder == null)
					continue;

				// The handler is detached before disposal, so disposing the appearance does not
				// report changes back through this interval.
				appearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );

				if (appearanceHolder.HasAppearance)
					appearanceHolder.Appearance.Dispose();

				// The slot is cleared, so a later GetAppearance builds a fresh holder rather than
				// returning a disposed one.
				this.appearanceHolders[i] = null;
			}
		}
        #endregion //DisposeAppearances

		#region PropIdFromAppearanceIndex [static]

		private static TimelineViewPropertyIds PropIdFromAppearanceIndex( int index )
		{
			switch ( index )
			{
				case HeaderAppearanceIndex:
					return TimelineViewPropertyIds.HeaderAppearance;
				case HeaderHotTrackingAppearanceIndex:
					return TimelineViewPropertyIds.HeaderHotTrackingAppearance;
				case LabelAppearanceIndex:
					return TimelineViewPropertyIds.LabelAppearance;
				case DateNavigationButtonAppearanceIndex:
					return TimelineViewPropertyIds.DateNavigationButtonAppearance;
				default:
					// Only the four index constants map to property IDs. Any other index yields
					// None.
					System.Diagnostics.Debug.Fail( "Unknown constant in DateTimeInterval.PropIdFromAppearanceIndex" );
					return TimelineViewPropertyIds.None;
			}
		} 
		#endregion //PropIdFromAppearanceIndex [static]
		#endregion // AppearanceRelated Methods

		#endregion // Methods		

		#region Base Class Overrides

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a change is made to a sub object 
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			TimelineViewPropertyIds propId = TimelineViewPropertyIds.None;

			if ( this.appearanceHolders != null )
			{
				// The change is matched to a slot by comparing its source with each holder's root
				// appearance. A change from any other source is not forwarded.
				if ( this.appearanceHolders[ DateTimeInterval.HeaderAppearanceIndex ] != null && 
					propChange.Source == this.appearanceHolders[  DateTimeInterval.HeaderAppearanceIndex ].RootAppearance )
					propId = TimelineViewPropertyIds.HeaderAppearance;
				else if ( this.appearanceHolders[ DateTimeInterval.HeaderHotTrackingAppearanceIndex ] != null && 
					propChange.Source == this.appearanceHolders[ DateTimeInterval.HeaderHotTrackingAppearanceIndex ].RootAppearance )
					propId = TimelineViewPropertyIds.HeaderHotTrackingAppearance;
				else if ( this.appearanceHolders[ DateTimeInterval.LabelAppearanceIndex ] != null && 
					propChange.Source == this.appearanceHolders[ DateTimeInterval.LabelAppearanceIndex ].RootAppearance )
					propId = TimelineViewPropertyIds.LabelAppearance;
				else if ( this.appearanceHolders[ DateTimeInterval.DateNavigationButtonAppearanceIndex ] != null && 
					propChange.Source == this.appearanceHolders[ DateTimeInterval.DateNavigationButtonAppearanceIndex ].RootAppearance )
					propId = TimelineViewPropertyIds.DateNavigationButtonAppearance;
			}

			// Forwarding passes the original change as the inner change, so listeners can see
			// which appearance property changed.
			if ( propId != TimelineViewPropertyIds.None )
				this.NotifyPropChange( propId, propChange );
		} 
		#endregion //OnSubObjectPropChanged

		#region OnDispose
		/// <summary>
		/// Invoked when one or more references to the object are remove via ReleaseReference or ReleaseReference(true)
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The default implementation of this method disposes of the <see cref="HeaderAppearance"/>, <see cref="HeaderHotTrackingAppearance"/>,
		/// <see cref="LabelAppearance"/> and <see cref="DateNavigationButtonAppearance"/> objects if they have been allocated.
		/// </para>
		/// </remarks>
		protected override void OnDispose()
		{
			// Appearances are disposed after the base disposal has run.
			base.OnDispose();

			this.DisposeAppearances();
		} 
		#endregion //OnDispose

		#endregion //Base Class Overrides

		#region Internal
		/// <summary>
		/// The control is set without raising a notification, and without rebinding holders that
		/// were already created.
		/// </summary>
		internal void SetControl(UltraScheduleControlBase control)
		{
			this.control = control;
		}
		#endregion //Internal

		#region ISerializable Members

		#region Constructor

        /// <summary>
        /// Deserializing constructor, used when loading layout information at runtime
        /// </summary>
        protected DateTimeInterval(SerializationInfo info, StreamingContext context)
        {
            // Entries are matched by name, and unknown names are ignored, so layouts with extra or
            // missing entries still load. Appearance holders are read without a control and
            // receive the control's appearance collection only when first accessed through
            // GetAppearance or SetAppearance.
            SerializationInfoEnumerator siEnum = info.GetEnumerator();
            while (siEnum.MoveNext())
            {
                SerializationEntry entry = siEnum.Current;
                switch (entry.Name)
                {
                    case "HeaderAppearance":
                        // The holder array is created on demand. It only exists if at least one
                        // appearance entry was saved.
                        this.CreateAppearanceHolderArray(DateTimeInterval.AppearancePropertyCount);
                        this.appearanceHolders[DateTimeInterval.HeaderAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null);
                        break;
                    case "HeaderHotTrackingAppearance":                       
                        this.CreateAppearanceHolderArray(DateTimeInterval.AppearancePropertyCount);
                        this.appearanceHolders[DateTimeInterval.HeaderHotTrackingAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null);
                        break;
					case "HeaderTextFormat":
						this.headerTextFormat = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;
					case "HeaderTextFormatStyle":
						this.headerTextFormatStyle = (TimelineViewHeaderTextFormatStyle)Utils.DeserializeProperty( entry, typeof( TimelineViewHeaderTextFormatStyle ), TimelineViewHeaderTextFormatStyle.Default );
						break;
                    case "HeaderTextOrientation":
                        this.headerTextOrientation = (TextOrientationInfo)Utils.DeserializeProperty( entry, typeof( TextOrientationInfo ), null );
                        break;
					case "Visible":
						this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), true );
						break;
					case "Interval":
						// When the entry is present but empty, the current DefaultInterval is used
						// as the fallback value. Virtual dispatch from a constructor reaches the
						// derived override before the derived constructor body has run.
						this.interval = (int)Utils.DeserializeProperty(entry, typeof(int), this.DefaultInterval);
						break;

					case "LabelAppearance":
						this.CreateAppearanceHolderArray( DateTimeInterval.AppearancePropertyCount );
						this.appearanceHolders[DateTimeInterval.LabelAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
						break;
					case "LabelText":
						this.labelText = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;
					case "LabelToolTipText":
						this.labelToolTipText = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;

					case "DateNavigationButtonAppearance":
						this.CreateAppearanceHolderArray( DateTimeInterval.AppearancePropertyCount );
						this.appearanceHolders[DateTimeInterval.DateNavigationButtonAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
						break;
					case "DateNavigationButtonAction":
						this.dateNavigationButtonAction = (TimelineViewDateNavigationButtonAction)Utils.DeserializeProperty( entry, typeof( TimelineViewDateNavigationButtonAction ), TimelineViewDateNavigationButtonAction.Default);
						break;
					case "DateNavigationButtonVisibility":
						this.dateNavigationButtonVisibility = (TimelineViewDateNavigationButtonVisibility)Utils.DeserializeProperty( entry, typeof( TimelineViewDateNavigationButtonVisibility ), TimelineViewDateNavigationButtonVisibility.Default );
						break;

                    case "Tag":
                        this.DeserializeTag(entry);
                        break;
                }
            }
        }

		#endregion // Constructor 

		#region GetObjectData		

		/// <summary>
		/// The explicit interface member forwards to an internal virtual so that derived intervals
		/// can append their own entries.
		/// </summary>
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectData( info, context );
		}

		/// <summary>
		/// Each property is written only when it differs from its default. The names written here
		/// must match the names read by the deserializing constructor.
		/// </summary>
		internal virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// GetShouldSerializeAppearance already checks that the array and holder exist, so
			// indexing here cannot hit null.
			if (this.GetShouldSerializeAppearance(HeaderAppearanceIndex))
				Utils.SerializeProperty(info, "HeaderAppearance", this.appearanceHolders[HeaderAppearanceIndex]);

			if (this.GetShouldSerializeAppearance(HeaderHotTrackingAppearanceIndex))
				Utils.SerializeProperty(info, "HeaderHotTrackingAppearance", this.appearanceHolders[HeaderHotTrackingAppearanceIndex]);

			if (this.ShouldSerializeHeaderTextFormat())
				Utils.SerializeProperty(info, "HeaderTextFormat", this.headerTextFormat);

			if (this.ShouldSerializeHeaderTextFormatStyle())
				Utils.SerializeProperty(info, "HeaderTextFormatStyle", this.headerTextFormatStyle);

			if (this.ShouldSerializeHeaderTextOrientation())
				Utils.SerializeProperty(info, "HeaderTextOrientation", this.headerTextOrientation);

			if (this.ShouldSerializeVisible())
				Utils.SerializeProperty(info, "Visible", this.visible);

			if (this.ShouldSerializeInterval())
				Utils.SerializeProperty(info, "Interval", this.interval);

			if (this.GetShouldSerializeAppearance(LabelAppearanceIndex))
				Utils.SerializeProperty(info, "LabelAppearance", this.appearanceHolders[LabelAppearanceIndex]);

			if (this.ShouldSerializeLabelText())
				Utils.SerializeProperty(info, "LabelText", this.labelText);

			if (this.ShouldSerializeLabelToolTipText())
				Utils.SerializeProperty(info, "LabelToolTipText", this.labelToolTipText);

			if (this.GetShouldSerializeAppearance(DateNavigationButtonAppearanceIndex))
				Utils.SerializeProperty(info, "DateNavigationButtonAppearance", this.appearanceHolders[DateNavigationButtonAppearanceIndex]);

			if (this.ShouldSerializeDateNavigationButtonAction())
				Utils.SerializeProperty(info, "DateNavigationButtonAction", this.dateNavigationButtonAction);

			if (this.ShouldSerializeDateNavigationButtonVisibility())
				Utils.SerializeProperty(info, "DateNavigationButtonVisibility", this.dateNavigationButtonVisibility);

            if (this.ShouldSerializeTag())
                this.SerializeTag(info, "Tag");
		}

		#endregion // GetObjectData

		#endregion // ISerializable Members

		#region Cloning

		/// <summary>
		/// Initializes shallow properties from the specified source.
		/// </summary>
		/// <param name="source">Source object to copy.</param>
		public void InitializeFrom( DateTimeInterval source )
		{
			this.InitializeFrom( source, true );
		}

		/// <summary>
		/// Initializes shallow properties from the specified source.
		/// </summary>
		/// <param name="source">Source object to copy.</param>
		/// <param name="notify">Determines whether an event is raised as a result of the initialization.</param>
		public void InitializeFrom( DateTimeInterval source, bool notify )
		{
			// Appearance holders are cloned per slot. Slots that are empty in the source are left
			// as they were on this instance rather than cleared. The cloned holders do not get the
			// property-change handler attached here.
			if (source.appearanceHolders != null && source.appearanceHolders.Length > 0)
			{
				this.CreateAppearanceHolderArray( source.appearanceHolders.Length );

				for (int i = 0, count = source.appearanceHolders.Length; i < count; i++)
				{
					AppearanceHolder currentHolder = source.appearanceHolders[i];

					if ( null == currentHolder )
						continue;

					this.appearanceHolders[i] = currentHolder.Clone();
				}
			}

			// The control and the orientation object are copied by reference. The cached default
			// header format is not copied, so it is recomputed on next use.
			this.control = source.control;
			this.dateNavigationButtonAction = source.dateNavigationButtonAction;
			this.dateNavigationButtonVisibility = source.dateNavigationButtonVisibility;
			this.headerTextFormat = source.headerTextFormat;
			this.headerTextFormatStyle = source.headerTextFormatStyle;
			this.headerTextOrientation = source.headerTextOrientation;
			this.visible = source.visible;
			this.interval = source.interval;
			this.labelText = source.labelText;
			this.labelToolTipText = source.labelToolTipText;
			this.tagValue = source.tagValue;

			// A single InitializeFrom notification is raised instead of one per property, and only
			// when requested.
			if (notify)
				this.NotifyPropChange( TimelineViewPropertyIds.DateTimeInterval_InitializeFrom );
		} 

		/// <summary>
		/// Returns a copy of this object.
		/// </summary>
		/// <returns>A copy of this object.</returns>
		/// <remarks>
		/// <p class="body">The Clone() methods create a new object of this type and initialize it with shallow copies of the properties from this object.</p>
		/// </remarks>
		public virtual DateTimeInterval Clone()
		{
			// Concrete intervals are expected to override this and return their own type.
			throw new System.NotSupportedException();
		} 
		#endregion //Cloning

		#region Constants

		private const int AppearancePropertyCount = 4;
		private const int HeaderAppearanceIndex = 0;
		private const int HeaderHotTrackingAppearanceIndex = 1;
		private const int LabelAppearanceIndex = 2;
		private const int DateNavigationButtonAppearanceIndex = 3;

		#endregion //Constants
	}
    #endregion // DateTimeInterval
}
