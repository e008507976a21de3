using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Handler of the SubObjectPropChanged event: receives the description of the change.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );

	/// <summary>
	/// Handler of the SubObjectDisposed event: receives the object that was disposed.
	/// </summary>
	public delegate void SubObjectDisposedEventHandler( SubObjectBase notifier );

	/// <summary>
	/// Describes a property change: the object whose property changed, the property's id and
	/// the change of a sub object that triggered it, so a change can be followed down the owner chain.
	/// </summary>
	public class PropChangeInfo
	{
		#region Member Variables

		private object source;
		private object propId;
		private PropChangeInfo trigger;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates a description of a change of property <paramref name="propId"/> of <paramref name="source"/>.
		/// </summary>
		public PropChangeInfo( object source, object propId, PropChangeInfo trigger )
		{
			this.source		= source;
			this.propId		= propId;
			this.trigger	= trigger;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// The object whose property changed.
		/// </summary>
		public object Source { get { return this.source; } }

		/// <summary>
		/// The id of the property that changed (usually an enum value).
		/// </summary>
		public object PropId { get { return this.propId; } }

		/// <summary>
		/// The change of a sub object that caused this one, or null.
		/// </summary>
		public PropChangeInfo Trigger { get { return this.trigger; } }

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the first change in the chain (this one, then its triggers) whose PropId equals <paramref name="propId"/>, or null.
		/// </summary>
		public PropChangeInfo FindPropId( object propId )
		{
			for ( PropChangeInfo info = this; info != null; info = info.trigger )
			{
				if ( Object.Equals( info.propId, propId ) )
					return info;
			}

			return null;
		}

		/// <summary>
		/// Returns the first source in the chain, from this change down to the original one, that is a
		/// <paramref name="type"/>; null when none is.
		/// </summary>
		public object FindSource( Type type )
		{
			for ( PropChangeInfo info = this; info != null; info = info.trigger )
			{
				if ( type.IsInstanceOfType( info.source ) )
					return info.source;
			}

			return null;
		}

		/// <summary>
		/// Returns the change in the chain that was triggered by a change of <paramref name="source"/>;
		/// with null, the original change at the end of the chain.
		/// </summary>
		public PropChangeInfo FindTrigger( object source )
		{
			for ( PropChangeInfo info = this; info != null; info = info.trigger )
			{
				if ( info.trigger == null ? source == null : info.trigger.source == source )
					return info;
			}

			return null;
		}

		#endregion // Methods
	}
}
