using System.Drawing;

namespace TortaBex.Properties
{
    /// <summary>Images of the part. The pictures themselves are not in the repository: each is a blank placeholder of its size.</summary>
    internal static class Resources
    {
        private static Bitmap Blank(int w, int h) => new Bitmap(w, h);

        internal static Bitmap open_16 => Blank(16, 16);
        internal static Bitmap TimeForcingFunction_16 => Blank(16, 16);
        internal static Bitmap FlipSineExp1 => Blank(240, 80);
        internal static Bitmap LiqcaSineExp => Blank(240, 80);
    }
}
