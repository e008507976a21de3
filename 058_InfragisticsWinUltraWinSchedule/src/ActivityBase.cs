using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinSchedule
{
    #region ActivityBase abstract class
	/// <summary>
	/// <see cref="ActivityBase"/> provides a base class for activities
	/// associated with an temporal <see cref="Owner"/>.
	/// </summary>
	public abstract partial class ActivityBase :
        Shared.SubObjectBase, System.IComparable<ActivityBase>, IActivity
	{
		#region Constants

		// We use integer precission for some of our constants
		//
        /// <summary>
        /// Defines the hour constant.
        /// </summary>
        protected internal const int HoursPerDay = 24;

        /// <summary>
        /// Defines the minute constant.
        /// </summary>
        protected internal const int MinutesPerDay = 1440; // 24*60
		/// <summary>
		/// Defines the second constant.
		/// </summary>
		protected internal const int SecondsPerDay = 86400; // 24*60*60

		#endregion Constants
		#region Constructor

        internal ActivityBase() { }

		#endregion Constructor
		#region Private/Internal Methods

		/// <summary>
		/// With minusOneSecond, the result stops one second short of the full span. For example,
		/// 00:00 plus one day gives 23:59:59 on the same date instead of midnight on the next day.
		/// </summary>
		internal static void Add(ref DateTime value, TimeSpan span, bool minusOneSecond)
		{
			if (minusOneSecond)
				ActivityBase.SubtractOneSecond(ref span);

			value = value.Add(span);
		}

		internal static void SubtractOneSecond(ref TimeSpan value)
		{
			value = value.Subtract(ActivityBase.OneSecond);
		}

		/// <summary>
		/// MaxValue is returned unchanged because rounding it up would pass DateTime.MaxValue and
		/// throw. Values already on a whole minute are also returned as they are.
		/// </summary>
		internal static DateTime Ceiling(DateTime value)
		{
			if (value == DateTime.MaxValue)
				return value;

			TimeSpan time = value.TimeOfDay;

			// A time that is not on a whole minute is rounded up to the next minute on the same
			// date. For example, 10:15:30 becomes 10:16:00.
			if (time.TotalMilliseconds % (1000.0*60.0) != 0.0)
			{
				time = Ceiling(time);
				value = value.Date.Add(time);
			}

			return value;
		}

		internal static TimeSpan Floor(TimeSpan value)
		{
			// Truncates toward zero. For example, 90.5 seconds becomes 1 minute; for negative
			// spans, (int) rounds toward zero rather than downward.
			return value.TotalMilliseconds % (1000.0*60.0) == 0.0
				? value
				: TimeSpan.FromMinutes((int)value.TotalMinutes);
		}

		internal static TimeSpan Ceiling(TimeSpan value)
		{
			// For example, 90.5 seconds becomes 2 minutes. A whole-minute value is returned
			// unchanged.
			return value.TotalMilliseconds % (1000.0*60.0) == 0.0
				? value
				: TimeSpan.FromMinutes((int)Math.Ceiling(value.TotalMinutes));
		}

        internal class SortComparer : System.Collections.Generic.IComparer<ActivityBase>
        {
            int System.Collections.Generic.IComparer<ActivityBase>.Compare(ActivityBase x, ActivityBase y)
            {
                // Treats a null on either side as equal, so nulls do not throw but their order in
                // a sort is not defined.
                if (x != null && y != null)
                    return x.CompareTo(y);

                return 0;
            }
        }

		#endregion Private/Internal Methods
		#region Public Methods

        /// <summary>
        /// Compares the current <see cref="ActivityBase"/> with another <see cref="ActivityBase"/> to determine which should be displayed before the other.
        /// </summary>
        /// <param name="other">The <see cref="ActivityBase"/> to compare.</param>
        /// <returns>
        /// 	Returns a signed number indicating the relative values of this instance and the value parameter.
        /// 	<list type="table">
        /// 		<listheader>
        /// 			<term> Value</term><description> Description</description>
        /// 		</listheader>
        /// 		<item>
        /// 			<term> Less than zero</term><description> The <see cref="Start"/> property of this instance precedes the <see cref="Start"/> property of <see cref="ActivityBase"/>.</description>
        /// 		</item>
        /// 		<item>
        /// 			<term> Zero</term><description> The <see cref="Start"/> property of this instance is same as <see cref="Start"/> property of <see cref="ActivityBase"/>.</description>
        /// 		</item>
        /// 		<item>
        /// 			<term> Greater than zero</term><description> The <see cref="Start"/> property of this instance follows <see cref="ActivityBase"/>.</description>
        /// 		</item>
        /// 	</list>
        /// </returns>
		public int CompareTo(ActivityBase other)
		{
			ActivityBase a = this;
			ActivityBase b = other;

			// A null other compares as equal, not as greater.
			if (b == null)
				return 0;

			DateTime start = a.Start;
			DateTime otherStart = b.Start;

			// compare by Start
			//
			if (start != otherStart)
				return start.CompareTo(otherStart);

			// When the starts are equal, the shorter activity sorts first. For example, a
			// 30-minute item comes before a 1-hour item.
			TimeSpan span        = a.Span;
			TimeSpan otherSpan   = b.Span;

			// compare by Span
			//
			if (span != otherSpan)
				return span.CompareTo(otherSpan);

			DefaultableBoolean isAllDay      = a.IsAllDayEvent;
			DefaultableBoolean otherIsAllDay = b.IsAllDayEvent;

			// All-day ordering applies only when both flags are set and they differ. When either
			// flag is Default, the comparison falls through to the text.
			if (
				isAllDay      != DefaultableBoolean.Default &&
				otherIsAllDay != DefaultableBoolean.Default &&
				isAllDay      != otherIsAllDay)
			{
				// all day events always go first
				//
				return isAllDay == DefaultableBoolean.True
					? -1
					:  1;
			}

			// If both texts are equal ignoring case, the comparison moves on to the weight.
			// Otherwise the culture-sensitive, case-sensitive comparison decides the order, and a
			// null Text sorts before a non-null one.
			string text       = a.Text;
			string otherText  = b.Text;

			// compare by text
			//
			if (!string.Equals(text, otherText, StringComparison.InvariantCultureIgnoreCase))
				return string.Compare(text, otherText);

			int sortWeight       = a.SortWeight;
			int otherSortWeight  = b.SortWeight;

			// compare by SortWeight
			//
			return sortWeight.CompareTo(otherSortWeight);
		}

		#endregion Public Methods
		#region Public Properties

		/// <summary>
		/// Returns the time between <see cref="Start"/> and <see cref="End"/>.
		/// </summary>
		public TimeSpan Span
		{
			get
			{
				// Negative when End precedes Start.
				return this.End.Subtract(this.Start);
			}
		}

        /// <summary>
        /// Default means not specified, so the base type never takes part in the all-day ordering
        /// in CompareTo.
        /// </summary>
        internal virtual DefaultableBoolean IsAllDayEvent
        {
            get { return DefaultableBoolean.Default; }
        }

        #region VisibleResolved

        /// <summary>
        /// Returns the resolved visible state of the object
		/// based on our parent's state.
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note:</b>The Visible property indicates whether the object is visible or not.</p>
        /// <p class="body">A parent object may cause an object to not be visible even when its Visible property is set to True. 
        /// If an objects visible state depends on its parent this property resolves the visible state of the object as a whole. Check this property to verify that an object is actually visible, taking any parent or dependent visibility properties into account.</p>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool VisibleResolved
        {
            get { return this.Visible; }
        }

        #endregion //VisibleResolved
		#endregion Public Properties
		#region Abstract Members

		/// <summary>
		/// Returns the start <see cref="System.DateTime"/>. This member is <see langword="abstract"/>.
		/// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract DateTime Start { get;}

		/// <summary>
		/// Returns the end <see cref="System.DateTime"/>. This member is <see langword="abstract"/>.
		/// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract DateTime End { get;}

		/// <summary>
		/// Returns the <see cref="Infragistics.Win.UltraWinSchedule.Owner"/> associated with this instance. This member is <see langword="abstract"/>.
		/// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract Owner Owner { get;set;}

		/// <summary>
		/// Returns the text of this instance. This member is <see langword="abstract"/>.
		/// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract string Text { get;}

		internal abstract int SortWeight				{ get; }
		internal abstract SelectedActivitiesCollectionBase 		GetSelectionCollection(UltraCalendarInfo calendarInfo);

		/// <summary>
		/// Returns or sets a boolean that determines the visibility of this instance. This member is <see langword="abstract"/>.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract bool Visible { get; set; }

		internal abstract ActivityTypeEnum ActivityType { get; }

		/// <summary>
		/// Returns a boolean that determines whether this instance is selected. This member is <see langword="abstract"/>.
		/// </summary>
		public abstract bool IsSelected { get; }
        #endregion Abstract Members
		#region Protected Members
        /// <summary>
        /// Defines the one second constant.
        /// </summary>
        protected internal static readonly TimeSpan OneSecond = TimeSpan.FromSeconds(1);

		/// <summary>
		/// Defines the one minute constant.
		/// </summary>
		protected internal static readonly TimeSpan OneMinute = TimeSpan.FromMinutes(1);

		/// <summary>
		/// Defines the one hour constant.
		/// </summary>
		protected internal static readonly TimeSpan OneHour = TimeSpan.FromHours(1);

		/// <summary>
		/// Defines the one day constant.
		/// </summary>
		protected internal static readonly TimeSpan OneDay = TimeSpan.FromDays(1);

		internal virtual bool IsSameAs(ActivityBase activity)
		{
			if (activity == null)
				return false;

			// Compares by reference; derived types may widen this.
			return activity == this;
		}


		#endregion Protected Members

		#region IComparable<ActivityBase> Members

		int IComparable<ActivityBase>.CompareTo(ActivityBase other)
		{
			return this.CompareTo(other);
		}

		#endregion
	}
    #endregion
}
