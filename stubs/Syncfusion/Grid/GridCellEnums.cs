// Stand-in for Syncfusion's grid: cell appearance, drop-down and button options of a cell style.
namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridCellAppearance
    {
        Flat,
        Raised,
        Sunken
    }

    public enum GridDropDownStyle
    {
        Editable,
        Exclusive,
        AutoComplete
    }

    /// <summary>When a cell draws its button (combo arrow): Show always, Hide never, else only
    /// on the current cell.</summary>
    public enum GridShowButtons
    {
        ShowCurrentCell,
        Show,
        Hide
    }
}
