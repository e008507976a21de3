using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	// What the views ask of the activities they show: selecting them as items of a selection strategy, and
	// editing their text in place.

	public abstract partial class ActivityBase : ISelectableItem, IEditableActivity
	{
		private UltraScheduleControlBase editModeControl;

		/// <summary>True: an activity may be selected.</summary>
		public virtual bool IsSelectable
		{
			get { return true; }
		}

		/// <summary>True when the activity may be dragged: when it is not read only.</summary>
		public virtual bool IsDraggable
		{
			get { return !this.IsReadOnly; }
		}

		/// <summary>True: tabbing moves through the activities.</summary>
		public virtual bool IsTabStop
		{
			get { return true; }
		}

		/// <summary>The control whose editor edits the activity's text, or null.</summary>
		public UltraScheduleControlBase EditModeControl
		{
			get { return this.editModeControl; }
			set { this.editModeControl = value; }
		}

		/// <summary>True while a control edits the activity's text.</summary>
		public bool IsInEditMode
		{
			get { return this.editModeControl != null; }
		}

		/// <summary>True when the activity may not be changed by the user.</summary>
		public virtual bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>Selects the activity.</summary>
		internal abstract void Select( );

		ActivityTypeEnum IEditableActivity.ActivityType
		{
			get { return this.ActivityType; }
		}

		void IEditableActivity.Select( )
		{
			this.Select( );
		}
	}

	public partial class Appointment
	{
		public override bool IsReadOnly
		{
			get { return this.LockedResolved; }
		}

		internal override void Select( )
		{
			this.Selected = true;
		}
	}

	public partial class Note
	{
		public override bool IsReadOnly
		{
			get { return this.LockedResolved; }
		}

		internal override void Select( )
		{
			this.Selected = true;
		}
	}

	public partial class Holiday
	{
		internal override void Select( )
		{
			this.Selected = true;
		}
	}
}
