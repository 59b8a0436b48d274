// Stand-in for the maker's chart data: the marker drawn at each point of a series (shown unless
// set to None; it takes the series line colour).
namespace MIDAS.CDS.PlaneDraw.ChartData
{
    public class PatternMarker
    {
        public PatternMarker()
        {
            ViewType = PatternViewType.Full;
            Size = 5f;
        }

        public PatternViewType ViewType { get; set; }
        public float Size { get; set; }
    }
}
