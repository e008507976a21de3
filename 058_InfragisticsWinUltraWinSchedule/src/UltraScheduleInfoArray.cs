using Infragistics.Shared;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraScheduleInfoArray

    /// <summary>
    /// Serializable array class that is used to specify the elements associated with a given UltraCalendarInfo value.
    /// Please see the documentation of the CalendarInfo against which the collection is to be used for further information.
    /// </summary>
    [Serializable()]
    public abstract class UltraScheduleInfoArray : SubObjectsArrayBase, ISerializable
    {
        private UltraCalendarInfo owningCalendarInfo = null;

        #region Constructor

        internal UltraScheduleInfoArray(UltraCalendarInfo owningCalendarInfo, int dimensions)
            : base(dimensions)
        {
            this.owningCalendarInfo         = owningCalendarInfo;
        }

        #endregion //Constructor
        
        #region Deserialization Constructor

        /// <summary>
        /// Constructor needed for deserialization.
        /// </summary>
        /// <param name="info">SerializationInfo.</param>
        /// <param name="context">StreamingContext.</param>
        protected UltraScheduleInfoArray(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion //Deserialization Constructor
    
        #region Base class overrides

        #region Internal methods

        #region IsDesignMode

        /// <summary>
        /// Determines whether in design mode.
        /// </summary>
        /// <returns>true if in design mode. Since all these collections rely on being tied to an owning CalendarInfo
        /// we'll return true if the owning CalendarInfo is in design mode.</returns>
        protected override bool IsDesignMode()
        {
            // Design mode is taken from the owning calendar info. An array without an owner is
            // never in design mode.
            return this.CalendarInfo != null && this.CalendarInfo.IsDesignMode;
        }

        #endregion //IsDesignMode

        #region InitSubObject

        /// <summary>
        /// Used to initialize a SubObjectBase.
        /// </summary>
        /// <param name="subObject">The new item.</param>
        protected override void InitSubObject(SubObjectBase subObject)
        {
            // Items added before an owner is set are left uninitialized until InitCalendarInfo
            // runs.
            if (this.CalendarInfo != null)
                this.InitializeSubObject(subObject, this.CalendarInfo);
        }

        #endregion //InitSubObject

        #endregion //Internal methods
    
        #endregion //Base class overrides

        #region Properties

        #region CalendarInfo

        /// <summary>
        /// Returns the owning CalendarInfo.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <b>Note:</b> This object is only accessible through the <see cref="UltraCalendarInfo"/> object.
        /// </p>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public UltraCalendarInfo CalendarInfo { get { return this.owningCalendarInfo; } }

        #endregion //CalendarInfo

        #endregion //Properties

        #region Methods
        #region Internal Methods

        #region InitCalendarInfo

        internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
        {
            this.owningCalendarInfo     = calendarInfo;

            // iterate over the items and set the owning calendar in each
            for (int i = 0; i < this.Count; i++)
            {
                // GetItem is offset by ArrayBase, because the index here is zero-based and the
                // array's base may differ.
                SubObjectBase subObject = this.GetItem(i + this.ArrayBase, false);
                if (subObject != null)
                {
                    this.InitializeSubObject(subObject, calendarInfo);
                    // Each call subscribes the handler again, so calling this more than once on
                    // the same items adds duplicate handlers.
                    subObject.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }                

            }
        }

        #endregion //InitCalendarInfo

        #region InitializeSubObject

        protected abstract void InitializeSubObject(SubObjectBase subObject, UltraCalendarInfo owningCalendarInfo );

        #endregion //InitializeSubObject

        #endregion //Internal Methods
        #endregion //Methods
    }     

    #endregion UltraScheduleInfoArray
}
