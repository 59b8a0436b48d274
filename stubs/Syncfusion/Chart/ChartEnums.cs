// Stand-in for the enums of Syncfusion.Windows.Forms.Chart that the callers set.
namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>Bar and RotatedSpline draw x values along the vertical axis.</summary>
    public enum ChartSeriesType { Line, Bar, Histogram, RotatedSpline }

    public enum ChartValueType { Double = 0, Logarithmic = 3 }

    /// <summary>
    /// This stub has only four shapes, whereas the library's enum also has others, such as Square
    /// and Triangle.
    /// </summary>
    public enum ChartSymbolShape { None, Circle, Ellipse, Diamond }

    public enum ChartLegendRepresentationType { None = 0, Rectangle = 1, SeriesType = 6 }

    public enum ChartPlacement { Inside, Outside }

    public enum ChartDock { Top, Bottom, Left, Right }

    public enum ChartAlignment { Near, Center, Far }

    public enum ChartOrientation { Horizontal, Vertical }

    public enum ChartAxisRangeType { Auto, Set }

    public enum ChartAxisRangePaddingType { None, Calculate }

    public enum ChartAxisEdgeLabelsDrawingMode { Center, Shift, ClippingProtection }

    public enum ChartAxisLocationType { Auto }

    public enum ChartLabelIntersectAction { None, Wrap }

    public enum ChartZoomingAction { None, Zoom }

    public enum ChartTextOrientation { Auto, Custom }

    public enum ChartColorPalette { Default, Pastel, Custom }

    public enum ChartBorderSkinStyle { None, Wood }
}
