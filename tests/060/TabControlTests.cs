/*
 * Drives an UltraTabControl the way a user would and checks which page is shown. The first test
 * wires two tabs to their pages and adds a shared-controls page, then simulates a left click on
 * the second tab. The second test removes the selected tab from a form that is on screen. Both
 * check the selected tab and page visibility, and the first also checks which page currently
 * parents the shared button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace Tests
{
    public class TabControlTests
    {
        [Fact]
        public void AClickOnATabShowsItsPageWithTheSharedControls()
        {
            using (UltraTabControl tabs = new UltraTabControl())
            {
                tabs.Size = new Size(300, 200);
                UltraTabPageControl page1 = new UltraTabPageControl(), page2 = new UltraTabPageControl();
                UltraTabSharedControlsPage shared = new UltraTabSharedControlsPage();
                Button common = new Button();
                shared.Controls.Add(common);
                tabs.Controls.Add(shared);
                tabs.Controls.Add(page1);
                tabs.Controls.Add(page2);
                tabs.SharedControlsPage = shared;
                UltraTab tab1 = new UltraTab { Key = "description", TabPage = page1 };
                UltraTab tab2 = new UltraTab { Key = "action", TabPage = page2 };
                tabs.Tabs.AddRange(new UltraTab[] { tab1, tab2 });
                // The lookup by "ACTION" finds the tab keyed "action", so keys match here without
                // regard to case.
                tabs.Tabs["ACTION"].Text = "Action";
                Assert.Same(tab1, tabs.SelectedTab);
                // The shared button is parented by whichever page is selected, here the first
                // tab's page.
                Assert.Same(page1, common.Parent);

                UltraTab previous = null;
                tabs.SelectedTabChanged += (s, e) => previous = e.PreviousSelectedTab;
                Rectangle rect = tabs.GetTabRect(tab2);
                // OnMouseDown is protected on Control, so it is called through reflection, and the
                // virtual call still reaches the tab control's own handling; a point two pixels
                // inside the second tab's rectangle lands on that tab.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, rect.X + 2, rect.Y + 2, 0) });

                Assert.Same(tab2, tabs.SelectedTab);
                Assert.Same(tab1, previous);
                Assert.False(page1.Visible);
                Assert.Same(page2, common.Parent);
            }
        }

        [Fact]
        public void RemovingTheSelectedTabShowsTheNewlySelectedTabsPage()
        {
            using (Form form = new Form())
            {
                UltraTabControl tabs = new UltraTabControl { Dock = DockStyle.Fill };
                UltraTabPageControl page1 = new UltraTabPageControl(), page2 = new UltraTabPageControl();
                tabs.Controls.Add(page1);
                tabs.Controls.Add(page2);
                UltraTab tab1 = new UltraTab { TabPage = page1 }, tab2 = new UltraTab { TabPage = page2 };
                tabs.Tabs.AddRange(new UltraTab[] { tab1, tab2 });
                form.Controls.Add(tabs);
                // Control.Visible reports false for a control whose parent is not shown, so the
                // form must be on screen for page2.Visible to come back true.
                form.Show();

                tabs.Tabs.Remove(tab1);
                Assert.Same(tab2, tabs.SelectedTab);
                Assert.False(page1.Visible);
                Assert.True(page2.Visible);
            }
        }
    }
}
