using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Whether and how a client event posts the page back.
	/// </summary>
	public enum AutoPostBackFlag
	{
		Off = 0,
		On = 1,
		Async = 2
	}

	/// <summary>
	/// Holds the names of the client-side handlers of a control's events, one slot per event, and
	/// writes them with their postback action to the client state.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class ClientEventsBase : ObjectBase
	{
		#region Members

		/// <summary>
		/// The base slots: 0 Initialize, 1 AJAXResponse, 2 AJAXResponseError; derived classes append theirs.
		/// </summary>
		protected const int NumberOfProperties = 3;
		private const int InitializeID = 0, AJAXResponseID = 1, AJAXResponseErrorID = 2;
		private static readonly string[] _namesBase = { "Initialize", "AJAXResponse", "AJAXResponseError" };

		private List<string> _names = new List<string>(_namesBase);
		private Control _owner;

		#endregion //Members

		#region Constructor

		protected ClientEventsBase(Control owner, bool trackViewState) : base(trackViewState)
		{
			_owner = owner;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The control whose events these are.
		/// </summary>
		[Browsable(false)]
		public Control Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		/// <summary>
		/// The handler of the event named <paramref name="name"/>.
		/// </summary>
		public string this[string name]
		{
			get
			{
				int index = _names.IndexOf(name);
				return index < 0 ? string.Empty : this.GetProperty(index);
			}
			set
			{
				int index = _names.IndexOf(name);
				if (index < 0)
					throw new ArgumentException(name);
				this.SetProperty(index, value);
			}
		}

		protected override int PropCount { get { return _names.Count; } }

		public string Initialize
		{
			get { return this.GetProperty(InitializeID); }
			set { this.SetProperty(InitializeID, value); }
		}

		public string AJAXResponse
		{
			get { return this.GetProperty(AJAXResponseID); }
			set { this.SetProperty(AJAXResponseID, value); }
		}

		public string AJAXResponseError
		{
			get { return this.GetProperty(AJAXResponseErrorID); }
			set { this.SetProperty(AJAXResponseErrorID, value); }
		}

		public override bool IsEmpty
		{
			get
			{
				for (int i = 0; i < _names.Count; i++)
					if (this.GetProperty(i).Length > 0)
						return false;
				return true;
			}
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Appends event names; the slot of a name is its position after the names already added.
		/// </summary>
		protected void AddNames(string[] names)
		{
			_names.AddRange(names);
		}

		protected string GetProperty(int index)
		{
			return this.GetValue(index, string.Empty);
		}

		protected void SetProperty(int index, string value)
		{
			this.SetValue(index, value ?? string.Empty);
		}

		/// <summary>
		/// Whether the event in slot <paramref name="indexOfClientEventName"/> posts back; none does by default.
		/// </summary>
		protected virtual AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			return AutoPostBackFlag.Off;
		}

		/// <summary>
		/// The client state: for every event, its name, its handler and its postback action.
		/// </summary>
		protected internal override object[] SaveClientState()
		{
			List<object> events = new List<object>();
			for (int i = 0; i < _names.Count; i++)
			{
				string handler = this.GetProperty(i);
				AutoPostBackFlag postBack = this.PostBackAction(i);
				if (handler.Length > 0 || postBack != AutoPostBackFlag.Off)
					events.Add(new object[] { _names[i], handler, (int)postBack });
			}
			return events.ToArray();
		}

		public override string ToString()
		{
			return string.Empty;
		}

		#endregion //Methods
	}
}
