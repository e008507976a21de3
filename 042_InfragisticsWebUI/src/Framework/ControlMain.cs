using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Web.Script.Serialization;
using Infragistics.Web.UI.Framework.AppStyling;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A control that keeps its settings in a <see cref="RunBot"/>.
	/// </summary>
	public interface IControlMain
	{
		RunBot RunBot { get; }
		WebControl Control { get; }
	}

	/// <summary>
	/// The runtime helper of a control: the bag of its settings, keyed by id, its styles, scripts
	/// and client state, and the server events that the posted client state raises.
	/// </summary>
	public class RunBot : ObjectBase
	{
		private IControlMain _controlMain;
		private StyleBot _styleBot;
		private List<Pair> _eventList = new List<Pair>();
		private object[] _transactionLists;
		private bool _loadViewStateCalled;

		public RunBot(IControlMain controlMain) : base(false)
		{
			_controlMain = controlMain;
		}

		public IControlMain ControlMain { get { return _controlMain; } }

		protected WebControl Control { get { return _controlMain.Control; } }

		/// <summary>
		/// Whether the control is hosted by a designer.
		/// </summary>
		public bool DesignMode
		{
			get { return this.Control != null && this.Control.Site != null && this.Control.Site.DesignMode; }
		}

		public new T GetValue<T>(int id, T defaultValue)
		{
			return base.GetValue(id, defaultValue);
		}

		public new T GetValue<T>(string id, T defaultValue)
		{
			return base.GetValue(id, defaultValue);
		}

		public new void SetValue(int id, object value)
		{
			base.SetValue(id, value);
		}

		public new void SetValue(string id, object value)
		{
			base.SetValue(id, value);
		}

		#region Browser

		/// <summary>
		/// The browser of the current request.
		/// </summary>
		public UserAgent UserAgent
		{
			get { return new UserAgent(System.Web.HttpContext.Current == null ? null : System.Web.HttpContext.Current.Request.UserAgent); }
		}

		/// <summary>
		/// The attribute text that marks an element for the client object, from name and value pairs.
		/// </summary>
		public string GetXAttributeString(string[] pairs)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i + 1 < pairs.Length; i += 2)
			{
				if (text.Length > 0)
					text.Append(' ');
				text.Append(pairs[i]).Append("=\"").Append(System.Web.HttpUtility.HtmlAttributeEncode(pairs[i + 1])).Append('"');
			}
			return text.ToString();
		}

		#endregion //Browser

		#region Styles

		/// <summary>
		/// The style sheet and roles of the control; none by default.
		/// </summary>
		protected virtual AppStyleInfo AppStyleInfo()
		{
			return null;
		}

		protected virtual StyleBot CreateStyleBot()
		{
			return new StyleBot(this.AppStyleInfo());
		}

		internal AppStyleInfo GetAppStyleInfo()
		{
			return this.AppStyleInfo();
		}

		public StyleBot StyleBot
		{
			get
			{
				if (_styleBot == null)
					_styleBot = this.CreateStyleBot();
				return _styleBot;
			}
		}

		#endregion //Styles

		#region Scripts

		/// <summary>
		/// Fills the descriptor of the control's client object: its client state.
		/// </summary>
		protected internal virtual void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			StringBuilder state = new StringBuilder();
			this.WriteClientProperties(state);
			descriptor.AddProperty("clientState", state.ToString());
		}

		/// <summary>
		/// Adds the scripts the client object needs; none by default.
		/// </summary>
		protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
		{
		}

		/// <summary>
		/// The scripts of the control, in load order.
		/// </summary>
		public List<ScriptReference> GetScriptReferences()
		{
			List<ScriptReference> references = new List<ScriptReference>();
			this.RegisterScripts(references);
			return references;
		}

		private List<ScriptDescriptor> _scriptDescriptors = new List<ScriptDescriptor>();

		/// <summary>
		/// The descriptors of the client objects, filled by <see cref="RegisterScriptDescriptors"/>.
		/// </summary>
		public List<ScriptDescriptor> ScriptDescriptors { get { return _scriptDescriptors; } }

		/// <summary>
		/// Describes the control's client object: its type, its element and its client state.
		/// </summary>
		public virtual void RegisterScriptDescriptors()
		{
			ScriptBehaviorDescriptor descriptor = new ScriptBehaviorDescriptor("Infragistics.Web.UI.ControlMain", this.Control.ClientID);
			this.PopulateScriptDescriptor(descriptor);
			_scriptDescriptors.Add(descriptor);
		}

		/// <summary>
		/// Adds the scripts of <paramref name="c"/> to <paramref name="scripts"/>.
		/// </summary>
		protected virtual void RegisterIScriptControlScript(Control c, ArrayList scripts)
		{
			IControlMain controlMain = c as IControlMain;
			if (controlMain != null)
				scripts.AddRange(controlMain.RunBot.GetScriptReferences());
		}

		/// <summary>
		/// The scripts of the control and of the controls it holds.
		/// </summary>
		public ArrayList GetAllScripts()
		{
			ArrayList scripts = new ArrayList();
			this.RegisterIScriptControlScript(this.Control, scripts);
			foreach (Control child in this.Control.Controls)
				this.RegisterIScriptControlScript(child, scripts);
			return scripts;
		}

		/// <summary>
		/// Whether the control shows an indicator while an asynchronous request runs.
		/// </summary>
		protected virtual bool SupportsAjaxIndicator { get { return false; } }

		/// <summary>
		/// Whether the current request is a callback of the page.
		/// </summary>
		protected bool IsCallback { get { return this.Control != null && this.Control.Page != null && this.Control.Page.IsCallback; } }

		/// <summary>
		/// A script embedded in this assembly under its folder and file name; the debug folder is used.
		/// </summary>
		protected internal ScriptReference ResolveScriptReference(string debugFolder, string releaseFolder, string file)
		{
			return new ScriptReference(debugFolder + "." + file, typeof(RunBot).Assembly.FullName);
		}

		#endregion //Scripts

		#region Client state

		/// <summary>
		/// Writes the client state as JSON.
		/// </summary>
		protected internal void WriteClientProperties(StringBuilder builder)
		{
			builder.Append(new JavaScriptSerializer().Serialize(this.SaveClientState()));
		}

		protected virtual void SaveClientObjects(ArrayList propertyObjectList)
		{
		}

		protected virtual void SaveClientCollections(ArrayList collectionList)
		{
		}

		/// <summary>
		/// Reads the posted objects; answers how many it read.
		/// </summary>
		protected virtual int LoadClientObjects(object[] objects)
		{
			return 0;
		}

		protected virtual void LoadClientCollections(object[] data)
		{
		}

		/// <summary>
		/// Sets the flags the control's objects must carry; none by default.
		/// </summary>
		protected virtual void EnsureFlags()
		{
		}

		/// <summary>
		/// Gives <paramref name="flag"/> the value <paramref name="value"/> where it is not set.
		/// </summary>
		protected void EnsureFlag(ClientUIFlags flag, DefaultableBoolean value)
		{
			string id = "F" + (int)flag;
			if (!this.HasValue(id))
				base.SetValue(id, value);
		}

		/// <summary>
		/// The client state: every setting by id, the client-only properties, the objects and the collections.
		/// </summary>
		protected internal override object[] SaveClientState()
		{
			this.EnsureFlags();
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach (object key in this.ValueKeys)
				values[key.ToString()] = this.GetValue(key);
			Dictionary<string, object> clientOnly = this.SaveClientOnlyProperties();
			ArrayList objects = new ArrayList();
			this.SaveClientObjects(objects);
			ArrayList collections = new ArrayList();
			this.SaveClientCollections(collections);
			return new object[] { values, clientOnly, ToClientState(objects), ToClientState(collections) };
		}

		internal static ArrayList ToClientState(IList list)
		{
			ArrayList state = new ArrayList(list.Count);
			foreach (object item in list)
			{
				if (item is ObjectBase)
					state.Add(((ObjectBase)item).SaveClientState());
				else if (item is IList)
					state.Add(ToClientState((IList)item));
				else
					state.Add(item);
			}
			return state;
		}

		/// <summary>
		/// Reads the posted client state: settings, objects, collections, then the transactions.
		/// </summary>
		protected internal override void LoadClientState(object[] state)
		{
			if (state == null)
				return;
			object additional = state.Length > 5 ? state[5] : null;
			if (additional != null)
				this.PreLoadAdditionalClientState(additional);
			Dictionary<string, object> values = state.Length > 0 ? state[0] as Dictionary<string, object> : null;
			if (values != null)
				foreach (KeyValuePair<string, object> value in values)
				{
					int id;
					if (int.TryParse(value.Key, out id))
						base.SetValue(id, value.Value);
					else
						base.SetValue(value.Key, value.Value);
				}
			if (state.Length > 2 && state[2] is object[])
				this.LoadClientObjects((object[])state[2]);
			if (state.Length > 3 && state[3] is object[] && ((object[])state[3]).Length > 0)
				this.LoadClientCollections((object[])state[3]);
			_transactionLists = state.Length > 4 ? state[4] as object[] : null;
			this.LoadTransactions();
			if (additional != null)
				this.LoadAdditionalClientState(additional);
		}

		/// <summary>
		/// Reads the requests that the client posted beside its state, before the state is read.
		/// </summary>
		protected virtual void PreLoadAdditionalClientState(object state)
		{
		}

		/// <summary>
		/// Reads the requests that the client posted beside its state, after the state is read.
		/// </summary>
		protected virtual void LoadAdditionalClientState(object state)
		{
		}

		/// <summary>
		/// Applies the posted changes of the control's items; nothing by default.
		/// </summary>
		protected virtual void LoadTransactions()
		{
		}

		#endregion //Client state

		#region Server events

		/// <summary>
		/// The server events that the posted state queued: (event id, arguments).
		/// </summary>
		protected List<Pair> EventList { get { return _eventList; } }

		/// <summary>
		/// The posted item changes: (item address, property index, value) triples.
		/// </summary>
		protected object[] TransactionLists { get { return _transactionLists; } }

		/// <summary>
		/// Whether the posted state must wait until the control has loaded its items.
		/// </summary>
		protected virtual bool DeferLoadPostDataProcessing { get { return false; } }

		internal bool DeferLoadPostData { get { return this.DeferLoadPostDataProcessing; } }

		protected bool LoadViewStateCalled
		{
			get { return _loadViewStateCalled; }
			set { _loadViewStateCalled = value; }
		}

		internal bool HasEvents { get { return _eventList.Count > 0; } }

		/// <summary>
		/// Raises the queued events.
		/// </summary>
		protected virtual void RaisePostDataChangedEvent()
		{
		}

		protected internal virtual void HandleRaisePostDataChangedEvent()
		{
			this.RaisePostDataChangedEvent();
			_eventList.Clear();
		}

		protected override void LoadViewState(object savedState)
		{
			_loadViewStateCalled = true;
			base.LoadViewState(savedState);
		}

		#endregion //Server events
	}

	/// <summary>
	/// What the control knows of the browser that sent the request.
	/// </summary>
	public class UserAgent
	{
		private string _text;

		public UserAgent(string text)
		{
			_text = text ?? string.Empty;
		}

		public bool IsIE6 { get { return _text.IndexOf("MSIE 6.", StringComparison.Ordinal) >= 0; } }
	}

	/// <summary>
	/// An asynchronous request of the client object, answered by the control and its behaviors.
	/// </summary>
	public class CallbackObject
	{
		public CallbackObject(string actionType, object value)
		{
			this.ActionType = actionType;
			this.Value = value;
		}

		public string ActionType { get; private set; }
		public object Value { get; private set; }
	}

	/// <summary>
	/// Base of the controls: holds the run bot and the client events, and writes both to the
	/// client state field of the page.
	/// </summary>
	public abstract class ControlMain : WebControl, IControlMain, INamingContainer, IPostBackDataHandler
	{
		private const string EnableAjaxID = "EnableAjax";

		private RunBot _runBot;
		private ClientEventsBase _clientEvents;

		protected ControlMain() : base(HtmlTextWriterTag.Div)
		{
		}

		[Browsable(false)]
		public RunBot RunBot
		{
			get
			{
				if (_runBot == null)
					_runBot = this.CreateRunBot();
				return _runBot;
			}
		}

		WebControl IControlMain.Control { get { return this; } }

		/// <summary>
		/// Whether the control posts back asynchronously.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableAjax
		{
			get { return this.RunBot.GetValue(EnableAjaxID, true); }
			set { this.RunBot.SetValue(EnableAjaxID, value); }
		}

		/// <summary>
		/// The client events of the control, created by <see cref="CreateClientEvents"/>.
		/// </summary>
		protected ClientEventsBase ClientEventsBase
		{
			get
			{
				if (_clientEvents == null)
					_clientEvents = this.CreateClientEvents();
				return _clientEvents;
			}
		}

		protected virtual RunBot CreateRunBot()
		{
			return new RunBot(this);
		}

		protected abstract ClientEventsBase CreateClientEvents();

		/// <summary>
		/// The client state: the settings, then the client events.
		/// </summary>
		public string SaveClientState()
		{
			object[] state = new object[] { this.RunBot.SaveClientState(), this.ClientEventsBase.SaveClientState() };
			return new JavaScriptSerializer().Serialize(state);
		}

		private object[] _pendingState;

		/// <summary>
		/// Reads the client state posted back by the page; answers whether it queued server events.
		/// </summary>
		public bool LoadClientState(string postedState)
		{
			if (string.IsNullOrEmpty(postedState))
				return false;
			object[] state = new JavaScriptSerializer().DeserializeObject(postedState) as object[];
			if (state == null || state.Length == 0)
				return false;
			if (this.RunBot.DeferLoadPostData)
			{
				_pendingState = state[0] as object[];
				return false;
			}
			this.RunBot.LoadClientState(state[0] as object[]);
			return this.RunBot.HasEvents;
		}

		/// <summary>
		/// Raises the server events that the posted state queued.
		/// </summary>
		public virtual void RaisePostDataChangedEvent()
		{
			this.RunBot.HandleRaisePostDataChangedEvent();
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			if (this.Page != null)
				this.Page.RegisterRequiresPostBack(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (_pendingState != null)
			{
				object[] state = _pendingState;
				_pendingState = null;
				this.RunBot.LoadClientState(state);
				if (this.RunBot.HasEvents)
					this.RaisePostDataChangedEvent();
			}
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return this.LoadPostData(postCollection);
		}

		/// <summary>
		/// Reads what the page posted for the control, its client state; answers whether it queued server events.
		/// </summary>
		protected virtual bool LoadPostData(NameValueCollection postCollection)
		{
			return this.LoadClientState(postCollection[this.UniqueID + "$clientState"]);
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			this.RaisePostDataChangedEvent();
		}

		/// <summary>
		/// Writes the client state on the control's element, for the client object to read.
		/// </summary>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			writer.AddAttribute("data-state", this.SaveClientState());
		}

		/// <summary>
		/// Writes the field in which the client object posts its changes back.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_clientState");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID + "$clientState");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, string.Empty);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			base.RenderContents(writer);
		}
	}
}
