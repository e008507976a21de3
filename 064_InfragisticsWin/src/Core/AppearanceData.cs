/*
 * Holds the flat set of values an element resolves for its look, together with the rules for
 * layering them. A value counts as set when it differs from its default: an empty color, the
 * Default enum member, zero or null. GetSetFlags turns that test into an AppearancePropFlags mask,
 * and Merge intersects that mask with the caller's requested bits. Merge is called once per source
 * in priority order and removes what it copied from the request, so later sources cannot overwrite
 * earlier ones. FontData keeps the font part as a mutable reference object with tri-state style
 * settings and a Changed event, and it builds a real Font by overlaying its settings on a base
 * font.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The resolved look of an element. A property counts as set when it holds other than its default
	/// value; Merge fills only the requested properties that are not set yet, so what merges first wins.
	/// </summary>
	public partial struct AppearanceData
	{
		/// <summary>
		/// The fields are public, so a struct copy gets its own value-typed settings. The images,
		/// the cursor, the margins and the FontData reference are shared between copies.
		/// </summary>
		public Color BackColor;
		public Color BackColor2;
		public GradientStyle BackGradientStyle;
		public GradientAlignment BackGradientAlignment;
		public BackHatchStyle BackHatchStyle;
		public Color BackColorDisabled;
		public Color BackColorDisabled2;
		public Color BorderColor;
		public Color BorderColor2;
		public Color BorderColor3DBase;
		public Color ForeColor;
		public Color ForeColorDisabled;
		public short AlphaLevel;
		public Alpha BackColorAlpha;
		public Alpha BorderAlpha;
		public Alpha ForegroundAlpha;
		public Alpha ImageAlpha;
		public Alpha ImageBackgroundAlpha;
		public Alpha ThemedElementAlpha;
		public object Image;
		public HAlign ImageHAlign;
		public VAlign ImageVAlign;
		public Image ImageBackground;
		public ImageBackgroundStyle ImageBackgroundStyle;
		public ImageBackgroundOrigin ImageBackgroundOrigin;
		public Margins ImageBackgroundStretchMargins;
		public Image ImageBackgroundDisabled;
		public HAlign TextHAlign;
		public VAlign TextVAlign;
		public TextTrimming TextTrimming;
		public Cursor Cursor;
		/// <summary>
		/// Kept private so the property can create it lazily; null means no font setting at all.
		/// </summary>
		private FontData fontData;

		/// <summary>The font settings; created on first use.</summary>
		public FontData FontData
		{
			get
			{
				// Creating on read stores the new object in this struct value. When the read is
				// made on a copy, such as the result of AppearanceBase.Data, the new object stays
				// in that copy only.
				if (this.fontData == null)
					this.fontData = new FontData();
				return this.fontData;
			}
			set { this.fontData = value; }
		}

		/// <summary>True when any font setting is set.</summary>
		public bool HasFontData
		{
			// Checks the field rather than the property, so this test never creates a FontData.
			get { return this.fontData != null && this.fontData.ShouldSerialize(); }
		}

		/// <summary>
		/// True when the given property (or, for a combined flag, any of them) holds a value.
		/// </summary>
		public bool HasPropertyBeenSet(AppearancePropFlags flag)
		{
			// Recomputes every flag on each call. For a combined flag, any one of its bits being
			// set is enough.
			return (this.GetSetFlags() & flag) != 0;
		}

		/// <summary>The flags of every property that holds a value.</summary>
		public AppearancePropFlags GetSetFlags()
		{
			AppearancePropFlags f = AppearancePropFlags.None;
			// A color counts as set whenever it is not Color.Empty, so a named color such as
			// Transparent is still set.
			if (!this.BackColor.IsEmpty) f |= AppearancePropFlags.BackColor;
			if (!this.BackColor2.IsEmpty) f |= AppearancePropFlags.BackColor2;
			if (this.BackGradientStyle != GradientStyle.Default) f |= AppearancePropFlags.BackGradientStyle;
			if (this.BackGradientAlignment != GradientAlignment.Default) f |= AppearancePropFlags.BackGradientAlignment;
			// The hatch style is tested against zero rather than against a named member.
			if (this.BackHatchStyle != 0) f |= AppearancePropFlags.BackHatchStyle;
			if (!this.BackColorDisabled.IsEmpty) f |= AppearancePropFlags.BackColorDisabled;
			if (!this.BackColorDisabled2.IsEmpty) f |= AppearancePropFlags.BackColorDisabled2;
			if (!this.BorderColor.IsEmpty) f |= AppearancePropFlags.BorderColor;
			if (!this.BorderColor2.IsEmpty) f |= AppearancePropFlags.BorderColor2;
			if (!this.BorderColor3DBase.IsEmpty) f |= AppearancePropFlags.BorderColor3DBase;
			if (!this.ForeColor.IsEmpty) f |= AppearancePropFlags.ForeColor;
			if (!this.ForeColorDisabled.IsEmpty) f |= AppearancePropFlags.ForeColorDisabled;
			// An AlphaLevel of 0 reads as not set.
			if (this.AlphaLevel != 0) f |= AppearancePropFlags.AlphaLevel;
			if (this.BackColorAlpha != Alpha.Default) f |= AppearancePropFlags.BackColorAlpha;
			if (this.BorderAlpha != Alpha.Default) f |= AppearancePropFlags.BorderAlpha;
			if (this.ForegroundAlpha != Alpha.Default) f |= AppearancePropFlags.ForegroundAlpha;
			if (this.ImageAlpha != Alpha.Default) f |= AppearancePropFlags.ImageAlpha;
			if (this.ImageBackgroundAlpha != Alpha.Default) f |= AppearancePropFlags.ImageBackgroundAlpha;
			if (this.ThemedElementAlpha != Alpha.Default) f |= AppearancePropFlags.ThemedElementAlpha;
			if (this.Image != null) f |= AppearancePropFlags.Image;
			if (this.ImageHAlign != HAlign.Default) f |= AppearancePropFlags.ImageHAlign;
			if (this.ImageVAlign != VAlign.Default) f |= AppearancePropFlags.ImageVAlign;
			if (this.ImageBackground != null) f |= AppearancePropFlags.ImageBackground;
			if (this.ImageBackgroundStyle != ImageBackgroundStyle.Default) f |= AppearancePropFlags.ImageBackgroundStyle;
			if (this.ImageBackgroundOrigin != ImageBackgroundOrigin.Default) f |= AppearancePropFlags.ImageBackgroundOrigin;
			if (this.ImageBackgroundStretchMargins != null) f |= AppearancePropFlags.ImageBackgroundStretchMargins;
			if (this.ImageBackgroundDisabled != null) f |= AppearancePropFlags.ImageBackgroundDisabled;
			if (this.TextHAlign != HAlign.Default) f |= AppearancePropFlags.TextHAlign;
			if (this.TextVAlign != VAlign.Default) f |= AppearancePropFlags.TextVAlign;
			if (this.TextTrimming != TextTrimming.Default) f |= AppearancePropFlags.TextTrimming;
			if (this.Cursor != null) f |= AppearancePropFlags.Cursor;
			// Font flags are tested only when a FontData exists. An empty name counts as not set,
			// like null, and a size of 0 also counts as not set.
			if (this.fontData != null)
			{
				if (this.fontData.Name != null && this.fontData.Name.Length > 0) f |= AppearancePropFlags.FontName;
				if (this.fontData.SizeInPoints != 0f) f |= AppearancePropFlags.FontSize;
				if (this.fontData.Bold != DefaultableBoolean.Default) f |= AppearancePropFlags.FontBold;
				if (this.fontData.Italic != DefaultableBoolean.Default) f |= AppearancePropFlags.FontItalic;
				if (this.fontData.Underline != DefaultableBoolean.Default) f |= AppearancePropFlags.FontUnderline;
				if (this.fontData.Strikeout != DefaultableBoolean.Default) f |= AppearancePropFlags.FontStrikeout;
			}
			return f;
		}

		/// <summary>
		/// Copies into <paramref name="appearance"/> each requested property that <paramref name="source"/>
		/// holds, and clears those bits from <paramref name="requestedProps"/>.
		/// </summary>
		public static void Merge(ref AppearanceData appearance, ref AppearanceData source, ref AppearancePropFlags requestedProps)
		{
			// Copies only the bits that are both requested and held by source; what the target
			// already holds plays no part. Priority therefore comes from the order of the calls.
			// Example: with BackColor and ForeColor requested, a first source holding only
			// ForeColor copies ForeColor and leaves BackColor requested. A second source holding
			// both then supplies only BackColor.
			AppearancePropFlags toCopy = requestedProps & source.GetSetFlags();
			// Returning early leaves requestedProps untouched.
			if (toCopy == AppearancePropFlags.None)
				return;

			if ((toCopy & AppearancePropFlags.BackColor) != 0) appearance.BackColor = source.BackColor;
			if ((toCopy & AppearancePropFlags.BackColor2) != 0) appearance.BackColor2 = source.BackColor2;
			if ((toCopy & AppearancePropFlags.BackGradientStyle) != 0) appearance.BackGradientStyle = source.BackGradientStyle;
			if ((toCopy & AppearancePropFlags.BackGradientAlignment) != 0) appearance.BackGradientAlignment = source.BackGradientAlignment;
			if ((toCopy & AppearancePropFlags.BackHatchStyle) != 0) appearance.BackHatchStyle = source.BackHatchStyle;
			if ((toCopy & AppearancePropFlags.BackColorDisabled) != 0) appearance.BackColorDisabled = source.BackColorDisabled;
			if ((toCopy & AppearancePropFlags.BackColorDisabled2) != 0) appearance.BackColorDisabled2 = source.BackColorDisabled2;
			if ((toCopy & AppearancePropFlags.BorderColor) != 0) appearance.BorderColor = source.BorderColor;
			if ((toCopy & AppearancePropFlags.BorderColor2) != 0) appearance.BorderColor2 = source.BorderColor2;
			if ((toCopy & AppearancePropFlags.BorderColor3DBase) != 0) appearance.BorderColor3DBase = source.BorderColor3DBase;
			if ((toCopy & AppearancePropFlags.ForeColor) != 0) appearance.ForeColor = source.ForeColor;
			if ((toCopy & AppearancePropFlags.ForeColorDisabled) != 0) appearance.ForeColorDisabled = source.ForeColorDisabled;
			if ((toCopy & AppearancePropFlags.AlphaLevel) != 0) appearance.AlphaLevel = source.AlphaLevel;
			if ((toCopy & AppearancePropFlags.BackColorAlpha) != 0) appearance.BackColorAlpha = source.BackColorAlpha;
			if ((toCopy & AppearancePropFlags.BorderAlpha) != 0) appearance.BorderAlpha = source.BorderAlpha;
			if ((toCopy & AppearancePropFlags.ForegroundAlpha) != 0) appearance.ForegroundAlpha = source.ForegroundAlpha;
			if ((toCopy & AppearancePropFlags.ImageAlpha) != 0) appearance.ImageAlpha = source.ImageAlpha;
			if ((toCopy & AppearancePropFlags.ImageBackgroundAlpha) != 0) appearance.ImageBackgroundAlpha = source.ImageBackgroundAlpha;
			if ((toCopy & AppearancePropFlags.ThemedElementAlpha) != 0) appearance.ThemedElementAlpha = source.ThemedElementAlpha;
			if ((toCopy & AppearancePropFlags.Image) != 0) appearance.Image = source.Image;
			if ((toCopy & AppearancePropFlags.ImageHAlign) != 0) appearance.ImageHAlign = source.ImageHAlign;
			if ((toCopy & AppearancePropFlags.ImageVAlign) != 0) appearance.ImageVAlign = source.ImageVAlign;
			if ((toCopy & AppearancePropFlags.ImageBackground) != 0) appearance.ImageBackground = source.ImageBackground;
			if ((toCopy & AppearancePropFlags.ImageBackgroundStyle) != 0) appearance.ImageBackgroundStyle = source.ImageBackgroundStyle;
			if ((toCopy & AppearancePropFlags.ImageBackgroundOrigin) != 0) appearance.ImageBackgroundOrigin = source.ImageBackgroundOrigin;
			if ((toCopy & AppearancePropFlags.ImageBackgroundStretchMargins) != 0) appearance.ImageBackgroundStretchMargins = source.ImageBackgroundStretchMargins;
			if ((toCopy & AppearancePropFlags.ImageBackgroundDisabled) != 0) appearance.ImageBackgroundDisabled = source.ImageBackgroundDisabled;
			if ((toCopy & AppearancePropFlags.TextHAlign) != 0) appearance.TextHAlign = source.TextHAlign;
			if ((toCopy & AppearancePropFlags.TextVAlign) != 0) appearance.TextVAlign = source.TextVAlign;
			if ((toCopy & AppearancePropFlags.TextTrimming) != 0) appearance.TextTrimming = source.TextTrimming;
			if ((toCopy & AppearancePropFlags.Cursor) != 0) appearance.Cursor = source.Cursor;
			// Within this block each font field still copies only under its own bit. A target can
			// therefore take its name from one source and its size from a later one.
			if ((toCopy & AppearancePropFlags.FontData) != 0)
			{
				// a copy, so the target's font settings never alias the source's
				FontData target = appearance.fontData == null ? new FontData() : appearance.fontData.Clone();
				// source.fontData is non-null whenever a font bit reaches this point, because
				// GetSetFlags sets font bits only when it exists.
				if ((toCopy & AppearancePropFlags.FontName) != 0) target.Name = source.fontData.Name;
				if ((toCopy & AppearancePropFlags.FontSize) != 0) target.SizeInPoints = source.fontData.SizeInPoints;
				if ((toCopy & AppearancePropFlags.FontBold) != 0) target.Bold = source.fontData.Bold;
				if ((toCopy & AppearancePropFlags.FontItalic) != 0) target.Italic = source.fontData.Italic;
				if ((toCopy & AppearancePropFlags.FontUnderline) != 0) target.Underline = source.fontData.Underline;
				if ((toCopy & AppearancePropFlags.FontStrikeout) != 0) target.Strikeout = source.fontData.Strikeout;
				// Replacing the reference leaves any FontData the target held before unchanged.
				appearance.fontData = target;
			}

			// Removing the copied bits is what stops a later Merge from overwriting them.
			requestedProps &= ~toCopy;
		}

		/// <summary>
		/// Creates the font these settings describe over <paramref name="baseFont"/>, or returns null when
		/// no font setting is set (the caller then uses the base font).
		/// </summary>
		public Font CreateFont(Font baseFont)
		{
			// Returns null when no font setting is held or baseFont is null.
			if (!this.HasFontData || baseFont == null)
				return null;
			return this.fontData.CreateFont(baseFont);
		}

		/// <summary>Maps a horizontal and vertical alignment to a ContentAlignment.</summary>
		public static ContentAlignment ContentAlignmentFromHVAlign(HAlign hAlign, VAlign vAlign)
		{
			// ContentAlignment uses one bit per cell, four bits per row: TopLeft is bit 0,
			// MiddleLeft is bit 4 and BottomLeft is bit 8. Any HAlign other than Center or Right,
			// including Default, becomes column 0, and any VAlign other than Middle or Bottom
			// becomes row 0. Example: Center with Bottom gives row 2 and column 1, so bit 9, which
			// is BottomCenter (512).
			int col = hAlign == HAlign.Center ? 1 : hAlign == HAlign.Right ? 2 : 0;
			int row = vAlign == VAlign.Middle ? 1 : vAlign == VAlign.Bottom ? 2 : 0;
			return (ContentAlignment)(1 << (row * 4 + col));
		}

		/// <summary>Splits a ContentAlignment into a horizontal and vertical alignment.</summary>
		public static void HVAlignFromContentAlignment(ContentAlignment alignment, out HAlign hAlign, out VAlign vAlign)
		{
			int bit = 0;
			// Finds the index of the highest set bit. For example, MiddleRight (64) shifts six
			// times to give bit 6, which is row 1, column 2. A value of 0 or 1 gives bit 0, so Top
			// and Left.
			for (int value = (int)alignment; value > 1; value >>= 1)
				bit++;
			int row = bit / 4, col = bit % 4;
			hAlign = col == 1 ? HAlign.Center : col == 2 ? HAlign.Right : HAlign.Left;
			vAlign = row == 1 ? VAlign.Middle : row == 2 ? VAlign.Bottom : VAlign.Top;
		}
	}

	/// <summary>
	/// The font part of an appearance: each setting falls back to the base font when not set.
	/// </summary>
	[Serializable]
	public class FontData
	{
		/// <summary>
		/// For each field, the default value (a null or empty name, a size of 0, or Default) means
		/// the base font's value is used instead.
		/// </summary>
		private string name;
		private float sizeInPoints;
		private DefaultableBoolean bold;
		private DefaultableBoolean italic;
		private DefaultableBoolean underline;
		private DefaultableBoolean strikeout;

		public string Name
		{
			get { return this.name; }
			// This setter and the four style setters raise Changed only when the value actually
			// changes.
			set { if (this.name != value) { this.name = value; this.OnChanged(); } }
		}

		public float SizeInPoints
		{
			get { return this.sizeInPoints; }
			set
			{
				// A negative size throws; 0 is allowed and means the base font's size is used.
				if (value < 0f)
					throw new ArgumentOutOfRangeException("value");
				if (this.sizeInPoints != value) { this.sizeInPoints = value; this.OnChanged(); }
			}
		}

		public DefaultableBoolean Bold
		{
			get { return this.bold; }
			set { if (this.bold != value) { this.bold = value; this.OnChanged(); } }
		}

		public DefaultableBoolean Italic
		{
			get { return this.italic; }
			set { if (this.italic != value) { this.italic = value; this.OnChanged(); } }
		}

		public DefaultableBoolean Underline
		{
			get { return this.underline; }
			set { if (this.underline != value) { this.underline = value; this.OnChanged(); } }
		}

		public DefaultableBoolean Strikeout
		{
			get { return this.strikeout; }
			set { if (this.strikeout != value) { this.strikeout = value; this.OnChanged(); } }
		}

		/// <summary>
		/// The string forms parse case-insensitively through Enum.Parse, which throws on a name
		/// that is not a DefaultableBoolean member. They assign through the property, so Changed is
		/// raised.
		/// </summary>
		public string BoldAsString { get { return this.bold.ToString(); } set { this.Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
		public string ItalicAsString { get { return this.italic.ToString(); } set { this.Italic = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
		public string UnderlineAsString { get { return this.underline.ToString(); } set { this.Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
		public string StrikeoutAsString { get { return this.strikeout.ToString(); } set { this.Strikeout = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }

		/// <summary>Raised when a setting changes; the owning appearance passes it on.</summary>
		internal event EventHandler Changed;

		private void OnChanged()
		{
			// A new or cloned FontData has no subscribers until an appearance hooks it.
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}

		/// <summary>True when any setting is set.</summary>
		public bool ShouldSerialize()
		{
			return (this.name != null && this.name.Length > 0) || this.sizeInPoints != 0f
				|| this.bold != DefaultableBoolean.Default || this.italic != DefaultableBoolean.Default
				|| this.underline != DefaultableBoolean.Default || this.strikeout != DefaultableBoolean.Default;
		}

		/// <summary>Clears every setting.</summary>
		public void Reset()
		{
			// Writes the fields directly and raises Changed once, even when nothing was set
			// before.
			this.name = null;
			this.sizeInPoints = 0f;
			this.bold = this.italic = this.underline = this.strikeout = DefaultableBoolean.Default;
			this.OnChanged();
		}

		internal FontData Clone()
		{
			// MemberwiseClone copies every field, including the event's delegate. The delegate is
			// cleared so the original's subscribers do not hear changes made to the copy.
			FontData clone = (FontData)this.MemberwiseClone();
			clone.Changed = null;
			return clone;
		}

		/// <summary>A font from <paramref name="baseFont"/> with these settings applied.</summary>
		public Font CreateFont(Font baseFont)
		{
			// Starts from the base font's style so that a Default setting keeps the base bit.
			// Example: a base of Bold|Italic with Bold False and Underline True gives
			// Italic|Underline.
			FontStyle style = baseFont.Style;
			style = Apply(style, FontStyle.Bold, this.bold);
			style = Apply(style, FontStyle.Italic, this.italic);
			style = Apply(style, FontStyle.Underline, this.underline);
			style = Apply(style, FontStyle.Strikeout, this.strikeout);
			string family = this.name != null && this.name.Length > 0 ? this.name : baseFont.Name;
			// A size of 0 falls back to the base font's SizeInPoints, and the result is always
			// built in points to match.
			float size = this.sizeInPoints > 0f ? this.sizeInPoints : baseFont.SizeInPoints;
			return new Font(family, size, style, GraphicsUnit.Point);
		}

		private static FontStyle Apply(FontStyle style, FontStyle bit, DefaultableBoolean value)
		{
			// True forces the bit on, False forces it off, and Default leaves it as it was.
			if (value == DefaultableBoolean.True)
				return style | bit;
			if (value == DefaultableBoolean.False)
				return style & ~bit;
			return style;
		}

		public override string ToString()
		{
			// Shows only the name, size and bold setting. A FontData with no setting prints as an
			// empty string.
			return this.ShouldSerialize() ? string.Format("{0}, {1}pt, {2}", this.name, this.sizeInPoints, this.bold) : string.Empty;
		}
	}
}
