// Stand-in for the maker's grid framework: whether a click selects a cell or its whole row.
namespace MAF.UI.Forms.Grid
{
    public enum GridSelectionMode
    {
        Cell,
        Row
    }
}
