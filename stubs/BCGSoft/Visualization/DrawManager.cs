// Stand-in for BCGSoft's visual framework: colour blending and 3D frames drawn on a Graphics.
using System.Drawing;

namespace BCGSoft.Visualization
{
    public class DrawManager
    {
        private readonly Graphics _graphics;

        public DrawManager(Graphics graphics)
        {
            _graphics = graphics;
        }

        /// <summary>
        /// Blends two colours: nPercent of the first and the rest of the second, so 100 gives the
        /// first colour and 0 the second. The result is opaque.
        /// </summary>
        public static Color PixelAlpha(Color first, Color second, int nPercent)
        {
            if (nPercent < 0) nPercent = 0;
            if (nPercent > 100) nPercent = 100;
            return Color.FromArgb(
                (first.R * nPercent + second.R * (100 - nPercent)) / 100,
                (first.G * nPercent + second.G * (100 - nPercent)) / 100,
                (first.B * nPercent + second.B * (100 - nPercent)) / 100);
        }

        /// <summary>
        /// Frames the rectangle: top and left edges in the first colour, bottom and right edges in
        /// the second (a sunken look when the first is the darker one).
        /// </summary>
        public void Draw3dRect(Rectangle rect, Color clrTopLeft, Color clrBottomRight)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            int right = rect.Right - 1;
            int bottom = rect.Bottom - 1;
            using (Pen topLeft = new Pen(clrTopLeft))
            using (Pen bottomRight = new Pen(clrBottomRight))
            {
                _graphics.DrawLine(topLeft, rect.Left, rect.Top, right, rect.Top);
                _graphics.DrawLine(topLeft, rect.Left, rect.Top, rect.Left, bottom);
                _graphics.DrawLine(bottomRight, rect.Left, bottom, right, bottom);
                _graphics.DrawLine(bottomRight, right, rect.Top, right, bottom);
            }
        }
    }
}
