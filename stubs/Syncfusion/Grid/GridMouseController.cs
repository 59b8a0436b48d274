// Stand-in for Syncfusion's grid: common part of the grid's mouse controllers (select cells,
// resize cells, drag selected columns).
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public abstract class GridMouseController : IMouseController, IDisposable
    {
        private GridControl _grid;

        protected GridMouseController(GridControl grid)
        {
            _grid = grid;
        }

        protected GridControl Grid { get { return _grid; } }
        public abstract string Name { get; }
        public virtual Cursor Cursor { get { return null; } }

        public abstract int HitTest(MouseEventArgs e, IMouseController controller);
        public virtual void MouseHover(MouseEventArgs e) { }
        public virtual void MouseHoverEnter() { }
        public virtual void MouseHoverLeave(EventArgs e) { }
        public virtual void MouseDown(MouseEventArgs e) { }
        public virtual void MouseMove(MouseEventArgs e) { }
        public virtual void MouseUp(MouseEventArgs e) { }
        public virtual void CancelMode() { }

        /// <summary>
        /// The columns a click on a header cell stands for: the cell's own column. Controllers
        /// for grids whose header cells are merged widen this to the merged columns.
        /// </summary>
        protected virtual GridRangeInfo HeaderColumns(int rowIndex, int colIndex)
        {
            return GridRangeInfo.Cols(colIndex, colIndex);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _grid = null;
        }
    }
}
