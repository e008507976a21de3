#region Using directives
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	#region KeyActionMapping

	/// <summary>
	/// Unit of map from a key to an action that should be executed.
	/// </summary>
	public class KeyActionMapping : KeyActionMappingBase
	{
		#region Constructor

		/// <summary>initializes a new instance of <c>KeyActionMapping</c>.</summary>
		/// <param name="keyCode">The key to be associated with the specified action.</param>
		/// <param name="actionCode">The action associated with the specified key.</param>
		/// <param name="stateDisallowed">
		/// Describes the states in which the specified action should not be executed.
		/// </param>
		/// <param name="stateRequired">
		/// Describes the states in which the specified action must be executed.
		/// </param>
		/// <param name="specialKeysRequired">
		/// Describes the special-keys that must be pressed for the specified key to result in executing the specified action.
		/// </param>
		/// <param name="specialKeysDisallowed">
		/// Describes the special-keys that must be pressed not be pressed for the specified key to result in executing the specified action.
		/// </param>
		public KeyActionMapping(
			Keys keyCode,
			UltraMonthViewSingleAction actionCode,
			UltraMonthViewSingleState stateDisallowed,
			UltraMonthViewSingleState stateRequired,
			SpecialKeys specialKeysDisallowed,
			SpecialKeys specialKeysRequired
			)
			:
			base(
			keyCode,
			actionCode,
			((long)stateDisallowed),
			((long)stateRequired),
			specialKeysDisallowed,
			specialKeysRequired
			)
		{ }

		#endregion //Constructor

		#region ActionCode

		/// <summary>
		/// Value specifying the behavior to perform when the associated key mapping is matched to the last
		/// KeyDown. Setting this property will set the value of the base class's action code.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Function keys such as F5, the arrow keys, Home, PageDown, etc., (but not numeric, letter or
		/// punctuation keys) do not generate KeyDown or KeyPress events when the KeyPreview property is
		/// set and an action is performed. If you want to respond to these kinds of keys, you must use
		/// the Control.KeyDown event.
		/// </para>
		/// 
		/// <para class="body">
		/// <b>Note: </b>If the property is set to None, then the corresponding action is not performed.
		/// </para>
		/// 
		/// <para class="body">
		/// <b>Note: </b>The default value is set to <see cref="UltraMonthViewSingleAction.None"/>.
		/// </para>
		/// </remarks>
		/// <example>
		/// <para class="code">
		/// [C#] Change the behavior of the right-arrow key mapping so that it moves to the next day:<br />
		/// this.ultraMonthViewSingle1.KeyActionMappings[0].ActionCode = UltraMonthViewSingleAction.NextDay;
		/// </para>
		/// 
		/// <para class="code">
		/// [C#] Remove a key mapping by setting its ActionCode to None:<br />
		/// this.ultraMonthViewSingle1.KeyActionMappings[0].ActionCode = UltraMonthViewSingleAction.None;
		/// </para>
		/// 
		/// <para class="code">
		/// [Visual Basic] Change the behavior of the right-arrow key mapping so that it moves to the next day:<br />
		/// Me.ultraMonthViewSingle1.KeyActionMappings(0).ActionCode = UltraMonthViewSingleAction.NextDay<br />
		/// </para>
		/// 
		/// <para class="code">
		/// [Visual Basic] Remove a key mapping by setting its ActionCode to None:<br />
		/// Me.ultraMonthViewSingle1.KeyActionMappings(0).ActionCode = UltraMonthViewSingleAction.None<br />
		/// </para>
		/// </example>
		public new UltraMonthViewSingleAction ActionCode
		{
			// The base stores the action as an Enum, so this cast only reads back what the setter
			// below wrote; an undefined value can never get in through this property.
			get { return (UltraMonthViewSingleAction)base.ActionCode; }
			set
			{
				// Enum.IsDefined rejects any value that is not a single named member, so an
				// arbitrary integer cast to the enum fails here before it reaches the base class.
				if (Enum.IsDefined(typeof(UltraMonthViewSingleAction), value) == false)
				{
					throw new ArgumentException(Infragistics.Shared.SR.GetString("LE_ArgumentException_98"));
				}

				// The value is stored only after it passes the check, so a failed set leaves the
				// previous action in place.
				base.ActionCode = value;
			}
		}

		#endregion // ActionCode

		#region StateDisallowed

		/// <summary>
		/// Value specifying the <see cref="UltraMonthViewSingleState"/> in which the associated action must not
		/// be executed. Setting this property will set the value of the base class's disallowed state.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Multiple states can be ORed together to identify the states in which the behavior should not be
		/// performed, such as a key press combination like Shift + Control + Tab. The action behavior will be
		/// <i>disallowed</i> when the state of the <see cref="UltraMonthViewSingle"/> is a combination of the specified
		/// <see cref="UltraMonthViewSingleState"/>. That is, the behavior is not performed if <b>any</b> of the
		/// states are set.
		/// </para>
		/// </remarks>
		/// <example>
		/// <para class="code">
		/// [C#] Change which state must not be true for an action to be performed:<br />
		/// this.ultraMonthViewSingle1.KeyActionMappings[0].StateDisallowed = UltraMonthViewSingleState.ActivityInEditMode;
		/// </para>
		/// 
		/// <para class="code">
		/// [Visual Basic] Change which state must not be true for an action to be performed:<br />
		/// Me.ultraMonthViewSingle1.KeyActionMappings(0).StateDisallowed = UltraMonthViewSingleState.ActivityInEditMode<br />
		/// </para>
		/// </example>
		public new UltraMonthViewSingleState StateDisallowed
		{
			// The base holds states as a long, but this enum is read through int, so any bit above
			// 31 in the stored value is dropped by this cast.
			get { return (UltraMonthViewSingleState)(int)base.StateDisallowed; }
			// The value is widened through int first, so the long stored in the base always
			// matches what the getter reads back.
			set { base.StateDisallowed = (long)(int)value; }
		}

		#endregion // StateDisallowed

		#region StateRequired

		/// <summary>
		/// Value specifying the <see cref="UltraMonthViewSingleState"/> in which the associated action must be
		/// executed. Setting this property will set the value of the base class's required state.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Multiple states can be ORed together to identify the state required to perform the associated
		/// action, such as a key press combination like Shift + Control + Tab. In this way, the control can
		/// distinguish between Tab, Shift + Tab, Control + Tab, and Control + Shift + Tab, for instance, and
		/// perform a different action in each case. <seealso cref="UltraMonthViewSingleState"/>
		/// </para>
		/// </remarks>
		/// <example>
		/// <para class="code">
		/// [C#] Change which state must be true for an action to be performed:<br />
		/// this.ultraMonthViewSingle1.KeyActionMappings[0].StateRequired = UltraMonthViewSingleState.ActivityInEditMode;
		/// </para>
		/// 
		/// <para class="code">
		/// [Visual Basic] Change which state must be true for an action to be performed:<br />
		/// Me.ultraMonthViewSingle1.KeyActionMappings(0).StateRequired = UltraMonthViewSingleState.ActivityInEditMode<br />
		/// </para>
		/// </example>
		public new UltraMonthViewSingleState StateRequired
		{
			// Same narrowing as StateDisallowed: the base long is read back through int, so only
			// the low 32 bits survive.
			get { return (UltraMonthViewSingleState)(int)base.StateRequired; }
			// Widened through int so that the stored value round-trips through the getter
			// unchanged.
			set { base.StateRequired = (long)(int)value; }
		}

		#endregion // StateRequired
	}

	#endregion // KeyActionMapping

	#region KeyActionMappings

	/// <summary>
	/// A collection of <see cref="KeyActionMapping"/>s.
	/// </summary>
	public class KeyActionMappings
		: KeyActionMappingsBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <c>KeyActionMappings</c>.
		/// </summary>
		public KeyActionMappings()
			: base(75)
		{ }

		#endregion // Constructor

		#region LoadDefaultMappings

		/// <summary>Loads the default mappings.</summary>
		public override void LoadDefaultMappings()
		{
			// Several entries share a key (two for Tab, three for Return), so which one fires
			// depends on the current state and special keys. The required and disallowed states of
			// each entry must not overlap with another entry for the same key, or one press would
			// match both.
			KeyActionMapping[] defaultMappings = new KeyActionMapping[]
											  {
												#region Move by single day

												new KeyActionMapping(Keys.Right, 
													UltraMonthViewSingleAction.NextDay, 
													UltraMonthViewSingleState.ActivityInEditMode, 
													UltraMonthViewSingleState.Day | UltraMonthViewSingleState.NextDayIsInMinMaxRange, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Left, 
													UltraMonthViewSingleAction.PreviousDay, 
													UltraMonthViewSingleState.ActivityInEditMode, 
													UltraMonthViewSingleState.Day | UltraMonthViewSingleState.PreviousDayIsInMinMaxRange, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												#endregion // Move by single day

												#region Move by week

												new KeyActionMapping(Keys.Up, 
													UltraMonthViewSingleAction.SameDayOfWeekInPreviousWeek, 
													UltraMonthViewSingleState.ActivityInEditMode, 
													UltraMonthViewSingleState.Day, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Down, 
													UltraMonthViewSingleAction.SameDayOfWeekInNextWeek, 
													UltraMonthViewSingleState.ActivityInEditMode, 
													UltraMonthViewSingleState.Day, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												#endregion // Move by week

												#region Move by week or month

												new KeyActionMapping(Keys.Home, 
													UltraMonthViewSingleAction.FirstDayInWeek, 
													UltraMonthViewSingleState.ActivityInEditMode | UltraMonthViewSingleState.DayFirstInWeek, 
													UltraMonthViewSingleState.Day, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.End, 
													UltraMonthViewSingleAction.LastDayInWeek, 
													UltraMonthViewSingleState.ActivityInEditMode, 
													UltraMonthViewSingleState.Day, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Prior, 
													UltraMonthViewSingleAction.ScrollUpByLargeChange, 
													UltraMonthViewSingleState.ActivityInEditMode, 
													UltraMonthViewSingleState.Day, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Next, 
													UltraMonthViewSingleAction.ScrollDownByLargeChange, 
													UltraMonthViewSingleState.ActivityInEditMode, 
													UltraMonthViewSingleState.Day, 
													SpecialKeys.Alt, 
													SpecialKeys.None
													),

												#endregion // Move by week or month

												#region Move by activity

												new KeyActionMapping(Keys.Tab, 
													UltraMonthViewSingleAction.NextActivityByTab, 
													UltraMonthViewSingleState.None,
													UltraMonthViewSingleState.Day, 
													SpecialKeys.AltShift, 
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Tab, 
													UltraMonthViewSingleAction.PreviousActivityByTab,
													UltraMonthViewSingleState.None, 
													UltraMonthViewSingleState.Day, 
													SpecialKeys.Alt, 
													SpecialKeys.Shift
													),

												#endregion // Move by activity

												#region selection

												new KeyActionMapping(Keys.Space,
													UltraMonthViewSingleAction.ToggleDaySelection,
													UltraMonthViewSingleState.ActivityInEditMode,
													UltraMonthViewSingleState.Day,
													SpecialKeys.AltShift,
													SpecialKeys.Ctrl),

												#endregion // selection

												#region Normal Editing

												new KeyActionMapping(Keys.F2,
													UltraMonthViewSingleAction.EnterEditMode,
													UltraMonthViewSingleState.ActivityInEditMode |
													UltraMonthViewSingleState.ActivityIsLocked,
													UltraMonthViewSingleState.Day,
													SpecialKeys.All,
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Escape,
													UltraMonthViewSingleAction.ExitEditModeAndCancelChanges,
													UltraMonthViewSingleState.None,
													UltraMonthViewSingleState.ActivityInEditMode,
													SpecialKeys.All,
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Return,
													UltraMonthViewSingleAction.DisplayAppointmentDialog,
													UltraMonthViewSingleState.ActivityInEditMode |
													UltraMonthViewSingleState.PivotItemIsDay,
													UltraMonthViewSingleState.PivotItemIsActivity |
													UltraMonthViewSingleState.SelectedAppointments |
													UltraMonthViewSingleState.AutoAppointmentDialogEnabled,
													SpecialKeys.All,
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Return,
													UltraMonthViewSingleAction.ExitEditModeAndSaveChanges,
													UltraMonthViewSingleState.NoteInEditMode,
													UltraMonthViewSingleState.ActivityInEditMode,
													SpecialKeys.All,
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Return,
													UltraMonthViewSingleAction.AddNewAppointment,
													UltraMonthViewSingleState.ActivityInEditMode,
													UltraMonthViewSingleState.Day |
													UltraMonthViewSingleState.NoSelectedActivities,
													SpecialKeys.All,
													SpecialKeys.None
													),

												new KeyActionMapping(Keys.Delete,
													UltraMonthViewSingleAction.RemoveSelectedActivities,
													UltraMonthViewSingleState.ActivityInEditMode |
													UltraMonthViewSingleState.PivotItemIsDay,
													UltraMonthViewSingleState.PivotItemIsActivity,
													SpecialKeys.All,
													SpecialKeys.None
													)

												#endregion // Normal Editing

											};

			// iterate over array of predefined key mappings, and add to collection
			for (Int32 i = 0; i < defaultMappings.Length; i++)
			{
				// Entries are added in array order, so the same key and state give the same match
				// each time the defaults are loaded.
				base.Add(defaultMappings[i]);
			}
		}

		#endregion // LoadDefaultMappings

		#region this[int index]

		/// <summary>Returns or sets the <see cref="KeyActionMapping"/> at the specified index.</summary>
		/// <param name="index">A zero-based index of the entry to locate in the collection.</param>
		/// <value>A <c>KeyActionMapping</c> instance.</value>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Thrown if <paramref name="index"/> is outside the range of valid collection indexes.
		/// </exception>
		/// <exception cref="ArgumentException">Thrown if assigned value cannot be converted.</exception>
		public new KeyActionMapping this[int index]
		{
			// The default mappings are loaded first, so indexing an unused collection never reads
			// an empty list.
			get
			{
				this.VerifyMappingsAreLoaded();

				// The cast to KeyActionMapping holds only while every entry in the list is of that
				// type.
				return (KeyActionMapping)base.GetItem(index);
			}
			set
			{
				// Loading before assigning means the defaults are already present, so a later load
				// will not replace the value set here.
				this.VerifyMappingsAreLoaded();

				// Assigning through List goes through the collection's change handling rather than
				// writing to storage directly.
				this.List[index] = value;
			}
		}

		#endregion //this[int index]

		#region Enumerator

		/// <summary>Enumerator for iterating over the items in a <see cref="KeyActionMappings"/> collection.</summary>
		public class KeyActionMappingEnumerator : DisposableObjectEnumeratorBase
		{
			#region Constructor
			/// <summary>Initializes a new instance of <see cref="KeyActionMappings.KeyActionMappingEnumerator"/>.</summary>
			/// <param name="mappings">The <see cref="KeyActionMappings"/> collection that will be enumerated.</param>
			public KeyActionMappingEnumerator(KeyActionMappings mappings)
				: base(mappings)
			{
			}
			#endregion //Constructor

			#region Properties

			/// <summary>
			/// Provides the current mapping.
			/// </summary>
			public new KeyActionMapping Current
			{
				// The base's untyped Current is cast to KeyActionMapping, so an entry of another
				// type would throw here during a foreach.
				get { return (KeyActionMapping)((IEnumerator)this).Current; }
			}
			#endregion // Properties
		}

		/// <summary>Returns an enumerator that can iterate through the collection.</summary>
		/// <returns>An enumerator that can be used to iterate through the collection.</returns>
		public new KeyActionMappings.KeyActionMappingEnumerator GetEnumerator()
		{
			// The mappings are loaded before enumerating, so a foreach over a new collection still
			// visits the defaults.
			this.VerifyMappingsAreLoaded();

			return new KeyActionMappings.KeyActionMappingEnumerator(this);
		}
		#endregion // Enumerator

		#region CopyTo

		/// <summary>Copies the elements of the collection to the specified array.</summary>
		/// <param name="array">
		/// The one-dimensional <c>KeyActionMapping</c> array that is the destination of the elements copied
		/// from the collection.
		/// </param>
		/// <param name="index">The zero-based index in the specified array at which copying begins.</param>
		public void CopyTo(KeyActionMapping[] array, int index)
		{
			// Forward this call to the underlying lists collection else no events will be fired and
			// any add overrides on derived lists collection won't be called.
			//
			base.CopyTo((Array)array, index);
		}

		#endregion //CopyTo

		#region CreateActionStateMappingsCollection 

		/// <summary>
		/// Returns a new instance of KeyActionMappingsBase.ActionStateMappingsCollection class. 
		/// This method is called whenever ActionStateMappingsCollection object is empty and requires 
		/// initialization (like after deserialization).
		/// </summary>
		protected override KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			// Each action's states here must match the disallowed and required states in
			// LoadDefaultMappings, since these are used to rebuild the table when the collection
			// is empty, such as after deserialization. NextDay and PreviousDay list only Day here,
			// without the min/max range flags used by their key entries.
			return new KeyActionMappingsBase.ActionStateMappingsCollection( new KeyActionMappingsBase.ActionStateMapping[] {
				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.NextDay,
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),
			
				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.PreviousDay,
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.SameDayOfWeekInPreviousWeek,
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.SameDayOfWeekInNextWeek,
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.FirstDayInWeek,
				(long)( UltraMonthViewSingleState.ActivityInEditMode | UltraMonthViewSingleState.DayFirstInWeek ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.LastDayInWeek,
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.ScrollUpByLargeChange, 
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.ScrollDownByLargeChange, 
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.NextActivityByTab,
				(long)( UltraMonthViewSingleState.None ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.PreviousActivityByTab,
				(long)( UltraMonthViewSingleState.None ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.ToggleDaySelection,
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.EnterEditMode,
				(long)( UltraMonthViewSingleState.ActivityInEditMode | UltraMonthViewSingleState.ActivityIsLocked ),
				(long)( UltraMonthViewSingleState.Day ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.ExitEditModeAndCancelChanges,
				(long)( UltraMonthViewSingleState.None ),
				(long)( UltraMonthViewSingleState.ActivityInEditMode ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.DisplayAppointmentDialog,
				(long)( UltraMonthViewSingleState.ActivityInEditMode | UltraMonthViewSingleState.PivotItemIsDay ),
				(long)( 
					UltraMonthViewSingleState.PivotItemIsActivity | 
					UltraMonthViewSingleState.SelectedAppointments |
					UltraMonthViewSingleState.AutoAppointmentDialogEnabled
				) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.ExitEditModeAndSaveChanges,
				(long)( UltraMonthViewSingleState.None ),
				(long)( UltraMonthViewSingleState.ActivityInEditMode ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.AddNewAppointment,
				(long)( UltraMonthViewSingleState.ActivityInEditMode ),
				(long)( UltraMonthViewSingleState.Day | UltraMonthViewSingleState.NoSelectedActivities ) ),

				new KeyActionMappingsBase.ActionStateMapping( 
				(Enum)UltraMonthViewSingleAction.RemoveSelectedActivities,
				(long)( UltraMonthViewSingleState.ActivityInEditMode | UltraMonthViewSingleState.PivotItemIsDay ),
				(long)( UltraMonthViewSingleState.PivotItemIsActivity ) ),
			} );
		}

		#endregion // CreateActionStateMappingsCollection
	}

	#endregion // KeyActionMappings
}
