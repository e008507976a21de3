/*
 * Checks three color tables. Office2013ColorTable keeps its scheme in static state, and setting a
 * scheme both changes the resolved colors and raises a static changed event. The test therefore
 * subscribes, then unsubscribes and restores the scheme and blend color in finally, so other tests
 * see the defaults. VisualStudio2005ColorTable maps each theme to an index, and
 * Windows8ButtonColors follows the system's high contrast setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class ColorTableTests
    {
        [Fact]
        public void Office2013SchemePicksItsColumnAndRaisesChangedOnlyOnAChange()
        {
            int raised = 0;
            EventHandler handler = (s, e) => raised++;
            Office2013ColorTable.ColorSchemeChanged += handler;
            try
            {
                Office2013ColorTable colors = Office2013ColorTable.Colors;
                // Before any scheme is set, the default resolves to White.
                Assert.Equal(Office2013ColorScheme.White, Office2013ColorTable.ColorSchemeResolved);
                Assert.Equal(Color.FromArgb(43, 87, 154), colors.ApplicationMenu2010ButtonBackColorGradientDark);

                Office2013ColorTable.ColorScheme = Office2013ColorScheme.DarkGray;
                // Setting the same scheme a second time raises no event, so the count stays at 1.
                Office2013ColorTable.ColorScheme = Office2013ColorScheme.DarkGray;
                Assert.Equal(1, raised);
                Assert.Equal(Color.FromArgb(51, 51, 51), colors.ApplicationMenu2010ButtonBackColorGradientDark);

                // Custom tints its white column with the blend color
                Office2013ColorTable.CustomBlendColor = Color.FromArgb(255, 0, 0);
                Office2013ColorTable.ColorScheme = Office2013ColorScheme.Custom;
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), colors.ApplicationMenu2010ButtonBackColorGradientDark.ToArgb());
                // A value cast from 9 is refused by the setter.
                Assert.Throws<ArgumentOutOfRangeException>(() => Office2013ColorTable.ColorScheme = (Office2013ColorScheme)9);
            }
            finally
            {
                Office2013ColorTable.ColorSchemeChanged -= handler;
                Office2013ColorTable.ColorScheme = Office2013ColorScheme.Default;
                Office2013ColorTable.CustomBlendColor = Color.Empty;
            }
        }

        [Fact]
        public void VisualStudio2005TakesTheBlueColorsUnderAero()
        {
            VisualStudio2005ColorTable colors = VisualStudio2005ColorTable.Colors;
            // Aero maps to the same index as the blue theme, which is why the Aero and Blue colors
            // compared below are equal.
            Assert.Equal(VisualStudio2005ColorTable.BLUE_THEME, colors.GetThemeIndex(MsTheme.Aero));
            Assert.Equal(1, colors.GetThemeIndex(MsTheme.Olive));
            try
            {
                colors.Theme = MsTheme.Aero;
                Color aero = colors.DockManagerTabAreaGradientDark;
                colors.Theme = MsTheme.Blue;
                Assert.Equal(colors.DockManagerTabAreaGradientDark, aero);
                colors.Theme = MsTheme.Classic;
                // Under Classic the color is the system Control color.
                Assert.Equal(SystemColors.Control.ToArgb(), colors.DockManagerTabAreaGradientDark.ToArgb());
            }
            finally
            {
                // The theme is set back to Classic whether or not an assertion fails, since Colors
                // is reached through a static property.
                colors.Theme = MsTheme.Classic;
            }
        }

        [Fact]
        public void Windows8ButtonColorsFollowTheContrastSetting()
        {
            // The expected colors depend on the machine's current high contrast setting, so the
            // test reads it rather than forcing one.
            bool high = SystemInformation.HighContrast;
            Assert.Equal(high ? Color.Black : Color.FromArgb(237, 237, 237), Windows8ButtonColors.ButtonFace);
            Assert.Equal(high ? SystemColors.Highlight : Color.FromArgb(229, 241, 252), Windows8ButtonColors.ButtonFaceHot);
            Assert.Equal(Windows8ButtonColors.ButtonForeColor, Windows8ButtonColors.ButtonForeColorPressed);
        }
    }
}
