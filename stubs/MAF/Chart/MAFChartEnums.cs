// Stand-in for the enums of the maker's chart framework (MAF.UI.Forms.Chart) that the callers
// pass to ChartManager.
namespace MAF.UI.Forms.Chart
{
    /// <summary>Same values as Syncfusion's ChartValueType, so one casts to the other.</summary>
    public enum MAFChartValueType { Double = 0, Logarithmic = 3 }

    public enum MAFChartAlignment { Near, Center }

    /// <summary>Automatic puts the legend on the right.</summary>
    public enum MAFChartDock { Top, Left, Automatic }

    /// <summary>Line shows each series' own line; Square and Area show a filled box.</summary>
    public enum MAFChartLegendRepresentationType { Line, Square, Area }

    public enum MAFChartAxesLayoutMode { AutoLayout }

    /// <summary>The chart kind a spreadsheet export is meant for; the export writes the data.</summary>
    public enum MAFExcelChartType { Line, XYScatterLines, DataAndPlotAreaChart }
}
