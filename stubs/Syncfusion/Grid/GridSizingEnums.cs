// Stand-in for Syncfusion's grid: options for sizing rows and columns and for the scroll bars.
using System;

namespace Syncfusion.Windows.Forms.Grid
{
    [Flags]
    public enum GridResizeToFitOptions
    {
        None = 0,
        IncludeHeaders = 1,
        NoShrinkSize = 2,
        ResizeCoveredCells = 4
    }

    /// <summary>Which headers let the user drag a row or column boundary.</summary>
    [Flags]
    public enum GridResizeCellsBehavior
    {
        None = 0,
        ResizeSingle = 1,
        InsideGrid = 2,
        OutlineHeaders = 4
    }

    [Flags]
    public enum GridScrollbarMode
    {
        Disabled = 0,
        Enabled = 1,
        Automatic = 2,
        Shared = 4,
        DetectIfShared = 8
    }
}
