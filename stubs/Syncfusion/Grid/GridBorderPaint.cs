// Stand-in for Syncfusion's grid: draws chosen sides of a border around a rectangle.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Grid
{
    public static class GridBorderPaint
    {
        public static void DrawRectangle(Graphics g, GridBorder border, Rectangle rect, Color background, GridBorderSide sides)
        {
            using (SolidBrush b = new SolidBrush(background))
                g.FillRectangle(b, rect);
            if (border == null || border.Width == 0)
                return;
            using (Pen pen = new Pen(border.Color, border.Width))
            {
                if (border.Style == GridBorderStyle.Dotted) pen.DashStyle = DashStyle.Dot;
                if (border.Style == GridBorderStyle.Dashed) pen.DashStyle = DashStyle.Dash;
                int right = rect.Right - 1, bottom = rect.Bottom - 1;
                if ((sides & GridBorderSide.Left) != 0) g.DrawLine(pen, rect.Left, rect.Top, rect.Left, bottom);
                if ((sides & GridBorderSide.Top) != 0) g.DrawLine(pen, rect.Left, rect.Top, right, rect.Top);
                if ((sides & GridBorderSide.Right) != 0) g.DrawLine(pen, right, rect.Top, right, bottom);
                if ((sides & GridBorderSide.Bottom) != 0) g.DrawLine(pen, rect.Left, bottom, right, bottom);
            }
        }
    }
}
