namespace GarbeRex;

using Syncfusion.Windows.Forms.Grid;

/// <summary>
/// Delegate for creating a celltype control for a particular celltype.
/// </summary>
public delegate CellTypeCtrl DelCreateCTCtrl(GridStyleInfo style);
