/*
 * Abstract base for indicator elements drawn inside an appointment element. It adds one thing to
 * its base: a way to reach the appointment through the element's context lookup.
 */
using System;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    /// <summary>
    /// Base class for elements that display an indicator within an appointment.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public abstract class AppointmentIndicatorUIElementBase : ActivityIndicatorUIElementBase
    {
        #region Constructor

        /// <summary>
        /// Requires the owning AppointmentUIElement as parent, so every indicator sits inside an
        /// appointment element.
        /// </summary>
        public AppointmentIndicatorUIElementBase(AppointmentUIElement parent) : base(parent) { }
        #endregion // Constructor

        #region Properties

        #region Public Properties

        #region Appointment

        public Appointment Appointment
        {
            // No appointment is stored here; each read asks GetContext for an Appointment. The
            // result is null when the lookup finds nothing or finds something that is not an
            // Appointment.
            get { return this.GetContext(typeof(Appointment)) as Appointment; }
        }
        #endregion // Appointment

        #endregion // Public Properties

        #endregion // Properties
    }
}
