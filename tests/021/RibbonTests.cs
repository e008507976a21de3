/*
 * Exercises the ribbon of the toolbars manager: binary round trips, Reset and ShouldSerialize,
 * value checks, the layered lookup of caption button appearances, and the application menu's key
 * tip and notification badge. RoundTrip serializes into a memory stream and reads a new ribbon
 * back, so the original can then be changed or reset while the copy is checked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Win;
using Infragistics.Win.Notifications;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
    public class RibbonTests
    {
        private static Ribbon RoundTrip(Ribbon ribbon)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, ribbon);
                // Deserialize reads from the current position, which sits at the end after
                // Serialize, so the stream is rewound first.
                stream.Position = 0;
                return (Ribbon)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void ARibbonSurvivesABinaryRoundTripAndResetsToItsDefaults()
        {
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                Ribbon ribbon = manager.Ribbon;
                ribbon.Caption = "Mail";
                ribbon.AutoCollapseThresholdVertical = 120;
                ribbon.DisplayMode = RibbonDisplayMode.TabsOnly;
                ribbon.ApplicationMenu.ToolTipText = "File";
                ribbon.ApplicationMenu.KeyTip = "m";
                ribbon.CaptionButtonsAppearances.CloseButtonAppearances.HotTrackAppearance.BackColor = Color.Red;

                Ribbon copy = RoundTrip(ribbon);
                Assert.Equal("Mail", copy.Caption);
                Assert.Equal(120, copy.AutoCollapseThresholdVertical);
                Assert.Equal(RibbonDisplayMode.TabsOnly, copy.DisplayMode);
                Assert.Equal("File", copy.ApplicationMenu.ToolTipText);
                // The key tip was set as m and reads back upper-case.
                Assert.Equal("M", copy.ApplicationMenu.KeyTip);
                // The deserialized menu points back to the copy, not to the original ribbon.
                Assert.Same(copy, copy.ApplicationMenu.Ribbon);
                Assert.Equal(Color.Red, copy.CaptionButtonsAppearances.CloseButtonAppearances.HotTrackAppearance.BackColor);

                // -2 is refused, while -1 is the value Reset restores, as checked below.
                Assert.Throws<ArgumentOutOfRangeException>(() => ribbon.AutoCollapseThresholdHorizontal = -2);
                ribbon.Reset();
                Assert.Null(ribbon.Caption);
                Assert.Equal(-1, ribbon.AutoCollapseThresholdVertical);
                Assert.Equal(RibbonDisplayMode.TabsAndPanels, ribbon.DisplayMode);
                // After Reset nothing differs from the defaults, so ShouldSerialize reports false.
                Assert.False(ribbon.ShouldSerialize());
            }
        }

        [Fact]
        public void ARibbonKeepsItsCaptionAreaLooksThroughABinaryRoundTrip()
        {
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                manager.Ribbon.CaptionAreaAppearance.BackColor = Color.Navy;

                Ribbon copy = RoundTrip(manager.Ribbon);
                Assert.Equal(Color.Navy, copy.CaptionAreaAppearance.BackColor);
            }
        }

        [Fact]
        public void ACaptionButtonTakesItsHotTrackLookBeforeItsToolLookAndTheDefaultsLast()
        {
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                Ribbon ribbon = manager.Ribbon;
                ribbon.CaptionButtonsAppearances.CloseButtonAppearances.HotTrackAppearance.BackColor = Color.Gold;
                ribbon.DefaultCaptionButtonsAppearances.CloseButtonAppearances.Appearance.ForeColor = Color.Green;
                ribbon.DefaultCaptionButtonsAppearances.MinimizeButtonAppearances.Appearance.BackColor = Color.Blue;

                AppearanceData hot = new AppearanceData();
                AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
                // For the Close button in this call, BackColor is found on the hot-track layer as
                // Gold, and ForeColor, unset there, falls through to the default Close
                // appearance's Green.
                ribbon.ResolveCaptionButtonAppearance(ref hot, ref flags, null, true, false, false, false, UIElementButtonStyle.Default, (int)SystemButtonId.Close);
                Assert.Equal(Color.Gold, hot.BackColor);
                Assert.Equal(Color.Green, hot.ForeColor);

                AppearanceData maximized = new AppearanceData();
                flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
                // For Minimize the default appearance supplies BackColor Blue, and flags come back
                // None, so every requested property was given a value along the lookup.
                ribbon.ResolveCaptionButtonAppearance(ref maximized, ref flags, null, true, true, false, true, UIElementButtonStyle.Default, (int)SystemButtonId.Minimize);
                Assert.Equal(Color.Blue, maximized.BackColor);
                Assert.Equal(AppearancePropFlags.None, flags);
            }
        }

        [Fact]
        public void TheApplicationMenusKeyTipIsItsOwnOrTheDefaultAndItsBadgeBelongsToTheRibbon()
        {
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                ApplicationMenu menu = manager.Ribbon.ApplicationMenu;
                IKeyTipProvider provider = menu;
                // With key tips generated automatically the menu reports F; turning that off
                // leaves null until one is set.
                Assert.Equal("F", provider.KeyTipValue);
                manager.AutoGenerateKeyTips = false;
                Assert.Null(provider.KeyTipValue);
                // A set key tip is trimmed and upper-cased, so ' q1 ' reads Q1; a hyphen is
                // refused and an empty string clears it to null.
                menu.KeyTip = " q1 ";
                Assert.Equal("Q1", provider.KeyTipValue);
                Assert.Throws<ArgumentException>(() => menu.KeyTip = "a-b");
                menu.KeyTip = "";
                Assert.Null(menu.KeyTip);

                INotificationBadgeSettingsOwner owner = menu;
                // No badge settings are reported before NotificationBadgeSettings is touched;
                // changing one makes them worth serializing.
                Assert.False(owner.HasNotificationBadgeSettings);
                Assert.Same(manager.Ribbon, owner.Parent);
                menu.NotificationBadgeSettings.BorderStyle = UIElementBorderStyle.Solid;
                Assert.True(menu.ShouldSerializeNotificationBadgeSettings());
                // The ribbon lists the menu among its key tip providers.
                Assert.Contains(provider, ((IKeyTipContainer)manager.Ribbon).GetKeyTipProviders());
                menu.Reset();
                Assert.False(menu.ShouldSerialize());
            }
        }
    }
}
