using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// An item of a navigation control, addressed by its index path ("0", "0.2", ...). Slot 0
	/// holds the flags the client packs into one integer.
	/// </summary>
	public abstract class NavItem : CollectionUIObject
	{
		private string _fullAddress = string.Empty;

		[System.ComponentModel.Browsable(false)]
		public string FullAddress
		{
			get { return _fullAddress; }
			internal set { _fullAddress = value; }
		}

		internal void CallLoadClientProperties(object[] props)
		{
			this.LoadClientProperties(props);
		}

		internal void SetClientValue(int propIndex, object value)
		{
			this.SetValue(propIndex, value);
		}
	}

	/// <summary>
	/// A control whose items a <see cref="NavBot"/> can find by address.
	/// </summary>
	internal interface INavItemOwner
	{
		IEnumerable AllNavItems { get; }
	}

	/// <summary>
	/// The run bot of a navigation control: it applies the posted changes of the items and turns
	/// those that are events into server events.
	/// </summary>
	public class NavBot : RunBot
	{
		public NavBot(IControlMain controlMain) : base(controlMain)
		{
		}

		/// <summary>
		/// The item at <paramref name="address"/>, or null.
		/// </summary>
		protected NavItem ResolveItem(string address)
		{
			INavItemOwner owner = this.ControlMain as INavItemOwner;
			if (owner != null)
				foreach (NavItem item in owner.AllNavItems)
					if (item.FullAddress == address)
						return item;
			return null;
		}

		/// <summary>
		/// Queues the server event that a posted change stands for; answers whether it did. A
		/// change that is no event is applied to the item.
		/// </summary>
		protected virtual bool FormatCollectionEvent(NavItem item, int propIndex, object value)
		{
			return false;
		}

		protected override void LoadTransactions()
		{
			if (this.TransactionLists == null)
				return;
			foreach (object transaction in this.TransactionLists)
			{
				object[] change = transaction as object[];
				if (change == null || change.Length < 3)
					continue;
				NavItem item = this.ResolveItem(change[0] as string);
				if (item == null)
					continue;
				int propIndex = Convert.ToInt32(change[1]);
				if (!this.FormatCollectionEvent(item, propIndex, change[2]))
					item.SetClientValue(propIndex, change[2]);
			}
		}
	}
}
