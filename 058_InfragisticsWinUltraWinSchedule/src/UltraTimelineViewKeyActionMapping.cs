using System;

using Infragistics.Win.UltraWinToolbars;

using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents a mapping between a key or key combination and one of the <see cref="UltraTimelineViewAction"/> enumeration members.
	/// </summary>
	/// <remarks>
	/// <p class="body">An <b>UltraTimelineViewKeyActionMapping object</b> represents a key, a key combination, or a sequence of keys such as Home.</p>
	/// </remarks>
    [Infragistics.InfragisticsFeature( Version = "9.2", FeatureName = "UltraTimeLineView" )]
	public class UltraTimelineViewKeyActionMapping : KeyActionMappingBase
	{
		/// <summary>
		/// Initializes a new <see cref="UltraTimelineViewKeyActionMapping"/>.
		/// </summary>
		/// <param name="keyCode">The key associated with this mapping.</param>
		/// <param name="actionCode">The action that will occur when the key is pressed.</param>
		/// <param name="stateDisallowed">The state that disallows the mapping.</param>
		/// <param name="stateRequired">The state that is required for the mapping to execute.</param>
		/// <param name="specialKeysDisallowed">SpecialKeys that must be not pressed for the mapping to execute.</param>
		/// <param name="specialKeysRequired">SpecialKeys that must be pressed for the mapping to execute.</param>
		public UltraTimelineViewKeyActionMapping( Keys keyCode, UltraTimelineViewAction actionCode, UltraTimelineViewState stateDisallowed, UltraTimelineViewState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired ) 
			: base( keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired )
		{
		}

		/// <summary>
		/// The action that this mapping will invoke.
		/// </summary>
		public new UltraTimelineViewAction ActionCode
		{
			// The base stores the action without the enum type, so it is cast back to
			// UltraTimelineViewAction here.
			get { return (UltraTimelineViewAction)base.ActionCode; }
			// Mappings are fixed at construction; assigning the action always throws
			// NotSupportedException.
			set { throw new System.NotSupportedException(); }
		}

		/// <summary>
		/// Gets the <see cref="UltraTimelineViewState"/> that will disallow the mapping from executing.
		/// </summary>
		public new UltraTimelineViewState StateDisallowed
		{
			// States are passed to the base as long values and cast back here; the setter always
			// throws.
			get { return (UltraTimelineViewState)base.StateDisallowed; }
			set { throw new System.NotSupportedException(); }
		}

		/// <summary>
		/// Gets the <see cref="UltraTimelineViewState"/> that is required for the mapping to be executed.
		/// </summary>
		public new UltraTimelineViewState StateRequired
		{
			// Read-only by design of this type: the setter always throws NotSupportedException.
			get { return (UltraTimelineViewState)base.StateRequired; }
			set { throw new System.NotSupportedException(); }
		}
		
		/// <summary>
		/// Returns the user interface representation of the key mapping.
		/// </summary>
		/// <returns>Returns a <see cref="String"/> that describes the key mapping.</returns>
		public override string ToString()
		{
			// Produces text such as "ActionName (KeyName)" from the enum member names.
			return string.Format("{0} ({1})", this.ActionCode.ToString(), this.KeyCode.ToString());
		}
	}
}
