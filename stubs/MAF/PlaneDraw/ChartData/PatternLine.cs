// Stand-in for the maker's chart data: how a series line or assist line is drawn.
using System.Drawing;
using MIDAS.CDS.BaseData;

namespace MIDAS.CDS.PlaneDraw.ChartData
{
    public class PatternLine
    {
        public PatternLine()
        {
            ViewType = PatternViewType.Full;
            Color = Color.Black;
            Width = 1f;
            Style = LType.Solid;
        }

        public PatternViewType ViewType { get; set; }
        public Color Color { get; set; }
        public float Width { get; set; }
        public LType Style { get; set; }
    }
}
