/*
 * Holds one appearance's settings in an AppearanceData struct field and exposes each field as a
 * property. Each setter reports a change through NotifyPropChange with the matching
 * AppearancePropFlags bit. Font settings live in a separate FontData object that the struct holds
 * by reference. HookFontData keeps this appearance subscribed to that object's Changed event, so
 * font edits are reported too, and it must run again whenever the struct's FontData reference is
 * replaced. GetObjectData writes only the properties that GetSetFlags reports as set, under the
 * same names the deserializing constructor reads back. MergeData hands the struct to
 * AppearanceData.Merge so an element can layer several appearances into one resolved look.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
	/// <summary>
	/// A set of appearance settings. Each property that is set takes part when an element merges the
	/// appearance into its resolved look (MergeData); each change is reported under its
	/// AppearancePropFlags member.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract partial class AppearanceBase : KeyedSubObjectBase, ISerializable, ICloneable
	{
		/// <summary>The settings; a property holding its default value is not set.</summary>
		protected AppearanceData data;

		protected AppearanceBase()
		{
		}

		protected AppearanceBase(string key)
			: base(key)
		{
		}

		/// <summary>Restores the settings written by GetObjectData.</summary>
		protected AppearanceBase(SerializationInfo info, StreamingContext context)
		{
			// Entries are applied in whatever order the SerializationInfo yields them. Names the
			// switch does not list are ignored, so a stream with extra entries still loads.
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "Key": this.Key = (string)entry.Value; break;
					case "Tag": this.DeserializeTag(entry); break;
					// Font entries go through the FontData property rather than through data
					// directly. That property creates the FontData on first use and subscribes
					// this appearance to it.
					case "FontName": this.FontData.Name = (string)entry.Value; break;
					case "FontSize": this.FontData.SizeInPoints = (float)Utils.DeserializeProperty(entry, typeof(float), 0f); break;
					case "FontBold": this.FontData.Bold = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), DefaultableBoolean.Default); break;
					case "FontItalic": this.FontData.Italic = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), DefaultableBoolean.Default); break;
					case "FontUnderline": this.FontData.Underline = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), DefaultableBoolean.Default); break;
					case "FontStrikeout": this.FontData.Strikeout = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), DefaultableBoolean.Default); break;
					// The remaining entries write straight into the struct field instead of going
					// through Set, so they raise no change notification.
					case "BackColor": this.data.BackColor = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "BackColor2": this.data.BackColor2 = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "BackGradientStyle": this.data.BackGradientStyle = (GradientStyle)Utils.DeserializeProperty(entry, typeof(GradientStyle), GradientStyle.Default); break;
					case "BackGradientAlignment": this.data.BackGradientAlignment = (GradientAlignment)Utils.DeserializeProperty(entry, typeof(GradientAlignment), GradientAlignment.Default); break;
					case "BackHatchStyle": this.data.BackHatchStyle = (BackHatchStyle)Utils.DeserializeProperty(entry, typeof(BackHatchStyle), BackHatchStyle.Default); break;
					case "BackColorDisabled": this.data.BackColorDisabled = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "BackColorDisabled2": this.data.BackColorDisabled2 = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "BorderColor": this.data.BorderColor = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "BorderColor2": this.data.BorderColor2 = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "BorderColor3DBase": this.data.BorderColor3DBase = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "ForeColor": this.data.ForeColor = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "ForeColorDisabled": this.data.ForeColorDisabled = (Color)Utils.DeserializeProperty(entry, typeof(Color), Color.Empty); break;
					case "AlphaLevel": this.data.AlphaLevel = (short)Utils.DeserializeProperty(entry, typeof(short), (short)0); break;
					case "BackColorAlpha": this.data.BackColorAlpha = (Alpha)Utils.DeserializeProperty(entry, typeof(Alpha), Alpha.Default); break;
					case "BorderAlpha": this.data.BorderAlpha = (Alpha)Utils.DeserializeProperty(entry, typeof(Alpha), Alpha.Default); break;
					case "ForegroundAlpha": this.data.ForegroundAlpha = (Alpha)Utils.DeserializeProperty(entry, typeof(Alpha), Alpha.Default); break;
					case "ImageAlpha": this.data.ImageAlpha = (Alpha)Utils.DeserializeProperty(entry, typeof(Alpha), Alpha.Default); break;
					case "ImageBackgroundAlpha": this.data.ImageBackgroundAlpha = (Alpha)Utils.DeserializeProperty(entry, typeof(Alpha), Alpha.Default); break;
					case "ThemedElementAlpha": this.data.ThemedElementAlpha = (Alpha)Utils.DeserializeProperty(entry, typeof(Alpha), Alpha.Default); break;
					case "ImageHAlign": this.data.ImageHAlign = (HAlign)Utils.DeserializeProperty(entry, typeof(HAlign), HAlign.Default); break;
					case "ImageVAlign": this.data.ImageVAlign = (VAlign)Utils.DeserializeProperty(entry, typeof(VAlign), VAlign.Default); break;
					case "ImageBackgroundStyle": this.data.ImageBackgroundStyle = (ImageBackgroundStyle)Utils.DeserializeProperty(entry, typeof(ImageBackgroundStyle), ImageBackgroundStyle.Default); break;
					case "ImageBackgroundOrigin": this.data.ImageBackgroundOrigin = (ImageBackgroundOrigin)Utils.DeserializeProperty(entry, typeof(ImageBackgroundOrigin), ImageBackgroundOrigin.Default); break;
					case "TextHAlign": this.data.TextHAlign = (HAlign)Utils.DeserializeProperty(entry, typeof(HAlign), HAlign.Default); break;
					case "TextVAlign": this.data.TextVAlign = (VAlign)Utils.DeserializeProperty(entry, typeof(VAlign), VAlign.Default); break;
					case "TextTrimming": this.data.TextTrimming = (TextTrimming)Utils.DeserializeProperty(entry, typeof(TextTrimming), TextTrimming.Default); break;
					// Image is stored as an object, so it is read without a cast; the two
					// background images are cast to Image.
					case "Image": this.data.Image = Utils.DeserializeObjectProperty(entry); break;
					case "ImageBackground": this.data.ImageBackground = (Image)Utils.DeserializeObjectProperty(entry); break;
					case "ImageBackgroundDisabled": this.data.ImageBackgroundDisabled = (Image)Utils.DeserializeObjectProperty(entry); break;
				}
			}
			// Runs last so that whatever FontData the struct ends up holding is subscribed. If no
			// font entry was read, this creates an empty FontData.
			this.HookFontData();
		}

		/// <summary>Writes the key and every property that is set.</summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The key is written only when ShouldSerializeKey allows it, and Tag handling is left
			// to SerializeTag.
			if (this.ShouldSerializeKey())
				Utils.SerializeProperty(info, "Key", this.Key);
			this.SerializeTag(info);
			// Computed once so every check below tests the same snapshot. A property holding its
			// default value is skipped, so an appearance with nothing set writes only its key and
			// tag.
			AppearancePropFlags set = this.data.GetSetFlags();
			if ((set & AppearancePropFlags.BackColor) != 0) Utils.SerializeProperty(info, "BackColor", this.data.BackColor);
			if ((set & AppearancePropFlags.BackColor2) != 0) Utils.SerializeProperty(info, "BackColor2", this.data.BackColor2);
			if ((set & AppearancePropFlags.BackGradientStyle) != 0) Utils.SerializeProperty(info, "BackGradientStyle", this.data.BackGradientStyle);
			if ((set & AppearancePropFlags.BackGradientAlignment) != 0) Utils.SerializeProperty(info, "BackGradientAlignment", this.data.BackGradientAlignment);
			if ((set & AppearancePropFlags.BackHatchStyle) != 0) Utils.SerializeProperty(info, "BackHatchStyle", this.data.BackHatchStyle);
			if ((set & AppearancePropFlags.BackColorDisabled) != 0) Utils.SerializeProperty(info, "BackColorDisabled", this.data.BackColorDisabled);
			if ((set & AppearancePropFlags.BackColorDisabled2) != 0) Utils.SerializeProperty(info, "BackColorDisabled2", this.data.BackColorDisabled2);
			if ((set & AppearancePropFlags.BorderColor) != 0) Utils.SerializeProperty(info, "BorderColor", this.data.BorderColor);
			if ((set & AppearancePropFlags.BorderColor2) != 0) Utils.SerializeProperty(info, "BorderColor2", this.data.BorderColor2);
			if ((set & AppearancePropFlags.BorderColor3DBase) != 0) Utils.SerializeProperty(info, "BorderColor3DBase", this.data.BorderColor3DBase);
			if ((set & AppearancePropFlags.ForeColor) != 0) Utils.SerializeProperty(info, "ForeColor", this.data.ForeColor);
			if ((set & AppearancePropFlags.ForeColorDisabled) != 0) Utils.SerializeProperty(info, "ForeColorDisabled", this.data.ForeColorDisabled);
			if ((set & AppearancePropFlags.AlphaLevel) != 0) Utils.SerializeProperty(info, "AlphaLevel", this.data.AlphaLevel);
			if ((set & AppearancePropFlags.BackColorAlpha) != 0) Utils.SerializeProperty(info, "BackColorAlpha", this.data.BackColorAlpha);
			if ((set & AppearancePropFlags.BorderAlpha) != 0) Utils.SerializeProperty(info, "BorderAlpha", this.data.BorderAlpha);
			if ((set & AppearancePropFlags.ForegroundAlpha) != 0) Utils.SerializeProperty(info, "ForegroundAlpha", this.data.ForegroundAlpha);
			if ((set & AppearancePropFlags.ImageAlpha) != 0) Utils.SerializeProperty(info, "ImageAlpha", this.data.ImageAlpha);
			if ((set & AppearancePropFlags.ImageBackgroundAlpha) != 0) Utils.SerializeProperty(info, "ImageBackgroundAlpha", this.data.ImageBackgroundAlpha);
			if ((set & AppearancePropFlags.ThemedElementAlpha) != 0) Utils.SerializeProperty(info, "ThemedElementAlpha", this.data.ThemedElementAlpha);
			// Images go through SerializeObjectProperty, matching DeserializeObjectProperty in the
			// constructor.
			if ((set & AppearancePropFlags.Image) != 0) Utils.SerializeObjectProperty(info, "Image", this.data.Image);
			if ((set & AppearancePropFlags.ImageHAlign) != 0) Utils.SerializeProperty(info, "ImageHAlign", this.data.ImageHAlign);
			if ((set & AppearancePropFlags.ImageVAlign) != 0) Utils.SerializeProperty(info, "ImageVAlign", this.data.ImageVAlign);
			if ((set & AppearancePropFlags.ImageBackground) != 0) Utils.SerializeObjectProperty(info, "ImageBackground", this.data.ImageBackground);
			if ((set & AppearancePropFlags.ImageBackgroundStyle) != 0) Utils.SerializeProperty(info, "ImageBackgroundStyle", this.data.ImageBackgroundStyle);
			if ((set & AppearancePropFlags.ImageBackgroundOrigin) != 0) Utils.SerializeProperty(info, "ImageBackgroundOrigin", this.data.ImageBackgroundOrigin);
			if ((set & AppearancePropFlags.ImageBackgroundDisabled) != 0) Utils.SerializeObjectProperty(info, "ImageBackgroundDisabled", this.data.ImageBackgroundDisabled);
			if ((set & AppearancePropFlags.TextHAlign) != 0) Utils.SerializeProperty(info, "TextHAlign", this.data.TextHAlign);
			if ((set & AppearancePropFlags.TextVAlign) != 0) Utils.SerializeProperty(info, "TextVAlign", this.data.TextVAlign);
			if ((set & AppearancePropFlags.TextTrimming) != 0) Utils.SerializeProperty(info, "TextTrimming", this.data.TextTrimming);
			// GetSetFlags only sets the font flags when the struct already holds a FontData, so
			// reading data.FontData here never creates one.
			if ((set & AppearancePropFlags.FontName) != 0) Utils.SerializeProperty(info, "FontName", this.data.FontData.Name);
			if ((set & AppearancePropFlags.FontSize) != 0) Utils.SerializeProperty(info, "FontSize", this.data.FontData.SizeInPoints);
			if ((set & AppearancePropFlags.FontBold) != 0) Utils.SerializeProperty(info, "FontBold", this.data.FontData.Bold);
			if ((set & AppearancePropFlags.FontItalic) != 0) Utils.SerializeProperty(info, "FontItalic", this.data.FontData.Italic);
			if ((set & AppearancePropFlags.FontUnderline) != 0) Utils.SerializeProperty(info, "FontUnderline", this.data.FontData.Underline);
			if ((set & AppearancePropFlags.FontStrikeout) != 0) Utils.SerializeProperty(info, "FontStrikeout", this.data.FontData.Strikeout);
		}

		/// <summary>
		/// Assigns through a reference into the data struct field and reports propId only when
		/// object.Equals finds the value actually differs. For example, setting BackColor to its
		/// current value raises nothing.
		/// </summary>
		private void Set<T>(ref T field, T value, AppearancePropFlags propId)
		{
			if (!Equals(field, value))
			{
				field = value;
				this.NotifyPropChange(propId);
			}
		}

		/// <summary>The font settings; a change of one is reported under its font flag.</summary>
		public FontData FontData
		{
			// Hooks before returning, so edits made through the returned object are always
			// reported, even if the struct's FontData was just created or replaced.
			get
			{
				this.HookFontData();
				return this.data.FontData;
			}
		}

		/// <summary>
		/// The FontData instance currently subscribed to. It is compared by reference against the
		/// struct's FontData to detect a replacement.
		/// </summary>
		private FontData hookedFontData;

		/// <summary>
		/// Moves the Changed subscription from the previously hooked FontData to the one the struct
		/// now holds. This way at most one instance reports into this appearance, and a replaced
		/// instance stops reporting here. When both are the same object nothing happens, so
		/// repeated calls never subscribe twice.
		/// </summary>
		private void HookFontData()
		{
			// Reading the property on the field creates and stores a FontData when none exists, so
			// fontData is never null here.
			FontData fontData = this.data.FontData;
			if (fontData != this.hookedFontData)
			{
				if (this.hookedFontData != null)
					this.hookedFontData.Changed -= this.OnFontDataChanged;
				fontData.Changed += this.OnFontDataChanged;
				this.hookedFontData = fontData;
			}
		}

		private void OnFontDataChanged(object sender, EventArgs e)
		{
			// Every individual font change is reported under the single FontData flag, not under
			// FontName, FontSize and the like.
			this.NotifyPropChange(AppearancePropFlags.FontData);
		}

		/// <summary>True when any property is set.</summary>
		public bool HasPropertyBeenSet(AppearancePropFlags flag)
		{
			// Tests only the bits in flag, so a single property flag asks about that property
			// alone, while a combined flag is true if any of its bits is set.
			return this.data.HasPropertyBeenSet(flag);
		}

		/// <summary>
		/// Copies into <paramref name="appearance"/> each requested property this appearance sets
		/// and that is not set there yet, and clears its bit from <paramref name="requestedProps"/>.
		/// </summary>
		public virtual void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Passes the field by reference, so Merge reads this appearance's settings in place.
			// The caller's requestedProps comes back with the copied bits removed, so the next
			// appearance in the chain fills only what is still missing.
			AppearanceData.Merge(ref appearance, ref this.data, ref requestedProps);
		}

		/// <summary>The settings as they stand.</summary>
		public AppearanceData Data
		{
			// Returns a copy of the struct, so changing the copy's fields does not alter this
			// appearance. Its FontData, images and cursor are still the same objects.
			get { return this.data; }
		}

		/// <summary>True when any property is set.</summary>
		public virtual bool ShouldSerialize()
		{
			// A set Tag alone is enough to serialize an appearance whose properties are all at
			// their defaults.
			return this.data.GetSetFlags() != AppearancePropFlags.None || this.ShouldSerializeTag();
		}

		/// <summary>Clears every property.</summary>
		public virtual void Reset()
		{
			// Keeps the existing FontData and resets it in place rather than replacing it, so the
			// subscription made by HookFontData stays valid. fontData.Reset raises Changed, which
			// reports FontData, before the final notification covers every render and cursor
			// property at once.
			FontData fontData = this.data.FontData;
			this.data = new AppearanceData();
			this.data.FontData = fontData;
			fontData.Reset();
			this.NotifyPropChange(AppearancePropFlags.AllRenderAndCursor);
		}

		/// <summary>A copy of the settings, with no key.</summary>
		public virtual object Clone()
		{
			// Copying the struct copies every value and shares reference-typed settings such as
			// images and the cursor. Only FontData is duplicated, so font edits on the clone do
			// not reach this appearance. The result is a plain Appearance with no key.
			Appearance clone = new Appearance();
			clone.data = this.data;
			// FontData.Clone drops the Changed subscribers, so the clone does not carry this
			// appearance's handler.
			clone.data.FontData = this.data.FontData.Clone();
			// Subscribes the clone to its own FontData so its font edits are reported on the
			// clone.
			clone.HookFontData();
			return clone;
		}

		/// <summary>
		/// Every property below reads its struct field and writes through Set. A value equal to the
		/// current one therefore raises nothing, and each change reports its own flag.
		/// </summary>
		public Color BackColor { get { return this.data.BackColor; } set { this.Set(ref this.data.BackColor, value, AppearancePropFlags.BackColor); } }
		public Color BackColor2 { get { return this.data.BackColor2; } set { this.Set(ref this.data.BackColor2, value, AppearancePropFlags.BackColor2); } }
		public GradientStyle BackGradientStyle { get { return this.data.BackGradientStyle; } set { this.Set(ref this.data.BackGradientStyle, value, AppearancePropFlags.BackGradientStyle); } }
		public GradientAlignment BackGradientAlignment { get { return this.data.BackGradientAlignment; } set { this.Set(ref this.data.BackGradientAlignment, value, AppearancePropFlags.BackGradientAlignment); } }
		public BackHatchStyle BackHatchStyle { get { return this.data.BackHatchStyle; } set { this.Set(ref this.data.BackHatchStyle, value, AppearancePropFlags.BackHatchStyle); } }
		public Color BackColorDisabled { get { return this.data.BackColorDisabled; } set { this.Set(ref this.data.BackColorDisabled, value, AppearancePropFlags.BackColorDisabled); } }
		public Color BackColorDisabled2 { get { return this.data.BackColorDisabled2; } set { this.Set(ref this.data.BackColorDisabled2, value, AppearancePropFlags.BackColorDisabled2); } }
		public Color BorderColor { get { return this.data.BorderColor; } set { this.Set(ref this.data.BorderColor, value, AppearancePropFlags.BorderColor); } }
		public Color BorderColor2 { get { return this.data.BorderColor2; } set { this.Set(ref this.data.BorderColor2, value, AppearancePropFlags.BorderColor2); } }
		public Color BorderColor3DBase { get { return this.data.BorderColor3DBase; } set { this.Set(ref this.data.BorderColor3DBase, value, AppearancePropFlags.BorderColor3DBase); } }
		public Color ForeColor { get { return this.data.ForeColor; } set { this.Set(ref this.data.ForeColor, value, AppearancePropFlags.ForeColor); } }
		public Color ForeColorDisabled { get { return this.data.ForeColorDisabled; } set { this.Set(ref this.data.ForeColorDisabled, value, AppearancePropFlags.ForeColorDisabled); } }
		public short AlphaLevel { get { return this.data.AlphaLevel; } set { this.Set(ref this.data.AlphaLevel, value, AppearancePropFlags.AlphaLevel); } }
		public Alpha BackColorAlpha { get { return this.data.BackColorAlpha; } set { this.Set(ref this.data.BackColorAlpha, value, AppearancePropFlags.BackColorAlpha); } }
		public Alpha BorderAlpha { get { return this.data.BorderAlpha; } set { this.Set(ref this.data.BorderAlpha, value, AppearancePropFlags.BorderAlpha); } }
		public Alpha ForegroundAlpha { get { return this.data.ForegroundAlpha; } set { this.Set(ref this.data.ForegroundAlpha, value, AppearancePropFlags.ForegroundAlpha); } }
		public Alpha ImageAlpha { get { return this.data.ImageAlpha; } set { this.Set(ref this.data.ImageAlpha, value, AppearancePropFlags.ImageAlpha); } }
		public Alpha ImageBackgroundAlpha { get { return this.data.ImageBackgroundAlpha; } set { this.Set(ref this.data.ImageBackgroundAlpha, value, AppearancePropFlags.ImageBackgroundAlpha); } }
		public Alpha ThemedElementAlpha { get { return this.data.ThemedElementAlpha; } set { this.Set(ref this.data.ThemedElementAlpha, value, AppearancePropFlags.ThemedElementAlpha); } }
		public object Image { get { return this.data.Image; } set { this.Set(ref this.data.Image, value, AppearancePropFlags.Image); } }
		public HAlign ImageHAlign { get { return this.data.ImageHAlign; } set { this.Set(ref this.data.ImageHAlign, value, AppearancePropFlags.ImageHAlign); } }
		public VAlign ImageVAlign { get { return this.data.ImageVAlign; } set { this.Set(ref this.data.ImageVAlign, value, AppearancePropFlags.ImageVAlign); } }
		public Image ImageBackground { get { return this.data.ImageBackground; } set { this.Set(ref this.data.ImageBackground, value, AppearancePropFlags.ImageBackground); } }
		public ImageBackgroundStyle ImageBackgroundStyle { get { return this.data.ImageBackgroundStyle; } set { this.Set(ref this.data.ImageBackgroundStyle, value, AppearancePropFlags.ImageBackgroundStyle); } }
		public ImageBackgroundOrigin ImageBackgroundOrigin { get { return this.data.ImageBackgroundOrigin; } set { this.Set(ref this.data.ImageBackgroundOrigin, value, AppearancePropFlags.ImageBackgroundOrigin); } }
		public Margins ImageBackgroundStretchMargins { get { return this.data.ImageBackgroundStretchMargins; } set { this.Set(ref this.data.ImageBackgroundStretchMargins, value, AppearancePropFlags.ImageBackgroundStretchMargins); } }
		public Image ImageBackgroundDisabled { get { return this.data.ImageBackgroundDisabled; } set { this.Set(ref this.data.ImageBackgroundDisabled, value, AppearancePropFlags.ImageBackgroundDisabled); } }
		public HAlign TextHAlign { get { return this.data.TextHAlign; } set { this.Set(ref this.data.TextHAlign, value, AppearancePropFlags.TextHAlign); } }
		public VAlign TextVAlign { get { return this.data.TextVAlign; } set { this.Set(ref this.data.TextVAlign, value, AppearancePropFlags.TextVAlign); } }
		public TextTrimming TextTrimming { get { return this.data.TextTrimming; } set { this.Set(ref this.data.TextTrimming, value, AppearancePropFlags.TextTrimming); } }
		public Cursor Cursor { get { return this.data.Cursor; } set { this.Set(ref this.data.Cursor, value, AppearancePropFlags.Cursor); } }
	}

	/// <summary>An appearance: a set of settings, optionally named by a key in an AppearancesCollection.</summary>
	[Serializable]
	public class Appearance : AppearanceBase
	{
		public Appearance()
		{
		}

		public Appearance(string key)
			: base(key)
		{
		}

		/// <summary>
		/// Restores through the base constructor, which reads the entries that
		/// AppearanceBase.GetObjectData writes.
		/// </summary>
		protected Appearance(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
