using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
	/// <summary>Hands out the image list that an appearance's image index refers to.</summary>
	public interface IImageListProvider
	{
		/// <summary>The image list; null for none.</summary>
		ImageList ImageList { get; }
	}

	/// <summary>
	/// Holds an object's appearance, created on first use, or one of a collection's named appearances,
	/// and passes the appearance's changes on to its own listeners.
	/// </summary>
	[Serializable]
	public partial class AppearanceHolder : SubObjectBase, ISerializable
	{
		private AppearanceBase appearance;
		private AppearancesCollection collection;
		private string key;

		public AppearanceHolder()
		{
		}

		/// <summary>Restores the appearance (or the key of a named one).</summary>
		protected AppearanceHolder(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "Appearance":
						this.SetAppearance((AppearanceBase)Utils.DeserializeObjectProperty(entry));
						break;
					case "Key":
						this.key = (string)entry.Value;
						break;
				}
			}
		}

		/// <summary>Writes a named appearance by its key, any other by its settings.</summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.appearance == null)
				return;
			if (this.collection != null && this.collection.Contains(this.appearance))
				Utils.SerializeProperty(info, "Key", this.appearance.Key);
			else
				Utils.SerializeObjectProperty(info, "Appearance", this.appearance);
		}

		/// <summary>The collection that named appearances come from.</summary>
		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set
			{
				this.collection = value;
				// a key read from a stream is looked up once the collection is known
				if (value != null && this.key != null && value.Exists(this.key))
				{
					this.SetAppearance(value[this.key]);
					this.key = null;
				}
			}
		}

		/// <summary>The appearance, created (unnamed) on first use.</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.SetAppearance(new Appearance());
				return this.appearance;
			}
			set
			{
				if (this.appearance != value)
				{
					this.SetAppearance(value);
					this.NotifyPropChange(AppearancePropFlags.AllRenderAndCursor);
				}
			}
		}

		private void SetAppearance(AppearanceBase value)
		{
			if (this.appearance != null)
				this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.appearance = value;
			if (this.appearance != null)
				this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		/// <summary>True when the holder holds an appearance.</summary>
		public bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		/// <summary>The appearance held, without creating one.</summary>
		public AppearanceBase RootAppearance
		{
			get { return this.appearance; }
		}

		/// <summary>True when the appearance is named or has settings.</summary>
		public bool ShouldSerialize()
		{
			return this.appearance != null && ((this.collection != null && this.collection.Contains(this.appearance)) || this.appearance.ShouldSerialize());
		}

		/// <summary>Lets go of the appearance.</summary>
		public void Reset()
		{
			this.SetAppearance(null);
			this.key = null;
		}

		/// <summary>Takes the appearance of <paramref name="source"/>: the same named one, or a copy of an unnamed one.</summary>
		public void InitializeFrom(AppearanceHolder source)
		{
			if (source == null || source.appearance == null)
			{
				this.Reset();
				return;
			}
			bool named = source.collection != null && source.collection.Contains(source.appearance);
			if (named && this.collection != null && this.collection.Exists(source.appearance.Key))
				this.SetAppearance(this.collection[source.appearance.Key]);
			else
				this.SetAppearance((AppearanceBase)source.appearance.Clone());
		}

		/// <summary>Merges the held appearance, if any, into <paramref name="appearance"/>.</summary>
		public void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.appearance != null)
				this.appearance.MergeData(ref appearance, ref requestedProps);
		}

		protected override void OnDispose()
		{
			this.SetAppearance(null);
			base.OnDispose();
		}
	}

	/// <summary>A control's named appearances.</summary>
	public class AppearancesCollection : KeyedSubObjectsCollectionBase
	{
		private readonly IImageListProvider imageListProvider;

		public AppearancesCollection(IImageListProvider imageListProvider)
		{
			this.imageListProvider = imageListProvider;
		}

		/// <summary>Where image indexes of the appearances are looked up.</summary>
		public IImageListProvider ImageListProvider
		{
			get { return this.imageListProvider; }
		}

		public override bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>The appearance at <paramref name="index"/>.</summary>
		public AppearanceBase this[int index]
		{
			get { return (AppearanceBase)this.GetItem(index); }
		}

		/// <summary>The appearance named <paramref name="key"/>.</summary>
		public AppearanceBase this[string key]
		{
			get { return (AppearanceBase)this.GetItem(key); }
		}

		/// <summary>Adds a new appearance named <paramref name="key"/>.</summary>
		public Appearance Add(string key)
		{
			Appearance appearance = new Appearance(key);
			this.Add(appearance);
			return appearance;
		}

		/// <summary>Adds <paramref name="appearance"/>; its key must be new to the collection.</summary>
		public int Add(AppearanceBase appearance)
		{
			if (appearance == null)
				throw new ArgumentNullException("appearance");
			int index = this.InternalAdd(appearance);
			appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange(AppearancePropFlags.DataChanged);
			return index;
		}

		/// <summary>Removes <paramref name="appearance"/>.</summary>
		public void Remove(AppearanceBase appearance)
		{
			if (appearance == null || !this.Contains(appearance))
				return;
			appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalRemove(appearance);
			this.NotifyPropChange(AppearancePropFlags.DataChanged);
		}

		/// <summary>Adds a copy (keeping the key) of each of <paramref name="source"/>'s appearances.</summary>
		public void CloneAndAppendContents(AppearancesCollection source)
		{
			if (source == null)
				return;
			foreach (AppearanceBase appearance in source)
			{
				AppearanceBase copy = (AppearanceBase)appearance.Clone();
				copy.Key = appearance.Key;
				this.Add(copy);
			}
		}
	}
}
