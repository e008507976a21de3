using Infragistics.Shared;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CalendarLookArrayBase

	/// <summary>
	/// The base of the fixed-size collections of looks (days, weeks, months) of an UltraCalendarLook;
	/// an item is created when it is first asked for.
	/// </summary>
	[Serializable()]
	public abstract class CalendarLookArrayBase : SubObjectsArrayBase, ISerializable
	{
		private UltraCalendarLook owningCalendarLook = null;

		internal CalendarLookArrayBase( UltraCalendarLook owningCalendarLook, int dimensions )
			: base( dimensions )
		{
			this.owningCalendarLook = owningCalendarLook;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected CalendarLookArrayBase( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}

		/// <summary>
		/// Returns the UltraCalendarLook that the looks belong to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UltraCalendarLook CalendarLook
		{
			get { return this.owningCalendarLook; }
		}

		protected override bool IsDesignMode( )
		{
			return this.owningCalendarLook != null && this.owningCalendarLook.IsDesignMode;
		}

		protected override void InitSubObject( SubObjectBase subObject )
		{
			if ( this.owningCalendarLook != null )
				this.InitializeSubObject( subObject, this.owningCalendarLook );
		}

		internal void InitCalendarLook( UltraCalendarLook calendarLook )
		{
			this.owningCalendarLook = calendarLook;

			for ( int i = 0; i < this.Count; i++ )
			{
				SubObjectBase subObject = this.GetItem( i + this.ArrayBase, false );
				if ( subObject != null )
				{
					this.InitializeSubObject( subObject, calendarLook );
					subObject.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}
		}

		/// <summary>
		/// Hands the item its UltraCalendarLook.
		/// </summary>
		protected abstract void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook );
	}

	#endregion // CalendarLookArrayBase
}
