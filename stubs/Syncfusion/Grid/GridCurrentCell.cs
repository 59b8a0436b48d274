// Stand-in for Syncfusion's grid: the current cell of a grid control and its in-place editing.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCurrentCell
    {
        private readonly GridControl _grid;

        internal GridCurrentCell(GridControl grid)
        {
            _grid = grid;
        }

        public int RowIndex { get { return _grid.Model.CurrentCellRowIndex; } }
        public int ColIndex { get { return _grid.Model.CurrentCellColIndex; } }
        public bool IsEditing { get { return _grid.IsEditing; } }

        public bool MoveTo(int rowIndex, int colIndex)
        {
            return _grid.MoveCurrentCell(rowIndex, colIndex);
        }

        /// <summary>Saves the edit in progress; false when the value was refused.</summary>
        public bool EndEdit()
        {
            return _grid.EndEdit(true);
        }

        /// <summary>Leaves the grid without a current cell.</summary>
        public void Deactivate()
        {
            _grid.EndEdit(true);
            _grid.Model.CurrentCellRowIndex = -1;
            _grid.Model.CurrentCellColIndex = -1;
            _grid.Invalidate();
        }
    }
}
