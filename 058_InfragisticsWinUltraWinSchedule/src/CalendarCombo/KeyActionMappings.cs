/*
 * Holds the keyboard-to-action table for the calendar combo and answers whether a given action may
 * run in a given CalendarComboState. The base is sized by the number of CalendarComboAction
 * values. LoadDefaultMappings fills the collection with entries that each pair a key and an action
 * with two state masks and two modifier masks. CreateActionStateMappingsCollection supplies a
 * parallel action-to-state table that repeats those masks in the same order. IsActionAllowed tests
 * a state against its own written-out required and disallowed masks through IsAllowed, apart from
 * both tables. The typed indexer, GetEnumerator and the nested enumerator wrap the base collection
 * so callers get KeyActionMapping values, and the indexer and GetEnumerator run
 * VerifyMappingsAreLoaded before touching any item.
 */
using System;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{

	/// <summary>
	/// Specialization of the <see cref="KeyActionMappingsBase"/> for the <see cref="UltraCalendarCombo"/>.
	/// </summary>
	public class KeyActionMappings : KeyActionMappingsBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="KeyActionMappings"/> instance.
		/// </summary>
		public KeyActionMappings( ) : base( System.Enum.GetValues( typeof( CalendarComboAction ) ).Length )
		{
		}

		#endregion Constructor

		#region LoadDefaultMappings

		/// <summary>
		/// Load the key action mappings for a control before any use by the control
		/// </summary>
		/// <remarks>
		/// <p class="body">This method will only be invoked once for a set of key action mappings. Once the key action mappings have been
		/// loaded they may be modified (added, removed, or changed).</p>
		/// </remarks>
		public override void LoadDefaultMappings( )
		{
			// Each entry gives a key, an action, two CalendarComboState masks and two SpecialKeys
			// masks. The state masks line up with IsActionAllowed, where the first is the
			// disallowed set and the second the required set. For modifiers, as the entry comments
			// label them, Left with (Shift|Ctrl|Alt, 0) is the plain key and Left with (Ctrl|Alt,
			// Shift) is Shift+Left. A key can appear several times, with state telling the entries
			// apart. For example, plain Down in state ActiveDay|VisibleMonths|DroppedDown fits
			// SameDayInNextWeekKeepSelection but not SpinDown, whose disallowed mask holds
			// DroppedDown; with the combo closed the reverse holds.
			KeyActionMapping[] mappings = new KeyActionMapping[]
				{
					// Left - previous day (keep existing selection)
					new KeyActionMapping( Keys.Left, CalendarComboAction.PreviousDayKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+Left - previous day 
					new KeyActionMapping( Keys.Left, CalendarComboAction.PreviousDay,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// Right - next day (keep existing selection)
					new KeyActionMapping( Keys.Right, CalendarComboAction.NextDayKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),

					// Shift+Right - next day 
					new KeyActionMapping( Keys.Right, CalendarComboAction.NextDay,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// Up - same day in previous week (keep existing selection)
					new KeyActionMapping( Keys.Up, CalendarComboAction.SameDayInPreviousWeekKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+Up - same day in previous week 
					new KeyActionMapping( Keys.Up, CalendarComboAction.SameDayInPreviousWeek,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// Down - same day in next week (keep existing selection)
					new KeyActionMapping( Keys.Down, CalendarComboAction.SameDayInNextWeekKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+Down - same day in next week 
					new KeyActionMapping( Keys.Down, CalendarComboAction.SameDayInNextWeek,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// Home - first visible day of week (keep existing selection)
					new KeyActionMapping( Keys.Home, CalendarComboAction.FirstVisibleDayOfWeekKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+Home - first visible day of week
					new KeyActionMapping( Keys.Home, CalendarComboAction.FirstVisibleDayOfWeek,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// End - last visible day of week (keep existing selection)
					new KeyActionMapping( Keys.End, CalendarComboAction.LastVisibleDayOfWeekKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+End - last visible day of week 
					new KeyActionMapping( Keys.End, CalendarComboAction.LastVisibleDayOfWeek,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),

					// Ctrl+Home - first day of month
					new KeyActionMapping( Keys.Home, CalendarComboAction.FirstDayOfMonthKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed |
					                     CalendarComboState.ActiveDayIsFirstVisibleDayInMonth,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl ),
					
					// Ctrl+End - last day of month
					new KeyActionMapping( Keys.End, CalendarComboAction.LastDayOfMonthKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed |
					                     CalendarComboState.ActiveDayIsLastVisibleDayInMonth,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl ),


					// PageUp - same day in previous month (keep existing selection)
					new KeyActionMapping( Keys.Prior, CalendarComboAction.SameDayInPreviousMonthKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+PageUp - same day in previous month
					new KeyActionMapping( Keys.Prior, CalendarComboAction.SameDayInPreviousMonth,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// PageDown - same day in next month (keep existing selection)
					new KeyActionMapping( Keys.Next, CalendarComboAction.SameDayInNextMonthKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+PageDown - same day in next month 
					new KeyActionMapping( Keys.Next, CalendarComboAction.SameDayInNextMonth,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// Alt+PageUp - first visible day (keep existing selection)
					new KeyActionMapping( Keys.Prior, CalendarComboAction.FirstVisibleDayKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.Alt ),
					// Alt+Shift+PageUp - first visible day 
					new KeyActionMapping( Keys.Prior, CalendarComboAction.FirstVisibleDay,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl, SpecialKeys.Shift | SpecialKeys.Alt ),
					// Alt+PageDown - last visible day (keep existing selection)
					new KeyActionMapping( Keys.Next, CalendarComboAction.LastVisibleDayKeepSelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.Alt ),
					// Alt+Shift+PageDown - last visible day 
					new KeyActionMapping( Keys.Next, CalendarComboAction.LastVisibleDay,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl, SpecialKeys.Shift | SpecialKeys.Alt ),

					// Tab, Shift+Tab - close up
					new KeyActionMapping( Keys.Tab, CalendarComboAction.CloseUp,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Shift+Tab - select previous embeddable control
					new KeyActionMapping( Keys.Tab, CalendarComboAction.PreviousControl,
					                     CalendarComboState.MonthPopupDisplayed | CalendarComboState.DroppedDown,
					                     0,
					                     SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift ),
					// Tab - select next embeddable control
					new KeyActionMapping( Keys.Tab, CalendarComboAction.NextControl,
					                     CalendarComboState.MonthPopupDisplayed | CalendarComboState.DroppedDown,
					                     0,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					
					// Ctrl+Space - toggle selection of active day
					new KeyActionMapping( Keys.Space, CalendarComboAction.ToggleDaySelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Alt, SpecialKeys.Ctrl ),
					// Escape - close month popup
					new KeyActionMapping( Keys.Escape, CalendarComboAction.CloseMonthPopup, 0,
					                     CalendarComboState.MonthPopupDisplayed,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Escape - close up
					new KeyActionMapping( Keys.Escape, CalendarComboAction.CancelCloseUp,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Up - Spin Up  (for subclass)
					new KeyActionMapping( Keys.Up, CalendarComboAction.SpinUp, CalendarComboState.DroppedDown, 0,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Down - Spin Down  (for subclass)
					new KeyActionMapping( Keys.Down, CalendarComboAction.SpinDown, CalendarComboState.DroppedDown, 0,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Alt+Down - toggle drop down
					new KeyActionMapping( Keys.Down, CalendarComboAction.ToggleDropDown, 0,
					                     0, SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.Alt ),
					// Alt+Up - toggle drop down
					new KeyActionMapping( Keys.Up, CalendarComboAction.ToggleDropDown, 0,
					                     0, SpecialKeys.Shift | SpecialKeys.Ctrl, SpecialKeys.Alt ),
					// Return - select active day and close month calendar popup if AutoCloseUp state is true.
					new KeyActionMapping( Keys.Return, CalendarComboAction.ToggleDaySelection,
					                     CalendarComboState.MonthPopupDisplayed | CalendarComboState.AutoCloseUp,
					                     CalendarComboState.DroppedDown,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Return - select active day if AutoCloseUp state is false.
					new KeyActionMapping( Keys.Return, CalendarComboAction.ToggleDaySelection,
					                     CalendarComboState.MonthPopupDisplayed,
					                     CalendarComboState.DroppedDown | CalendarComboState.AutoCloseUp,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// Return - update value and close
					new KeyActionMapping( Keys.Return, CalendarComboAction.UpdateValue, CalendarComboState.DroppedDown, 0,
					                     SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
					// F4 - Toggle dropdown state
					new KeyActionMapping( Keys.F4, CalendarComboAction.ToggleDropDown, 0,
					                     0, SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, 0 ),
				};

			// Entries go into the base collection one at a time through Add, in array order, so
			// index 0 holds the plain Left entry and the last index holds the F4 entry.
			for ( int i = 0; i < mappings.Length; ++i )
				this.Add( mappings[ i ] );
		}

		#endregion LoadDefaultMappings

		#region Public Methods

		/// <summary>
		/// Returns/sets a specific highlighted key state.
		/// </summary>
		/// <param name="index">Array index</param>
		public KeyActionMapping this[ int index ]
		{
			get
			{
				// The same load check runs first on every indexed read and write, as in
				// GetEnumerator and IsActionAllowed, so no accessor reaches the items ahead of the
				// base class's loading.
				this.VerifyMappingsAreLoaded( );

				// The cast expects each stored item to be a KeyActionMapping; an item of another
				// type would throw InvalidCastException here.
				return (KeyActionMapping)this.GetItem( index );
			}
			set
			{
				// The setter runs the load check before writing, so a replaced slot cannot later
				// be overwritten by the default table being loaded after it.
				this.VerifyMappingsAreLoaded( );

				// Replaces the item at index in place through the base List; because the value is
				// typed KeyActionMapping, items set this way keep the getter's cast valid.
				this.List[ index ] = value;
			}
		}

		/// <summary>
		/// Returns an enumerator that can iterate through the items in the collection.
		/// </summary>
		/// <returns>An <see cref="KeyActionMappings.KeyActionMappingEnumerator"/> instance that can iterate through the collection.</returns>
		public KeyActionMappingEnumerator GetEnumerator( )
		{
			// Same load check as the indexer, done before an enumerator is built over this
			// collection.
			this.VerifyMappingsAreLoaded( );

			// Returning the nested typed enumerator from a public GetEnumerator lets a foreach
			// over this collection read Current as KeyActionMapping without a cast at the call
			// site.
			return new KeyActionMappingEnumerator( this );
		}

		/// <summary>
		/// Determines whether the specified action can be performed against the specified state.
		/// </summary>
		/// <param name="actionCode">Code that identifies the action</param>
		/// <param name="currentState">State that the action would be applied against</param>
		/// <returns>True if the action can be performed. False otherwise.</returns>
		public bool IsActionAllowed( CalendarComboAction actionCode, CalendarComboState currentState )
		{
			// The switch below never reads the mapping tables; its masks are written out again
			// here, so editing a mask in LoadDefaultMappings or
			// CreateActionStateMappingsCollection does not change what this method returns, and
			// the two must be changed together by hand.
			this.VerifyMappingsAreLoaded( );

			switch ( actionCode )
			{
				// Requires DroppedDown and forbids MonthPopupDisplayed. Escape's other entry,
				// CloseMonthPopup, requires MonthPopupDisplayed, so no state fits both: with the
				// month popup shown Escape maps to closing the popup, otherwise to cancelling the
				// drop down.
				case CalendarComboAction.CancelCloseUp:

					return this.IsAllowed( currentState, CalendarComboState.DroppedDown, CalendarComboState.MonthPopupDisplayed );

				// Every day, week, month and scroll navigation action shares one rule. This
				// includes FirstDayOfMonth, LastDayOfMonth, ScrollPrevious and ScrollNext, which
				// have no entry in the key table but can still be tested here.
				case CalendarComboAction.FirstVisibleDayOfWeek:
				case CalendarComboAction.LastVisibleDayOfWeek:
				case CalendarComboAction.FirstVisibleDayOfWeekKeepSelection:
				case CalendarComboAction.LastVisibleDayOfWeekKeepSelection:
				case CalendarComboAction.SameDayInPreviousWeek:
				case CalendarComboAction.SameDayInNextWeek:
				case CalendarComboAction.SameDayInPreviousWeekKeepSelection:
				case CalendarComboAction.SameDayInNextWeekKeepSelection:
				case CalendarComboAction.FirstDayOfMonth:
				case CalendarComboAction.LastDayOfMonth:
				case CalendarComboAction.FirstDayOfMonthKeepSelection:
				case CalendarComboAction.LastDayOfMonthKeepSelection:
				case CalendarComboAction.PreviousDay:
				case CalendarComboAction.NextDay:
				case CalendarComboAction.PreviousDayKeepSelection:
				case CalendarComboAction.NextDayKeepSelection:
				case CalendarComboAction.ScrollPrevious:
				case CalendarComboAction.ScrollNext:
				case CalendarComboAction.FirstVisibleDay:
				case CalendarComboAction.LastVisibleDay:
				case CalendarComboAction.FirstVisibleDayKeepSelection:
				case CalendarComboAction.LastVisibleDayKeepSelection:
				case CalendarComboAction.SameDayInPreviousMonth:
				case CalendarComboAction.SameDayInNextMonth:
				case CalendarComboAction.SameDayInPreviousMonthKeepSelection:
				case CalendarComboAction.SameDayInNextMonthKeepSelection:

					// Needs ActiveDay, VisibleMonths and DroppedDown all set and
					// MonthPopupDisplayed clear. Example: ActiveDay|VisibleMonths|DroppedDown
					// gives true, adding MonthPopupDisplayed gives false, and removing
					// VisibleMonths gives false.
					return this.IsAllowed( currentState, CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                                     CalendarComboState.DroppedDown, CalendarComboState.MonthPopupDisplayed );


				// Needs only MonthPopupDisplayed; the disallowed mask of 0 means no other bit can
				// block it.
				case CalendarComboAction.CloseMonthPopup:

					return this.IsAllowed( currentState, CalendarComboState.MonthPopupDisplayed, 0 );

				// Return has two table entries for this action that differ only in whether
				// AutoCloseUp sits in the disallowed or the required mask, so for any AutoCloseUp
				// bit at most one of them fits; neither check in this case reads AutoCloseUp.
				case CalendarComboAction.ToggleDaySelection:
					// The full navigation rule is tried first: an active day, visible months and
					// an open drop down, with no month popup.
					if( this.IsAllowed( currentState,
					                   CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
					                   CalendarComboState.DroppedDown, CalendarComboState.MonthPopupDisplayed ) )
						return true;
					
					// Otherwise the action is allowed on the looser rule of an open drop down with
					// no month popup, the same masks CloseUp and CancelCloseUp use.
					return	this.IsAllowed( currentState,
									 CalendarComboState.DroppedDown, CalendarComboState.MonthPopupDisplayed );

					
				// Requires DroppedDown and forbids MonthPopupDisplayed. In the table this is the
				// Tab entry that excludes Ctrl and Alt but leaves Shift free, which fits its "Tab,
				// Shift+Tab" label.
				case CalendarComboAction.CloseUp:

					return this.IsAllowed( currentState, CalendarComboState.DroppedDown, CalendarComboState.MonthPopupDisplayed );


				// Tests only the DroppedDown bit, so DroppedDown|MonthPopupDisplayed gives false
				// but MonthPopupDisplayed alone gives true. The Tab table entries for
				// PreviousControl and NextControl forbid both bits, and DropDown has no table
				// entry at all.
				case CalendarComboAction.DropDown:
				case CalendarComboAction.PreviousControl:
				case CalendarComboAction.NextControl:

					// State is allowed if not droppeddown, otherwise we want to handle key within calendar

					return ( currentState & CalendarComboState.DroppedDown ) == 0;

				// These return true for every state, even though the key table gives SpinUp,
				// SpinDown and UpdateValue a disallowed DroppedDown mask; this answer comes only
				// from the switch.
				case CalendarComboAction.ToggleDropDown:
				case CalendarComboAction.SpinUp:
				case CalendarComboAction.SpinDown:
				case CalendarComboAction.UpdateValue:

					// always allowed in any state
					return true;

				// Any other code, including a value outside the defined enum members, is refused.
				default:
					return false;
			}
		}

		/// <summary>
		/// A state passes when it holds every bit of requiredState and no bit of disallowedState.
		/// Example: with required ActiveDay|VisibleMonths|DroppedDown and current
		/// ActiveDay|DroppedDown, the AND leaves ActiveDay|DroppedDown, which differs from
		/// required, so the result is false before the second test runs.
		/// </summary>
		private bool IsAllowed( CalendarComboState currentState, 
						CalendarComboState requiredState, CalendarComboState disallowedState )
		{
			// A required mask of 0 always passes, since any state ANDed with 0 is 0.
			if( ( currentState & requiredState ) != requiredState )
				return false;
			// A disallowed mask of 0 never blocks, which is how CloseMonthPopup depends on its
			// required bit alone.
			if( (currentState & disallowedState ) != 0 )
				return false;
			return true;
		}

		/// <summary>
		/// Copies the contents of this collection to an array.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination of the elements copied from this collection. The array must have zero-based indexing.</param>
		/// <param name="index">A 32-bit integer that represents the index in array at which copying begins.</param>
		public void CopyTo( KeyActionMapping[] array, int index )
		{
			// Passes straight to the base CopyTo. The index is where the first item lands in
			// array, so array needs room for the whole collection from that position.
			base.CopyTo( array, index );
		}

		#endregion Public Methods

		#region Base Class Overridden Properties

		/// <summary>
		/// Creates an instance of a class implementing <see cref="KeyActionMappingsBase.ActionStateMappingsCollection"/> that can be used to provide
		/// and collection of mappings of action codes to appropriate states.
		/// </summary>
		protected override Infragistics.Win.KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection( )
		{
			// Each ActionStateMapping repeats, in the same order, the action and the two state
			// masks of one entry in LoadDefaultMappings, cast to int, with no keys or modifiers.
			// The tables are kept in step only by hand, so a changed mask or a new key entry needs
			// the matching change in both. For that reason ToggleDropDown and ToggleDaySelection
			// each appear three times, once per key entry for them.
			return new Infragistics.Win.KeyActionMappingsBase.ActionStateMappingsCollection(
				new KeyActionMappingsBase.ActionStateMapping[]
					{
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.PreviousDayKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.PreviousDay,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.NextDayKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.NextDay,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInPreviousWeekKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInPreviousWeek,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInNextWeekKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInNextWeek,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.FirstVisibleDayOfWeekKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.FirstVisibleDayOfWeek,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.LastVisibleDayOfWeekKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.LastVisibleDayOfWeek,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.FirstDayOfMonthKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed | CalendarComboState.ActiveDayIsFirstVisibleDayInMonth ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.LastDayOfMonthKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed | CalendarComboState.ActiveDayIsLastVisibleDayInMonth ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInPreviousMonthKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInPreviousMonth,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInNextMonthKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SameDayInNextMonth,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.FirstVisibleDayKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.FirstVisibleDay,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.LastVisibleDayKeepSelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.LastVisibleDay,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.CloseUp,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.PreviousControl,
						(int)( CalendarComboState.MonthPopupDisplayed | CalendarComboState.DroppedDown ),
						0 ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.NextControl,
						(int)( CalendarComboState.MonthPopupDisplayed | CalendarComboState.DroppedDown ),
						0 ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.ToggleDaySelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.ActiveDay | CalendarComboState.VisibleMonths |
						       CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.CloseMonthPopup, 0,
						(int)( CalendarComboState.MonthPopupDisplayed ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.CancelCloseUp,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SpinUp, (int)( CalendarComboState.DroppedDown ),
						0 ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.SpinDown, (int)( CalendarComboState.DroppedDown ),
						0 ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.ToggleDropDown, 0,
						0 ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.ToggleDropDown, 0,
						0 ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.ToggleDaySelection,
						(int)( CalendarComboState.MonthPopupDisplayed | CalendarComboState.AutoCloseUp ),
						(int)( CalendarComboState.DroppedDown ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.ToggleDaySelection,
						(int)( CalendarComboState.MonthPopupDisplayed ),
						(int)( CalendarComboState.DroppedDown | CalendarComboState.AutoCloseUp ) ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.UpdateValue, (int)( CalendarComboState.DroppedDown ),
						0 ),
						new KeyActionMappingsBase.ActionStateMapping( CalendarComboAction.ToggleDropDown, 0,
						0 )
					}
			);
		}

		#endregion Base Class Overridden Properties

		#region KeyActionMappingEnumerator Class

		/// <summary>
		/// Specialized enumerator that enumerates <see cref="KeyActionMapping"/> items in a <see cref="KeyActionMappings"/> collection.
		/// </summary>
		public class KeyActionMappingEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
		{
			/// <summary>
			/// Initializes a new <see cref="KeyActionMappings.KeyActionMappingEnumerator"/> instance.
			/// </summary>
			/// <param name="mappings">An array of <see cref="KeyActionMapping"/> instances that will be enumerated.</param>
			public KeyActionMappingEnumerator( KeyActionMappings mappings )
				: base( mappings )
			{				
			}

			/// <summary>
			/// Returns the current <see cref="KeyActionMapping"/> instance in the enumeration.
			/// </summary>
			public KeyActionMapping Current
			{
				// Hides the base Current with a typed version; the cast assumes each item in the
				// collection is a KeyActionMapping, the same assumption the indexer makes.
				get { return (KeyActionMapping)base.Current; }
			}
		}

		#endregion KeyActionMappingEnumerator Class
	}
}
