// Stand-in for the maker's grid framework: a grid layout handed to a manager's
// SetImportGridParam: counts, header captions, covered ranges, sizes, range styles, the rows of
// a table and a starting sort order.
//
// Header lines (SetTableHeader, then Parse) list cells between '|' delimiters, each quoted with
// "'"; ">~>" inside a caption widens the cell over one more column, and an empty unquoted cell
// below a caption lengthens that caption down over this line.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridParam
    {
        private const string SPAN = ">~>";

        public int m_nRowHeaderCount = 1;
        public int m_nColHeaderCount = 1;
        public int m_nRowCount;
        public int m_nColumnCount;
        public List<GridRowHeight> m_aRowHeightInfo = new List<GridRowHeight>();
        public List<GridColWidth> m_aColWidthInfo = new List<GridColWidth>();
        public List<GridRangeStyle> m_aGridRangeStyles = new List<GridRangeStyle>();
        public List<GridRangeInfo> m_aCoveredRangeInfo = new List<GridRangeInfo>();
        public List<HeaderTitleInfo> m_aHeaderTitleInfo = new List<HeaderTitleInfo>();
        /// <summary>Sort keys: {column, 0 ascending / 1 descending}.</summary>
        public List<int[]> m_aPreOrder = new List<int[]>();
        /// <summary>Header lines, parsed by Parse.</summary>
        public List<string> SetTableHeader = new List<string>();

        /// <summary>A parsed header caption: line and column (from 0) and how far it reaches.</summary>
        internal class HeaderCell
        {
            public int Row, Col, RowSpan = 1, ColSpan = 1;
            public string Text;
        }

        internal List<HeaderCell> HeaderCells = new List<HeaderCell>();
        internal DataTable DataTable { get; private set; }

        /// <summary>The rows to show below the header lines, column by column from column 1.</summary>
        public void SetDataTable(DataTable table)
        {
            DataTable = table;
        }

        /// <summary>A style for one whole column: value type, format, alignment and back colour
        /// (null leaves each unset).</summary>
        public void SetRangeStyleCol(Type valueType, string format, GridHorizontalAlignment alignment, Color? backColor, int colIndex)
        {
            GridRangeStyle style = new GridRangeStyle();
            style.Range = GridRangeInfo.Cols(colIndex, colIndex);
            if (valueType != null)
                style.StyleInfo.CellValueType = valueType;
            if (format != null)
                style.StyleInfo.Format = format;
            style.StyleInfo.HorizontalAlignment = alignment;
            if (backColor.HasValue)
                style.StyleInfo.BackColor = backColor.Value;
            m_aGridRangeStyles.Add(style);
        }

        /// <summary>
        /// Reads the header lines into captions; sets the header row count to the number of
        /// lines and the column count to the widest line.
        /// </summary>
        public void Parse()
        {
            HeaderCells.Clear();
            int width = 0;
            for (int line = 0; line < SetTableHeader.Count; line++)
            {
                string text = SetTableHeader[line] ?? "";
                if (text.StartsWith("|")) text = text.Substring(1);
                if (text.EndsWith("|")) text = text.Substring(0, text.Length - 1);
                int col = 0;
                foreach (string token in text.Split('|'))
                {
                    if (token.Length == 0 && line > 0)
                    {
                        HeaderCell above = HeaderCells.Find(c => c.Col == col && c.ColSpan == 1 && c.Row + c.RowSpan == line);
                        if (above != null)
                            above.RowSpan++;
                        col++;
                        continue;
                    }
                    string caption = token;
                    if (caption.StartsWith("'")) caption = caption.Substring(1);
                    if (caption.EndsWith("'")) caption = caption.Substring(0, caption.Length - 1);
                    int span = 1;
                    int at;
                    while ((at = caption.IndexOf(SPAN, StringComparison.Ordinal)) >= 0)
                    {
                        caption = caption.Remove(at, SPAN.Length);
                        span++;
                    }
                    HeaderCells.Add(new HeaderCell { Row = line, Col = col, ColSpan = span, Text = caption });
                    col += span;
                }
                width = Math.Max(width, col);
            }
            m_nRowHeaderCount = SetTableHeader.Count;
            m_nColumnCount = width;
        }
    }
}
