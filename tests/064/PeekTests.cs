/*
 * Drives the peek control through a fake owner that supplies the content control, caption,
 * margins, exclusion rectangle and caption appearance. Showing the peek places it under the
 * exclusion rectangle and moves the owner's content control into it below the caption. When an
 * owner control is given, the peek drops down from that control, and each close, whether made from
 * outside or by auto hide, calls the owner's OnPeekClosed once. The caption button collections are
 * new and empty on each read, and the update event ignores its handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Peek;
using Xunit;

namespace Tests
{
    public class PeekTests
    {
        private class FakeOwner : IPeekOwner
        {
            /// <summary>
            /// The red 120 by 60 panel keeps its width after it is moved into the peek, as asserted
            /// below.
            /// </summary>
            public Control ContentControl = new Panel { Size = new Size(120, 60), BackColor = Color.Red };
            public int Delay;
            public int AutoHideDelay { get { return this.Delay; } }
            public UIElementButtonStyle ButtonStyle { get { return UIElementButtonStyle.Default; } }
            public string Caption { get { return "Peek"; } }
            public PeekCaptionButtonsCollection CaptionButtonsLeft { get { return new PeekCaptionButtonsCollection(); } }
            public PeekCaptionButtonsCollection CaptionButtonsRight { get { return new PeekCaptionButtonsCollection(); } }
            public Padding CaptionMargin { get { return new Padding(2); } }
            public Control Content { get { return this.ContentControl; } }
            public Padding ContentMargin { get { return new Padding(4); } }
            /// <summary>
            /// The exclusion rect starts at (100,100) and is 20 tall, so its bottom edge is 120,
            /// which gives the expected peek location (100,120).
            /// </summary>
            public Rectangle ExclusionRect { get { return new Rectangle(100, 100, 50, 20); } }
            public Control OwnerControl;
            public int Closings;
            public Control Owner { get { return this.OwnerControl; } }
            public PeekLocation PreferredLocation { get { return PeekLocation.Default; } }
            /// <summary>
            /// Counts closings so the test can check that the owner is told exactly once per close.
            /// </summary>
            public void OnPeekClosed() { this.Closings++; }
            public event EventHandler UpdatePeek { add { } remove { } }
            public void ResolvePeekAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole) { }
            public void ResolvePeekCaptionAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole)
            {
                // Merge copies only the properties still requested, so the caption back color
                // becomes yellow unless an earlier resolver already supplied it.
                AppearanceData own = new AppearanceData { BackColor = Color.Yellow };
                AppearanceData.Merge(ref appearance, ref own, ref requestedProps);
            }
        }

        [Fact]
        public void PeekShowsBelowItsExclusionWithTheCaptionOverTheContent()
        {
            // Without an owner control the peek's own Location is compared with the point under
            // the exclusion rect.
            using (PeekControl peek = new PeekControl(null, "Peek", "PeekCaption"))
            {
                FakeOwner owner = new FakeOwner();
                peek.ShowPeek(owner);
                Assert.Equal(new Point(100, 120), peek.Location);

                // the content control moves into the peek, inside its margin below the caption
                Assert.Same(peek, owner.ContentControl.Parent);
                Assert.Equal(peek.ContentRect, owner.ContentControl.Bounds);
                Assert.True(peek.ContentRect.Top > peek.CaptionRect.Bottom);
                Assert.Equal(120, owner.ContentControl.Width);

                using (Bitmap bitmap = peek.UIElement.DrawToBitmap())
                {
                    Rectangle caption = peek.CaptionRect;
                    // The sample sits 3 pixels in from the caption's right edge and 2 pixels down,
                    // so it lands on the yellow caption background.
                    Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(caption.Right - 3, caption.Top + 2).ToArgb());
                    // The left edge at mid height is the peek's border, which is drawn in
                    // ControlDark.
                    Assert.Equal(SystemColors.ControlDark.ToArgb(), bitmap.GetPixel(0, peek.Height / 2).ToArgb());
                }
            }
        }

        [Fact]
        public void PeekDropsDownForItsOwnersControlAndTellsTheOwnerOnceWhenItClosesOrHidesByItself()
        {
            using (Form form = new Form())
            using (PeekControl peek = new PeekControl(null, "Peek", "PeekCaption"))
            {
                form.Show();
                // Here the peek drops down from the shown form, so its screen position, not
                // Location, is compared with (100,120).
                FakeOwner owner = new FakeOwner { OwnerControl = form };
                peek.ShowPeek(owner);
                Assert.True(DropDownManager.IsDroppedDown(form));
                Assert.True(peek.Visible);
                Assert.Equal(new Point(100, 120), peek.PointToScreen(Point.Empty));
                Assert.Same(peek, owner.ContentControl.Parent);

                // Closing the dropdown from outside still reports the close to the owner.
                DropDownManager.CloseDropDown(form);
                Assert.False(DropDownManager.IsDroppedDown(form));
                Assert.Equal(1, owner.Closings);

                // with an auto hide delay it closes by itself once the mouse is not over it
                owner.Delay = 50;
                peek.ShowPeek(owner);
                // Polls for up to about one second, 100 rounds of DoEvents and a 10 ms sleep, so
                // the 50 ms delay can elapse, and stops as soon as the dropdown closes.
                for (int i = 0; i < 100 && DropDownManager.IsDroppedDown(form); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.False(DropDownManager.IsDroppedDown(form));
                // The count is 2: one from the explicit close and one from the auto hide.
                Assert.Equal(2, owner.Closings);
            }
        }
    }
}
