/*
 * Stretches one optional image over the whole control and paints nothing else, because background
 * painting is suppressed and OnPaint draws only when Image is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Wrapper.Interface.Controls
{
    internal class TransparentImagePanel : Control
    {
        private Image _image;

        /// <summary>
        /// the image to draw.
        /// </summary>
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// creates a new instance.
        /// </summary>
        public TransparentImagePanel()
        {
        }

        /// <summary>
        /// Left empty so that no background fill is painted beneath the image.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image != null)
            {
                // Scales the image to the current Width and Height, so its aspect ratio is not
                // kept.
                e.Graphics.DrawImage(Image, 0, 0, Width, Height);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended window style bit on top of whatever the base class returns.
                cp.ExStyle |= 0x00000020;
                return cp;
            }
        }
    }
}
