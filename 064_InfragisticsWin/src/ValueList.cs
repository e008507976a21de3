using System;
using System.Collections;
using System.Runtime.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>How a drop down editor takes its text: typed freely, or only picked from the list.</summary>
	public enum DropDownStyle { Default, DropDown, DropDownList }

	/// <summary>An item of a value list: the value it stands for and the text shown for it.</summary>
	[Serializable]
	public class ValueListItem : ISerializable
	{
		private object dataValue;
		private string displayText;

		/// <summary>Creates an item shown as its value's text.</summary>
		public ValueListItem(object dataValue) : this(dataValue, null)
		{
		}

		/// <summary>Creates an item for <paramref name="dataValue"/> shown as <paramref name="displayText"/>.</summary>
		public ValueListItem(object dataValue, string displayText)
		{
			this.dataValue = dataValue;
			this.displayText = displayText;
		}

		/// <summary>Restores an item from its serialized value and text.</summary>
		protected ValueListItem(SerializationInfo info, StreamingContext context)
		{
			this.dataValue = info.GetValue("DataValue", typeof(object));
			this.displayText = info.GetString("DisplayText");
		}

		/// <summary>Writes the item's value and text.</summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("DataValue", this.dataValue);
			info.AddValue("DisplayText", this.displayText);
		}

		/// <summary>The value the item stands for.</summary>
		public object DataValue
		{
			get { return this.dataValue; }
			set { this.dataValue = value; }
		}

		/// <summary>The text shown; the value's text when none is set.</summary>
		public string DisplayText
		{
			get { return this.displayText ?? (this.dataValue == null ? string.Empty : this.dataValue.ToString()); }
			set { this.displayText = value; }
		}

		/// <summary>The display text.</summary>
		public override string ToString()
		{
			return this.DisplayText;
		}
	}

	/// <summary>The items of a value list; an owner hears of every change through <see cref="Changed"/>.</summary>
	public partial class ValueListItemsCollection : IEnumerable
	{
		private readonly ArrayList items = new ArrayList();

		/// <summary>Raised after the items change.</summary>
		public event EventHandler Changed;

		/// <summary>The number of items.</summary>
		public int Count
		{
			get { return this.items.Count; }
		}

		/// <summary>The item at <paramref name="index"/>.</summary>
		public ValueListItem this[int index]
		{
			get { return (ValueListItem)this.items[index]; }
		}

		/// <summary>Adds an item, or the item for a value, and returns it.</summary>
		public ValueListItem Add(object dataValue)
		{
			ValueListItem item = dataValue as ValueListItem ?? new ValueListItem(dataValue);
			this.items.Add(item);
			this.OnChanged();
			return item;
		}

		/// <summary>Adds an item for <paramref name="dataValue"/> shown as <paramref name="displayText"/>.</summary>
		public ValueListItem Add(object dataValue, string displayText)
		{
			return this.Add(new ValueListItem(dataValue, displayText));
		}

		/// <summary>Removes an item.</summary>
		public void Remove(ValueListItem item)
		{
			this.items.Remove(item);
			this.OnChanged();
		}

		/// <summary>Removes every item.</summary>
		public void Clear()
		{
			this.items.Clear();
			this.OnChanged();
		}

		/// <summary>The index of <paramref name="item"/>, or -1.</summary>
		public int IndexOf(ValueListItem item)
		{
			return this.items.IndexOf(item);
		}

		/// <summary>The items.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		private void OnChanged()
		{
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>A list of values with their display texts, which drop down editors show.</summary>
	public partial class ValueList : SubObjectBase, IValueList
	{
		private readonly ValueListItemsCollection valueListItems = new ValueListItemsCollection();

		/// <summary>The items.</summary>
		public ValueListItemsCollection ValueListItems
		{
			get { return this.valueListItems; }
		}

		/// <summary>The first item whose value equals <paramref name="dataValue"/>, or null.</summary>
		public ValueListItem FindByDataValue(object dataValue)
		{
			foreach (ValueListItem item in this.valueListItems)
				if (object.Equals(item.DataValue, dataValue))
					return item;
			return null;
		}
	}
}
