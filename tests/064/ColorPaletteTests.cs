/*
 * Checks UltraColorPalette and its parts. CustomColorsCollection raises CollectionChanged for each
 * change and survives BinaryFormatter serialization. UltraPaletteInfo raises a cancelable before
 * event and an after event around each custom color change, unless its event manager switches them
 * off. The remaining tests build a palette with red and blue custom colors and find the color well
 * elements under the grid, custom and preview areas. They drive clicks and a drag through the
 * palette's main element and check the drawn pixels, the selected color, the events raised and the
 * order of the custom colors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Win;
using Infragistics.Win.UltraColorPalette;
using Infragistics.Win.UltraColorPalette.UIElements;
using Xunit;

namespace Tests
{
    public class ColorPaletteTests
    {
        [Fact]
        public void CustomColorsNoticeEachChangeAndRoundTrip()
        {
            CustomColorsCollection colors = new CustomColorsCollection();
            int changes = 0;
            colors.CollectionChanged += (s, e) => changes++;
            colors.Add(Color.Red);
            colors.Insert(0, Color.Blue);
            // Add and Insert each raise CollectionChanged once.
            Assert.Equal(2, changes);
            Assert.Equal(new[] { Color.Blue, Color.Red }, new[] { colors[0], colors[1] });

            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, colors);
            // The stream is rewound so deserialization starts at the first byte written, and the
            // collection read back keeps the same order.
            stream.Position = 0;
            CustomColorsCollection read = (CustomColorsCollection)new BinaryFormatter().Deserialize(stream);
            Assert.Equal(Color.Blue, read[0]);
            Assert.Equal(Color.Red, read[1]);
        }

        [Fact]
        public void PaletteInfoAsksBeforeChangingAndTellsAfterUnlessItsEventsAreOff()
        {
            UltraPaletteInfo info = new UltraPaletteInfo();
            List<string> log = new List<string>();
            info.BeforeCustomColorsChanged += (s, e) =>
            {
                log.Add("before " + e.ChangeType + " " + e.Index);
                Assert.True(info.EventManager.InProgress(PaletteInfoEventIds.BeforeCustomColorsChanged));
                // Canceling whenever the color is black makes that insert refuse.
                e.Cancel = e.Color == Color.Black;
            };
            info.AfterCustomColorsChanged += (s, e) => log.Add("after " + e.ChangeType + " " + e.Index);

            Assert.True(info.InsertCustomColor(0, Color.Red));
            // The canceled insert returns false and raises no after event, which is why the log
            // holds only "before Insert 1" for it.
            Assert.False(info.InsertCustomColor(1, Color.Black));
            Assert.True(info.RemoveCustomColorAt(0));
            Assert.Equal(new[] { "before Insert 0", "after Insert 0", "before Insert 1", "before Remove 0", "after Remove 0" }, log);
            // The list is empty because red was removed and black was never added.
            Assert.Empty(info.CustomColors);

            info.EventManager.SetEnabled(EventGroups.AllEvents, false);
            // With all events off neither handler runs and nothing can cancel, so black goes in
            // and the log stays at 5 entries.
            info.InsertCustomColor(0, Color.Black);
            Assert.Equal(Color.Black, info.CustomColors[0]);
            Assert.Equal(5, log.Count);
        }

        // The palette laid out at its preferred size, with red and blue as custom colors.
        private static UltraColorPalette CreatePalette()
        {
            UltraColorPalette palette = new UltraColorPalette { BackColor = Color.White };
            palette.PaletteInfo.InsertCustomColor(0, Color.Red);
            palette.PaletteInfo.InsertCustomColor(1, Color.Blue);
            palette.Size = palette.PreferredSize;
            // Drawing once and discarding the bitmap lays out the element tree, so callers can
            // read the wells' rects.
            palette.UIElement.DrawToBitmap().Dispose();
            return palette;
        }

        private static ColorWellUIElement[] Wells(UltraColorPalette palette, Type area)
        {
            // GetDescendant finds the area element, and its color well children come back in child
            // order.
            return palette.UIElement.GetDescendant(area).ChildElements.OfType<ColorWellUIElement>().ToArray();
        }

        private static Point Center(UIElement element)
        {
            // This takes integer halves of width and height: a rect at (10, 20) sized 15 by 15
            // gives (17, 27).
            return new Point(element.Rect.X + element.Rect.Width / 2, element.Rect.Y + element.Rect.Height / 2);
        }

        private static void Click(UltraColorPalette palette, Point point)
        {
            palette.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            palette.UIElement.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        }

        [Fact]
        public void PaletteDrawsItsGridAndCustomColorsAsWells()
        {
            using (UltraColorPalette palette = CreatePalette())
            using (Bitmap bitmap = palette.UIElement.DrawToBitmap())
            {
                ColorWellUIElement[] custom = Wells(palette, typeof(CustomPaletteUIElement));
                // The custom wells keep the insertion order, red then blue.
                Assert.Equal(new[] { Color.Red, Color.Blue }, custom.Select(w => w.Color));
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(Center(custom[0]).X, Center(custom[0]).Y).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(Center(custom[1]).X, Center(custom[1]).Y).ToArgb());
                Assert.True(custom[1].Rect.Left > custom[0].Rect.Right);

                ColorWellUIElement[] grid = Wells(palette, typeof(GridPaletteUIElement));
                // The grid holds 60 wells.
                Assert.Equal(60, grid.Length);
                ColorWellUIElement well = grid[23];
                Assert.Equal(well.Color.ToArgb(), bitmap.GetPixel(Center(well).X, Center(well).Y).ToArgb());
            }
        }

        [Fact]
        public void ClickOnAWellSelectsItsColor()
        {
            using (UltraColorPalette palette = CreatePalette())
            {
                List<string> log = new List<string>();
                palette.ColorWellClick += (s, e) => log.Add("well " + e.ColumnIndex + "," + e.RowIndex + " " + e.Color.ToArgb());
                palette.SelectedColorChanged += (s, e) => log.Add("selected " + palette.Color.ToArgb());
                // Well 13 is reported as column 3, row 1, which matches rows of 10 wells: 13 = 1 ×
                // 10 + 3.
                ColorWellUIElement well = Wells(palette, typeof(GridPaletteUIElement))[13];
                Click(palette, Center(well));
                Assert.Equal(well.Color, palette.Color);
                // The well click is raised before the selected color change.
                Assert.Equal(new[] { "well 3,1 " + well.Color.ToArgb(), "selected " + well.Color.ToArgb() }, log);
            }
        }

        [Fact]
        public void PreviewBoxClickDoesTheActionItsHandlerLeaves()
        {
            using (UltraColorPalette palette = CreatePalette())
            {
                palette.Color = Color.Red;
                // Selecting blue after red leaves blue as the primary color and red in the
                // secondary preview box.
                palette.Color = Color.Blue;
                // A fresh draw lays out the preview boxes for the new colors.
                palette.UIElement.DrawToBitmap().Dispose();
                ColorPreviewBoxUIElement secondary = palette.UIElement.GetDescendant(typeof(ColorPreviewAreaUIElement)).ChildElements
                    .OfType<ColorPreviewBoxUIElement>().Single(b => !b.IsPrimary);
                Point corner = new Point(secondary.Rect.Right - 2, secondary.Rect.Bottom - 2);
                ColorPreviewBoxClickEventArgs args = null;
                palette.ColorPreviewBoxClick += (s, e) => args = e;

                // With no handler changing the action, the click reports the secondary box's color
                // but leaves the selection blue.
                Click(palette, corner);
                Assert.Equal(Color.Red, args.Color);
                Assert.False(args.IsPrimary);
                Assert.Equal(Color.Blue, palette.Color);

                // This second handler runs after the first and sets SelectPrimaryColor, and the
                // next click then selects the secondary red.
                palette.ColorPreviewBoxClick += (s, e) => e.ColorPreviewBoxClickAction = ColorPreviewBoxClickAction.SelectPrimaryColor;
                Click(palette, corner);
                Assert.Equal(Color.Red, palette.Color);
            }
        }

        [Fact]
        public void DraggingACustomColorMovesItWhereItIsDropped()
        {
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(20, 20) })
            {
                UltraColorPalette palette = CreatePalette();
                palette.PaletteInfo.InsertCustomColor(2, Color.Lime);
                form.Controls.Add(palette);
                form.ClientSize = palette.Size;
                form.Show();
                // The form is shown and pending messages are processed so the palette is on screen
                // before the drag, whose drop point is also given in screen coordinates.
                Application.DoEvents();
                ColorWellUIElement[] custom = Wells(palette, typeof(CustomPaletteUIElement));
                Point start = Center(custom[0]);
                // after the red is taken out the blue stands in its place: the drop goes after the well now at index 1
                Point drop = new Point(custom[1].Rect.Right - 2, Center(custom[1]).Y);

                palette.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
                // The cursor is moved to the drop point on screen as well as passed in the move
                // event.
                Cursor.Position = palette.PointToScreen(drop);
                palette.UIElement.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, drop.X, drop.Y, 0));
                // While the drag is in progress, red has already been taken out of the list.
                Assert.Equal(new[] { Color.Blue, Color.Lime }, palette.PaletteInfo.CustomColors.Cast<Color>());
                palette.UIElement.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, drop.X, drop.Y, 0));

                // On release red is inserted after the well at index 1, at the end of the list.
                Assert.Equal(new[] { Color.Blue, Color.Lime, Color.Red }, palette.PaletteInfo.CustomColors.Cast<Color>());
                // The release also ends the drag.
                Assert.False(palette.DragManager.IsDragging);
            }
        }
    }
}
