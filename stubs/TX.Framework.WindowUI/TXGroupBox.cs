// Stand-in for the third-party TX.Framework.WindowUI control library, which no registry serves:
// only the group box that frmMain uses, with the members it sets.
using System.Drawing;
using System.Windows.Forms;

namespace TX.Framework.WindowUI.Controls
{
    /// <summary>
    /// A group box that draws its border in BorderColor and its caption in CaptionFont and
    /// CaptionColor, TextMargin pixels in from the left edge.
    /// </summary>
    public class TXGroupBox : GroupBox
    {
        public Color BorderColor { get; set; } = Color.RoyalBlue;
        public Color CaptionColor { get; set; } = Color.Black;
        public Font CaptionFont { get; set; } = Control.DefaultFont;
        public int TextMargin { get; set; } = 6;

        protected override void OnPaint(PaintEventArgs e)
        {
            Size caption = TextRenderer.MeasureText(e.Graphics, Text, CaptionFont);
            int top = caption.Height / 2;
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
            }
            Rectangle captionBounds = new Rectangle(TextMargin, 0, caption.Width, caption.Height);
            using (Brush back = new SolidBrush(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor))
            {
                e.Graphics.FillRectangle(back, captionBounds);
            }
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, captionBounds, CaptionColor);
        }
    }
}
