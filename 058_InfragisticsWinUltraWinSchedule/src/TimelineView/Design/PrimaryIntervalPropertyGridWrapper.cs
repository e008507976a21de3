using System;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;
namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
    #region PrimaryIntervalPropertyGridWrapper Class

  /// <summary>
  /// Exposes a DateTimeInterval to the property grid under localized names and categories. Every
  /// getter, setter, ShouldSerialize and Reset call forwards to the wrapped interval, so edits made
  /// through the grid change that interval directly.
  /// </summary>
  internal class PrimaryIntervalPropertyGridWrapper
  {
    #region Member Variables

    /// <summary>
    /// Protected so that the date and time subclasses can re-expose it as their concrete type. This
    /// class never checks the field for null, so it must be set before any member is used.
    /// </summary>
    protected DateTimeInterval dateTimeInterval = null;

    #endregion // Member Variables

    #region Constructor

    public PrimaryIntervalPropertyGridWrapper( DateTimeInterval dateTimeInterval )
    {
      this.dateTimeInterval = dateTimeInterval;
    }

    #endregion // Constructor

    #region Properties Wrapper

    #region Interval WRAPPER

    [LocalizedDescription( "LD_DateTimeInterval_Interval" )]
    [LocalizedCategory( "LC_DateTimeInterval_Interval" )]
    public int Interval
    {
      // The Interval property has no storage of its own; it reads and writes the wrapped interval.
      get { return this.dateTimeInterval.Interval; }
      set { this.dateTimeInterval.Interval = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="Interval"/> property.
    /// </summary>
    /// <returns>
    /// True when the interval is non-zero and differs from its default value.
    /// </returns>
    protected bool ShouldSerializeInterval()
    {
      // The value is read through the wrapper property, so it is the same value the grid displays.
      int currentInterval = this.Interval;
      // Zero is never persisted, even when it differs from the default. For example, with a
      // default of 1, a value of 0 is not serialized and a value of 2 is.
      return currentInterval != this.dateTimeInterval.DefaultInterval && currentInterval != 0;
    }

    /// <summary>
    /// Resets the Interval to its default value
    /// </summary>
    public void ResetInterval()
    {
      // ResetInterval delegates so that the default is defined in one place, on the interval.
      this.dateTimeInterval.ResetInterval();
    }

    #endregion // Interval WRAPPER

    #region HeaderAppearance WRAPPER
		
		/// <summary>
		/// The header and label members below use the same forwarding pattern: a property plus
		/// ShouldSerialize and Reset methods, found by name through the designer's naming
		/// convention.
		/// </summary>
		[LocalizedDescription( "LD_DateTimeInterval_HeaderAppearance" )]
    [LocalizedCategory( "LC_DateTimeInterval_Header" )]
    public AppearanceBase HeaderAppearance
    {
      get { return this.dateTimeInterval.HeaderAppearance; }
      set { this.dateTimeInterval.HeaderAppearance = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="HeaderAppearance"/> property.
    /// </summary>
    protected bool ShouldSerializeHeaderAppearance( )
    {
      return this.dateTimeInterval.ShouldSerializeHeaderAppearance( );
    }

    /// <summary>
    /// Resets the <see cref="HeaderAppearance"/> property to its default value.
    /// </summary>
    public void ResetHeaderAppearance( )
    {
      this.dateTimeInterval.ResetHeaderAppearance( );
    }

    #endregion // HeaderAppearance WRAPPER

    #region HeaderHotTrackingAppearance WRAPPER

    [LocalizedDescription( "LD_DateTimeInterval_HeaderHotTrackingAppearance" )]
    [LocalizedCategory( "LC_DateTimeInterval_Header" )]
    public AppearanceBase HeaderHotTrackingAppearance
    {
      get { return this.dateTimeInterval.HeaderHotTrackingAppearance; }
      set { this.dateTimeInterval.HeaderHotTrackingAppearance = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="HeaderHotTrackingAppearance"/> property.
    /// </summary>
    protected bool ShouldSerializeHeaderHotTrackingAppearance()
    {
      return this.dateTimeInterval.ShouldSerializeHeaderHotTrackingAppearance();
    }

    /// <summary>
    /// Resets the <see cref="HeaderHotTrackingAppearance"/> property to its default value.
    /// </summary>
    public void ResetHeaderHotTrackingAppearance()
    {
      this.dateTimeInterval.ResetHeaderHotTrackingAppearance();
    }

    #endregion // HeaderHotTrackingAppearance WRAPPER

    #region HeaderTextFormat WRAPPER

    /// <summary>
    /// The format editor inspects the grid instance to decide which kind of format list to offer.
    /// It recognises the date and time wrapper subclasses, not this base type.
    /// </summary>
    [System.ComponentModel.Editor( typeof(DateTimeFormatTypeEditor), typeof( System.Drawing.Design.UITypeEditor) )]
    [LocalizedDescription( "LD_DateTimeInterval_HeaderTextFormat" )]
    [LocalizedCategory( "LC_DateTimeInterval_Header" )]
    public string HeaderTextFormat
    {
      get { return this.dateTimeInterval.HeaderTextFormat; }
      set { this.dateTimeInterval.HeaderTextFormat = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="HeaderTextFormat"/> property.
    /// </summary>
    protected bool ShouldSerializeHeaderTextFormat( )
    {
      return this.dateTimeInterval.ShouldSerializeHeaderTextFormat( );
    }		
		
    /// <summary>
    /// Resets the HeaderTextFormat property to its default value
    /// </summary>
    public void ResetHeaderTextFormat( )
    {
      this.dateTimeInterval.ResetHeaderTextFormat( );
    }

    #endregion // HeaderTextFormat WRAPPER

    #region HeaderTextFormatStyle WRAPPER

    [LocalizedDescription( "LD_DateTimeInterval_HeaderTextFormatStyle" )]
    [LocalizedCategory( "LC_DateTimeInterval_Header" )]
    public TimelineViewHeaderTextFormatStyle HeaderTextFormatStyle
    {
      get { return this.dateTimeInterval.HeaderTextFormatStyle; }
      set { this.dateTimeInterval.HeaderTextFormatStyle = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="HeaderTextFormatStyle"/> property.
    /// </summary>
    protected bool ShouldSerializeHeaderTextFormatStyle( )
    {
      return this.dateTimeInterval.ShouldSerializeHeaderTextFormatStyle( );
    }

    /// <summary>
    /// Resets <see cref="HeaderTextFormatStyle"/> property to its default value.
    /// </summary>
    public void ResetHeaderTextFormatStyle( )
    {
      this.dateTimeInterval.ResetHeaderTextFormatStyle();
    }

    #endregion // HeaderTextFormatStyle WRAPPER
	
    #region HeaderTextOrientation WRAPPER

    [LocalizedDescription( "LD_DateTimeInterval_HeaderTextOrientation" )]
    [LocalizedCategory( "LC_DateTimeInterval_Header" )]
    public TextOrientationInfo HeaderTextOrientation
    {
      get { return this.dateTimeInterval.HeaderTextOrientation; }
      set { this.dateTimeInterval.HeaderTextOrientation = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="HeaderTextOrientation"/> property.
    /// </summary>
    protected bool ShouldSerializeHeaderTextOrientation( )
    {
      return this.dateTimeInterval.ShouldSerializeHeaderTextOrientation( );
    }

    /// <summary>
    /// Resets <see cref="HeaderTextOrientation"/> property to its default value.
    /// </summary>
    public void ResetHeaderTextOrientation( )
    {
      this.dateTimeInterval.ResetHeaderTextOrientation();
    }

    #endregion // HeaderTextOrientation WRAPPER

    #region LabelAppearance WRAPPER

    [LocalizedDescription( "LD_DateTimeInterval_LabelAppearance" )]
    [LocalizedCategory( "LC_DateTimeInterval_Label" )]
    public AppearanceBase LabelAppearance
    {
      get { return this.dateTimeInterval.LabelAppearance; }
      set { this.dateTimeInterval.LabelAppearance = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="LabelAppearance"/> property.
    /// </summary>
    protected bool ShouldSerializeLabelAppearance( )
    {
      return this.dateTimeInterval.ShouldSerializeLabelAppearance( );
    }

    /// <summary>
    /// Resets the <see cref="LabelAppearance"/> property to its default value.
    /// </summary>
    public void ResetLabelAppearance( )
    {
      this.dateTimeInterval.ResetLabelAppearance();
    }

    #endregion // LabelAppearance WRAPPER

    #region LabelText WRAPPER

    [LocalizedDescription( "LD_DateTimeInterval_LabelText" )]
    [LocalizedCategory( "LC_DateTimeInterval_Label" )]
    public string LabelText
    {
      get { return this.dateTimeInterval.LabelText; }
      set { this.dateTimeInterval.LabelText = value; }
    }

    /// <summary>
    /// Indicates whether to serialize the <see cref="LabelText"/> property.
    /// </summary>
    protected bool ShouldSerializeLabelText( )
    {
      return this.dateTimeInterval.ShouldSerializeLabelText( );
    }

    /// <summary>
    /// Resets <see cref="LabelText"/> property to its default value.
    /// </summary>
    public void ResetLabelText( )
    {
      this.dateTimeInterval.ResetLabelText();
    }

    #endregion // LabelText WRAPPER

		#region LabelToolTipText WRAPPER

		[LocalizedDescription( "LD_DateTimeInterval_LabelToolTipText" )]
		[LocalizedCategory( "LC_DateTimeInterval_Label" )]
		public string LabelToolTipText
		{
			get { return this.dateTimeInterval.LabelToolTipText; }
			set { this.dateTimeInterval.LabelToolTipText = value; }
		}

		/// <summary>
		/// Indicates whether to serialize the <see cref="LabelToolTipText"/> property.
		/// </summary>
		protected bool ShouldSerializeLabelToolTipText( )
		{
			return this.dateTimeInterval.ShouldSerializeLabelToolTipText( );
		}

		/// <summary>
		/// Resets <see cref="LabelToolTipText"/> property to its default value.
		/// </summary>
		public void ResetLabelToolTipText( )
		{
			this.dateTimeInterval.ResetLabelToolTipText( );
		}

		#endregion // LabelToolTipText WRAPPER

    #endregion // Properties Wrapper
  }

  /// <summary>
  /// Wrapper for date intervals that adds the SynchronizingDate property, which exists only on
  /// DateInterval.
  /// </summary>
  internal class PrimaryIntervalPropertyGridWrapperDateInterval : PrimaryIntervalPropertyGridWrapper
  {
    /// <summary>
    /// Taking a DateInterval here guarantees that the DateInterval property below never yields null
    /// from its cast.
    /// </summary>
    public PrimaryIntervalPropertyGridWrapperDateInterval( DateInterval dateInterval )
      : base( dateInterval )
    {
    }

    public DateInterval DateInterval
    {
      get
      {
        // The cast uses "as", so it yields null if the field held another type. The constructor
        // only allows a DateInterval.
        return this.dateTimeInterval as DateInterval;
      }
    }

    #region SynchronizingDate WRAPPER
		
		/// <summary>
		/// SynchronizingDate is grouped under the same Interval category as the Interval property.
		/// </summary>
		[LocalizedDescription( "LD_DateInterval_SynchronizingDate" )]
    [LocalizedCategory( "LC_DateTimeInterval_Interval" )]
		public DateTime SynchronizingDate
		{
			get { return this.DateInterval.SynchronizingDate; }
			set { this.DateInterval.SynchronizingDate = value; }
		}
		
		#region ShouldSerializeSynchronizingDate

		/// <summary>
		/// Determines whether to persist <see cref="SynchronizingDate"/> property. 
		/// </summary>
		protected bool ShouldSerializeSynchronizingDate( )
		{
			return this.DateInterval.ShouldSerializeSynchronizingDate( );
		}
		
		#endregion // ShouldSerializeSynchronizingDate
		
		#region ResetSynchronizingDate

		/// <summary>
		/// Resets the <see cref="SynchronizingDate"/> property to its default value.
		/// </summary>
		public void ResetSynchronizingDate( )
		{
			this.DateInterval.ResetSynchronizingDate( );
		}
		
		#endregion // ResetSynchronizingDate

    #endregion // SynchronizingDate WRAPPER
  }

  /// <summary>
  /// Wrapper for time intervals. Its main role is to let the format editor recognise a time
  /// interval behind the wrapper.
  /// </summary>
  internal class PrimaryIntervalPropertyGridWrapperTimeInterval : PrimaryIntervalPropertyGridWrapper
  {
    public PrimaryIntervalPropertyGridWrapperTimeInterval( TimeInterval timeInterval )
      : base( timeInterval )
    {
    }

    public TimeInterval TimeInterval
    {
      get
      {
        // The cast yields null only if the field were reassigned to another type, because the
        // constructor takes a TimeInterval.
        return this.dateTimeInterval as TimeInterval;
      }
    }
  }

  #endregion // PrimaryIntervalPropertyGridWrapper Class
}
