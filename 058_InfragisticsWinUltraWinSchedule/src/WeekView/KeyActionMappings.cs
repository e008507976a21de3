/*
 * Builds the week view's keyboard table: a collection of KeyActionMapping entries, each tying a
 * key plus modifier and control-state conditions to an UltraWeekViewAction. LoadDefaultMappings
 * fills it with 17 default entries in a fixed order, and CreateActionStateMappingsCollection
 * supplies a separate table of disallowed and required state masks for each of those 17 actions,
 * stored as long values like the base class keeps them. The typed indexer and GetEnumerator call
 * VerifyMappingsAreLoaded before reaching storage and cast stored items back to KeyActionMapping,
 * so callers get typed entries without casting.
 */
using System;
using System.Windows.Forms;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// Exposes a collection of <see cref="KeyActionMapping"/> objects.
	/// </summary>
	public class KeyActionMappings : KeyActionMappingsBase
	{
		#region Constants

		/// <summary>
		/// Handed straight to the KeyActionMappingsBase constructor; LoadDefaultMappings itself
		/// adds 17 entries.
		/// </summary>
		private const int			NumberOfKeyMappings = 75;

		#endregion Constants

		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="KeyActionMappings"/> instance.
		/// </summary>
		public KeyActionMappings()
			:
			base(NumberOfKeyMappings)
		{
		}
		#endregion Constructor

		#region Base class overrides

		#region LoadDefaultMappings
		/// <summary>
		///  Loads default key mappings into collection.
		/// </summary>
		public override void LoadDefaultMappings()
		{
            // Each row reads key, action, states that must not be set, states that must all be
            // set, modifier keys that must not be held, modifier keys that must be held. Several
            // keys share rows and are told apart by these masks: Tab maps to NextActivityByTab
            // when Shift is not held and to PreviousActivityByTab when it is, with Alt excluded
            // from both. Enter has three rows, for the appointment dialog, for saving an activity
            // edit and for adding a new appointment, each with different state masks. F2, Escape,
            // Enter and Delete disallow SpecialKeys.All, so any key in that set being held rules
            // them out.
            KeyActionMapping[] keyMappingsArray = new KeyActionMapping[]
            {
                new KeyActionMapping(Keys.Down,     UltraWeekViewAction.NextDay,					UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day | UltraWeekViewState.NextDayIsInMinMaxRange,			SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.Up,       UltraWeekViewAction.PreviousDay,				UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day | UltraWeekViewState.PreviousDayIsInMinMaxRange,			SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.Right,    UltraWeekViewAction.DayToTheRight,				UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day,															SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.Left,     UltraWeekViewAction.DayToTheLeft,				UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day,															SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.Home,     UltraWeekViewAction.FirstDayInWeek,				UltraWeekViewState.DayFirst | UltraWeekViewState.ActivityInEditMode,	UltraWeekViewState.Day,															SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.End,      UltraWeekViewAction.LastDayInWeek,				UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day,															SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.Prior,    UltraWeekViewAction.ScrollUpByLargeChange,		UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day,															SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.Next,     UltraWeekViewAction.ScrollDownByLargeChange,	UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day,															SpecialKeys.Alt,		SpecialKeys.None),
                new KeyActionMapping(Keys.Tab,      UltraWeekViewAction.NextActivityByTab,			UltraWeekViewState.None,                            UltraWeekViewState.Day,															SpecialKeys.Alt | SpecialKeys.Shift,		SpecialKeys.None),
                new KeyActionMapping(Keys.Tab,      UltraWeekViewAction.PreviousActivityByTab,		UltraWeekViewState.None,                            UltraWeekViewState.Day,															SpecialKeys.Alt,        SpecialKeys.Shift),
                new KeyActionMapping(Keys.Space,    UltraWeekViewAction.ToggleDaySelection,			UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day,															SpecialKeys.Alt | SpecialKeys.Shift,       SpecialKeys.Ctrl),
                new KeyActionMapping(Keys.F2,       UltraWeekViewAction.EnterEditMode,				UltraWeekViewState.ActivityInEditMode | UltraWeekViewState.ActivityIsLocked, UltraWeekViewState.Day,												SpecialKeys.All,        SpecialKeys.None),
                new KeyActionMapping(Keys.Escape,   UltraWeekViewAction.ExitEditModeAndCancelChanges,UltraWeekViewState.None,                            UltraWeekViewState.ActivityInEditMode,											SpecialKeys.All,        SpecialKeys.None),
                new KeyActionMapping(Keys.Enter,    UltraWeekViewAction.DisplayAppointmentDialog,	UltraWeekViewState.ActivityInEditMode | UltraWeekViewState.PivotItemIsDay,	UltraWeekViewState.PivotItemIsActivity | UltraWeekViewState.SelectedAppointments | UltraWeekViewState.AutoAppointmentDialogEnabled,	SpecialKeys.All,        SpecialKeys.None),
                new KeyActionMapping(Keys.Enter,    UltraWeekViewAction.ExitEditModeAndSaveChanges, UltraWeekViewState.NoteInEditMode,                  UltraWeekViewState.ActivityInEditMode,											SpecialKeys.All,        SpecialKeys.None),
                new KeyActionMapping(Keys.Enter, 	UltraWeekViewAction.AddNewAppointment,			UltraWeekViewState.ActivityInEditMode,              UltraWeekViewState.Day | UltraWeekViewState.NoSelectedActivities,				SpecialKeys.All,        SpecialKeys.None),
                new KeyActionMapping(Keys.Delete,	UltraWeekViewAction.RemoveSelectedActivities,	UltraWeekViewState.ActivityInEditMode | UltraWeekViewState.PivotItemIsDay, UltraWeekViewState.PivotItemIsActivity,	SpecialKeys.All,        SpecialKeys.None),
            };

            // Entries go in strictly in array order, so later rows for the same key sit after
            // earlier ones in the collection.
            for (int i = 0; i < keyMappingsArray.Length; i++)
			{
				// Uses the base Add rather than the typed indexer, which would first call
				// VerifyMappingsAreLoaded.
				base.Add(keyMappingsArray[i]);
			}
		}
		#endregion LoadDefaultMappings
		#endregion Base class overrides

		#region Index property

		/// <summary>
		/// Gets or sets key mapping element at the specified position in collection.
		/// </summary>
		public new KeyActionMapping this[int index]
		{
			// Hides the base indexer so callers get KeyActionMapping without casting.
			get
			{
				// Runs before every read, so any work VerifyMappingsAreLoaded does happens before
				// the item is fetched.
				VerifyMappingsAreLoaded();

				// The cast throws InvalidCastException if the stored item is not a
				// KeyActionMapping.
				return (KeyActionMapping)GetItem(index);
			}
			// Replaces the entry in place; the collection's count and the other entries are
			// unchanged.
			set
			{
				// Same check as the getter, so writes also go through VerifyMappingsAreLoaded
				// first.
				VerifyMappingsAreLoaded();

				// Writes through the underlying List directly rather than through Add, replacing
				// the item at that index.
				this.List[index] = value;
			}
		}
		#endregion Index property

		#region GetEnumerator

		/// <summary>
		/// Returns a type-safe collection enumerator.
		/// </summary>
		/// <returns>
		/// Returns a type-safe collection enumerator.
		/// </returns>
		public new KeyActionMappingEnumerator GetEnumerator()
		{
			// Because this public method hides the base one, a foreach over a variable typed
			// KeyActionMappings binds here and its loop variable is typed by
			// KeyActionMappingEnumerator.Current.
			VerifyMappingsAreLoaded();

			// The enumerator wraps this collection itself rather than a copy of its items.
			return new KeyActionMappingEnumerator(this);
		}
		#endregion GetEnumerator

		#region CopyTo
		/// <summary>
		/// Copies the entire KeyActionMappingsCollection collection to a compatible one-dimensional System.Array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional System.Array that is the destination of the elements copied</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is less than zero.</exception>
		/// <exception cref="ArgumentNullException">array is null.</exception>
		/// <exception cref="ArgumentException">The number of elements in the source KeyActionMappingsCollection is greater than the available space from the index to the end of the destination array</exception>
		/// <exception cref="ArgumentException">The type of the source KeyActionMappingsCollection cannot be cast automatically to the type of the destination array.</exception>
		public void CopyTo(KeyActionMapping[] array, int index)
		{
			// Typed overload that only narrows the array type; copying, bounds checks and
			// exceptions all come from the base CopyTo, and no VerifyMappingsAreLoaded call is
			// made here.
			base.CopyTo(array, index);
		}
		#endregion CopyTo

		#region CreateActionStateMappingsCollection

		/// <summary>
		/// Creates action-state mappings collection.
		/// </summary>
		/// <returns>ActionStateMappingsCollection instance.</returns>
		protected override ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
            // One entry per action, 17 in all, each giving the disallowed state mask first and the
            // required mask second, cast to long. The masks match the ones LoadDefaultMappings
            // uses for the same action, except ExitEditModeAndSaveChanges, which disallows None
            // here while its Enter key row also disallows NoteInEditMode. DisplayAppointmentDialog
            // shows how required flags combine: PivotItemIsActivity, SelectedAppointments and
            // AutoAppointmentDialogEnabled are OR'ed into one mask.
            ActionStateMappingsCollection collection = new ActionStateMappingsCollection(new ActionStateMapping[]
            {
                new ActionStateMapping(UltraWeekViewAction.NextDay, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.PreviousDay, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.DayToTheRight, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.DayToTheLeft, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.FirstDayInWeek, (long)(UltraWeekViewState.DayFirst | UltraWeekViewState.ActivityInEditMode), (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.LastDayInWeek, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.ScrollUpByLargeChange, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.ScrollDownByLargeChange, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.NextActivityByTab, (long)UltraWeekViewState.None, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.PreviousActivityByTab, (long)UltraWeekViewState.None, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.ToggleDaySelection, (long)UltraWeekViewState.ActivityInEditMode, (long)UltraWeekViewState.Day),
                new ActionStateMapping(UltraWeekViewAction.EnterEditMode, (long)(UltraWeekViewState.ActivityInEditMode | UltraWeekViewState.ActivityIsLocked), (long)UltraWeekViewState.Day),
				new ActionStateMapping(UltraWeekViewAction.ExitEditModeAndCancelChanges, (long)UltraWeekViewState.None, (long)UltraWeekViewState.ActivityInEditMode),
                new ActionStateMapping(UltraWeekViewAction.DisplayAppointmentDialog, (long)(UltraWeekViewState.ActivityInEditMode | UltraWeekViewState.PivotItemIsDay), (long)(UltraWeekViewState.PivotItemIsActivity | UltraWeekViewState.SelectedAppointments | UltraWeekViewState.AutoAppointmentDialogEnabled)),
                new ActionStateMapping(UltraWeekViewAction.ExitEditModeAndSaveChanges, (long)UltraWeekViewState.None, (long)UltraWeekViewState.ActivityInEditMode),
                new ActionStateMapping(UltraWeekViewAction.AddNewAppointment, (long)UltraWeekViewState.ActivityInEditMode, (long)(UltraWeekViewState.Day | UltraWeekViewState.NoSelectedActivities)),
                new ActionStateMapping(UltraWeekViewAction.RemoveSelectedActivities, (long)(UltraWeekViewState.ActivityInEditMode | UltraWeekViewState.PivotItemIsDay), (long)UltraWeekViewState.PivotItemIsActivity)
            });
            // Builds a new collection on every call; nothing here caches it.
            return collection;

		}
        #endregion CreateActionStateMappingsCollection

        #region KeyActionMappingEnumerator class

        /// <summary>
        /// Enumerates the elements of a <see cref="KeyActionMappings"/> instance.
        /// </summary>
        public class KeyActionMappingEnumerator : DisposableObjectEnumeratorBase
        {
            /// <summary>
            /// Initializes a new <see cref="KeyActionMappings.KeyActionMappingEnumerator"/> instance
            /// for the specified <see cref="KeyActionMappings"/> instance.
            /// </summary>
            /// <param name="mappings">A <see cref="KeyActionMappings"/> instance to be enumerated.</param>
            public KeyActionMappingEnumerator(KeyActionMappings mappings)
                :
                base(mappings)
            {
            }

            /// <summary>
            /// Gets the current <see cref="KeyActionMapping"/> instance in the collection.
            /// </summary>
            public new KeyActionMapping Current { get { return (KeyActionMapping)base.Current; } }
        }
        #endregion KeyActionMappingEnumerator class
	}
}
