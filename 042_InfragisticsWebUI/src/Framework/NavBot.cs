using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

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

		public string Text { get { return this.GetValue(1, string.Empty); } set { this.SetValue(1, value); } }

		/// <summary>
		/// The items under this one.
		/// </summary>
		internal abstract IList ChildItems { get; }

		/// <summary>
		/// <paramref name="items"/> and the items under them, depth first, each given its address.
		/// </summary>
		internal static ArrayList AllItems(IList items)
		{
			ArrayList all = new ArrayList();
			AddItems(all, items, string.Empty);
			return all;
		}

		private static void AddItems(ArrayList all, IList items, string parentAddress)
		{
			for (int i = 0; i < items.Count; i++)
			{
				NavItem item = (NavItem)items[i];
				item.FullAddress = parentAddress.Length == 0 ? i.ToString() : parentAddress + "." + i;
				all.Add(item);
				AddItems(all, item.ChildItems, item.FullAddress);
			}
		}

		/// <summary>
		/// Writes <paramref name="items"/> as a list, each with its address, its text and the list of the items under it.
		/// </summary>
		internal static void RenderItems(HtmlTextWriter writer, IList items)
		{
			if (items.Count == 0)
				return;
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (NavItem item in items)
			{
				writer.AddAttribute("adr", item.FullAddress);
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				writer.WriteEncodedText(item.Text);
				RenderItems(writer, item.ChildItems);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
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
