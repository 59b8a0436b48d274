// Stand-in for Syncfusion's grid: names of the cell types a GridStyleInfo.CellType can hold.
namespace Syncfusion.Windows.Forms.Grid
{
    public static class GridCellTypeName
    {
        public const string TextBox = "TextBox";
        public const string Static = "Static";
        public const string Header = "Header";
        public const string ComboBox = "ComboBox";
        public const string CheckBox = "CheckBox";
        public const string PushButton = "PushButton";
        public const string Image = "Image";
        public const string FormulaCell = "FormulaCell";
    }
}
