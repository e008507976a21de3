using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Permissions;

using Infragistics.Shared;
   

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraDayViewKeyActionMapping
    /// <summary>
    /// Represents an item in the UltraDayView's KeyActionMappings collection
    /// </summary>
    /// <seealso cref="UltraDayViewAction"/>
    /// <seealso cref="UltraDayViewKeyActionMappingsCollection"/>
    public class UltraDayViewKeyActionMapping : KeyActionMappingBase
    {
        /// <summary>
        /// Contructor for the UltraDayViewKeyActionMapping class.
        /// </summary>
        /// <param name="keyCode">The key against which the combinations of states and special keys is checked.</param>
        /// <param name="actionCode">The action code associated with this mapping.</param>
        /// <param name="stateDisallowed">The state(s) in which this mapping should be ignored.</param>
        /// <param name="stateRequired">State which must exist for this mapping to be valid.</param>
        /// <param name="specialKeysDisallowed">State(s) during which this mapping should be ignored.</param>
        /// <param name="specialKeysRequired">Special keys which must be in effect for this mapping to be valid.</param>
        public UltraDayViewKeyActionMapping(
            Keys keyCode,
            UltraDayViewAction actionCode,
            UltraDayViewState stateDisallowed,
            UltraDayViewState stateRequired,
            SpecialKeys specialKeysDisallowed,
            SpecialKeys specialKeysRequired)
            : base(keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired)
        {}


        #region Properties


        /// <summary>
        /// Gets or sets the action code associated with this mapping.
        /// </summary>
        public new UltraDayViewAction ActionCode
        {
            get { return (UltraDayViewAction)base.ActionCode; }
            set
            {
                // Rejects any number that is not a defined action, because an enum property
                // accepts any integer value.
                if (!Enum.IsDefined(typeof(UltraDayViewAction), value))
                    throw new System.ArgumentException(SR.GetString("LE_ArgumentException_84"));

                base.ActionCode = value;
            }
        }


        /// <summary>
        /// Gets or sets which state(s) in which this mapping should be ignored.
        /// </summary>
        public new UltraDayViewState StateDisallowed
        {
            get { return (UltraDayViewState)base.StateDisallowed; }
            // States are kept as long in the base class, so the cast keeps their flag bits
            // unchanged.
            set { base.StateDisallowed = (long)value; }
        }

        /// <summary>
        /// Gets or sets the state(s) which must exist for this mapping to be valid.
        /// </summary>
        public new UltraDayViewState StateRequired
        {
            get { return (UltraDayViewState)base.StateRequired; }
            set { base.StateRequired = (long)value; }
        }
        #endregion //Properties
    }
    #endregion //UltraDayViewKeyActionMapping
}
