// Stand-in for the maker's chart data: the line and marker format of a data series.
namespace MIDAS.CDS.PlaneDraw.ChartData
{
    public class FormatDataSeries
    {
        public FormatDataSeries()
        {
            Line = new PatternLine();
            Marker = new PatternMarker();
        }

        public PatternLine Line { get; set; }
        public PatternMarker Marker { get; set; }
    }
}
