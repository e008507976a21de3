// Stand-in: the scroll bar library (namespace Infragistics.Win.UltraWinScrollBar, which no part declares):
// the scroll bar look that 003's Form1 and 031's panels set and 058's UltraCalendarLook holds over its appearances, the state of a scroll bar that 031's zoom panel
// pans with and 058's print document scrolls its views by (read from the Windows Forms scroll properties of the client area), and the scroll bar element
// that no gesture starts on.
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarViewStyle { Default, Standard, Office2013, VisualStudio2013 }

	/// <summary>The settings of the scroll bar look that a change is reported under.</summary>
	public enum ScrollBarLookPropertyId { ViewStyle, ShowMinMaxButtons, Appearance, ButtonAppearance, TrackAppearance, ThumbAppearanceVertical }

	/// <summary>
	/// The look of a control's scroll bars: view style, min/max buttons and appearances, a sub object that its owner
	/// listens to, saves and resets. Its appearances may be named ones of the owner's appearances collection.
	/// </summary>
	[Serializable]
	public class ScrollBarLook : SubObjectBase, ISerializable
	{
		private ScrollBarViewStyle viewStyle;
		private DefaultableBoolean showMinMaxButtons;
		private readonly AppearanceHolder[] holders = new AppearanceHolder[4];
		private AppearancesCollection appearances;

		public ScrollBarLook()
		{
		}

		public ScrollBarLook(AppearancesCollection appearances)
		{
			this.appearances = appearances;
		}

		protected ScrollBarLook(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "ViewStyle":
						this.viewStyle = (ScrollBarViewStyle)Utils.DeserializeProperty(entry, typeof(ScrollBarViewStyle), this.viewStyle);
						break;
					case "ShowMinMaxButtons":
						this.showMinMaxButtons = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.showMinMaxButtons);
						break;
					case "Tag":
						this.DeserializeTag(entry);
						break;
					default:
						int index = Array.IndexOf(HolderNames, entry.Name);
						if (index >= 0)
							this.SetHolder(index, (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null));
						break;
				}
			}
		}

		private static readonly string[] HolderNames = { "Appearance", "ButtonAppearance", "TrackAppearance", "ThumbAppearanceVertical" };

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.viewStyle != ScrollBarViewStyle.Default)
				Utils.SerializeProperty(info, "ViewStyle", this.viewStyle);
			if (this.showMinMaxButtons != DefaultableBoolean.Default)
				Utils.SerializeProperty(info, "ShowMinMaxButtons", this.showMinMaxButtons);
			for (int i = 0; i < this.holders.Length; i++)
			{
				if (this.holders[i] != null && this.holders[i].ShouldSerialize())
					Utils.SerializeProperty(info, HolderNames[i], this.holders[i]);
			}
			this.SerializeTag(info);
		}

		public ScrollBarViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set
			{
				if (this.viewStyle == value)
					return;
				this.viewStyle = value;
				this.NotifyPropChange(ScrollBarLookPropertyId.ViewStyle);
			}
		}

		public DefaultableBoolean ShowMinMaxButtons
		{
			get { return this.showMinMaxButtons; }
			set
			{
				if (this.showMinMaxButtons == value)
					return;
				this.showMinMaxButtons = value;
				this.NotifyPropChange(ScrollBarLookPropertyId.ShowMinMaxButtons);
			}
		}

		public AppearanceBase Appearance { get { return this.GetHolder(0).Appearance; } set { this.GetHolder(0).Appearance = value; } }
		public AppearanceBase ButtonAppearance { get { return this.GetHolder(1).Appearance; } set { this.GetHolder(1).Appearance = value; } }
		public AppearanceBase TrackAppearance { get { return this.GetHolder(2).Appearance; } set { this.GetHolder(2).Appearance = value; } }
		public AppearanceBase ThumbAppearanceVertical { get { return this.GetHolder(3).Appearance; } set { this.GetHolder(3).Appearance = value; } }

		private AppearanceHolder GetHolder(int index)
		{
			if (this.holders[index] == null)
				this.SetHolder(index, new AppearanceHolder());
			return this.holders[index];
		}

		private void SetHolder(int index, AppearanceHolder holder)
		{
			if (this.holders[index] != null)
				this.holders[index].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.holders[index] = holder;
			if (holder != null)
			{
				holder.Collection = this.appearances;
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			int index = Array.IndexOf(this.holders, propChange.Source);
			if (index >= 0)
				this.NotifyPropChange((ScrollBarLookPropertyId)((int)ScrollBarLookPropertyId.Appearance + index), propChange);
			else
				base.OnSubObjectPropChanged(propChange);
		}

		/// <summary>Binds the look's appearances to the owner's collection (after the look was set or loaded).</summary>
		public void InitializeAppearances(AppearancesCollection appearances)
		{
			this.appearances = appearances;
			foreach (AppearanceHolder holder in this.holders)
			{
				if (holder != null)
					holder.Collection = appearances;
			}
		}

		/// <summary>True when some setting differs from its default.</summary>
		public bool ShouldSerialize()
		{
			if (this.viewStyle != ScrollBarViewStyle.Default || this.showMinMaxButtons != DefaultableBoolean.Default || this.ShouldSerializeTag())
				return true;
			foreach (AppearanceHolder holder in this.holders)
			{
				if (holder != null && holder.ShouldSerialize())
					return true;
			}
			return false;
		}

		/// <summary>Puts every setting back to its default.</summary>
		public void Reset()
		{
			this.ViewStyle = ScrollBarViewStyle.Default;
			this.ShowMinMaxButtons = DefaultableBoolean.Default;
			for (int i = 0; i < this.holders.Length; i++)
				this.SetHolder(i, null);
			this.ResetTag();
		}

		/// <summary>The width of a vertical scroll bar: the system's.</summary>
		public int GetVerticalScrollBarWidthResolved(Control control)
		{
			return SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>The height of a horizontal scroll bar: the system's.</summary>
		public int GetHorizontalScrollBarHeightResolved(Control control)
		{
			return SystemInformation.HorizontalScrollBarHeight;
		}
	}

	/// <summary>The range and position of a scroll bar.</summary>
	public class ScrollBarInfo
	{
		private readonly ScrollProperties properties;

		public ScrollBarInfo(ScrollProperties properties)
		{
			this.properties = properties;
		}

		public int Minimum { get { return this.properties.Minimum; } }
		public int Maximum { get { return this.properties.Maximum; } }
		public int Value { get { return this.properties.Value; } set { this.properties.Value = value; } }

		/// <summary>The largest value the thumb can be dragged to.</summary>
		public int MaximumDragValue { get { return System.Math.Max(this.properties.Minimum, this.properties.Maximum - this.properties.LargeChange + 1); } }

		public bool EnabledResolved { get { return this.properties.Enabled && this.properties.Visible; } }
	}

	/// <summary>The element of a scroll bar.</summary>
	public class ScrollBarUIElement : UIElement
	{
		public ScrollBarUIElement(UIElement parent) : base(parent) { }
	}
}
