using System;
using System.Collections;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A three-state boolean: not set, true or false.
	/// </summary>
	public enum DefaultableBoolean
	{
		NotSet = 0,
		True = 1,
		False = 2
	}

	/// <summary>
	/// The flags that a UI object keeps for the client.
	/// </summary>
	public enum ClientUIFlags
	{
		Visible = 0,
		Enabled = 1,
		Selected = 2,
		Draggable = 3,
		Droppable = 4
	}

	/// <summary>
	/// How a client UI flag is stored.
	/// </summary>
	public enum ClientUIFlagType
	{
		Boolean,
		DefaultableBoolean
	}

	/// <summary>
	/// An object of the control's UI, with flags kept under ids of their own. Slot 0 is left to
	/// the flags, since a literal 0 converts to <see cref="ClientUIFlags"/>.
	/// </summary>
	public abstract class UIObject : ObjectBase
	{
		private const string FlagPrefix = "F";

		protected UIObject() : base(false)
		{
		}

		protected bool GetValue(ClientUIFlags flag, bool defaultValue, ClientUIFlagType type)
		{
			object value = this.GetValue((object)(FlagPrefix + (int)flag));
			if (value == null)
				return defaultValue;
			if (type == ClientUIFlagType.DefaultableBoolean)
			{
				DefaultableBoolean flagValue = (DefaultableBoolean)Convert.ToInt32(value);
				return flagValue == DefaultableBoolean.NotSet ? defaultValue : flagValue == DefaultableBoolean.True;
			}
			return Convert.ToBoolean(value);
		}

		protected void SetValue(ClientUIFlags flag, object value)
		{
			this.SetValue(FlagPrefix + (int)flag, value);
		}
	}

	/// <summary>
	/// A UI object that a collection of the control holds, and that data binding can create.
	/// </summary>
	public abstract class CollectionUIObject : UIObject, IDataObject
	{
		private object _dataItem;

		[System.ComponentModel.Browsable(false)]
		public object DataItem
		{
			get { return _dataItem; }
			set { _dataItem = value; }
		}
	}
}
