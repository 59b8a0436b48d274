// Stand-in for Syncfusion's grid: the selected ranges of a model.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelSelections
    {
        private readonly GridModel _model;
        private readonly GridRangeInfoList _ranges = new GridRangeInfoList();

        internal GridModelSelections(GridModel model)
        {
            _model = model;
        }

        public GridRangeInfoList Ranges { get { return _ranges; } }

        public void Add(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty || _ranges.Contains(range))
                return;
            _ranges.Add(range);
            _model.OnChanged();
        }

        public void Clear()
        {
            if (_ranges.Count == 0)
                return;
            _ranges.Clear();
            _model.OnChanged();
        }

        public bool IsSelected(int row, int col)
        {
            return _ranges.FindRange(row, col) != null;
        }

        /// <summary>
        /// The selected whole columns as Cols ranges. With rangeColsOnly false, any selected
        /// range counts for the columns it spans; with considerCurrentCell, the current cell's
        /// column is returned when nothing is selected.
        /// </summary>
        public GridRangeInfoList GetSelectedCols(bool rangeColsOnly, bool considerCurrentCell)
        {
            SortedSet<int> cols = new SortedSet<int>();
            foreach (GridRangeInfo r in _ranges)
            {
                if (rangeColsOnly && !r.IsCols && !r.IsTable)
                    continue;
                GridRangeInfo cells = r.ExpandRange(0, 0, _model.RowCount, _model.ColCount);
                for (int c = cells.Left; c <= cells.Right; c++)
                    cols.Add(c);
            }
            if (cols.Count == 0 && considerCurrentCell && _model.CurrentCellColIndex >= 0)
                cols.Add(_model.CurrentCellColIndex);
            return ToRanges(cols, false);
        }

        /// <summary>The selected whole rows as Rows ranges (see GetSelectedCols).</summary>
        public GridRangeInfoList GetSelectedRows(bool rangeRowsOnly, bool considerCurrentCell)
        {
            SortedSet<int> rows = new SortedSet<int>();
            foreach (GridRangeInfo r in _ranges)
            {
                if (rangeRowsOnly && !r.IsRows && !r.IsTable)
                    continue;
                GridRangeInfo cells = r.ExpandRange(0, 0, _model.RowCount, _model.ColCount);
                for (int i = cells.Top; i <= cells.Bottom; i++)
                    rows.Add(i);
            }
            if (rows.Count == 0 && considerCurrentCell && _model.CurrentCellRowIndex >= 0)
                rows.Add(_model.CurrentCellRowIndex);
            return ToRanges(rows, true);
        }

        private static GridRangeInfoList ToRanges(SortedSet<int> indexes, bool rows)
        {
            GridRangeInfoList list = new GridRangeInfoList();
            int start = -1, last = -1;
            foreach (int i in indexes)
            {
                if (start >= 0 && i == last + 1)
                {
                    last = i;
                    continue;
                }
                if (start >= 0)
                    list.Add(rows ? GridRangeInfo.Rows(start, last) : GridRangeInfo.Cols(start, last));
                start = last = i;
            }
            if (start >= 0)
                list.Add(rows ? GridRangeInfo.Rows(start, last) : GridRangeInfo.Cols(start, last));
            return list;
        }
    }
}
