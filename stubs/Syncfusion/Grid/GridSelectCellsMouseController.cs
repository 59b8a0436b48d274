// Stand-in for Syncfusion's grid: selects cells, whole columns (header row click), whole rows
// (header column click) or the table (corner), moves the current cell and reports clicks.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridSelectCellsMouseController : GridMouseController
    {
        private int _anchorRow = -1, _anchorCol = -1;
        private GridRangeInfoType _mode;

        public GridSelectCellsMouseController(GridControl grid)
            : base(grid)
        {
        }

        public override string Name { get { return "SelectCells"; } }

        public override int HitTest(MouseEventArgs e, IMouseController controller)
        {
            int row, col;
            return Grid != null && e.Button != MouseButtons.Right && Grid.PointToRowCol(e.Location, out row, out col) ? 1 : 0;
        }

        public override void MouseDown(MouseEventArgs e)
        {
            int row, col;
            if (Grid == null || !Grid.PointToRowCol(e.Location, out row, out col))
                return;
            GridModel model = Grid.Model;
            bool headerRow = model.IsHeaderRow(row), headerCol = model.IsHeaderCol(col);
            bool extend = (Control.ModifierKeys & Keys.Shift) != 0 && _anchorRow >= 0;
            bool add = (Control.ModifierKeys & Keys.Control) != 0;
            if (!extend)
            {
                _anchorRow = row;
                _anchorCol = col;
            }
            if (!add)
                model.Selections.Clear();
            if (headerRow && headerCol)
            {
                _mode = GridRangeInfoType.Table;
                model.Selections.Add(GridRangeInfo.Table());
            }
            else if (headerRow)
            {
                _mode = GridRangeInfoType.Cols;
                GridRangeInfo cols = HeaderColumns(row, col);
                if (extend)
                    cols = GridRangeInfo.Cols(System.Math.Min(_anchorCol, cols.Left), System.Math.Max(_anchorCol, cols.Right));
                else
                    _anchorCol = cols.Left;
                model.Selections.Add(cols);
            }
            else if (headerCol)
            {
                _mode = GridRangeInfoType.Rows;
                model.Selections.Add(GridRangeInfo.Rows(extend ? _anchorRow : row, row));
                Grid.MoveCurrentCell(row, model.Cols.HeaderCount + 1);
            }
            else
            {
                _mode = GridRangeInfoType.Cells;
                if (extend)
                    model.Selections.Add(GridRangeInfo.Cells(_anchorRow, _anchorCol, row, col));
                else if (!Grid.MoveCurrentCell(row, col))
                    return;
                if (Grid.SelectWholeRows)
                    model.Selections.Add(GridRangeInfo.Rows(extend ? _anchorRow : row, row));
            }
            Grid.OnCellClicked(row, col);
            Grid.Invalidate();
        }

        public override void MouseMove(MouseEventArgs e)
        {
            int row, col;
            if (Grid == null || e.Button != MouseButtons.Left || _anchorRow < 0 || !Grid.PointToRowCol(e.Location, out row, out col))
                return;
            GridModel model = Grid.Model;
            GridRangeInfo range;
            switch (_mode)
            {
                case GridRangeInfoType.Cols: range = GridRangeInfo.Cols(_anchorCol, col); break;
                case GridRangeInfoType.Rows: range = GridRangeInfo.Rows(_anchorRow, row); break;
                case GridRangeInfoType.Cells:
                    if (row == _anchorRow && col == _anchorCol)
                        return;
                    range = Grid.SelectWholeRows ? GridRangeInfo.Rows(_anchorRow, row) : GridRangeInfo.Cells(_anchorRow, _anchorCol, row, col);
                    break;
                default: return;
            }
            model.Selections.Clear();
            model.Selections.Add(range);
        }
    }
}
