// Stand-in for Syncfusion's grid: drags selected whole columns by their header to another place.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridDragSelectMouseController : GridMouseController
    {
        private GridRangeInfo _source;

        public GridDragSelectMouseController(GridControl grid)
            : base(grid)
        {
        }

        public override string Name { get { return "DragSelect"; } }

        public override Cursor Cursor { get { return _source != null ? Cursors.SizeWE : null; } }

        public override int HitTest(MouseEventArgs e, IMouseController controller)
        {
            int row, col;
            if (Grid == null || !Grid.AllowDragSelectedCols || e.Button == MouseButtons.Right
                || !Grid.PointToRowCol(e.Location, out row, out col) || !Grid.Model.IsHeaderRow(row) || Grid.Model.IsHeaderCol(col))
                return 0;
            foreach (GridRangeInfo r in Grid.Model.Selections.Ranges)
            {
                if (r.IsCols && col >= r.Left && col <= r.Right)
                    return 2;
            }
            return 0;
        }

        public override void MouseDown(MouseEventArgs e)
        {
            int row, col;
            _source = null;
            if (!Grid.PointToRowCol(e.Location, out row, out col))
                return;
            foreach (GridRangeInfo r in Grid.Model.Selections.Ranges)
            {
                if (r.IsCols && col >= r.Left && col <= r.Right)
                    _source = r;
            }
        }

        public override void MouseUp(MouseEventArgs e)
        {
            GridRangeInfo source = _source;
            _source = null;
            int row, col;
            if (source == null || Grid == null || !Grid.PointToRowCol(e.Location, out row, out col))
                return;
            GridRangeInfo target = HeaderColumns(row, col);
            int dest = col > source.Right ? target.Right - source.Width + 1 : target.Left;
            if (dest == source.Left || (col >= source.Left && col <= source.Right) || dest <= Grid.Model.Cols.HeaderCount)
                return;
            Grid.Model.Cols.MoveRange(source.Left, source.Width, dest);
            Grid.Model.Selections.Add(GridRangeInfo.Cols(dest, dest + source.Width - 1));
        }

        public override void CancelMode()
        {
            _source = null;
        }
    }
}
