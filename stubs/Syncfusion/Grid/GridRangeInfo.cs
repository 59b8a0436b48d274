// Stand-in for Syncfusion's grid: a range of cells, whole rows, whole columns or the whole table.
using System;

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridRangeInfoType
    {
        Empty,
        Cells,
        Rows,
        Cols,
        Table
    }

    public class GridRangeInfo
    {
        private readonly GridRangeInfoType _type;
        private readonly int _top, _left, _bottom, _right;

        private GridRangeInfo(GridRangeInfoType type, int top, int left, int bottom, int right)
        {
            _type = type;
            _top = Math.Min(top, bottom);
            _bottom = Math.Max(top, bottom);
            _left = Math.Min(left, right);
            _right = Math.Max(left, right);
        }

        public static GridRangeInfo Cell(int row, int col) { return Cells(row, col, row, col); }
        public static GridRangeInfo Cells(int top, int left, int bottom, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cells, top, left, bottom, right);
        }
        public static GridRangeInfo Row(int row) { return Rows(row, row); }
        public static GridRangeInfo Rows(int top, int bottom)
        {
            return new GridRangeInfo(GridRangeInfoType.Rows, top, 0, bottom, 0);
        }
        public static GridRangeInfo Col(int col) { return Cols(col, col); }
        public static GridRangeInfo Cols(int left, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cols, 0, left, 0, right);
        }
        public static GridRangeInfo Table() { return new GridRangeInfo(GridRangeInfoType.Table, 0, 0, 0, 0); }

        public GridRangeInfoType RangeType { get { return _type; } }
        public bool IsEmpty { get { return _type == GridRangeInfoType.Empty; } }
        public bool IsRows { get { return _type == GridRangeInfoType.Rows; } }
        public bool IsCols { get { return _type == GridRangeInfoType.Cols; } }
        public bool IsTable { get { return _type == GridRangeInfoType.Table; } }

        public int Top { get { return _top; } }
        public int Left { get { return _left; } }
        public int Bottom { get { return _bottom; } }
        public int Right { get { return _right; } }
        public int Height { get { return _bottom - _top + 1; } }
        public int Width { get { return _right - _left + 1; } }

        /// <summary>The same range as plain cells, whole rows/columns bounded by the given extent.</summary>
        public GridRangeInfo ExpandRange(int minRow, int minCol, int maxRow, int maxCol)
        {
            switch (_type)
            {
                case GridRangeInfoType.Rows: return Cells(_top, minCol, _bottom, maxCol);
                case GridRangeInfoType.Cols: return Cells(minRow, _left, maxRow, _right);
                case GridRangeInfoType.Table: return Cells(minRow, minCol, maxRow, maxCol);
                default: return this;
            }
        }

        public bool Contains(int row, int col)
        {
            switch (_type)
            {
                case GridRangeInfoType.Cells: return row >= _top && row <= _bottom && col >= _left && col <= _right;
                case GridRangeInfoType.Rows: return row >= _top && row <= _bottom;
                case GridRangeInfoType.Cols: return col >= _left && col <= _right;
                case GridRangeInfoType.Table: return true;
                default: return false;
            }
        }

        public override bool Equals(object obj)
        {
            GridRangeInfo r = obj as GridRangeInfo;
            return r != null && r._type == _type && r._top == _top && r._left == _left
                && r._bottom == _bottom && r._right == _right;
        }

        public override int GetHashCode()
        {
            return ((int)_type * 397) ^ (_top * 31 + _left) ^ ((_bottom * 17 + _right) << 8);
        }
    }
}
