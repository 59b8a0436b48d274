// Stand-in for the maker's chart data: colour and size of an assist text.
using System.Drawing;

namespace MIDAS.CDS.PlaneDraw.ChartData
{
    public class PatternFont
    {
        public PatternFont()
        {
            Color = Color.Black;
            Size = 9f;
        }

        public Color Color { get; set; }
        public float Size { get; set; }
    }
}
