/*
 * Checks UltraFormManager's caption buttons. A helper asks the manager to resolve a button's back
 * and fore colors for a given hot, pressed and maximized-MDI-child state. The first test sets
 * colors at the button-specific, default and MDI-child levels and shows which level supplies each
 * color. The second puts a top dock area on a form managed by the manager, finds the close button
 * among the caption area's elements and clicks it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
    public class FormManagerTests
    {
        private static AppearanceData Resolve(UltraFormManager manager, SystemButtonId button, bool hot, bool pressed, bool maximizedMdiChild)
        {
            AppearanceData appearance = new AppearanceData();
            // The flags name the properties to resolve, here only back and fore color, and are
            // passed by reference together with the appearance.
            AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
            manager.ResolveCaptionButtonAppearance(ref appearance, ref flags, button, hot, pressed, maximizedMdiChild);
            return appearance;
        }

        [Fact]
        public void ACaptionButtonsLookIsResolvedPhaseByPhase()
        {
            using (UltraFormManager manager = new UltraFormManager())
            {
                CaptionButtonAppearances close = manager.FormStyleSettings.CaptionButtonsAppearances.CloseButtonAppearances;
                close.Appearance.ForeColor = Color.Green;
                close.HotTrackAppearance.BackColor = Color.Gold;
                manager.FormStyleSettings.DefaultCaptionButtonsAppearances.CloseButtonAppearances.Appearance.BackColor = Color.Navy;
                manager.FormStyleSettings.MaximizedMdiChildFormCaptionButtonsAppearances.CloseButtonAppearances.Appearance.ForeColor = Color.Purple;

                // Hot state: the hot-track Gold supplies the back color, while the fore color
                // still comes from the button's own Appearance as Green.
                AppearanceData hot = Resolve(manager, SystemButtonId.Close, true, false, false);
                Assert.Equal(Color.Gold, hot.BackColor);
                Assert.Equal(Color.Green, hot.ForeColor);

                // With no back color set at the button level, the Navy from the defaults is used.
                AppearanceData normal = Resolve(manager, SystemButtonId.Close, false, false, false);
                Assert.Equal(Color.Navy, normal.BackColor);

                // The maximized MDI child flag selects that set of settings, giving Purple.
                AppearanceData mdi = Resolve(manager, SystemButtonId.Close, false, false, true);
                Assert.Equal(Color.Purple, mdi.ForeColor);

                AppearanceData pressedMinimize = Resolve(manager, SystemButtonId.Minimize, false, true, false);
                // A pressed minimize button with nothing set falls back to the active caption text
                // color and gets no back color.
                Assert.Equal(SystemColors.ActiveCaptionText, pressedMinimize.ForeColor);
                Assert.True(pressedMinimize.BackColor.IsEmpty);
                // A fresh manager with nothing set gives white text on a pressed close button.
                AppearanceData pressedClose = Resolve(new UltraFormManager(), SystemButtonId.Close, false, true, false);
                Assert.Equal(Color.White, pressedClose.ForeColor);
            }
        }

        [Fact]
        public void TheManagersCaptionCloseButtonClosesTheForm()
        {
            using (Form form = new Form { Text = "managed", Size = new Size(300, 200) })
            using (UltraFormManager manager = new UltraFormManager())
            {
                UltraFormDockArea top = new UltraFormDockArea { DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top, FormManager = manager };
                form.Controls.Add(top);
                manager.Form = form;
                // UpdateExtent sizes the dock area to the caption height plus 4.
                top.UpdateExtent();
                form.Show();
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal(UltraFormDockArea.CaptionHeight + 4, top.Height);

                // Child elements are built before the search, because the close button is looked
                // up among them.
                top.UIElement.VerifyChildElements(true);
                FormCaptionButtonUIElement close = null;
                foreach (UIElement child in top.UIElement.GetDescendant(typeof(FormCaptionAreaUIElement)).ChildElements)
                    if (((FormCaptionButtonUIElement)child).ButtonType == SystemButtonId.Close)
                        close = (FormCaptionButtonUIElement)child;
                bool closed = false;
                form.FormClosed += delegate { closed = true; };
                // Three pixels in from the button's corner the point falls inside it, so the press
                // and release below click it.
                Point p = new Point(close.Rect.X + 3, close.Rect.Y + 3);
                top.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                top.UIElement.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Assert.True(closed);
            }
        }
    }
}
