/*
 * Supplies the default keyboard map for the multi-month view and typed access to it.
 * LoadDefaultMappings builds a fixed array and adds its entries to the collection in array order.
 * Each entry ties one key to one MonthViewMultiAction, with disallowed and required view states
 * and disallowed and required modifier keys. CreateActionStateMappingsCollection pairs every one
 * of those actions with None as its disallowed state and the same required state its key entry
 * uses. The indexer and GetEnumerator call VerifyMappingsAreLoaded first, and stored items are
 * cast back to KeyActionMapping. The constructor passes the base the number of values
 * MonthViewMultiAction defines.
 */
#region Using Directives

using System.Windows.Forms;

#endregion // Using Directives

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// Contains <see cref="KeyActionMapping"/> elements.
	/// </summary>
	public class KeyActionMappings : KeyActionMappingsBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="KeyActionMappings"/> collection.
		/// </summary>
		public KeyActionMappings() : base( System.Enum.GetValues( typeof( MonthViewMultiAction ) ).Length )
		{ 
		}

		#endregion // Constructor

		#region Base Overrides

		#region LoadDefaultMappings
		/// <summary>
		/// Loads default mappings into the collection.
		/// </summary>
		public override void LoadDefaultMappings( )
		{
			// Load default mappings.
			KeyActionMapping [ ] mappings = new KeyActionMapping [ ]
			{
				new KeyActionMapping( Keys.Left,
									  MonthViewMultiAction.PreviousDay,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.Right,
									  MonthViewMultiAction.NextDay,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.Left,
									  MonthViewMultiAction.PreviousDayKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.Right,
									  MonthViewMultiAction.NextDayKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.Up,
									  MonthViewMultiAction.SameDayInPreviousWeek,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.Down,
									  MonthViewMultiAction.SameDayInNextWeek,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.Up,
									  MonthViewMultiAction.SameDayInPreviousWeekKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.Down,
									  MonthViewMultiAction.SameDayInNextWeekKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.Up,
									  MonthViewMultiAction.ScrollPrevious,
									  MonthViewMultiState.None,
									  MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Shift,
									  SpecialKeys.Alt ),
				new KeyActionMapping( Keys.Down,
									  MonthViewMultiAction.ScrollNext,
									  MonthViewMultiState.None,
									  MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Shift,
									  SpecialKeys.Alt ),
				new KeyActionMapping( Keys.Home,
									  MonthViewMultiAction.FirstVisibleDayOfWeek,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.End,
									  MonthViewMultiAction.LastVisibleDayOfWeek,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.Home,
									  MonthViewMultiAction.FirstVisibleDayOfWeekKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.End,
									  MonthViewMultiAction.LastVisibleDayOfWeekKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl),
				new KeyActionMapping( Keys.Home,
									  MonthViewMultiAction.FirstDayOfMonth,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Ctrl,
									  SpecialKeys.Alt ),
				new KeyActionMapping( Keys.End,
									  MonthViewMultiAction.LastDayOfMonth,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Ctrl,
									  SpecialKeys.Alt ),
				new KeyActionMapping( Keys.Home,
									  MonthViewMultiAction.FirstDayOfMonthKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.None,
									  SpecialKeys.Ctrl | SpecialKeys.Alt ),
				new KeyActionMapping( Keys.End,
									  MonthViewMultiAction.LastDayOfMonthKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.None,
									  SpecialKeys.Ctrl | SpecialKeys.Alt ),
				new KeyActionMapping( Keys.PageUp,
									  MonthViewMultiAction.SameDayInPreviousMonth,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.PageDown,
									  MonthViewMultiAction.SameDayInNextMonth,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.PageUp,
									  MonthViewMultiAction.SameDayInPreviousMonthKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.PageDown,
									  MonthViewMultiAction.SameDayInNextMonthKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.PageUp,
									  MonthViewMultiAction.FirstVisibleDay,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Ctrl,
									  SpecialKeys.Alt ),
				new KeyActionMapping( Keys.PageDown,
									  MonthViewMultiAction.LastVisibleDay,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Ctrl,
									  SpecialKeys.Alt ),
				new KeyActionMapping( Keys.PageUp,
									  MonthViewMultiAction.FirstVisibleDayKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.None,
									  SpecialKeys.Ctrl | SpecialKeys.Alt ),
				new KeyActionMapping( Keys.PageDown,
									  MonthViewMultiAction.LastVisibleDayKeepSelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.None,
									  SpecialKeys.Ctrl | SpecialKeys.Alt ),
				new KeyActionMapping( Keys.Tab,
									  MonthViewMultiAction.PreviousControl,
									  MonthViewMultiState.None,
									  MonthViewMultiState.None,
									  SpecialKeys.Alt | SpecialKeys.Ctrl,
									  SpecialKeys.Shift ),
				new KeyActionMapping( Keys.Tab,
									  MonthViewMultiAction.NextControl,
									  MonthViewMultiState.None,
									  MonthViewMultiState.None,
									  SpecialKeys.Alt | SpecialKeys.Shift | SpecialKeys.Ctrl,
									  SpecialKeys.None ),
				new KeyActionMapping( Keys.Space,
									  MonthViewMultiAction.ToggleDaySelection,
									  MonthViewMultiState.None,
									  MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths,
									  SpecialKeys.Alt,
									  SpecialKeys.Ctrl ),
				new KeyActionMapping( Keys.Escape,
									  MonthViewMultiAction.CloseMonthPopup,
									  MonthViewMultiState.None,
									  MonthViewMultiState.MonthPopupDisplayed,
									  SpecialKeys.Alt | SpecialKeys.Shift | SpecialKeys.Ctrl,
									  SpecialKeys.None )
			};

			// Populate the collection.
			for ( int i = 0; i < mappings.Length; i++ )
			{
				// Entries that share a key split the Alt and Ctrl combinations between them, so
				// for any set of held modifiers at most one entry per key has its modifier
				// conditions met. Tracing Ctrl+Alt+Home: FirstVisibleDayOfWeek disallows Alt or
				// Ctrl, its KeepSelection variant disallows Alt, and FirstDayOfMonth disallows
				// Ctrl. That leaves FirstDayOfMonthKeepSelection, which requires both and
				// disallows neither. For Up and Down, Alt selects the scroll entries, which
				// disallow only Shift and require only VisibleMonths, so Ctrl+Alt+Up meets their
				// conditions. Tab relies on Shift alone to separate PreviousControl from
				// NextControl.
				this.Add( mappings[ i ] );
			}
		}
		#endregion LoadDefaultMappings

		#region this [ int index ]
		/// <summary>
		/// Gets/sets the element at the specified index.
		/// </summary>
		public new KeyActionMapping this [ int index ]
		{
			get
			{
				// VerifyMappingsAreLoaded runs before every read through this indexer, as it does
				// in the setter and GetEnumerator, so those three paths all see the list after
				// that check.
				this.VerifyMappingsAreLoaded( );

				// GetItem hands back an object that is cast here. A slot holding anything other
				// than a KeyActionMapping throws InvalidCastException, while a null slot comes
				// back as null. The new modifier hides the base indexer, so code typed as
				// KeyActionMappings gets the typed result without a cast of its own.
				return ( KeyActionMapping )this.GetItem( index );
			}

			set
			{
				// The same load check as the getter runs before the write, so a value set here is
				// placed into the list in the state that check leaves it.
				this.VerifyMappingsAreLoaded( );

				// Writes straight into the underlying List, replacing the mapping at index rather
				// than inserting one, so Count does not change. The typed value parameter means
				// this path can only store a KeyActionMapping or null.
				this.List [ index ] = value;
			}
		}
		#endregion // this [ int index ]

		#region GetEnumerator

		/// <summary>
		/// Returns enumerator for this collection.
		/// </summary>
		public new KeyActionMappingEnumerator GetEnumerator( )
		{
			// Checked before the enumerator is built, so the enumerator walks the list in the
			// state the check leaves.
			this.VerifyMappingsAreLoaded( );

			// Each call creates a fresh enumerator over this collection, so separate loops keep
			// separate positions. Because this public method returns the typed enumerator, a
			// foreach over a KeyActionMappings variable binds to it and reads KeyActionMapping
			// items through the hiding Current below.
			return new KeyActionMappingEnumerator( this );
		}

		#endregion // GetEnumerator

		#region CopyTo

		/// <summary>
		/// Copies all the elements of the current collection into the given array.
		/// </summary>
		public new void CopyTo( KeyActionMapping[ ] array, int index)
		{
			// The cast to System.Array selects the base overload that takes an Array, and the base
			// prefix keeps the call from binding back to this hiding method. The typed array
			// parameter limits callers of this overload to KeyActionMapping arrays.
			base.CopyTo( (System.Array)array, index );
		}

		#endregion //CopyTo

		#region CreateActionStateMappingsCollection
		/// <summary>
		/// Creates a collection of mandatory and disallowed states for a specified action.
		/// </summary>
		/// <returns>Created ActionStateMappingsCollection.</returns>
		protected override KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection( )
		{
			// Return created collection of action state mappings.
			return new KeyActionMappingsBase.ActionStateMappingsCollection( new KeyActionMappingsBase.ActionStateMapping [ ]
			{
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.PreviousDay,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.NextDay,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.PreviousDayKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.NextDayKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInPreviousWeek,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInNextWeek,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInPreviousWeekKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInNextWeekKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.ScrollPrevious,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.ScrollNext,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.FirstVisibleDayOfWeek,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.LastVisibleDayOfWeek,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.FirstVisibleDayOfWeekKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.LastVisibleDayOfWeekKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.FirstDayOfMonth,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.LastDayOfMonth,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.FirstDayOfMonthKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.LastDayOfMonthKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInPreviousMonth,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInNextMonth,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInPreviousMonthKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.SameDayInNextMonthKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.FirstVisibleDay,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.LastVisibleDay,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.FirstVisibleDayKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.LastVisibleDayKeepSelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.PreviousControl,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.None ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.NextControl,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.None ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.ToggleDaySelection,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.ActiveDay | MonthViewMultiState.VisibleMonths ) ),
				new KeyActionMappingsBase.ActionStateMapping( MonthViewMultiAction.CloseMonthPopup,
															  ( long )MonthViewMultiState.None,
															  ( long )( MonthViewMultiState.MonthPopupDisplayed ) ),
			} );
		}
		#endregion // CreateActionStateMappingsCollection

		#endregion //Base Overrides

		#region Enumerator
		/// <summary>
		/// Enumerator for the <see cref="KeyActionMappings"/> collection.
		/// </summary>
		public class KeyActionMappingEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
		{
			/// <summary>
			/// Initializes an instance of the <see cref="KeyActionMappingEnumerator"/> collection enumerator
			/// with the specified parameters.
			/// </summary>
			/// <param name="mappings">The collection of <see cref="KeyActionMapping"/>s that will be enumerated.</param>
			public KeyActionMappingEnumerator( KeyActionMappings mappings ) : base( mappings )
											 {
											 }

			/// <summary>
			/// Gets the <see cref="KeyActionMapping"/> element currently being enumerated.
			/// </summary>
			public new KeyActionMapping Current
			{
				// Hides the base Current so code holding this enumerator type reads
				// KeyActionMapping values directly.
				get
				{
					// Casting this to IEnumerator reaches the base class's interface
					// implementation of Current. A plain this.Current would bind to this hiding
					// property and recurse until the stack overflows. The returned object is then
					// cast, so a non-mapping item throws and a null item yields null.
					return ( KeyActionMapping )( ( System.Collections.IEnumerator ) this ).Current;
				}
			}
		}
		#endregion Enumerator
	}
}
