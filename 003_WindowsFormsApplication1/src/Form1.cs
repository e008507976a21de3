/*
 * Builds a window filled by one live tile view with flat, non-animated display, no tile selection,
 * no dragging and no application bar, then fills one group with tiles of two sizes. The
 * constructor runs designer setup, configures the view, adds tiles through a helper, and only then
 * places the view on the form. Dispose releases the component container that InitializeComponent
 * creates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinScrollBar;

namespace WindowsFormsApplication1 {
    public class Form1 : Form {
        private IContainer components = null;

        public Form1() {
            // Runs first so the container and form defaults exist before the size and child
            // control are set.
            InitializeComponent();
            this.Size = new Size(1200, 800);

            UltraLiveTileView v = new UltraLiveTileView();
            v.Dock = DockStyle.Fill;
            v.TileSizing = TileSizing.Variable;
            v.StyleSetName = string.Empty;
            v.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            v.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            v.ScrollBarLook.ViewStyle = ScrollBarViewStyle.VisualStudio2013;
            v.AllowDrop = false;
            v.ApplicationBar.Visible = false;
            v.TileSelection = TileSelection.None;
            v.ScrollBarLook.ShowMinMaxButtons = Infragistics.Win.DefaultableBoolean.False;
            v.ExpandButtonVisibility = ExpandCollapseButtonVisibility.Auto;
            v.CollapseButtonVisibility = ExpandCollapseButtonVisibility.Auto;
            v.AnimationEnabled = false;
            // Cancels every application bar initialization, on top of hiding the bar above.
            v.ApplicationBarInitializing += (s, e) => { e.Cancel = true; };

            TileGroup g = v.Groups.Add("Test");
            // Gives twelve tiles in total: four medium, then eight small, in that order of adding.
            createTiles(g, 4, TileSize.Medium);
            createTiles(g, 8, TileSize.Small);

            this.Controls.Add(v);
        }

        private void createTiles(TileGroup group, int tiles, TileSize size) {
            for(int i=0;i<tiles;i++) {
                LiveTile t = group.Tiles.AddLiveTile();
                t.CurrentSize = size;
                // The name is built after the tile is added, from its Index.
                t.Logo.ShortName = "tile_" + t.Index;
            }
        }

        protected override void Dispose(bool disposing) {
            // components stays null only if InitializeComponent never ran.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "Form1";
        }
    }
}
