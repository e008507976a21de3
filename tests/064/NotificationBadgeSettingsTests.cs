/*
 * Exercises badge settings as a property object. Each real change raises one sub-object notice
 * under the changed property's id, and appearance changes carry the inner appearance notice as
 * their trigger. Clone, binary round trip and reset keep or clear values as expected. The resolved
 * settings object walks from a provider's owner up through parent owners, taking each value from
 * the nearest owner that sets it and otherwise from built-in defaults. The Owner and Provider
 * classes expose just enough of that chain for the walk.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Notifications;
using Xunit;

namespace Tests
{
    public class NotificationBadgeSettingsTests
    {
        private class Owner : INotificationBadgeSettingsOwner
        {
            public NotificationBadgeSettings Settings;
            public Owner ParentOwner;
            /// <summary>
            /// An owner with no settings object reports none, so resolution passes over it to its
            /// parent.
            /// </summary>
            public bool HasNotificationBadgeSettings { get { return this.Settings != null; } }
            public NotificationBadgeSettings NotificationBadgeSettings { get { return this.Settings; } }
            public INotificationBadgeSettingsOwner Parent { get { return this.ParentOwner; } }
        }

        private class Provider : INotificationBadgeProvider
        {
            public Owner Owner;
            public INotificationBadgeSettingsOwner NotificationBadgeOwner { get { return this.Owner; } }
            public ComponentRole ComponentRole { get { return null; } }
        }

        [Fact]
        public void ChangesAreNoticedUnderTheirPropertyAndTheAppearanceChangeCarriesItsTrigger()
        {
            NotificationBadgeSettings settings = new NotificationBadgeSettings();
            List<PropChangeInfo> notices = new List<PropChangeInfo>();
            // Collecting notices in a list lets the test count them and inspect their order.
            settings.SubObjectPropChanged += notices.Add;

            settings.Visibility = NotificationBadgeVisibility.Always;
            // Setting the same value a second time raises no notice, which is why the count below
            // is 2 and not 3.
            settings.Visibility = NotificationBadgeVisibility.Always;
            settings.Appearance.BackColor = Color.Blue;

            Assert.Equal(2, notices.Count);
            Assert.Equal(NotificationSettingsPropertyIds.Visibility, notices[0].PropId);
            Assert.Equal(NotificationSettingsPropertyIds.Appearance, notices[1].PropId);
            // The outer notice reports Appearance, and its Trigger is the appearance's own notice,
            // which identifies BackColor.
            Assert.Equal(AppearancePropFlags.BackColor, notices[1].Trigger.PropId);
            // An undefined enum value is rejected with InvalidEnumArgumentException instead of
            // being stored.
            Assert.Throws<InvalidEnumArgumentException>(() => settings.PreferredDisplayPosition = (DisplayPosition)99);
        }

        [Fact]
        public void CloneIsIndependentResetClearsAndSerializationRoundTrips()
        {
            NotificationBadgeSettings settings = new NotificationBadgeSettings();
            settings.BorderStyle = UIElementBorderStyle.Solid;
            settings.PreferredDisplayArea = DisplayArea.TextArea;
            settings.Appearance.ForeColor = Color.Yellow;

            // The clone gets its own appearance, so changing the clone's fore color leaves the
            // original yellow, while plain values such as BorderStyle are copied.
            NotificationBadgeSettings clone = (NotificationBadgeSettings)settings.Clone();
            clone.Appearance.ForeColor = Color.Green;
            Assert.Equal(Color.Yellow, settings.Appearance.ForeColor);
            Assert.Equal(UIElementBorderStyle.Solid, clone.BorderStyle);

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            // The settings and their appearance go through BinaryFormatter together, and the
            // stream is rewound before reading back.
            formatter.Serialize(stream, settings);
            stream.Position = 0;
            NotificationBadgeSettings read = (NotificationBadgeSettings)formatter.Deserialize(stream);
            Assert.Equal(DisplayArea.TextArea, read.PreferredDisplayArea);
            Assert.Equal(UIElementBorderStyle.Solid, read.BorderStyle);
            Assert.Equal(Color.Yellow, read.Appearance.ForeColor);

            // After Reset nothing is left to serialize, and the display area is back to Default.
            settings.Reset();
            Assert.False(settings.ShouldSerialize());
            Assert.Equal(DisplayArea.Default, settings.PreferredDisplayArea);
        }

        [Fact]
        public void AnAppearanceChangeIsNoticedAfterABinaryRoundTrip()
        {
            // Checks that a deserialized object still listens to its appearance, so a change made
            // after the round trip raises exactly one Appearance notice.
            NotificationBadgeSettings settings = new NotificationBadgeSettings();
            settings.Appearance.ForeColor = Color.Yellow;
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, settings);
            stream.Position = 0;
            NotificationBadgeSettings read = (NotificationBadgeSettings)formatter.Deserialize(stream);
            List<PropChangeInfo> notices = new List<PropChangeInfo>();
            read.SubObjectPropChanged += notices.Add;

            read.Appearance.BackColor = Color.Blue;
            Assert.Equal(NotificationSettingsPropertyIds.Appearance, Assert.Single(notices).PropId);
        }

        [Fact]
        public void ResolvedValuesComeFromTheNearestOwnerThenTheDefaults()
        {
            // Root has an empty settings object and tool has none, so the first reads fall through
            // both owners to the defaults.
            Owner root = new Owner { Settings = new NotificationBadgeSettings() };
            Owner tool = new Owner { ParentOwner = root };
            Provider provider = new Provider { Owner = tool };
            NotificationBadgeSettingsResolved resolved = new NotificationBadgeSettingsResolved(provider);

            // With nothing set on any owner, the defaults are TopRight and Rounded3.
            Assert.Equal(DisplayPosition.TopRight, resolved.PreferredDisplayPosition);
            Assert.Equal(UIElementBorderStyle.Rounded3, resolved.BorderStyle);

            root.Settings.PreferredDisplayPosition = DisplayPosition.BottomLeft;
            root.Settings.Appearance.ForeColor = Color.Black;
            // Values are read when asked for, so changes made after the resolved object was built
            // are seen; tool's new settings leave the position unset, so root's BottomLeft wins.
            tool.Settings = new NotificationBadgeSettings();
            tool.Settings.Appearance.BackColor = Color.Green;
            Assert.Equal(DisplayPosition.BottomLeft, resolved.PreferredDisplayPosition);

            AppearanceData data = new AppearanceData();
            // Four properties are requested, and each one satisfied is cleared from flags, so None
            // below shows that all four were resolved.
            AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.BorderColor | AppearancePropFlags.FontSize;
            resolved.ResolveAppearance(ref data, ref flags);
            // BackColor comes from tool, the nearer owner, while ForeColor comes from root because
            // tool does not set it.
            Assert.Equal(Color.Green, data.BackColor);
            Assert.Equal(Color.Black, data.ForeColor);
            // BorderColor is set on neither owner yet resolves to Green, matching the resolved
            // back color, and the font size falls to a default of 7 points.
            Assert.Equal(Color.Green, data.BorderColor);
            Assert.Equal(7f, data.FontData.SizeInPoints);
            Assert.Equal(AppearancePropFlags.None, flags);
        }
    }
}
