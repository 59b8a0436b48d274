// Stand-in for Syncfusion's drawing library: fills a rectangle with a BrushInfo.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    public static class BrushPaint
    {
        public static void FillRectangle(Graphics g, Rectangle r, BrushInfo brush)
        {
            if (brush == null || r.Width <= 0 || r.Height <= 0)
                return;
            if (!brush.IsGradient)
            {
                if (brush.BackColor.A == 0)
                    return;
                using (SolidBrush b = new SolidBrush(brush.BackColor))
                    g.FillRectangle(b, r);
                return;
            }
            LinearGradientMode mode;
            switch (brush.GradientStyle)
            {
                case GradientStyle.Horizontal: mode = LinearGradientMode.Horizontal; break;
                case GradientStyle.ForwardDiagonal: mode = LinearGradientMode.ForwardDiagonal; break;
                case GradientStyle.BackwardDiagonal: mode = LinearGradientMode.BackwardDiagonal; break;
                default: mode = LinearGradientMode.Vertical; break;
            }
            using (LinearGradientBrush b = new LinearGradientBrush(r, brush.BackColor, brush.ForeColor, mode))
                g.FillRectangle(b, r);
        }
    }
}
