/*
 * Checks the starting values of a DropDownRepositionInfo built from a split-monitor action alone,
 * and that it is copied by value.
 */
using System.Drawing;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class DropDownRepositionInfoTests
    {
        [Fact]
        public void StartsFromTheSplitMonitorActionAloneAndCopiesByValue()
        {
            DropDownRepositionInfo info = new DropDownRepositionInfo(SplitMonitorAction.HideDropDown);
            Assert.False(info.LeaveRoomForShadows);
            Assert.Equal(Size.Empty, info.MinimumSize);
            Assert.Equal(GrabHandleLocation.None, info.GrabHandleLocation);

            // Assigning to copy makes an independent copy, so changing its MinimumSize leaves
            // info's unchanged.
            DropDownRepositionInfo copy = info;
            copy.MinimumSize = new Size(10, 10);
            Assert.Equal(Size.Empty, info.MinimumSize);
        }
    }
}
