// Stand-in for Syncfusion's grid: merged cell ranges of a model, drawn as one cell.
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelCoveredRanges : IEnumerable<GridRangeInfo>
    {
        private readonly GridModel _model;
        private readonly GridRangeInfoList _ranges = new GridRangeInfoList();

        internal GridModelCoveredRanges(GridModel model)
        {
            _model = model;
        }

        public void Add(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty)
                return;
            GridRangeInfo cells = range.ExpandRange(0, 0, _model.RowCount, _model.ColCount);
            _ranges.RemoveAll(r => Intersects(r, cells));
            _ranges.Add(cells);
            _model.OnLayoutChanged();
        }

        public void AddRange(IEnumerable<GridRangeInfo> ranges)
        {
            foreach (GridRangeInfo r in ranges)
                Add(r);
        }

        public void Clear()
        {
            _ranges.Clear();
            _model.OnLayoutChanged();
        }

        /// <summary>The covered range holding the cell, or null.</summary>
        public GridRangeInfo Find(int row, int col)
        {
            return _ranges.FindRange(row, col);
        }

        /// <summary>
        /// Moves the rows (columns) of each range to map(index). A range whose indexes no
        /// longer follow in order is dropped; with allowGaps (insertion) it may widen.
        /// </summary>
        internal void Remap(System.Func<int, int> map, bool rows, bool allowGaps)
        {
            for (int i = _ranges.Count - 1; i >= 0; i--)
            {
                GridRangeInfo r = _ranges[i];
                int a = rows ? r.Top : r.Left, b = rows ? r.Bottom : r.Right;
                int min = int.MaxValue, max = -1, count = 0, last = -1;
                bool ordered = true;
                for (int j = a; j <= b; j++)
                {
                    int m = map(j);
                    if (m < 0)
                        continue;
                    ordered &= m > last;
                    last = m;
                    min = System.Math.Min(min, m);
                    max = System.Math.Max(max, m);
                    count++;
                }
                if (count == 0 || !ordered || (!allowGaps && max - min + 1 != count))
                {
                    _ranges.RemoveAt(i);
                    continue;
                }
                _ranges[i] = rows ? GridRangeInfo.Cells(min, r.Left, max, r.Right) : GridRangeInfo.Cells(r.Top, min, r.Bottom, max);
            }
        }

        private static bool Intersects(GridRangeInfo a, GridRangeInfo b)
        {
            return a.Left <= b.Right && b.Left <= a.Right && a.Top <= b.Bottom && b.Top <= a.Bottom;
        }

        public IEnumerator<GridRangeInfo> GetEnumerator()
        {
            return _ranges.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
