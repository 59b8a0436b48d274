// Stand-in for the enums of the maker's chart data (MIDAS.CDS.PlaneDraw.ChartData) that
// ChartDrawControl and its series and assist marks use.
namespace MIDAS.CDS.PlaneDraw.ChartData
{
    /// <summary>Whether a line, marker, grid or border is drawn.</summary>
    public enum PatternViewType { Full, None }

    public enum TickMarkType { Outside }

    /// <summary>Where tick labels or an axis title go: next to the axis, outside the labels, or nowhere.</summary>
    public enum TickMarkLabelType { NextTo, Outside, None }

    /// <summary>Where an axis crosses the other one: at its minimum or maximum end.</summary>
    public enum AxisCrossType { Minimum, Maximum }

    public enum AxisShowType { Hide, Show }

    /// <summary>Side of a point (assist texts) or of the plot (legend, title).</summary>
    public enum TitleLocationType { Top, Bottom, Left, Right }

    public enum ChartAssistType { Line, Text }

    public enum UseAxis { Primary, Secondary }
}
