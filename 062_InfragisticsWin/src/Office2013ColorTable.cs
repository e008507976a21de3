/*
 * Builds the color palette for an Office 2013 look, in a static constructor that runs before any
 * other code can read these fields. Most fields receive a five-entry Color array; three border
 * fields receive a single Color.Empty. Each array follows the same layout: slots one to three hold
 * fixed colors, usually RGB values or Color.Transparent. Slot four is usually a SystemColors
 * value, slot five is always Color.White. After the palette, the constructor sets the shared
 * scheme state, runs UpdateResolvedValues once and subscribes to Windows user-preference changes.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
namespace Infragistics.Win
{
	public sealed partial class Office2013ColorTable : MicrosoftColorTable
	{
		/// <summary>
		/// The runtime runs this constructor once per AppDomain, before the first static member
		/// access or instance creation. Every field below is therefore assigned before other code
		/// reads it. Statements run top to bottom: the palette arrays first, then the scheme state,
		/// then UpdateResolvedValues, then the event subscription. Any new field that
		/// UpdateResolvedValues reads must be assigned above that call, or the call sees the
		/// field's default value (null for arrays, Color.Empty for Color).
		/// </summary>
		static Office2013ColorTable()
		{
			// Slots two and three differ only in how they are written, not in value. FromArgb(r,
			// g, b) always sets alpha to 255, so FromArgb(255, 213, 225, 242) and FromArgb(213,
			// 225, 242) give the same ARGB value, 0xFFD5E1F2. Slot four is SystemColors.Highlight,
			// which follows the user's Windows color settings instead of a fixed value. The other
			// SystemColors entries in the palette behave the same way.
			addRemoveHighlight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			// Holds exactly the same five entries as addRemoveHighlight, but as a separate array
			// object. Writing into one array's elements does not change the other. A change to one
			// of these palettes has to be repeated by hand if the two should stay in step.
			addRemoveOpenHighlight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			// Unlike the gray arrays later in the palette, slots one to three hold three distinct
			// colors here: (43, 87, 154), (25, 71, 138) and (51, 51, 51). A change to one slot
			// does not carry over to the others. Slot four is SystemColors.Control and slot five
			// is Color.White.
			applicationMenu2010ButtonBackColorGradientDark = new Color[]
			{
				Color.FromArgb(43, 87, 154),
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(51, 51, 51),
				SystemColors.Control,
				Color.White
			};
			// Entry for entry identical to applicationMenu2010ButtonBackColorGradientDark. If the
			// two are drawn as the ends of a gradient, the fill shows no change of color in any
			// slot.
			applicationMenu2010ButtonBackColorGradientLight = new Color[]
			{
				Color.FromArgb(43, 87, 154),
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(51, 51, 51),
				SystemColors.Control,
				Color.White
			};
			// Color.Empty is not the same as Color.Transparent. Both have an ARGB value of 0, but
			// only Color.Empty reports IsEmpty as true, and Color equality tells the two apart. A
			// caller that tests IsEmpty sees this field as unset, not as a transparent color.
			applicationMenu2010ButtonBorder = Color.Empty;
			// Slots one to three all hold (62, 109, 181). The hot-tracked look is therefore the
			// same in those slots, while the plain back color arrays above vary from slot to slot.
			applicationMenu2010ButtonHotTrackedBackColorGradientDark = new Color[]
			{
				Color.FromArgb(62, 109, 181),
				Color.FromArgb(62, 109, 181),
				Color.FromArgb(62, 109, 181),
				SystemColors.Control,
				Color.White
			};
			// Identical to the Dark array above it, so the hot-tracked pair holds one flat color
			// per slot.
			applicationMenu2010ButtonHotTrackedBackColorGradientLight = new Color[]
			{
				Color.FromArgb(62, 109, 181),
				Color.FromArgb(62, 109, 181),
				Color.FromArgb(62, 109, 181),
				SystemColors.Control,
				Color.White
			};
			// Uses Color.Empty like applicationMenu2010ButtonBorder, so a test of IsEmpty returns
			// true for it.
			applicationMenu2010ButtonInnerBorder = Color.Empty;
			// The outer border is also Color.Empty. All three single-Color button border fields
			// are assigned this same value.
			applicationMenu2010ButtonOuterBorder = Color.Empty;
			// Repeats the entries of applicationMenu2010ButtonBackColorGradientDark exactly. In
			// every slot, the pressed colors and the plain back colors share one value. Only the
			// hot-tracked arrays differ from them.
			applicationMenu2010ButtonPressedGradientDark = new Color[]
			{
				Color.FromArgb(43, 87, 154),
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(51, 51, 51),
				SystemColors.Control,
				Color.White
			};
			// Same entries as the pressed Dark array and the plain back color arrays. Changing one
			// of these four arrays alone makes that state differ from the others.
			applicationMenu2010ButtonPressedGradientLight = new Color[]
			{
				Color.FromArgb(43, 87, 154),
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(51, 51, 51),
				SystemColors.Control,
				Color.White
			};
			// Slots one to three are Color.Transparent, which has alpha 0 and draws nothing. Slot
			// four alone carries a visible color, SystemColors.ControlDarkDark.
			applicationMenu2010ButtonHotTrackPressedGlow = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDarkDark,
				Color.White
			};
			// Begins a run of arrays with the same shape: Color.Transparent in slots one to three
			// and SystemColors.Menu in slot four. Only slot four shows any color.
			applicationMenu2010NavigationMenuBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			// This array and the next three top-border gradient arrays hold identical entries,
			// each a separate array object.
			applicationMenu2010BorderTopGradientLight1 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			applicationMenu2010BorderTopGradientDark1 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			applicationMenu2010BorderTopGradientLight2 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			applicationMenu2010BorderTopGradientDark2 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			// Each slot is within two units per channel of the application menu button back
			// colors. Slot one is (45, 88, 155) against (43, 87, 154), slot two (27, 72, 139)
			// against (25, 71, 138), slot three (52, 52, 52) against (51, 51, 51).
			applicationMenu2010NavigationAreaBackGroundGradientLight = new Color[]
			{
				Color.FromArgb(45, 88, 155),
				Color.FromArgb(27, 72, 139),
				Color.FromArgb(52, 52, 52),
				SystemColors.Menu,
				Color.White
			};
			// Unlike most Dark and Light pairs here, this pair differs. The Dark array is
			// transparent in slots one to three, while the Light array above holds opaque colors
			// in those slots.
			applicationMenu2010NavigationAreaBackGroundGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			// FromArgb(255, 255, 255) has the same ARGB value as Color.White but is not a named
			// color. Color equality compares name state as well as ARGB, so == against Color.White
			// returns false even though ToArgb returns the same number. Compare with ToArgb when
			// only the drawn color matters.
			applicationMenu2010ContentAreaBackGroundColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Menu,
				Color.White
			};
			applicationMenu2010NavigationAreaItemHotTrackBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			// Slot two, (19, 51, 97), is darker than slots one and three, which both hold (27, 72,
			// 139). This is one of the few arrays where the middle slot alone differs.
			applicationMenu2010NavigationAreaItemHotTrackColor = new Color[]
			{
				Color.FromArgb(27, 72, 139),
				Color.FromArgb(19, 51, 97),
				Color.FromArgb(27, 72, 139),
				SystemColors.Menu,
				Color.White
			};
			// All of slots one to four are Color.Transparent. Unlike most arrays, slot four has no
			// SystemColors value either, so only slot five draws anything.
			applicationMenu2010NavigationAreaItemBackgroundColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			applicationMenu2010NavigationAreaSelectedItemBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			// Slots one to three share (63, 110, 181), one unit per channel from the (62, 109,
			// 181) used for hot tracking above. Slot four is SystemColors.Highlight.
			applicationMenu2010NavigationAreaSelectedItemGradientDark = new Color[]
			{
				Color.FromArgb(63, 110, 181),
				Color.FromArgb(63, 110, 181),
				Color.FromArgb(63, 110, 181),
				SystemColors.Highlight,
				Color.White
			};
			// Transparent in slots one to three, while the Dark array above is opaque. This
			// selected-item pair is uneven like the navigation background pair.
			applicationMenu2010NavigationAreaSelectedItemGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			// Opaque white written as FromArgb(255, 255, 255) in slots one to three. Slot four
			// follows SystemColors.ControlText instead, so that slot uses the system text color
			// rather than white.
			applicationMenu2010NavigationAreaItemForeColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.ControlText,
				Color.White
			};
			applicationMenu2010NavigationAreaItemSelectedActiveForeColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.ControlText,
				Color.White
			};
			applicationMenu2010NavigationAreaItemPressedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			// Shares (63, 110, 181) with the selected-item Dark array, so in slots one to three
			// the pressed background and the selected background match.
			applicationMenu2010NavigationAreaItemPressedBackgroundColor = new Color[]
			{
				Color.FromArgb(63, 110, 181),
				Color.FromArgb(63, 110, 181),
				Color.FromArgb(63, 110, 181),
				SystemColors.Menu,
				Color.White
			};
			applicationMenu2010NavigationAreaItemSelectedForeColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.ControlText,
				Color.White
			};
			applicationMenu2010HeaderBackColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlLight,
				Color.White
			};
			applicationMenu2010HeaderBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			applicationMenu2010MenuSeparatorBackColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlLightLight,
				Color.White
			};
			// Slots one to three hold three separate colors, (58, 105, 175), (63, 110, 181) and
			// (103, 103, 103). Slot four is SystemColors.ControlDarkDark.
			applicationMenu2010MenuSeparatorForeColor = new Color[]
			{
				Color.FromArgb(58, 105, 175),
				Color.FromArgb(63, 110, 181),
				Color.FromArgb(103, 103, 103),
				SystemColors.ControlDarkDark,
				Color.White
			};
			// Every entry but the last is Color.Transparent, including slot four. The button
			// background draws nothing in those slots.
			buttonBackColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			buttonCheckedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			buttonCheckedGlow = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			// The checked Dark and Light arrays share (194, 213, 242). The same value returns in
			// the pressed highlight, popup tool open and selected gallery item arrays further
			// down.
			buttonCheckedGradientDark = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			buttonCheckedGradientLight = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			// Slot three, (38, 38, 38), is darker than slots one and two, (68, 68, 68).
			// toolForeColor, quickCustomizeForecolor and the tool highlight fore colors repeat
			// this pattern.
			buttonForeColor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(38, 38, 38),
				SystemColors.ControlText,
				Color.White
			};
			// Disabled text uses (152, 152, 152) in slots one to three and SystemColors.GrayText
			// in slot four. editorForeColorDisabled, mainMenuToolDisabledForecolor and
			// toolDisabledForecolor repeat it.
			buttonForeColorDisabled = new Color[]
			{
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				SystemColors.GrayText,
				Color.White
			};
			buttonGroupBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			buttonGroupGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			buttonGroupGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			// Slot four is a fixed RGB value, (187, 182, 182), not a SystemColors entry. This slot
			// keeps the same color whatever the Windows color settings are.
			buttonGroupSeparatorDark = new Color[]
			{
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(187, 182, 182),
				Color.White
			};
			buttonGroupSeparatorLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			// Slot four is SystemColors.HighlightText, while the highlight gradient arrays below
			// use SystemColors.Highlight in that slot. Border and fill therefore take different
			// system colors in slot four.
			buttonHighlightBorderColor = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.HighlightText,
				Color.White
			};
			buttonHighlightBorderInner = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.HighlightText,
				Color.White
			};
			// Written with the three-argument FromArgb in every slot. Its ARGB values still match
			// buttonHighlightBorderColor, which mixes the three- and four-argument forms.
			buttonHighlightCheckedBorderColor = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			buttonHighlightCheckedBorderInner = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			// Transparent in slots one to three, like buttonCheckedGlow. Only slot four,
			// SystemColors.Highlight, is visible.
			buttonHighlightCheckedGlow = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			buttonHighlightCheckedGradientDark = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			buttonHighlightCheckedGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			buttonHighlightGlow = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			// Same entries as addRemoveHighlight, each written out again as a separate array.
			buttonHighlightGradientDark = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			buttonHighlightGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			// FromArgb(alpha, baseColor) keeps the RGB of Color.White and replaces its alpha with
			// 100. The result is white at 100/255, about 39% opacity, which blends with whatever
			// lies beneath when drawn. Slot four is Color.Transparent, which has alpha 0 and so
			// adds nothing.
			buttonHighlightLightenColor = new Color[]
			{
				Color.FromArgb(100, Color.White),
				Color.FromArgb(100, Color.White),
				Color.FromArgb(100, Color.White),
				Color.Transparent,
				Color.White
			};
			// Pressed buttons use (163, 189, 227), a darker blue than the (213, 225, 242) used for
			// hot tracking. The same value returns in the editor button, gallery, pager and quick
			// customize pressed arrays.
			buttonPressedGradientDark = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			buttonPressedGradientLight = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			// Transparent in slots one to three. Slot four is SystemColors.ControlDark, as in
			// buttonPressedBorderColor below.
			buttonPressedBorderInner = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			buttonPressedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			// Slot four follows SystemColors.ScrollBar, the only use of that system color in the
			// palette.
			contextMenuImageBackColor = new Color[]
			{
				Color.FromArgb(230, 238, 250),
				Color.FromArgb(230, 238, 250),
				Color.FromArgb(230, 238, 250),
				SystemColors.ScrollBar,
				Color.White
			};
			// Slot four follows SystemColors.WindowFrame, the only use of that system color in the
			// palette.
			contextMenuImageBorderColor = new Color[]
			{
				Color.FromArgb(164, 189, 227),
				Color.FromArgb(164, 189, 227),
				Color.FromArgb(164, 189, 227),
				SystemColors.WindowFrame,
				Color.White
			};
			// A light gray ramp across slots one to three: 255, 246, 229 on every channel.
			// mainMenuBar, toolbar, ribbon caption area and ribbonQATBottomBackColor repeat these
			// numbers.
			dockAreaGradientDark = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			dockAreaGradientLight = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			dropDownResizeAreaHandleBackGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			dropDownResizeAreaHandleBackGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			dropDownResizeAreaHandleBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.HighlightText,
				Color.White
			};
			// Slots one to three hold (167, 167, 167). Slot four is SystemColors.HighlightText,
			// even though the grab handle arrays further on use ControlDark or ControlText there.
			dropDownResizeAreaHandleForeColor = new Color[]
			{
				Color.FromArgb(167, 167, 167),
				Color.FromArgb(167, 167, 167),
				Color.FromArgb(167, 167, 167),
				SystemColors.HighlightText,
				Color.White
			};
			dropdownResizeGrabHandleDarkSquare = new Color[]
			{
				Color.FromArgb(167, 167, 167),
				Color.FromArgb(167, 167, 167),
				Color.FromArgb(167, 167, 167),
				SystemColors.ControlDark,
				Color.White
			};
			dropdownResizeGrabHandleLightSquare = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlText,
				Color.White
			};
			// Uses the named Color.White in slots one to three, unlike the arrays written as
			// FromArgb(255, 255, 255). The drawn color is the same, but Color equality between the
			// two forms is false.
			editorActiveBackColor = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Control,
				Color.White
			};
			editorBackColor = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Control,
				Color.White
			};
			editorBackColorDisabled = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Control,
				Color.White
			};
			editorButtonActiveBorder = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.HighlightText,
				Color.White
			};
			// All three fixed slots use the four-argument form with alpha 255, so each is opaque
			// (213, 225, 242).
			editorButtonActiveGradientDark = new Color[]
			{
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			editorButtonActiveGradientLight = new Color[]
			{
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			editorButtonHotTrackEditorBorder = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.HighlightText,
				Color.White
			};
			editorButtonHotTrackEditorGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			editorButtonHotTrackEditorGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			editorButtonPressedBorder = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.HighlightText,
				Color.White
			};
			editorButtonPressedGradientDark = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			editorButtonPressedGradientLight = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			// Editor borders are (171, 171, 171) in slots one to three, with
			// SystemColors.ControlDark in slot four.
			editorBorder = new Color[]
			{
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(171, 171, 171),
				SystemColors.ControlDark,
				Color.White
			};
			editorDropDownButtonArrow = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				SystemColors.ControlText,
				Color.White
			};
			// FromArgb(0, 0, 0) with three arguments is opaque black, alpha 255, not transparent.
			// Only the four-argument form with a leading 0 would be invisible.
			editorForeColor = new Color[]
			{
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				SystemColors.WindowText,
				Color.White
			};
			editorForeColorDisabled = new Color[]
			{
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				SystemColors.GrayText,
				Color.White
			};
			// A gray ramp of 255, 245, 228 per channel, one to two units off the 255, 246, 229
			// ramp used by the dock area and toolbars. taskPaneContentArea and
			// taskPaneNavigationArea repeat it.
			floatingControlContainerToolbar = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(245, 245, 245),
				Color.FromArgb(228, 228, 228),
				SystemColors.Control,
				Color.White
			};
			floatingToolbarCaption = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(245, 245, 245),
				Color.FromArgb(228, 228, 228),
				SystemColors.Control,
				Color.White
			};
			// Slot one, (85, 87, 171), differs from slots two and three, which share (72, 71,
			// 158). Slot four follows SystemColors.ControlLightLight.
			floatingToolbarCaptionText = new Color[]
			{
				Color.FromArgb(85, 87, 171),
				Color.FromArgb(72, 71, 158),
				Color.FromArgb(72, 71, 158),
				SystemColors.ControlLightLight,
				Color.White
			};
			galleryPreview = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Menu,
				Color.White
			};
			galleryPreviewBorderColor = new Color[]
			{
				Color.FromArgb(171, 175, 178),
				Color.FromArgb(171, 175, 178),
				Color.FromArgb(171, 175, 178),
				SystemColors.MenuText,
				Color.White
			};
			galleryPreviewButtonAreaGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			galleryPreviewButtonAreaGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			galleryPreviewButtonBorderColor = new Color[]
			{
				Color.FromArgb(171, 175, 178),
				Color.FromArgb(171, 175, 178),
				Color.FromArgb(171, 175, 178),
				SystemColors.MenuText,
				Color.White
			};
			galleryPreviewButtonDisabled = new Color[]
			{
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				SystemColors.Menu,
				Color.White
			};
			galleryPreviewButtonDisabledBorderColor = new Color[]
			{
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				SystemColors.GrayText,
				Color.White
			};
			galleryPreviewButtonDisabledForeColor = new Color[]
			{
				Color.FromArgb(198, 198, 198),
				Color.FromArgb(198, 198, 198),
				Color.FromArgb(198, 198, 198),
				SystemColors.GrayText,
				Color.White
			};
			// Holds the same fixed colors as galleryPreviewButtonDisabledForeColor, but slot four
			// is Color.Transparent instead of GrayText. In that slot this variant draws nothing.
			galleryPreviewButtonDisabledForeColor2 = new Color[]
			{
				Color.FromArgb(198, 198, 198),
				Color.FromArgb(198, 198, 198),
				Color.FromArgb(198, 198, 198),
				Color.Transparent,
				Color.White
			};
			// The four-argument form with alpha 255 gives the same opaque (119, 119, 119) as the
			// three-argument form.
			galleryPreviewButtonForeColor = new Color[]
			{
				Color.FromArgb(255, 119, 119, 119),
				Color.FromArgb(255, 119, 119, 119),
				Color.FromArgb(255, 119, 119, 119),
				SystemColors.ControlText,
				Color.White
			};
			galleryPreviewButtonForeColor2 = new Color[]
			{
				Color.FromArgb(255, 119, 119, 119),
				Color.FromArgb(255, 119, 119, 119),
				Color.FromArgb(255, 119, 119, 119),
				Color.Transparent,
				Color.White
			};
			galleryPreviewButtonGradientDark = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Control,
				Color.White
			};
			galleryPreviewButtonGradientLight = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Control,
				Color.White
			};
			// Slot one is (164, 190, 227), one unit per channel above the (163, 189, 227) in slots
			// two and three.
			galleryPreviewButtonHotTrackedBorderColor = new Color[]
			{
				Color.FromArgb(255, 164, 190, 227),
				Color.FromArgb(255, 163, 189, 227),
				Color.FromArgb(255, 163, 189, 227),
				SystemColors.ControlDark,
				Color.White
			};
			galleryPreviewButtonHotTrackedForeColor = new Color[]
			{
				Color.FromArgb(255, 68, 68, 68),
				Color.FromArgb(255, 68, 68, 68),
				Color.FromArgb(255, 68, 68, 68),
				SystemColors.HighlightText,
				Color.White
			};
			galleryPreviewButtonHotTrackedGradientDark = new Color[]
			{
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			galleryPreviewButtonHotTrackedGradientLight = new Color[]
			{
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			galleryPreviewButtonPressedBorderColor = new Color[]
			{
				Color.FromArgb(168, 193, 228),
				Color.FromArgb(168, 193, 228),
				Color.FromArgb(168, 193, 228),
				SystemColors.ControlDark,
				Color.White
			};
			// Opaque black in slots one to three. Slot four is SystemColors.ControlDark rather
			// than a text color.
			galleryPreviewButtonPressedForeColor2 = new Color[]
			{
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				SystemColors.ControlDark,
				Color.White
			};
			galleryPreviewButtonPressedGradientDark = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			galleryPreviewButtonPressedGradientLight = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			// Slots one to four are all Color.Transparent.
			galleryPreviewButtonToolInactive = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			grabHandleDarkSquare = new Color[]
			{
				Color.FromArgb(167, 167, 167),
				Color.FromArgb(167, 167, 167),
				Color.FromArgb(167, 167, 167),
				SystemColors.ControlText,
				Color.White
			};
			grabHandleLightSquare = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			// Slot one, (102, 102, 102), is lighter than slots two and three, both (38, 38, 38).
			groupCaptionForeColor = new Color[]
			{
				Color.FromArgb(102, 102, 102),
				Color.FromArgb(38, 38, 38),
				Color.FromArgb(38, 38, 38),
				SystemColors.ControlText,
				Color.White
			};
			highlightNotPressedGradientDark = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			highlightNotPressedGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			highlightNotPressedTaskPaneNavigationAreaButton = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			highlightPopupMenuItem = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			highlightPressedGradientDark = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			highlightPressedGradientLight = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			highlightPressedTaskPaneNavigationAreaButton = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			// This array and the two highlightQuickCustomize gradient arrays below put
			// Color.Transparent in slot four. In that slot nothing is drawn, instead of the
			// SystemColors.Highlight used by most highlight arrays.
			highlightQuickCustomizeFloating = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.Transparent,
				Color.White
			};
			highlightQuickCustomizeGradientDark = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.Transparent,
				Color.White
			};
			highlightQuickCustomizeGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.Transparent,
				Color.White
			};
			// Dark gray (83, 83, 83) background, paired with the white keyTipForeColor below. Slot
			// four switches to SystemColors.Info, with InfoText for the fore color.
			keyTipBackColor = new Color[]
			{
				Color.FromArgb(83, 83, 83),
				Color.FromArgb(83, 83, 83),
				Color.FromArgb(83, 83, 83),
				SystemColors.Info,
				Color.White
			};
			keyTipForeColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.InfoText,
				Color.White
			};
			mainMenuBarGradientLight = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			mainMenuBarGradientDark = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			mainMenuToolForecolor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				SystemColors.ControlText,
				Color.White
			};
			mainMenuToolDisabledForecolor = new Color[]
			{
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				SystemColors.GrayText,
				Color.White
			};
			mainMenuToolHighlightForecolor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				SystemColors.ControlText,
				Color.White
			};
			mainMenuToolHighlightPressedForecolor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				SystemColors.ControlText,
				Color.White
			};
			// Slots one to three hold (225, 225, 225), darker than the (245, 245, 245) in
			// menuExpandButtonGradientLight. This Dark and Light pair truly differs.
			menuExpandButtonGradientDark = new Color[]
			{
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				SystemColors.Control,
				Color.White
			};
			menuExpandButtonGradientLight = new Color[]
			{
				Color.FromArgb(245, 245, 245),
				Color.FromArgb(245, 245, 245),
				Color.FromArgb(245, 245, 245),
				SystemColors.Control,
				Color.White
			};
			// Slots one to three hold light gray (238, 238, 238), while slot four is
			// SystemColors.ControlDark, a darker system color.
			menuHeaderBackColor = new Color[]
			{
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				SystemColors.ControlDark,
				Color.White
			};
			menuHeaderBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Menu,
				Color.White
			};
			menuHeaderBorderColor2 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			menuHeaderForeColor = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				SystemColors.MenuText,
				Color.White
			};
			menuIconAreaBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			menuIconAreaExpandedGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Window,
				Color.White
			};
			menuIconAreaExpandedGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Window,
				Color.White
			};
			menuIconAreaGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Window,
				Color.White
			};
			menuIconAreaGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Window,
				Color.White
			};
			menuItemCheckmark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlText,
				Color.White
			};
			menuItemCheckmarkHighlight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlText,
				Color.White
			};
			// Menu item text is (94, 94, 94). Disabled items use (177, 177, 177), lighter than the
			// (152, 152, 152) used for disabled buttons and tools.
			menuItemForeColor = new Color[]
			{
				Color.FromArgb(94, 94, 94),
				Color.FromArgb(94, 94, 94),
				Color.FromArgb(94, 94, 94),
				SystemColors.MenuText,
				Color.White
			};
			menuItemForeColorDisabled = new Color[]
			{
				Color.FromArgb(177, 177, 177),
				Color.FromArgb(177, 177, 177),
				Color.FromArgb(177, 177, 177),
				SystemColors.GrayText,
				Color.White
			};
			menuDroppedBackColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Menu,
				Color.White
			};
			pagerButtonBorderColor = new Color[]
			{
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(171, 171, 171),
				SystemColors.ControlText,
				Color.White
			};
			pagerButtonGradientDark = new Color[]
			{
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				SystemColors.Control,
				Color.White
			};
			pagerButtonGradientLight = new Color[]
			{
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				SystemColors.Control,
				Color.White
			};
			pagerButtonHotTrackedBorderColor = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.ControlDark,
				Color.White
			};
			pagerButtonHotTrackedGradientDark = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			pagerButtonHotTrackedGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			// The pressed pager border, (62, 109, 181), matches the hot-tracked application menu
			// button color. The pressed fill uses the lighter (163, 189, 227).
			pagerButtonPressedBorderColor = new Color[]
			{
				Color.FromArgb(62, 109, 181),
				Color.FromArgb(62, 109, 181),
				Color.FromArgb(62, 109, 181),
				SystemColors.ControlDark,
				Color.White
			};
			pagerButtonPressedGradientDark = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			pagerButtonPressedGradientLight = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			pagerButtonHotTrackBorderInner = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			popupMenuBorder = new Color[]
			{
				Color.FromArgb(198, 198, 198),
				Color.FromArgb(198, 198, 198),
				Color.FromArgb(198, 198, 198),
				SystemColors.MenuText,
				Color.White
			};
			// Slots one to three hold (25, 71, 138), the same value as slot two of the application
			// menu button back colors.
			popupMenuToolOpenForecolor = new Color[]
			{
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(25, 71, 138),
				SystemColors.HighlightText,
				Color.White
			};
			popupMenuToolOpenGradientDark = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupMenuToolOpenGradientLight = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupMenuScrollItemBorder = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			popupMenuScrollItemGradientDark = new Color[]
			{
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				SystemColors.Control,
				Color.White
			};
			popupMenuScrollItemGradientLight = new Color[]
			{
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				SystemColors.Control,
				Color.White
			};
			popupMenuScrollItemHotTrackedBorder = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			// Slots one and two hold (247, 247, 247) and slot three (238, 238, 238).
			// ribbonGroupButtonHotTrackedGradientDark repeats these numbers.
			popupMenuScrollItemHotTrackedGradientDark = new Color[]
			{
				Color.FromArgb(247, 247, 247),
				Color.FromArgb(247, 247, 247),
				Color.FromArgb(238, 238, 238),
				SystemColors.Highlight,
				Color.White
			};
			popupMenuScrollItemHotTrackedGradientLight = new Color[]
			{
				Color.FromArgb(247, 247, 247),
				Color.FromArgb(247, 247, 247),
				Color.FromArgb(238, 238, 238),
				SystemColors.Highlight,
				Color.White
			};
			popupMenuScrollItemPressedBorder = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			// Slots one and two hold (240, 240, 240) and slot three (230, 230, 230).
			// ribbonGroupButtonPressedGradientDark repeats them.
			popupMenuScrollItemPressedGradientDark = new Color[]
			{
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(230, 230, 230),
				SystemColors.Highlight,
				Color.White
			};
			popupMenuScrollItemPressedGradientLight = new Color[]
			{
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(230, 230, 230),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryControlBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			popupGalleryFilterBarBorderColor = new Color[]
			{
				Color.FromArgb(226, 228, 231),
				Color.FromArgb(226, 228, 231),
				Color.FromArgb(226, 228, 231),
				SystemColors.ControlText,
				Color.White
			};
			popupGalleryFilterBarForeColor = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				SystemColors.ControlText,
				Color.White
			};
			popupGalleryFilterBarGradientDark = new Color[]
			{
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				SystemColors.Control,
				Color.White
			};
			popupGalleryFilterBarGradientLight = new Color[]
			{
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				SystemColors.Control,
				Color.White
			};
			popupGalleryFilterBarHotTrackedForeColor = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				SystemColors.HighlightText,
				Color.White
			};
			popupGalleryGroupAreaBackColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Menu,
				Color.White
			};
			popupGalleryGroupHeaderBackColor = new Color[]
			{
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				SystemColors.Control,
				Color.White
			};
			// Named Color.White in slots one to three and SystemColors.ControlText in slot four.
			// The second header border color uses (226, 228, 231) instead.
			popupGalleryGroupHeaderBorderColor = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.ControlText,
				Color.White
			};
			popupGalleryGroupHeaderBorderColor2 = new Color[]
			{
				Color.FromArgb(226, 228, 231),
				Color.FromArgb(226, 228, 231),
				Color.FromArgb(226, 228, 231),
				SystemColors.ControlText,
				Color.White
			};
			popupGalleryGroupHeaderForeColor = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				SystemColors.ControlText,
				Color.White
			};
			popupGalleryItemForeColor = new Color[]
			{
				Color.FromArgb(94, 94, 94),
				Color.FromArgb(94, 94, 94),
				Color.FromArgb(94, 94, 94),
				SystemColors.MenuText,
				Color.White
			};
			popupGalleryItemHotTrackedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.HighlightText,
				Color.White
			};
			popupGalleryItemHotTrackedGradientDark = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryItemHotTrackedGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryItemHotTrackedSelectedBorderColor = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.HighlightText,
				Color.White
			};
			popupGalleryItemHotTrackedSelectedGradientDark = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryItemHotTrackedSelectedGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(213, 225, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryItemPressedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			popupGalleryItemPressedGradientDark = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryItemPressedGradientLight = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			// Slots one to four are all Color.Transparent, so a selected gallery item shows no
			// border in those slots.
			popupGalleryItemSelectedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			popupGalleryItemSelectedGradientDark = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryItemSelectedGradientLight = new Color[]
			{
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				Color.FromArgb(194, 213, 242),
				SystemColors.Highlight,
				Color.White
			};
			popupGalleryPreviewItemAreaBackColor = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Menu,
				Color.White
			};
			popupGalleryPreviewItemAreaHotTrackedBackColor = new Color[]
			{
				Color.White,
				Color.White,
				Color.White,
				SystemColors.Menu,
				Color.White
			};
			popupGalleryResizeHandleBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.HighlightText,
				Color.White
			};
			popupGalleryResizeHandleGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			popupGalleryResizeHandleGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			// Opaque black in slots one to three: FromArgb(0, 0, 0) with three arguments sets
			// alpha to 255. The Light array below holds the same entries.
			pressedGradientDark = new Color[]
			{
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				SystemColors.Highlight,
				Color.White
			};
			pressedGradientLight = new Color[]
			{
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				Color.FromArgb(0, 0, 0),
				SystemColors.Highlight,
				Color.White
			};
			quickCustomizeForecolor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(38, 38, 38),
				SystemColors.ControlText,
				Color.White
			};
			quickCustomizeGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			quickCustomizeGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			quickCustomizeOpenFloating = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			quickCustomizeOpenGradientDark = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			quickCustomizeOpenGradientLight = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			ribbonCaptionAreaActiveBackColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			ribbonCaptionAreaActiveBackColor2 = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			// Slot two, (94, 94, 94), is darker than slots one and three, both (119, 119, 119).
			// The inactive fore color below has the same shape with 198 and 171.
			ribbonCaptionAreaActiveForeColor = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(94, 94, 94),
				Color.FromArgb(119, 119, 119),
				SystemColors.ControlText,
				Color.White
			};
			ribbonCaptionAreaInactiveForeColor = new Color[]
			{
				Color.FromArgb(198, 198, 198),
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(198, 198, 198),
				SystemColors.ControlText,
				Color.White
			};
			ribbonCaptionAreaInactiveBackColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			// The Dark array is transparent in all four slots, while the Light array below holds
			// (213, 225, 242) in slots one to three. The pair differs.
			ribbonCaptionButtonHotTrackedGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			ribbonCaptionButtonHotTrackedGradientLight = new Color[]
			{
				Color.FromArgb(213, 225, 242),
				Color.FromArgb(255, 213, 225, 242),
				Color.FromArgb(213, 225, 242),
				Color.Transparent,
				Color.White
			};
			ribbonCaptionButtonHotTrackedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			ribbonCaptionButtonPressedGradientDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			ribbonCaptionButtonPressedGradientLight = new Color[]
			{
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.FromArgb(163, 189, 227),
				Color.Transparent,
				Color.White
			};
			ribbonCaptionButtonPressedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			ribbonGroupButtonBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			ribbonGroupButtonBorderColor2 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlLightLight,
				Color.White
			};
			ribbonGroupButtonForeColor = new Color[]
			{
				Color.FromArgb(93, 93, 93),
				Color.FromArgb(67, 67, 67),
				Color.FromArgb(66, 66, 66),
				SystemColors.ControlText,
				Color.White
			};
			// Slot one, (230, 230, 230), is darker than slots two and three, which hold 250 and
			// 243. The Light array stays transparent in slots one to three.
			ribbonGroupButtonGradientDark = new Color[]
			{
				Color.FromArgb(230, 230, 230),
				Color.FromArgb(250, 250, 250),
				Color.FromArgb(243, 243, 243),
				SystemColors.Control,
				Color.White
			};
			ribbonGroupButtonGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			ribbonGroupButtonHotTrackedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.HighlightText,
				Color.White
			};
			ribbonGroupButtonHotTrackedBorderColor2 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.HighlightText,
				Color.White
			};
			ribbonGroupButtonHotTrackedGradientDark = new Color[]
			{
				Color.FromArgb(247, 247, 247),
				Color.FromArgb(247, 247, 247),
				Color.FromArgb(238, 238, 238),
				SystemColors.Highlight,
				Color.White
			};
			ribbonGroupButtonHotTrackedGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			ribbonGroupButtonPressedBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			ribbonGroupButtonPressedBorderColor2 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			ribbonGroupButtonPressedGradientDark = new Color[]
			{
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(230, 230, 230),
				SystemColors.Highlight,
				Color.White
			};
			ribbonGroupButtonPressedGradientLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			// Separators are a ramp of 229, 206, 182 across slots one to three.
			// ribbonGroupSeparatorLight pairs it with 250, 241, 230.
			ribbonGroupSeparatorDark = new Color[]
			{
				Color.FromArgb(229, 229, 229),
				Color.FromArgb(206, 206, 206),
				Color.FromArgb(182, 182, 182),
				SystemColors.ControlDark,
				Color.White
			};
			ribbonGroupSeparatorLight = new Color[]
			{
				Color.FromArgb(250, 250, 250),
				Color.FromArgb(241, 241, 241),
				Color.FromArgb(230, 230, 230),
				SystemColors.ControlDark,
				Color.White
			};
			ribbonQATBottomBackColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			ribbonQATBottomBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			ribbonQATGlyphLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			ribbonQATGlyphDark = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				SystemColors.ControlText,
				Color.White
			};
			ribbonQATTopBackColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			ribbonTabAreaBackColorGradientDark = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(250, 250, 250),
				Color.FromArgb(243, 243, 243),
				SystemColors.Control,
				Color.White
			};
			ribbonTabAreaBackColorGradientLight = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(250, 250, 250),
				Color.FromArgb(243, 243, 243),
				SystemColors.Control,
				Color.White
			};
			// Slots one to three match the application menu button back colors exactly. A change
			// to one set does not update the other.
			roundedFormBorderOuter = new Color[]
			{
				Color.FromArgb(43, 87, 154),
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(51, 51, 51),
				SystemColors.Control,
				Color.White
			};
			roundedFormBorderInner = new Color[]
			{
				Color.FromArgb(43, 87, 154),
				Color.FromArgb(25, 71, 138),
				Color.FromArgb(51, 51, 51),
				SystemColors.ControlDark,
				Color.White
			};
			// The inactive outer border is (131, 131, 131) in slots one to three. Slot four is
			// SystemColors.ControlLight rather than Control.
			roundedFormBorderOuterInactive = new Color[]
			{
				Color.FromArgb(131, 131, 131),
				Color.FromArgb(131, 131, 131),
				Color.FromArgb(131, 131, 131),
				SystemColors.ControlLight,
				Color.White
			};
			scrollbarBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlLight,
				Color.White
			};
			scrollbarButtonForeColor = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(94, 94, 94),
				Color.FromArgb(119, 119, 119),
				SystemColors.WindowText,
				Color.White
			};
			scrollbarButtonForeColorDisabled = new Color[]
			{
				Color.FromArgb(176, 173, 176),
				Color.FromArgb(176, 173, 176),
				Color.FromArgb(176, 173, 176),
				SystemColors.ControlDark,
				Color.White
			};
			scrollbarButtonPressedBorderColor = new Color[]
			{
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				SystemColors.ControlDark,
				Color.White
			};
			// Differs from the Light array below only in slot three: 240 here, 225 there, on every
			// channel.
			scrollbarButtonPressedGradientDark = new Color[]
			{
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(240, 240, 240),
				SystemColors.Control,
				Color.White
			};
			scrollbarButtonPressedGradientLight = new Color[]
			{
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				SystemColors.Control,
				Color.White
			};
			scrollbarButtonPressedInnerBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			scrollbarButtonHotTrackedBorderColor = new Color[]
			{
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(119, 119, 119),
				Color.FromArgb(119, 119, 119),
				SystemColors.ControlLight,
				Color.White
			};
			// Slot one, (240, 240, 240), differs from the Light array's pure white. In slots two
			// and three the pair matches.
			scrollbarButtonHotTrackedGradientDark = new Color[]
			{
				Color.FromArgb(240, 240, 240),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Control,
				Color.White
			};
			scrollbarButtonHotTrackedGradientLight = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Control,
				Color.White
			};
			scrollbarButtonHotTrackedInnerBorderColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.MenuText,
				Color.White
			};
			scrollbarThumbBorderColor = new Color[]
			{
				Color.FromArgb(172, 172, 172),
				Color.FromArgb(172, 172, 172),
				Color.FromArgb(172, 172, 172),
				SystemColors.ControlText,
				Color.White
			};
			scrollbarThumbGradientDark = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Control,
				Color.White
			};
			scrollbarThumbGradientLight = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Control,
				Color.White
			};
			// This array and the two pressed track arrays below hold the same ramp: 236, 215, 190
			// across slots one to three.
			scrollBarTrackBackColor = new Color[]
			{
				Color.FromArgb(236, 236, 236),
				Color.FromArgb(215, 215, 215),
				Color.FromArgb(190, 190, 190),
				SystemColors.Control,
				Color.White
			};
			scrollBarTrackPressedGradientDark = new Color[]
			{
				Color.FromArgb(236, 236, 236),
				Color.FromArgb(215, 215, 215),
				Color.FromArgb(190, 190, 190),
				SystemColors.Control,
				Color.White
			};
			scrollBarTrackPressedGradientLight = new Color[]
			{
				Color.FromArgb(236, 236, 236),
				Color.FromArgb(215, 215, 215),
				Color.FromArgb(190, 190, 190),
				SystemColors.Control,
				Color.White
			};
			tabItemSeparatorColor = new Color[]
			{
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(171, 171, 171),
				SystemColors.ControlDark,
				Color.White
			};
			tabItemSeparatorColor2 = new Color[]
			{
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(171, 171, 171),
				SystemColors.ControlDark,
				Color.White
			};
			// Slots one to three hold three distinct blues: (62, 102, 163), (97, 130, 179) and
			// (71, 108, 166). Slot four is SystemColors.HighlightText.
			selectedTabForeColor = new Color[]
			{
				Color.FromArgb(62, 102, 163),
				Color.FromArgb(97, 130, 179),
				Color.FromArgb(71, 108, 166),
				SystemColors.HighlightText,
				Color.White
			};
			// Slot three, (241, 241, 241), is lighter than slot three of separatorLight, (230,
			// 230, 230). The Dark and Light names do not order brightness in every slot.
			separatorDark = new Color[]
			{
				Color.FromArgb(229, 229, 229),
				Color.FromArgb(206, 206, 206),
				Color.FromArgb(241, 241, 241),
				SystemColors.ControlDark,
				Color.White
			};
			// Slot four is Color.Transparent, so in that slot only separatorDark draws a line.
			separatorLight = new Color[]
			{
				Color.FromArgb(250, 250, 250),
				Color.FromArgb(241, 241, 241),
				Color.FromArgb(230, 230, 230),
				Color.Transparent,
				Color.White
			};
			tabBorderColor = new Color[]
			{
				Color.FromArgb(218, 218, 218),
				Color.FromArgb(206, 206, 206),
				Color.FromArgb(198, 198, 198),
				SystemColors.ControlDark,
				Color.White
			};
			// Slot two, (118, 118, 118), is the lightest, slot one (96, 96, 96) is in the middle
			// and slot three (65, 65, 65) is the darkest.
			tabForeColor = new Color[]
			{
				Color.FromArgb(96, 96, 96),
				Color.FromArgb(118, 118, 118),
				Color.FromArgb(65, 65, 65),
				SystemColors.ControlText,
				Color.White
			};
			tabHotTrackedBorderColor1 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			tabHotTrackedBorderColor2 = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			tabNonSelectedHotTrackedBackColor = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Highlight,
				Color.White
			};
			tabSelectedBackColor = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(250, 250, 250),
				Color.FromArgb(243, 243, 243),
				SystemColors.Control,
				Color.White
			};
			tabSelectedBorderColor = new Color[]
			{
				Color.FromArgb(218, 218, 218),
				Color.FromArgb(206, 206, 206),
				Color.FromArgb(198, 198, 198),
				SystemColors.ControlDark,
				Color.White
			};
			taskPaneActiveCaptionDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			taskPaneActiveCaptionLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			taskPaneBorder = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.ControlDark,
				Color.White
			};
			taskPaneContentArea = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(245, 245, 245),
				Color.FromArgb(228, 228, 228),
				SystemColors.Control,
				Color.White
			};
			taskPaneNavigationArea = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(245, 245, 245),
				Color.FromArgb(228, 228, 228),
				SystemColors.Control,
				Color.White
			};
			taskPaneNavigationToolSeparatorDark = new Color[]
			{
				Color.FromArgb(226, 226, 226),
				Color.FromArgb(171, 171, 171),
				Color.FromArgb(171, 171, 171),
				SystemColors.ControlDark,
				Color.White
			};
			taskPaneNavigationToolSeparatorLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			taskPaneScrollButton = new Color[]
			{
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				Color.FromArgb(253, 253, 253),
				SystemColors.Control,
				Color.White
			};
			taskPaneScrollButtonBorder = new Color[]
			{
				Color.FromArgb(172, 172, 172),
				Color.FromArgb(172, 172, 172),
				Color.FromArgb(172, 172, 172),
				SystemColors.ControlDark,
				Color.White
			};
			// Slots one to three hold (164, 189, 227), one unit off the red channel of the (163,
			// 189, 227) pressed color.
			highlightTaskPaneScrollButton = new Color[]
			{
				Color.FromArgb(164, 189, 227),
				Color.FromArgb(164, 189, 227),
				Color.FromArgb(164, 189, 227),
				SystemColors.Highlight,
				Color.White
			};
			highlightTaskPaneScrollButtonBorder = new Color[]
			{
				Color.FromArgb(63, 110, 181),
				Color.FromArgb(63, 110, 181),
				Color.FromArgb(63, 110, 181),
				SystemColors.HighlightText,
				Color.White
			};
			tearawayStrip = new Color[]
			{
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				Color.FromArgb(238, 238, 238),
				SystemColors.Control,
				Color.White
			};
			// Tooltip borders are (190, 190, 190) in slots one to three. Slot four is
			// SystemColors.InfoText, matching toolTipForecolor.
			toolTipBorder = new Color[]
			{
				Color.FromArgb(190, 190, 190),
				Color.FromArgb(190, 190, 190),
				Color.FromArgb(190, 190, 190),
				SystemColors.InfoText,
				Color.White
			};
			toolTipForecolor = new Color[]
			{
				Color.FromArgb(93, 93, 93),
				Color.FromArgb(93, 93, 93),
				Color.FromArgb(93, 93, 93),
				SystemColors.InfoText,
				Color.White
			};
			toolTipGradientDark = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Info,
				Color.White
			};
			toolTipGradientLight = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(255, 255, 255),
				SystemColors.Info,
				Color.White
			};
			toolbarCornerShadowDark = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			toolbarCornerShadowLight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			toolbarCornerShadowMedium = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				SystemColors.Control,
				Color.White
			};
			toolbarGradientDark = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			toolbarGradientLight = new Color[]
			{
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(246, 246, 246),
				Color.FromArgb(229, 229, 229),
				SystemColors.Control,
				Color.White
			};
			// Slots one to four are all Color.Transparent. toolBorder, toolBorderMouseDown and
			// toolBorderHighlight below have the same shape.
			toolbarUnderline = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			toolBorder = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			toolBorderMouseDown = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			toolBorderHighlight = new Color[]
			{
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.Transparent,
				Color.White
			};
			toolDisabledForecolor = new Color[]
			{
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				Color.FromArgb(152, 152, 152),
				SystemColors.GrayText,
				Color.White
			};
			toolForeColor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(38, 38, 38),
				SystemColors.ControlText,
				Color.White
			};
			toolHighlightForecolor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(38, 38, 38),
				SystemColors.ControlText,
				Color.White
			};
			toolHighlightPressedForecolor = new Color[]
			{
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(68, 68, 68),
				Color.FromArgb(38, 38, 38),
				SystemColors.ControlText,
				Color.White
			};
			// (205, 230, 247) appears only here in the palette. It differs from the (213, 225,
			// 242) used by the other highlight arrays.
			menuItemBackColor = new Color[]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White
			};
			// Slot one holds the named color Color.Pink, while slots two and three hold (247, 208,
			// 114). Slot four is SystemColors.GrayText.
			editorButtonPressedBorderInner = new Color[]
			{
				Color.Pink,
				Color.FromArgb(247, 208, 114),
				Color.FromArgb(247, 208, 114),
				SystemColors.GrayText,
				Color.White
			};
			// Slot one holds Color.Orange. Slots two and three differ slightly: (253, 244, 213)
			// against (251, 242, 213).
			editorButtonActiveBorderInner = new Color[]
			{
				Color.Orange,
				Color.FromArgb(253, 244, 213),
				Color.FromArgb(251, 242, 213),
				SystemColors.GrayText,
				Color.White
			};
			galleryPreviewButtonSelectedBorderColor = new Color[]
			{
				Color.Fuchsia,
				Color.FromArgb(194, 148, 60),
				Color.FromArgb(194, 148, 60),
				SystemColors.ControlDark,
				Color.White
			};
			// Slot one holds Color.Chartreuse. Slots two and three share (255, 216, 108), and slot
			// four is SystemColors.ControlDark.
			galleryPreviewButtonSelectedBorderColor2 = new Color[]
			{
				Color.Chartreuse,
				Color.FromArgb(255, 216, 108),
				Color.FromArgb(255, 216, 108),
				SystemColors.ControlDark,
				Color.White
			};
			// Shares slot one, Color.Aqua, with the Light array below. Slots two and three differ:
			// (245, 187, 86) here, (242, 241, 178) there.
			highlightMouseDownGradientDark = new Color[]
			{
				Color.Aqua,
				Color.FromArgb(245, 187, 86),
				Color.FromArgb(245, 187, 86),
				SystemColors.Highlight,
				Color.White
			};
			highlightMouseDownGradientLight = new Color[]
			{
				Color.Aqua,
				Color.FromArgb(242, 241, 178),
				Color.FromArgb(242, 241, 178),
				SystemColors.Highlight,
				Color.White
			};
			ribbonGroupDropDownBorderColor = new Color[]
			{
				Color.Orange,
				Color.FromArgb(140, 161, 189),
				Color.FromArgb(79, 79, 79),
				SystemColors.ControlDark,
				Color.White
			};
			// Slot two is (216, 228, 242) and slot three a gray (167, 167, 167). The Light array
			// below uses (233, 242, 251) and (201, 201, 201).
			ribbonGroupDropDownGradientDark = new Color[]
			{
				Color.IndianRed,
				Color.FromArgb(216, 228, 242),
				Color.FromArgb(167, 167, 167),
				SystemColors.Control,
				Color.White
			};
			ribbonGroupDropDownGradientLight = new Color[]
			{
				Color.GreenYellow,
				Color.FromArgb(233, 242, 251),
				Color.FromArgb(201, 201, 201),
				SystemColors.Control,
				Color.White
			};
			// Slot four is Color.Transparent, so in that slot this border draws nothing.
			ribbonGroupSeparatorBorderColor = new Color[]
			{
				Color.Violet,
				Color.FromArgb(236, 241, 248),
				Color.FromArgb(181, 181, 181),
				Color.Transparent,
				Color.White
			};
			scrollbarButtonScrollbarHotTrackedBorderColor = new Color[]
			{
				Color.Red,
				Color.FromArgb(174, 179, 184),
				Color.FromArgb(174, 179, 184),
				SystemColors.ControlLight,
				Color.White
			};
			scrollbarButtonScrollbarHotTrackedGradientDark = new Color[]
			{
				Color.Pink,
				Color.FromArgb(242, 243, 244),
				Color.FromArgb(242, 243, 244),
				SystemColors.Control,
				Color.White
			};
			// Slots two and three are the named Color.White, where the Dark array above uses (242,
			// 243, 244).
			scrollbarButtonScrollbarHotTrackedGradientLight = new Color[]
			{
				Color.Orange,
				Color.White,
				Color.White,
				SystemColors.Control,
				Color.White
			};
			// Assigning null gives the same value a static reference field has by default. Code
			// that reads colors must allow for null until another member assigns it.
			Office2013ColorTable.colors = null;
			// The requested scheme and colorSchemeResolved both start as
			// Office2013ColorScheme.Default, so the two agree before any change.
			Office2013ColorTable.colorScheme = Office2013ColorScheme.Default;
			Office2013ColorTable.colorSchemeIndex = 0;
			Office2013ColorTable.colorSchemeResolved = Office2013ColorScheme.Default;
			// Starts as Color.Empty, so IsEmpty is true, the same value as customBlendColor
			// assigned below.
			Office2013ColorTable.customBlendColorResolved = Color.Empty;
			// Created before UpdateResolvedValues and the preference subscription run, so the
			// field is non-null for that call and for any later code. The delegate type passed in
			// is EventHandler.
			Office2013ColorTable.colorSchemeChanged = new WeakReferenceMulticastDelegate<EventArgs>(typeof(EventHandler));
			// Starts false, while isCustomRefreshNeeded below starts true. The two refresh flags
			// begin in opposite states.
			Office2013ColorTable.isNonThemeRefreshNeeded = false;
			// Records the high-contrast state read at type initialization, before
			// UpdateResolvedValues runs. A later change in Windows does not update this field by
			// itself.
			Office2013ColorTable.lastIsHighContrast = Utilities.IsHighContrast;
			Office2013ColorTable.customBlendColor = Color.Empty;
			// Set true before UpdateResolvedValues, so that call sees the custom refresh as
			// pending.
			Office2013ColorTable.isCustomRefreshNeeded = true;
			// Runs only after every palette array and scheme field above is assigned. Anything it
			// reads holds its intended starting value, not a default.
			Office2013ColorTable.UpdateResolvedValues(false, false);
			// An exception that escapes a static constructor leaves the type unusable for the rest
			// of the AppDomain: every later access throws TypeInitializationException. The empty
			// catch keeps the class usable; if subscribing fails, preference changes simply go
			// unreported.
			try
			{
				// The handler is a static method, so the delegate has no target object and the
				// static SystemEvents event keeps no instance alive. The subscription stays in
				// place for the life of the AppDomain unless it is removed.
				SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(Office2013ColorTable.OnUserPreferenceChanged);
			}
			catch
			{
			}
		}
	}
}
