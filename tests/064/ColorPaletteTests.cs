using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Win.UltraColorPalette;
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
            Assert.Equal(2, changes);
            Assert.Equal(new[] { Color.Blue, Color.Red }, new[] { colors[0], colors[1] });

            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, colors);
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
                e.Cancel = e.Color == Color.Black;
            };
            info.AfterCustomColorsChanged += (s, e) => log.Add("after " + e.ChangeType + " " + e.Index);

            Assert.True(info.InsertCustomColor(0, Color.Red));
            Assert.False(info.InsertCustomColor(1, Color.Black));
            Assert.True(info.RemoveCustomColorAt(0));
            Assert.Equal(new[] { "before Insert 0", "after Insert 0", "before Insert 1", "before Remove 0", "after Remove 0" }, log);
            Assert.Empty(info.CustomColors);

            info.EventManager.SetEnabled(EventGroups.AllEvents, false);
            info.InsertCustomColor(0, Color.Black);
            Assert.Equal(Color.Black, info.CustomColors[0]);
            Assert.Equal(5, log.Count);
        }

        [Fact]
        public void PaletteDrawsItsCustomColorsAsWells()
        {
            using (UltraColorPalette palette = new UltraColorPalette { Size = new Size(100, 20), BackColor = Color.White })
            {
                palette.PaletteInfo.InsertCustomColor(0, Color.Red);
                palette.PaletteInfo.InsertCustomColor(1, Color.Blue);
                using (Bitmap bitmap = palette.UIElement.DrawToBitmap())
                {
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(8, 10).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(26, 10).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(80, 10).ToArgb());
                }
            }
        }
    }
}
