// Stand-in for Syncfusion's grid: header and frozen counts of the rows (or columns) of a model,
// and inserting or removing them.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelRowColOperations
    {
        private readonly GridModel _model;
        private readonly bool _isRows;
        private int _headerCount;
        private int _frozenCount;

        internal GridModelRowColOperations(GridModel model, bool isRows)
        {
            _model = model;
            _isRows = isRows;
        }

        /// <summary>Index of the last header row (column); row (column) 0 is always a header.</summary>
        public int HeaderCount
        {
            get { return _headerCount; }
            set { _headerCount = value; _model.OnLayoutChanged(); }
        }

        /// <summary>Index of the last row (column) that does not scroll.</summary>
        public int FrozenCount
        {
            get { return _frozenCount; }
            set { _frozenCount = value; _model.OnLayoutChanged(); }
        }

        public void InsertRange(int index, int count)
        {
            if (_isRows) _model.InsertRows(index, count); else _model.InsertCols(index, count);
        }

        /// <summary>Moves count rows (columns) starting at from so that they start at dest.</summary>
        public void MoveRange(int from, int count, int dest)
        {
            _model.MoveRange(from, count, dest, _isRows);
        }
    }
}
