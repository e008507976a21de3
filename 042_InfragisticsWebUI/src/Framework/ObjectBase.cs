using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Base of the web objects: keeps its values in a bag keyed by property id, tracks view state,
	/// and writes the client state (the values by id, then the client-only properties).
	/// </summary>
	public abstract class ObjectBase : IStateManager, IClientState
	{
		#region Members

		private Dictionary<object, object> _values;
		private Dictionary<object, object> _dirty;
		private Dictionary<string, object> _clientOnly;
		private bool _isTrackingViewState;

		#endregion //Members

		#region Constructors

		protected ObjectBase() : this(false)
		{
		}

		protected ObjectBase(bool trackViewState)
		{
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The number of property ids the client state holds.
		/// </summary>
		protected virtual int PropCount { get { return 0; } }

		/// <summary>
		/// The address of the object in its owner's view state.
		/// </summary>
		protected internal virtual string FullAddress { get { return string.Empty; } }

		/// <summary>
		/// Whether any value has been set.
		/// </summary>
		protected internal bool IsDataPossible { get { return _values != null && _values.Count > 0; } }

		/// <summary>
		/// Whether the object holds no data.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual bool IsEmpty { get { return !this.IsDataPossible; } }

		#endregion //Properties

		#region Value bag

		protected bool HasValue(object id)
		{
			return _values != null && _values.ContainsKey(id);
		}

		protected object GetValue(object id)
		{
			object value;
			if (_values != null && _values.TryGetValue(id, out value))
				return value;
			return null;
		}

		protected T GetValue<T>(int id, T defaultValue)
		{
			return ConvertValue(this.GetValue((object)id), defaultValue);
		}

		protected T GetValue<T>(string id, T defaultValue)
		{
			return ConvertValue(this.GetValue((object)id), defaultValue);
		}

		/// <summary>
		/// Reads a unit stored as text; an empty or missing text gives the default.
		/// </summary>
		protected Unit GetValue(int id, Unit defaultValue, bool storeDefault)
		{
			object value = this.GetValue((object)id);
			if (value is Unit)
				return (Unit)value;
			string text = value as string;
			if (string.IsNullOrEmpty(text))
			{
				if (storeDefault)
					this.SetValue(id, defaultValue.ToString(CultureInfo.InvariantCulture));
				return defaultValue;
			}
			return Unit.Parse(text, CultureInfo.InvariantCulture);
		}

		private static T ConvertValue<T>(object value, T defaultValue)
		{
			if (value == null)
				return defaultValue;
			if (value is T)
				return (T)value;
			if (typeof(T).IsEnum)
				return (T)Enum.ToObject(typeof(T), value);
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		protected void SetValue(int id, object value)
		{
			this.SetValue((object)id, value);
		}

		protected void SetValue(string id, object value)
		{
			this.SetValue((object)id, value);
		}

		private void SetValue(object id, object value)
		{
			if (value is Enum)
				value = Convert.ToInt32(value, CultureInfo.InvariantCulture);
			if (_values == null)
				_values = new Dictionary<object, object>();
			_values[id] = value;
			if (_isTrackingViewState)
			{
				if (_dirty == null)
					_dirty = new Dictionary<object, object>();
				_dirty[id] = value;
			}
		}

		/// <summary>
		/// Removes every value, so each property answers its default again.
		/// </summary>
		protected void ClearValues()
		{
			_values = null;
			_dirty = null;
		}

		#endregion //Value bag

		#region Client state

		/// <summary>
		/// Writes a property that the client reads and the server does not keep.
		/// </summary>
		protected void WriteClientOnlyProperty(string name, object value)
		{
			if (_clientOnly == null)
				_clientOnly = new Dictionary<string, object>();
			_clientOnly[name] = value;
		}

		/// <summary>
		/// Fills the client state. Derived classes write their client-only properties, then call the base.
		/// </summary>
		protected virtual void SaveClientProperties()
		{
		}

		/// <summary>
		/// Reads back what the client posted.
		/// </summary>
		protected virtual void LoadClientProperties(object[] state)
		{
			if (state == null)
				return;
			for (int i = 0; i < state.Length && i < this.PropCount; i++)
				if (state[i] != null)
					this.SetValue(i, state[i]);
		}

		/// <summary>
		/// The keys of the values that are set.
		/// </summary>
		protected ICollection<object> ValueKeys
		{
			get { return _values == null ? (ICollection<object>)new object[0] : _values.Keys; }
		}

		/// <summary>
		/// The client state: the values by property id, then the client-only properties.
		/// </summary>
		protected internal virtual object[] SaveClientState()
		{
			Dictionary<string, object> clientOnly = this.SaveClientOnlyProperties();
			object[] props = new object[this.PropCount];
			for (int i = 0; i < props.Length; i++)
				props[i] = this.GetValue((object)i);
			return new object[] { props, clientOnly };
		}

		/// <summary>
		/// Runs <see cref="SaveClientProperties"/> and answers the client-only properties it wrote.
		/// </summary>
		protected Dictionary<string, object> SaveClientOnlyProperties()
		{
			_clientOnly = null;
			this.SaveClientProperties();
			return _clientOnly ?? new Dictionary<string, object>();
		}

		/// <summary>
		/// Reads back the client state that <see cref="SaveClientState"/> wrote and the client changed.
		/// </summary>
		protected internal virtual void LoadClientState(object[] state)
		{
			if (state != null && state.Length > 0)
				this.LoadClientProperties(state[0] as object[]);
		}

		/// <summary>
		/// The client state as the JSON text written to the page.
		/// </summary>
		public string ClientStateJson
		{
			get { return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(this.SaveClientState()); }
		}

		void IClientState.LoadClientProperties(object[] props)
		{
			this.LoadClientProperties(props);
		}

		void IClientState.LoadClientState(object[] state)
		{
			this.LoadClientState(state);
		}

		#endregion //Client state

		#region Copying

		/// <summary>
		/// A new object of the same type with the same values.
		/// </summary>
		public virtual object Clone()
		{
			ObjectBase clone = (ObjectBase)Activator.CreateInstance(this.GetType(), true);
			this.CopyTo(clone, false);
			return clone;
		}

		/// <summary>
		/// Copies the values into <paramref name="obj"/>; <paramref name="deep"/> asks derived
		/// classes to copy the objects they hold too.
		/// </summary>
		public virtual void CopyTo(ObjectBase obj, bool deep)
		{
			if (_values == null)
				return;
			foreach (KeyValuePair<object, object> pair in _values)
				obj.SetValue(pair.Key, pair.Value);
		}

		#endregion //Copying

		#region IStateManager

		protected bool IsTrackingViewState { get { return _isTrackingViewState; } }

		bool IStateManager.IsTrackingViewState { get { return _isTrackingViewState; } }

		protected virtual void TrackViewState()
		{
			_isTrackingViewState = true;
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		protected virtual object SaveViewState()
		{
			if (_dirty == null || _dirty.Count == 0)
				return null;
			ArrayList pairs = new ArrayList();
			foreach (KeyValuePair<object, object> pair in _dirty)
			{
				pairs.Add(pair.Key);
				pairs.Add(pair.Value);
			}
			return pairs.ToArray();
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		protected virtual void LoadViewState(object savedState)
		{
			object[] pairs = savedState as object[];
			if (pairs == null)
				return;
			for (int i = 0; i + 1 < pairs.Length; i += 2)
				this.SetValue(pairs[i], pairs[i + 1]);
		}

		void IStateManager.LoadViewState(object state)
		{
			this.LoadViewState(state);
		}

		#endregion //IStateManager
	}
}

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Reads the client's changes back into an object.
	/// </summary>
	public interface IClientState
	{
		void LoadClientProperties(object[] props);

		/// <summary>Reads back the whole client state that the object wrote.</summary>
		void LoadClientState(object[] state);
	}
}
