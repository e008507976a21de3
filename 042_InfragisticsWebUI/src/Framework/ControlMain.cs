using System;
using System.Collections.Generic;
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
	/// The runtime helper of a control: the bag of its settings, keyed by id, and their client state.
	/// </summary>
	public class RunBot : ObjectBase
	{
		private IControlMain _controlMain;

		public RunBot(IControlMain controlMain) : base(false)
		{
			_controlMain = controlMain;
		}

		public IControlMain ControlMain { get { return _controlMain; } }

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

		/// <summary>
		/// Every setting that is set, by its id.
		/// </summary>
		protected internal override object[] SaveClientState()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach (object key in this.ValueKeys)
				values[key.ToString()] = this.GetValue(key);
			return new object[] { values };
		}
	}

	/// <summary>
	/// Base of the controls: holds the run bot and the client events, and writes both to the
	/// client state field of the page.
	/// </summary>
	public abstract class ControlMain : WebControl, IControlMain, INamingContainer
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
			return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(state);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_clientState");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID + "$clientState");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, this.SaveClientState());
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			base.RenderContents(writer);
		}
	}
}
