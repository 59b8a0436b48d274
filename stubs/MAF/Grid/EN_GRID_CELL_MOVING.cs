// Stand-in for the maker's grid framework: where the current cell goes after Enter. The value
// 3 (RIGHT and DOWN together) moves right and, at the end of a row, to the next row.
namespace MAF.UI.Forms.Grid
{
    public enum EN_GRID_CELL_MOVING
    {
        NONE = 0,
        DOWN = 1,
        RIGHT = 2,
        UP = 4
    }
}
