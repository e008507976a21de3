/*
 * Builds a form with a top dock area and a toolbars manager holding a main menu bar and a toolbar,
 * and checks that tools on a toolbar take shared properties from the manager's root tools of the
 * same key even though the toolbars are added first. Clicks on the generated ToolStrip items are
 * reported through ToolClick as the root tool, and disabling the root tool stops the report.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
    public class ToolbarsManagerTests
    {
        [Fact]
        public void AToolbarsToolsShareTheRootToolsPropertiesAndAClickReportsTheRootTool()
        {
            using (Form form = new Form())
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                // The dock area renders the manager's toolbars as ToolStrip controls inside its
                // own Controls collection.
                UltraToolbarsDockArea top = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, ToolbarsManager = manager };
                form.Controls.Add(top);
                manager.DockWithinContainer = form;

                UltraToolbar menuBar = new UltraToolbar("MainMenuBar") { IsMainMenuBar = true };
                menuBar.NonInheritedTools.AddRange(new ToolBase[] { new PopupMenuTool("Edit") });
                UltraToolbar toolbar = new UltraToolbar("toolbarMain") { DockedRow = 1 };
                toolbar.NonInheritedTools.AddRange(new ToolBase[] { new ButtonTool("Save"), new ButtonTool("Hidden") });
                // Only this toolbar instance of Hidden is made invisible, so the toolbar's strip
                // ends up with one item, Save.
                toolbar.Tools[1].InstanceProps.Visible = DefaultableBoolean.False;
                manager.Toolbars.AddRange(new UltraToolbar[] { menuBar, toolbar });

                PopupMenuTool edit = new PopupMenuTool("Edit");
                edit.SharedPropsInternal.Caption = "&Edit";
                edit.Tools.AddRange(new ToolBase[] { new ButtonTool("Save") });
                ButtonTool save = new ButtonTool("Save");
                save.SharedPropsInternal.Caption = "&Save";
                manager.Tools.AddRange(new ToolBase[] { edit, save, new ButtonTool("Hidden") });

                Assert.Equal("&Save", toolbar.Tools["Save"].SharedProps.Caption);
                // The dock area holds the main menu strip at index 1 and the toolbar strip at
                // index 0; the array puts the menu first.
                ToolStrip[] strips = new ToolStrip[] { (ToolStrip)top.Controls[1], (ToolStrip)top.Controls[0] };
                Assert.IsType<MenuStrip>(strips[0]);
                Assert.Equal("&Edit", strips[0].Items[0].Text);
                Assert.Equal(1, strips[1].Items.Count);

                ToolBase clicked = null;
                manager.ToolClick += (s, e) => clicked = e.Tool;
                strips[1].Items[0].PerformClick();
                // The click reports the manager's root save tool, not the toolbar's instance.
                Assert.Same(save, clicked);

                manager.Tools["Save"].SharedProps.Enabled = false;
                clicked = null;
                ((ToolStrip)top.Controls[0]).Items[0].PerformClick();
                // With the shared Enabled set to false, the click raises no ToolClick.
                Assert.Null(clicked);
            }
        }
    }
}
