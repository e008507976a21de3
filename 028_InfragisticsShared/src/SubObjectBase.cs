using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base of the objects that a control or component owns. A change of one of its properties is
	/// reported through <see cref="SubObjectPropChanged"/>; an owner that listens with its
	/// <see cref="SubObjectPropChangeHandler"/> receives it in <see cref="OnSubObjectPropChanged"/> and
	/// passes it on to its own listeners, so the change travels up the owner chain.
	/// </summary>
	[Serializable()]
	public abstract class SubObjectBase : DisposableObject
	{
		#region NotifyId

		/// <summary>
		/// Ids of the changes that the shared base classes report.
		/// </summary>
		public enum NotifyId
		{
			/// <summary>The Key changed.</summary>
			Key,
			/// <summary>The owner changed.</summary>
			OwnerChanged,
		}

		#endregion // NotifyId

		#region Member Variables

		/// <summary>
		/// The value of <see cref="Tag"/>.
		/// </summary>
		protected internal object tagValue;

		[NonSerialized()]
		private SubObjectPropChangeEventHandler subObjectPropChanged;

		[NonSerialized()]
		private SubObjectDisposedEventHandler subObjectDisposed;

		[NonSerialized()]
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		#endregion // Member Variables

		#region Events

		/// <summary>
		/// Raised after a property of this object, or of one of its sub objects, has changed.
		/// </summary>
		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		/// <summary>
		/// Raised when this object is disposed.
		/// </summary>
		public event SubObjectDisposedEventHandler SubObjectDisposed
		{
			add { this.subObjectDisposed += value; }
			remove { this.subObjectDisposed -= value; }
		}

		#endregion // Events

		#region Properties

		/// <summary>
		/// Any object the user wants to keep with this one.
		/// </summary>
		[DefaultValue( null )]
		[TypeConverter( typeof( StringConverter ) )]
		public object Tag
		{
			get { return this.tagValue; }
			set { this.tagValue = value; }
		}

		/// <summary>
		/// The handler that an object hooks to the SubObjectPropChanged event of its sub objects;
		/// it calls <see cref="OnSubObjectPropChanged"/>.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}

		#endregion // Properties

		#region Methods

		#region NotifyPropChange

		/// <summary>
		/// Reports a change of property <paramref name="propId"/> of this object.
		/// </summary>
		protected internal void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Reports a change of property <paramref name="propId"/> of this object caused by the change <paramref name="trigger"/> of a sub object.
		/// </summary>
		protected internal void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			this.NotifyPropChange( new PropChangeInfo( this, propId, trigger ) );
		}

		/// <summary>
		/// Reports the change <paramref name="propChange"/>: first to <see cref="OnObjectPropChanged"/>, then to the listeners.
		/// </summary>
		protected internal void NotifyPropChange( PropChangeInfo propChange )
		{
			this.OnObjectPropChanged( propChange );

			SubObjectPropChangeEventHandler handler = this.subObjectPropChanged;
			if ( handler != null )
				handler( propChange );
		}

		#endregion // NotifyPropChange

		/// <summary>
		/// Called for every change that this object reports, before its listeners hear of it.
		/// </summary>
		protected virtual void OnObjectPropChanged( PropChangeInfo propChange )
		{
		}

		/// <summary>
		/// Called when a sub object hooked with <see cref="SubObjectPropChangeHandler"/> reports a change;
		/// passes the change on to this object's listeners. Derived classes that report it under a
		/// property of their own do so instead of calling this.
		/// </summary>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( propChange );
		}

		/// <summary>
		/// Tells the SubObjectDisposed listeners, then drops all listeners.
		/// </summary>
		protected override void OnDispose()
		{
			SubObjectDisposedEventHandler handler = this.subObjectDisposed;
			if ( handler != null )
				handler( this );

			this.subObjectDisposed = null;
			this.subObjectPropChanged = null;
		}

		#region Tag

		/// <summary>
		/// True when the Tag holds a value that can be serialized.
		/// </summary>
		protected bool ShouldSerializeTag()
		{
			return Utils.IsSafelySerializable( this.tagValue );
		}

		/// <summary>
		/// Clears the Tag.
		/// </summary>
		protected void ResetTag()
		{
			this.tagValue = null;
		}

		/// <summary>
		/// Writes the Tag under the name "Tag" when it should be serialized.
		/// </summary>
		protected void SerializeTag( SerializationInfo info )
		{
			this.SerializeTag( info, "Tag" );
		}

		/// <summary>
		/// Writes the Tag under <paramref name="name"/> when it should be serialized.
		/// </summary>
		protected void SerializeTag( SerializationInfo info, string name )
		{
			if ( this.ShouldSerializeTag() )
				Utils.SerializeObjectProperty( info, name, this.tagValue );
		}

		/// <summary>
		/// Reads the Tag from a serialized entry.
		/// </summary>
		protected void DeserializeTag( SerializationEntry entry )
		{
			this.tagValue = Utils.DeserializeObjectProperty( entry );
		}

		/// <summary>
		/// Reads the Tag stored under <paramref name="name"/>, if there is one.
		/// </summary>
		protected void DeserializeTag( SerializationInfo info, string name )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Name == name )
				{
					this.DeserializeTag( entry );
					return;
				}
			}
		}

		#endregion // Tag

		#endregion // Methods
	}
}
