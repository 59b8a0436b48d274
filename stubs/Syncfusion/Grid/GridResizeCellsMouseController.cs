// Stand-in for Syncfusion's grid: drags a column boundary in the header rows (or a row boundary
// in the header columns) to resize it.
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridResizeCellsMouseController : GridMouseController
    {
        private int _col = -1, _row = -1, _start;

        public GridResizeCellsMouseController(GridControl grid)
            : base(grid)
        {
        }

        public override string Name { get { return "ResizeCells"; } }

        public override Cursor Cursor { get { return _col >= 0 ? Cursors.VSplit : _row >= 0 ? Cursors.HSplit : null; } }

        /// <summary>The column whose right edge is under the point in a header row, else -1.</summary>
        protected virtual int ColumnAtBoundary(MouseEventArgs e)
        {
            int row, col;
            if (Grid.ResizeColsBehavior == GridResizeCellsBehavior.None || !Grid.PointToRowCol(e.Location, out row, out col)
                || !Grid.Model.IsHeaderRow(row))
                return -1;
            foreach (int[] line in Grid.VisibleLines(false))
            {
                if (Math.Abs(e.X - (line[1] + line[2])) <= 3)
                    return line[0];
            }
            return -1;
        }

        /// <summary>The row whose bottom edge is under the point in a header column, else -1.</summary>
        protected virtual int RowAtBoundary(MouseEventArgs e)
        {
            int row, col;
            if (Grid.ResizeRowsBehavior == GridResizeCellsBehavior.None || !Grid.PointToRowCol(e.Location, out row, out col)
                || !Grid.Model.IsHeaderCol(col))
                return -1;
            foreach (int[] line in Grid.VisibleLines(true))
            {
                if (Math.Abs(e.Y - (line[1] + line[2])) <= 3)
                    return line[0];
            }
            return -1;
        }

        public override int HitTest(MouseEventArgs e, IMouseController controller)
        {
            if (Grid == null || e.Button == MouseButtons.Right)
                return 0;
            _col = ColumnAtBoundary(e);
            _row = _col >= 0 ? -1 : RowAtBoundary(e);
            return _col >= 0 || _row >= 0 ? 3 : 0;
        }

        public override void MouseDown(MouseEventArgs e)
        {
            if (_col >= 0)
                _start = e.X - Grid.Model.ColWidths[_col];
            else if (_row >= 0)
                _start = e.Y - Grid.Model.RowHeights[_row];
        }

        public override void MouseMove(MouseEventArgs e)
        {
            if (Grid == null || e.Button != MouseButtons.Left)
                return;
            if (_col >= 0)
                Grid.Model.ColWidths[_col] = Math.Max(4, e.X - _start);
            else if (_row >= 0)
                Grid.Model.RowHeights[_row] = Math.Max(4, e.Y - _start);
        }

        public override void MouseUp(MouseEventArgs e)
        {
            _col = _row = -1;
        }

        public override void CancelMode()
        {
            _col = _row = -1;
        }
    }
}
