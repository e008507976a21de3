using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>The modifier keys a key mapping asks for or refuses.</summary>
	[Flags]
	public enum SpecialKeys
	{
		None = 0,
		Shift = 1,
		Ctrl = 2,
		Alt = 4,
		AltShift = Alt | Shift,
		ShiftCtrl = Shift | Ctrl,
		CtrlAlt = Ctrl | Alt,
		All = Shift | Ctrl | Alt,
	}

	/// <summary>
	/// Maps a key to an action of a control: it applies when the control's state has every bit of
	/// StateRequired and none of StateDisallowed, and the modifiers held have every SpecialKeysRequired
	/// and none of SpecialKeysDisallowed.
	/// </summary>
	public abstract class KeyActionMappingBase : SubObjectBase
	{
		private Keys keyCode;
		private Enum actionCode;
		private long stateDisallowed;
		private long stateRequired;
		private SpecialKeys specialKeysDisallowed;
		private SpecialKeys specialKeysRequired;

		protected KeyActionMappingBase(Keys keyCode, Enum actionCode, long stateDisallowed, long stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
		{
			this.keyCode = keyCode;
			this.actionCode = actionCode;
			this.stateDisallowed = stateDisallowed;
			this.stateRequired = stateRequired;
			this.specialKeysDisallowed = specialKeysDisallowed;
			this.specialKeysRequired = specialKeysRequired;
		}

		public Keys KeyCode { get { return this.keyCode; } set { this.keyCode = value; } }
		public Enum ActionCode { get { return this.actionCode; } set { this.actionCode = value; } }
		public long StateDisallowed { get { return this.stateDisallowed; } set { this.stateDisallowed = value; } }
		public long StateRequired { get { return this.stateRequired; } set { this.stateRequired = value; } }
		public SpecialKeys SpecialKeysDisallowed { get { return this.specialKeysDisallowed; } set { this.specialKeysDisallowed = value; } }
		public SpecialKeys SpecialKeysRequired { get { return this.specialKeysRequired; } set { this.specialKeysRequired = value; } }

		/// <summary>True when the mapping applies to <paramref name="keyCode"/> in <paramref name="currentState"/> with <paramref name="specialKeys"/> held.</summary>
		public bool Applies(Keys keyCode, long currentState, SpecialKeys specialKeys)
		{
			return this.keyCode == keyCode
				&& KeyActionMappingsBase.StateFits(currentState, this.stateRequired, this.stateDisallowed)
				&& (specialKeys & this.specialKeysRequired) == this.specialKeysRequired
				&& (specialKeys & this.specialKeysDisallowed) == 0;
		}

		/// <summary>The modifiers held in <paramref name="keyData"/>.</summary>
		public static SpecialKeys SpecialKeysFromKeys(Keys keyData)
		{
			SpecialKeys special = SpecialKeys.None;
			if ((keyData & Keys.Shift) != 0) special |= SpecialKeys.Shift;
			if ((keyData & Keys.Control) != 0) special |= SpecialKeys.Ctrl;
			if ((keyData & Keys.Alt) != 0) special |= SpecialKeys.Alt;
			return special;
		}
	}

	/// <summary>
	/// A control's key mappings, loaded with its defaults on first use, and the states in which each
	/// action may run.
	/// </summary>
	public abstract partial class KeyActionMappingsBase : SubObjectsCollectionBase
	{
		private readonly int actionCount;
		private bool mappingsLoaded;
		private ActionStateMappingsCollection actionStateMappings;

		/// <summary>Creates the mappings of a control with <paramref name="actionCount"/> actions.</summary>
		protected KeyActionMappingsBase(int actionCount)
		{
			this.actionCount = actionCount;
		}

		/// <summary>Adds the control's default mappings.</summary>
		public abstract void LoadDefaultMappings();

		/// <summary>Loads the defaults the first time the mappings are read.</summary>
		protected void VerifyMappingsAreLoaded()
		{
			if (!this.mappingsLoaded)
			{
				this.mappingsLoaded = true;
				this.LoadDefaultMappings();
			}
		}

		public override bool IsReadOnly
		{
			get { return false; }
		}

		public override int Count
		{
			get
			{
				this.VerifyMappingsAreLoaded();
				return base.Count;
			}
		}

		/// <summary>Adds a mapping.</summary>
		public int Add(KeyActionMappingBase mapping)
		{
			if (mapping == null)
				throw new ArgumentNullException("mapping");
			this.mappingsLoaded = true;
			return this.InternalAdd(mapping);
		}

		/// <summary>Removes a mapping.</summary>
		public void Remove(KeyActionMappingBase mapping)
		{
			this.VerifyMappingsAreLoaded();
			this.InternalRemove(mapping);
		}

		/// <summary>Removes every mapping (the defaults are not loaded again).</summary>
		public void Clear()
		{
			this.mappingsLoaded = true;
			this.InternalClear();
		}

		/// <summary>True when some mapping applies to <paramref name="keyData"/> (key and modifiers) in <paramref name="currentState"/>.</summary>
		public bool IsKeyMapped(Keys keyData, long currentState)
		{
			return this.GetActionMappings(keyData & Keys.KeyCode, currentState, KeyActionMappingBase.SpecialKeysFromKeys(keyData)).Length > 0;
		}

		/// <summary>The mappings that apply to the key in the state with the modifiers, in order.</summary>
		public KeyActionMappingBase[] GetActionMappings(Keys keyCode, long currentState, SpecialKeys specialKeys)
		{
			this.VerifyMappingsAreLoaded();
			ArrayList found = new ArrayList();
			foreach (KeyActionMappingBase mapping in this.List)
			{
				if (mapping.Applies(keyCode, currentState, specialKeys))
					found.Add(mapping);
			}
			return (KeyActionMappingBase[])found.ToArray(typeof(KeyActionMappingBase));
		}

		/// <summary>
		/// True when <paramref name="actionCode"/> may run in <paramref name="currentState"/>: by the
		/// action state mappings when the control has them, else when a mapping of the action fits the state.
		/// </summary>
		public bool IsActionAllowed(Enum actionCode, long currentState)
		{
			this.VerifyMappingsAreLoaded();
			if (this.actionStateMappings == null)
				this.actionStateMappings = this.CreateActionStateMappingsCollection();
			if (this.actionStateMappings != null)
				return this.actionStateMappings.IsActionAllowed(actionCode, currentState);
			foreach (KeyActionMappingBase mapping in this.List)
			{
				if (Equals(mapping.ActionCode, actionCode) && StateFits(currentState, mapping.StateRequired, mapping.StateDisallowed))
					return true;
			}
			return false;
		}

		/// <summary>True when <paramref name="currentState"/> has every required bit and no disallowed one.</summary>
		internal static bool StateFits(long currentState, long stateRequired, long stateDisallowed)
		{
			return (currentState & stateRequired) == stateRequired && (currentState & stateDisallowed) == 0;
		}

		/// <summary>The states each action needs; null to judge by the key mappings.</summary>
		protected virtual ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			return null;
		}

		/// <summary>An action with the states it needs and refuses.</summary>
		public class ActionStateMapping
		{
			private readonly Enum actionCode;
			private readonly long stateDisallowed;
			private readonly long stateRequired;

			public ActionStateMapping(Enum actionCode, long stateDisallowed, long stateRequired)
			{
				this.actionCode = actionCode;
				this.stateDisallowed = stateDisallowed;
				this.stateRequired = stateRequired;
			}

			public Enum ActionCode { get { return this.actionCode; } }
			public long StateDisallowed { get { return this.stateDisallowed; } }
			public long StateRequired { get { return this.stateRequired; } }
		}

		/// <summary>The actions' state rules: an action is allowed when any of its entries fits the state.</summary>
		public class ActionStateMappingsCollection
		{
			private readonly ActionStateMapping[] mappings;

			public ActionStateMappingsCollection(ActionStateMapping[] mappings)
			{
				this.mappings = mappings ?? new ActionStateMapping[0];
			}

			public int Count { get { return this.mappings.Length; } }

			public ActionStateMapping this[int index] { get { return this.mappings[index]; } }

			public bool IsActionAllowed(Enum actionCode, long currentState)
			{
				foreach (ActionStateMapping mapping in this.mappings)
				{
					if (Equals(mapping.ActionCode, actionCode) && StateFits(currentState, mapping.StateRequired, mapping.StateDisallowed))
						return true;
				}
				return false;
			}
		}
	}
}
