/*
 * Checks that FormGlowManager places four edge forms around a shown form and moves them with it
 * when the form moves or resizes. Edge reads the manager's private edge fields by reflection, and
 * bounds are compared only after Application.DoEvents has handled pending messages. The manager is
 * disposed in finally so it is released even when an assertion fails.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class FormGlowManagerTests
    {
        /// <summary>
        /// Reads one of the manager's private Form fields by name; a wrong name makes GetField
        /// return null and the GetValue call then throws NullReferenceException.
        /// </summary>
        private static Form Edge(FormGlowManager manager, string field)
        {
            return (Form)typeof(FormGlowManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
        }

        [Fact]
        public void GlowFormsSurroundTheFormAndFollowItsMovesAndResizes()
        {
            // Manual start position keeps the given bounds, so the expected edge rectangles follow
            // from known numbers.
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 300, 200) })
            {
                form.Show();
                Application.DoEvents();
                FormGlowManager manager = new FormGlowManager(form);
                try
                {
                    Rectangle b = form.Bounds;
                    // With the form at 100,100 sized 300x200 and depth 4, the right edge is
                    // 400,100,4,200, while top and bottom run from 96 to 404, eight wider than the
                    // form, so they also cover the corners.
                    Assert.Equal(new Rectangle(b.Right, b.Top, 4, b.Height), Edge(manager, "rightShadow").Bounds);
                    Assert.Equal(new Rectangle(b.Left - 4, b.Top, 4, b.Height), Edge(manager, "leftShadow").Bounds);
                    Assert.Equal(new Rectangle(b.Left - 4, b.Bottom, b.Width + 8, 4), Edge(manager, "bottomShadow").Bounds);
                    Assert.Equal(new Rectangle(b.Left - 4, b.Top - 4, b.Width + 8, 4), Edge(manager, "topShadow").Bounds);

                    form.Bounds = new Rectangle(150, 120, 400, 250);
                    Application.DoEvents();
                    b = form.Bounds;
                    Assert.Equal(new Rectangle(b.Right, b.Top, 4, b.Height), Edge(manager, "rightShadow").Bounds);
                    Assert.Equal(new Rectangle(b.Left - 4, b.Bottom, b.Width + 8, 4), Edge(manager, "bottomShadow").Bounds);

                    // a deeper glow widens the edges at once while shown
                    manager.ShadowDepth = 6;
                    Assert.Equal(6, Edge(manager, "leftShadow").Width);
                }
                finally
                {
                    manager.Dispose();
                }
            }
        }

        [Fact]
        public void RefusesAMissingForm()
        {
            // ThrowsAny also accepts ArgumentNullException or any other subtype of
            // ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => new FormGlowManager(null));
        }
    }
}
