/*
 * Builds a System.Drawing StringFormat from the library's own horizontal and vertical alignment,
 * trimming, wrap and direction settings, mapping each value onto its StringAlignment,
 * StringTrimming or StringFormatFlags counterpart. A new format is made on every call and returned
 * to the caller.
 */
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>Drawing helpers over System.Drawing.</summary>
	public static partial class DrawUtility
	{
		/// <summary>A string format for the given alignments (Default is left and top).</summary>
		public static StringFormat CreateStringFormat(HAlign hAlign, VAlign vAlign, TextTrimming trimming, bool wrap, bool rightToLeft)
		{
			StringFormat format = new StringFormat();
			// Center gives Center and Right gives Far; any other value, Default included, gives
			// Near. The vertical mapping below works the same way with Middle and Bottom.
			format.Alignment = hAlign == HAlign.Center ? StringAlignment.Center : hAlign == HAlign.Right ? StringAlignment.Far : StringAlignment.Near;
			format.LineAlignment = vAlign == VAlign.Middle ? StringAlignment.Center : vAlign == VAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
			if (!wrap)
				format.FormatFlags |= StringFormatFlags.NoWrap;
			if (rightToLeft)
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			switch (trimming)
			{
				case TextTrimming.None: format.Trimming = StringTrimming.None; break;
				case TextTrimming.Word: format.Trimming = StringTrimming.Word; break;
				case TextTrimming.EllipsisCharacter: format.Trimming = StringTrimming.EllipsisCharacter; break;
				case TextTrimming.EllipsisWord: format.Trimming = StringTrimming.EllipsisWord; break;
				case TextTrimming.EllipsisPath: format.Trimming = StringTrimming.EllipsisPath; break;
				// Any trimming value not listed above trims at a character boundary.
				default: format.Trimming = StringTrimming.Character; break;
			}
			return format;
		}
	}
}
