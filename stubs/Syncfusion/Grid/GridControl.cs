// Stand-in for Syncfusion's grid: the grid control. It shows a GridModel (headers, frozen and
// scrolling rows/columns, covered ranges, selections), edits a cell in place (text box, combo
// box, check box, push button), handles the keyboard (moving, copy, paste, delete) and passes
// mouse actions to its mouse controllers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Where the current cell goes after Enter.</summary>
    internal enum GridEnterKeyMove
    {
        None,
        Down,
        Right,
        RightThenDown,
        Up
    }

    public class GridControl : Control
    {
        private readonly GridModel _model = new GridModel();
        private readonly VScrollBar _vbar = new VScrollBar();
        private readonly HScrollBar _hbar = new HScrollBar();
        private readonly MouseControllerDispatcher _dispatcher;
        private readonly GridCurrentCell _currentCell;
        private readonly GridColWidthCollection _colWidthEntries;
        private readonly GridRowHeightCollection _rowHeightEntries;
        private readonly Dictionary<string, Font> _fonts = new Dictionary<string, Font>();
        private int _topRow = 1;
        private int _leftCol = 1;
        private Control _editor;
        private int _editRow = -1, _editCol = -1;
        private bool _ignoreScroll;
        private GridScrollbarMode _hScrollBehavior = GridScrollbarMode.Automatic;
        private GridScrollbarMode _vScrollBehavior = GridScrollbarMode.Automatic;

        public event GridPrepareViewStyleInfoEventHandler PrepareViewStyleInfo;
        public event GridCellClickEventHandler CellClick;
        public event GridCellPushButtonClickEventHandler PushButtonClick;
        public event GridSaveCellInfoEventHandler SaveCellInfo;
        public event GridCutPasteEventHandler ClipboardPaste;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.AppWorkspace;
            _dispatcher = new MouseControllerDispatcher(this);
            _currentCell = new GridCurrentCell(this);
            _colWidthEntries = new GridColWidthCollection(_model);
            _rowHeightEntries = new GridRowHeightCollection(_model);
            _model.RowCount = 0;
            _model.ColCount = 0;
            _model.ModelChanged += OnModelChanged;
            ResizeColsBehavior = GridResizeCellsBehavior.ResizeSingle;
            ResizeRowsBehavior = GridResizeCellsBehavior.ResizeSingle;
            _dispatcher.Add(new GridSelectCellsMouseController(this));
            _dispatcher.Add(new GridResizeCellsMouseController(this));
            _dispatcher.Add(new GridDragSelectMouseController(this));
            _vbar.Dock = DockStyle.Right;
            _hbar.Dock = DockStyle.Bottom;
            _vbar.Scroll += (s, e) => { if (!_ignoreScroll) ScrollTo(_vbar.Value, _leftCol); };
            _hbar.Scroll += (s, e) => { if (!_ignoreScroll) ScrollTo(_topRow, _hbar.Value); };
            Controls.Add(_vbar);
            Controls.Add(_hbar);
        }

        #region model access
        public GridModel Model { get { return _model; } }

        public int RowCount
        {
            get { return _model.RowCount; }
            set { _model.RowCount = value; }
        }

        public int ColCount
        {
            get { return _model.ColCount; }
            set { _model.ColCount = value; }
        }

        public GridModelRowColOperations Rows { get { return _model.Rows; } }
        public GridBaseStylesMap BaseStylesMap { get { return _model.BaseStylesMap; } }
        public GridColWidthCollection ColWidthEntries { get { return _colWidthEntries; } }
        public GridRowHeightCollection RowHeightEntries { get { return _rowHeightEntries; } }
        public GridCurrentCell CurrentCell { get { return _currentCell; } }
        public MouseControllerDispatcher MouseControllerDispatcher { get { return _dispatcher; } }

        public GridScrollbarMode HScrollBehavior
        {
            get { return _hScrollBehavior; }
            set { _hScrollBehavior = value; UpdateScrollBars(); }
        }

        public GridScrollbarMode VScrollBehavior
        {
            get { return _vScrollBehavior; }
            set { _vScrollBehavior = value; UpdateScrollBars(); }
        }

        public GridResizeCellsBehavior ResizeColsBehavior { get; set; }
        public GridResizeCellsBehavior ResizeRowsBehavior { get; set; }
        public bool AllowDragSelectedCols { get; set; }
        public bool AllowDragSelectedRows { get; set; }

        private GridVisualStyles _visualStyles = GridVisualStyles.SystemTheme;
        public GridVisualStyles GridVisualStyles
        {
            get { return _visualStyles; }
            set { _visualStyles = value; Invalidate(); }
        }

        /// <summary>No cell can be edited while set.</summary>
        internal bool ReadOnly { get; set; }
        /// <summary>Whole rows are selected when a cell is clicked.</summary>
        internal bool SelectWholeRows { get; set; }
        internal GridEnterKeyMove EnterKeyMove { get; set; }

        public void BeginUpdate()
        {
            _model.BeginUpdate();
        }

        public void EndUpdate()
        {
            _model.EndUpdate();
        }

        private void OnModelChanged(bool layout)
        {
            if (layout)
            {
                ClampScroll();
                UpdateScrollBars();
            }
            Invalidate();
        }
        #endregion

        #region layout
        internal int FixedRowEnd { get { return Math.Min(Math.Max(_model.Rows.HeaderCount, _model.Rows.FrozenCount), _model.RowCount); } }
        internal int FixedColEnd { get { return Math.Min(Math.Max(_model.Cols.HeaderCount, _model.Cols.FrozenCount), _model.ColCount); } }

        internal int RowSize(int row) { return _model.HideRows[row] ? 0 : _model.RowHeights[row]; }
        internal int ColSize(int col) { return _model.HideCols[col] ? 0 : _model.ColWidths[col]; }

        private Rectangle GridArea
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (_vbar.Visible) r.Width -= _vbar.Width;
                if (_hbar.Visible) r.Height -= _hbar.Height;
                return r;
            }
        }

        /// <summary>The rows (columns) drawn, each with its start position and size.</summary>
        internal List<int[]> VisibleLines(bool rows)
        {
            List<int[]> lines = new List<int[]>();
            int limit = rows ? GridArea.Height : GridArea.Width;
            int count = rows ? _model.RowCount : _model.ColCount;
            int fixedEnd = rows ? FixedRowEnd : FixedColEnd;
            int pos = 0;
            for (int i = 0; i <= fixedEnd && pos < limit; i++)
            {
                int size = rows ? RowSize(i) : ColSize(i);
                if (size > 0)
                    lines.Add(new[] { i, pos, size });
                pos += size;
            }
            for (int i = Math.Max(fixedEnd + 1, rows ? _topRow : _leftCol); i <= count && pos < limit; i++)
            {
                int size = rows ? RowSize(i) : ColSize(i);
                if (size > 0)
                    lines.Add(new[] { i, pos, size });
                pos += size;
            }
            return lines;
        }

        /// <summary>The cell under a point; false outside the cells.</summary>
        internal bool PointToRowCol(Point pt, out int rowIndex, out int colIndex)
        {
            rowIndex = colIndex = -1;
            foreach (int[] line in VisibleLines(true))
            {
                if (pt.Y >= line[1] && pt.Y < line[1] + line[2])
                    rowIndex = line[0];
            }
            foreach (int[] line in VisibleLines(false))
            {
                if (pt.X >= line[1] && pt.X < line[1] + line[2])
                    colIndex = line[0];
            }
            return rowIndex >= 0 && colIndex >= 0;
        }

        /// <summary>The rectangle of the visible part of a range (Empty when not shown).</summary>
        internal Rectangle RangeInfoToRectangle(GridRangeInfo range)
        {
            GridRangeInfo cells = range.ExpandRange(0, 0, _model.RowCount, _model.ColCount);
            int top = int.MaxValue, bottom = int.MinValue, left = int.MaxValue, right = int.MinValue;
            foreach (int[] line in VisibleLines(true))
            {
                if (line[0] >= cells.Top && line[0] <= cells.Bottom)
                {
                    top = Math.Min(top, line[1]);
                    bottom = Math.Max(bottom, line[1] + line[2]);
                }
            }
            foreach (int[] line in VisibleLines(false))
            {
                if (line[0] >= cells.Left && line[0] <= cells.Right)
                {
                    left = Math.Min(left, line[1]);
                    right = Math.Max(right, line[1] + line[2]);
                }
            }
            if (top == int.MaxValue || left == int.MaxValue)
                return Rectangle.Empty;
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        internal Rectangle CellRectangle(int row, int col)
        {
            GridRangeInfo cover = _model.CoveredRanges.Find(row, col);
            return RangeInfoToRectangle(cover ?? GridRangeInfo.Cell(row, col));
        }

        private void ScrollTo(int topRow, int leftCol)
        {
            if (_editor != null)
                EndEdit(true);
            _topRow = topRow;
            _leftCol = leftCol;
            ClampScroll();
            UpdateScrollBars();
            Invalidate();
        }

        private void ClampScroll()
        {
            _topRow = Math.Max(FixedRowEnd + 1, Math.Min(_topRow, Math.Max(FixedRowEnd + 1, _model.RowCount)));
            _leftCol = Math.Max(FixedColEnd + 1, Math.Min(_leftCol, Math.Max(FixedColEnd + 1, _model.ColCount)));
        }

        /// <summary>Scrolls so that the cell is shown.</summary>
        internal void ScrollInView(int row, int col)
        {
            int top = _topRow, left = _leftCol;
            if (row > FixedRowEnd)
            {
                if (row < top)
                    top = row;
                else
                {
                    while (top < row && !LineShown(true, row, top))
                        top++;
                }
            }
            if (col > FixedColEnd)
            {
                if (col < left)
                    left = col;
                else
                {
                    while (left < col && !LineShown(false, col, left))
                        left++;
                }
            }
            if (top != _topRow || left != _leftCol)
                ScrollTo(top, left);
        }

        private bool LineShown(bool rows, int index, int first)
        {
            int limit = rows ? GridArea.Height : GridArea.Width;
            int pos = 0;
            int fixedEnd = rows ? FixedRowEnd : FixedColEnd;
            for (int i = 0; i <= fixedEnd; i++)
                pos += rows ? RowSize(i) : ColSize(i);
            for (int i = first; i <= index; i++)
                pos += rows ? RowSize(i) : ColSize(i);
            return pos <= limit;
        }

        private void UpdateScrollBars()
        {
            _ignoreScroll = true;
            try
            {
                int totalH = 0, totalW = 0;
                for (int i = 0; i <= _model.RowCount; i++) totalH += RowSize(i);
                for (int i = 0; i <= _model.ColCount; i++) totalW += ColSize(i);
                _vbar.Visible = ShowBar(_vScrollBehavior, totalH > ClientSize.Height - (_hbar.Visible ? _hbar.Height : 0));
                _hbar.Visible = ShowBar(_hScrollBehavior, totalW > ClientSize.Width - (_vbar.Visible ? _vbar.Width : 0));
                SetBar(_vbar, FixedRowEnd + 1, _model.RowCount, _topRow, VisibleLines(true).Count - (FixedRowEnd + 1));
                SetBar(_hbar, FixedColEnd + 1, _model.ColCount, _leftCol, VisibleLines(false).Count - (FixedColEnd + 1));
            }
            finally
            {
                _ignoreScroll = false;
            }
        }

        private static bool ShowBar(GridScrollbarMode mode, bool needed)
        {
            if (mode == GridScrollbarMode.Disabled)
                return false;
            if ((mode & GridScrollbarMode.Automatic) != 0 || (mode & GridScrollbarMode.DetectIfShared) != 0)
                return needed;
            return true;
        }

        private static void SetBar(ScrollBar bar, int min, int max, int value, int page)
        {
            max = Math.Max(min, max);
            page = Math.Max(1, page);
            bar.Minimum = min;
            bar.Maximum = max + page - 1;
            bar.LargeChange = page;
            bar.SmallChange = 1;
            bar.Value = Math.Max(min, Math.Min(value, max));
            bar.Enabled = max > min;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = GridArea;
            g.SetClip(area);
            g.Clear(BackColor);
            List<int[]> rows = VisibleLines(true);
            List<int[]> cols = VisibleLines(false);
            HashSet<GridRangeInfo> drawnCovers = new HashSet<GridRangeInfo>();
            foreach (int[] row in rows)
            {
                foreach (int[] col in cols)
                {
                    GridRangeInfo cover = _model.CoveredRanges.Find(row[0], col[0]);
                    if (cover != null)
                    {
                        if (!drawnCovers.Add(cover))
                            continue;
                        DrawCell(g, cover.Top, cover.Left, RangeInfoToRectangle(cover));
                    }
                    else
                        DrawCell(g, row[0], col[0], new Rectangle(col[1], row[1], col[2], row[2]));
                }
            }
            int cr = _currentCell.RowIndex, cc = _currentCell.ColIndex;
            if (Focused && cr >= 0 && cc >= 0 && _editor == null)
            {
                Rectangle rc = CellRectangle(cr, cc);
                if (!rc.IsEmpty)
                {
                    rc.Width -= 1;
                    rc.Height -= 1;
                    using (Pen pen = new Pen(SystemColors.Highlight, 2))
                        g.DrawRectangle(pen, rc);
                }
            }
            g.ResetClip();
            base.OnPaint(e);
        }

        /// <summary>The style a cell is drawn with, after PrepareViewStyleInfo.</summary>
        internal GridStyleInfo GetViewStyle(int row, int col)
        {
            GridStyleInfo style = _model.GetViewStyle(row, col);
            if (PrepareViewStyleInfo != null)
                PrepareViewStyleInfo(this, new GridPrepareViewStyleInfoEventArgs(row, col, style));
            return style;
        }

        private Font GetFont(GridStyleInfo style)
        {
            GridFontInfo fi = style.Font;
            string key = fi.Facename + "|" + fi.Size + "|" + fi.Bold + fi.Italic + fi.Underline;
            Font font;
            if (!_fonts.TryGetValue(key, out font))
            {
                font = fi.GdipFont;
                _fonts[key] = font;
            }
            return font;
        }

        private BrushInfo HeaderBrush()
        {
            switch (_visualStyles)
            {
                case GridVisualStyles.Office2003:
                    return new BrushInfo(GradientStyle.Vertical, Color.FromArgb(249, 252, 253), Color.FromArgb(211, 219, 233));
                case GridVisualStyles.Office2007Black:
                    return new BrushInfo(GradientStyle.Vertical, Color.FromArgb(242, 242, 242), Color.FromArgb(200, 200, 200));
                case GridVisualStyles.Office2007Blue:
                case GridVisualStyles.Office2007Silver:
                    return new BrushInfo(GradientStyle.Vertical, Color.FromArgb(227, 239, 255), Color.FromArgb(175, 210, 255));
                default:
                    return null;
            }
        }

        private void DrawCell(Graphics g, int row, int col, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            GridStyleInfo style = GetViewStyle(row, col);
            bool header = _model.IsHeaderRow(row) || _model.IsHeaderCol(col);
            string cellType = style.CellType;

            BrushInfo interior = style.Interior;
            if (header && cellType == GridCellTypeName.Header && HeaderBrush() != null
                && (interior == null || interior.Equals(new BrushInfo(SystemColors.Control))))
                interior = HeaderBrush();
            if (interior == null)
                interior = new BrushInfo(header ? SystemColors.Control : SystemColors.Window);
            BrushPaint.FillRectangle(g, rect, interior);

            if (!header && IsSelected(row, col))
            {
                using (SolidBrush sel = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight)))
                    g.FillRectangle(sel, rect);
            }

            Rectangle inner = Rectangle.Inflate(rect, -2, -1);
            Font font = GetFont(style);
            Color textColor = style.TextColor;
            switch (cellType)
            {
                case GridCellTypeName.CheckBox:
                    DrawCheckBox(g, style, inner);
                    break;
                case GridCellTypeName.PushButton:
                    Rectangle button = Rectangle.Inflate(rect, -1, -1);
                    ControlPaint.DrawButton(g, button, style.CellAppearance == GridCellAppearance.Flat ? ButtonState.Flat : ButtonState.Normal);
                    TextRenderer.DrawText(g, style.Description, font, button, textColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    break;
                case GridCellTypeName.Image:
                    Image image = style.CellValue as Image;
                    if (image != null)
                        g.DrawImage(image, inner.X + (inner.Width - image.Width) / 2, inner.Y + (inner.Height - image.Height) / 2, image.Width, image.Height);
                    break;
                default:
                    // In this stub, any cell type without its own case here is drawn as formatted
                    // text. Syncfusion's grid draws each cell type with that type's own renderer.
                    string text = style.FormattedText;
                    if (cellType == GridCellTypeName.ComboBox && ShowsButton(style, row, col))
                    {
                        Rectangle arrow = new Rectangle(rect.Right - 17, rect.Top + 1, 16, rect.Height - 2);
                        ControlPaint.DrawComboButton(g, arrow, ButtonState.Normal);
                        inner.Width -= 17;
                    }
                    if (cellType == GridCellTypeName.Static && string.IsNullOrEmpty(text))
                        text = style.Description;
                    TextRenderer.DrawText(g, text, font, inner, style.Enabled ? textColor : SystemColors.GrayText, TextFlags(style));
                    break;
            }
            DrawBorders(g, style, rect, header);
        }

        private bool ShowsButton(GridStyleInfo style, int row, int col)
        {
            switch (style.ShowButtons)
            {
                case GridShowButtons.Show: return true;
                case GridShowButtons.Hide: return false;
                default: return row == _currentCell.RowIndex && col == _currentCell.ColIndex;
            }
        }

        private static TextFormatFlags TextFlags(GridStyleInfo style)
        {
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            switch (style.HorizontalAlignment)
            {
                case GridHorizontalAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                case GridHorizontalAlignment.Right: flags |= TextFormatFlags.Right; break;
            }
            switch (style.VerticalAlignment)
            {
                case GridVerticalAlignment.Middle: flags |= TextFormatFlags.VerticalCenter; break;
                case GridVerticalAlignment.Bottom: flags |= TextFormatFlags.Bottom; break;
            }
            return flags;
        }

        private static void DrawCheckBox(Graphics g, GridStyleInfo style, Rectangle inner)
        {
            int size = Math.Min(13, Math.Min(inner.Width, inner.Height));
            if (size <= 2)
                return;
            int x = inner.X + (inner.Width - size) / 2;
            if (style.HorizontalAlignment == GridHorizontalAlignment.Left) x = inner.X;
            if (style.HorizontalAlignment == GridHorizontalAlignment.Right && style.HasOwnValue("HorizontalAlignment")) x = inner.Right - size;
            int y = inner.Y + (inner.Height - size) / 2;
            ButtonState state = ButtonState.Flat;
            if (IsChecked(style)) state |= ButtonState.Checked;
            if (!style.Enabled) state |= ButtonState.Inactive;
            ControlPaint.DrawCheckBox(g, new Rectangle(x, y, size, size), state);
        }

        internal static bool IsChecked(GridStyleInfo style)
        {
            object value = style.CellValue;
            if (value is bool)
                return (bool)value;
            string text = GridStyleInfo.ValueToText(value);
            return string.Equals(text, style.CheckBoxOptions.CheckedValue, StringComparison.OrdinalIgnoreCase);
        }

        private void DrawBorders(Graphics g, GridStyleInfo style, Rectangle rect, bool header)
        {
            GridBordersInfo borders = style.Borders;
            Color line = header ? SystemColors.ControlDark : Color.FromArgb(208, 215, 229);
            DrawBorder(g, borders.Right ?? new GridBorder(GridBorderStyle.Solid, line), rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            DrawBorder(g, borders.Bottom ?? new GridBorder(GridBorderStyle.Solid, line), rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            DrawBorder(g, borders.Top, rect.Left, rect.Top, rect.Right - 1, rect.Top);
            DrawBorder(g, borders.Left, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
        }

        private static void DrawBorder(Graphics g, GridBorder border, int x1, int y1, int x2, int y2)
        {
            if (border == null || border.Width == 0)
                return;
            using (Pen pen = new Pen(border.Color, border.Width))
            {
                if (border.Style == GridBorderStyle.Dotted) pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                if (border.Style == GridBorderStyle.Dashed) pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        private bool IsSelected(int row, int col)
        {
            return _model.Selections.IsSelected(row, col);
        }
        #endregion

        #region current cell and editing
        internal bool IsEditing { get { return _editor != null; } }

        internal bool CanFocusCell(int row, int col)
        {
            return row > _model.Rows.HeaderCount && col > _model.Cols.HeaderCount
                && row <= _model.RowCount && col <= _model.ColCount
                && !_model.HideRows[row] && !_model.HideCols[col];
        }

        /// <summary>Moves the current cell, saving an edit in progress first; false when the edit
        /// could not be saved or the cell cannot be current.</summary>
        internal bool MoveCurrentCell(int row, int col)
        {
            if (_editor != null && !EndEdit(true))
                return false;
            GridRangeInfo cover = _model.CoveredRanges.Find(row, col);
            if (cover != null)
            {
                row = cover.Top;
                col = cover.Left;
            }
            if (!CanFocusCell(row, col))
                return false;
            _model.CurrentCellRowIndex = row;
            _model.CurrentCellColIndex = col;
            ScrollInView(row, col);
            Invalidate();
            return true;
        }

        internal bool CanEdit(GridStyleInfo style)
        {
            return !ReadOnly && !style.ReadOnly && style.Enabled && style.Clickable;
        }

        /// <summary>Opens the in-place editor on the current cell (text box or combo box).</summary>
        internal bool BeginEdit(string initialText)
        {
            int row = _currentCell.RowIndex, col = _currentCell.ColIndex;
            if (_editor != null || row < 0 || col < 0)
                return _editor != null;
            GridStyleInfo style = GetViewStyle(row, col);
            if (!CanEdit(style))
                return false;
            string cellType = style.CellType;
            if (cellType == GridCellTypeName.CheckBox || cellType == GridCellTypeName.PushButton
                || cellType == GridCellTypeName.Static || cellType == GridCellTypeName.Header
                || cellType == GridCellTypeName.Image)
                return false;
            ScrollInView(row, col);
            Rectangle rect = CellRectangle(row, col);
            if (rect.IsEmpty)
                return false;
            Control editor;
            // In this stub, a combo box is the only cell type that gets its own editor; every
            // other editable cell type gets a plain text box and has its typed text converted to
            // the cell's value type. Syncfusion's grid instead lets each cell type supply its own
            // model and renderer, which provide that type's editing control.
            if (cellType == GridCellTypeName.ComboBox)
            {
                ComboBox combo = new ComboBox();
                bool exclusive = style.ExclusiveChoiceList || style.DropDownStyle == GridDropDownStyle.Exclusive;
                combo.DropDownStyle = exclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                List<KeyValuePair<object, string>> choices = style.GetChoices();
                foreach (KeyValuePair<object, string> item in choices)
                    combo.Items.Add(new ChoiceItem(item.Key, item.Value));
                string current = style.FormattedText;
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    if (((ChoiceItem)combo.Items[i]).Text == current)
                        combo.SelectedIndex = i;
                }
                // The key that opened the cell picks the first choice that starts with it.
                int typed = initialText == null ? -1 : choices.FindIndex(c => c.Value.StartsWith(initialText, StringComparison.CurrentCultureIgnoreCase));
                if (typed >= 0)
                    combo.SelectedIndex = typed;
                else if (!exclusive && (combo.SelectedIndex < 0 || initialText != null))
                    combo.Text = initialText ?? current;
                editor = combo;
            }
            else
            {
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.None;
                box.Text = initialText ?? style.Text;
                box.TextAlign = style.HorizontalAlignment == GridHorizontalAlignment.Right ? HorizontalAlignment.Right
                    : style.HorizontalAlignment == GridHorizontalAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
                editor = box;
            }
            editor.Font = GetFont(style);
            editor.Bounds = new Rectangle(rect.X + 1, rect.Y + 1, Math.Max(10, rect.Width - 2), Math.Max(10, rect.Height - 2));
            editor.KeyDown += Editor_KeyDown;
            _editor = editor;
            _editRow = row;
            _editCol = col;
            Controls.Add(editor);
            editor.Focus();
            TextBox tb = editor as TextBox;
            if (tb != null)
            {
                if (initialText != null) tb.SelectionStart = tb.TextLength;
                else tb.SelectAll();
            }
            ComboBox cb = editor as ComboBox;
            if (cb != null && cb.DropDownStyle == ComboBoxStyle.DropDownList)
                cb.DroppedDown = true;
            return true;
        }

        /// <summary>Closes the editor; with commit the new value is saved. False when the value
        /// was refused (the editor stays open).</summary>
        internal bool EndEdit(bool commit)
        {
            Control editor = _editor;
            if (editor == null)
                return true;
            int row = _editRow, col = _editCol;
            if (commit)
            {
                object value;
                ComboBox combo = editor as ComboBox;
                GridStyleInfo style = GetViewStyle(row, col);
                if (combo != null)
                {
                    ChoiceItem item = combo.SelectedItem as ChoiceItem;
                    if (item == null)
                    {
                        foreach (ChoiceItem it in combo.Items)
                        {
                            if (it.Text == combo.Text)
                                item = it;
                        }
                    }
                    value = item != null ? item.Value : GridStyleInfo.TextToValue(combo.Text, style.CellValueType);
                }
                else
                    value = GridStyleInfo.TextToValue(editor.Text, style.CellValueType);
                object old = style.CellValue;
                bool wasEmpty = old == null || old is DBNull;
                if (GridStyleInfo.ValueToText(value) != GridStyleInfo.ValueToText(old) || (value == null) != wasEmpty)
                {
                    _editor = null;
                    bool saved = SetCellValueByUser(row, col, value);
                    if (!saved)
                    {
                        _editor = editor;
                        editor.Focus();
                        return false;
                    }
                }
            }
            _editor = null;
            _editRow = _editCol = -1;
            editor.KeyDown -= Editor_KeyDown;
            Controls.Remove(editor);
            editor.Dispose();
            Focus();
            Invalidate();
            return true;
        }

        /// <summary>Stores a value the user gave a cell: SaveCellInfo handlers first, else the
        /// model. Returns false when a handler refused it.</summary>
        internal bool SetCellValueByUser(int row, int col, object value)
        {
            GridStyleInfo newStyle = new GridStyleInfo();
            newStyle.CellValue = value;
            GridSaveCellInfoEventArgs e = new GridSaveCellInfoEventArgs(row, col, newStyle);
            if (SaveCellInfo != null)
                SaveCellInfo(this, e);
            if (!e.Handled)
                _model[row, col].CellValue = value;
            Invalidate();
            return !e.Refused;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    EndEdit(false);
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    e.Handled = true;
                    if (EndEdit(true))
                        MoveAfterEnter();
                    break;
                case Keys.Tab:
                    e.Handled = true;
                    if (EndEdit(true))
                        MoveBy(0, e.Shift ? -1 : 1);
                    break;
                case Keys.Up:
                case Keys.Down:
                    if (sender is ComboBox && ((ComboBox)sender).DroppedDown)
                        break;
                    e.Handled = true;
                    if (EndEdit(true))
                        MoveBy(e.KeyCode == Keys.Up ? -1 : 1, 0);
                    break;
            }
        }

        private void MoveAfterEnter()
        {
            switch (EnterKeyMove)
            {
                case GridEnterKeyMove.Down: MoveBy(1, 0); break;
                case GridEnterKeyMove.Up: MoveBy(-1, 0); break;
                case GridEnterKeyMove.Right: MoveBy(0, 1); break;
                case GridEnterKeyMove.RightThenDown:
                    if (!MoveBy(0, 1))
                    {
                        int row = _currentCell.RowIndex;
                        for (int col = FixedColEnd + 1; col <= _model.ColCount; col++)
                        {
                            if (CanFocusCell(row + 1, col))
                            {
                                MoveCurrentCell(row + 1, col);
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>Moves the current cell to the next cell that can be current in a direction.</summary>
        internal bool MoveBy(int dRow, int dCol)
        {
            int row = _currentCell.RowIndex, col = _currentCell.ColIndex;
            if (row < 0 || col < 0)
                return MoveCurrentCell(_model.Rows.HeaderCount + 1, _model.Cols.HeaderCount + 1);
            GridRangeInfo cover = _model.CoveredRanges.Find(row, col);
            if (cover != null)
            {
                if (dRow > 0) row = cover.Bottom;
                if (dCol > 0) col = cover.Right;
            }
            do
            {
                row += dRow;
                col += dCol;
                if (row < 0 || col < 0 || row > _model.RowCount || col > _model.ColCount)
                    return false;
            }
            while (!CanFocusCell(row, col));
            _model.Selections.Clear();
            return MoveCurrentCell(row, col);
        }

        private sealed class ChoiceItem
        {
            public ChoiceItem(object value, string text)
            {
                Value = value;
                Text = text;
            }

            public object Value { get; private set; }
            public string Text { get; private set; }
            public override string ToString() { return Text; }
        }
        #endregion

        #region clicks
        /// <summary>A click on a cell (from the select-cells controller): CellClick, then a check
        /// box toggles or a push button raises PushButtonClick.</summary>
        internal void OnCellClicked(int row, int col)
        {
            GridCellClickEventArgs args = new GridCellClickEventArgs(row, col);
            if (CellClick != null)
                CellClick(this, args);
            if (args.Cancel || row <= _model.Rows.HeaderCount || col <= _model.Cols.HeaderCount)
                return;
            GridStyleInfo style = GetViewStyle(row, col);
            if (style.CellType == GridCellTypeName.PushButton)
            {
                // A read-only grid or cell still lets its buttons be pressed.
                if (style.Enabled && style.Clickable && PushButtonClick != null)
                    PushButtonClick(this, new GridCellPushButtonClickEventArgs(row, col));
            }
            else if (style.CellType == GridCellTypeName.CheckBox && CanEdit(style))
                ToggleCheckBox(row, col, style);
        }

        private void ToggleCheckBox(int row, int col, GridStyleInfo style)
        {
            object value;
            bool isChecked = IsChecked(style);
            if (style.CellValue is bool || style.CellValueType == typeof(bool))
                value = !isChecked;
            else
                value = isChecked ? style.CheckBoxOptions.UncheckedValue : style.CheckBoxOptions.CheckedValue;
            SetCellValueByUser(row, col, value);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Point pt = PointToClient(MousePosition);
            int row, col;
            if (!PointToRowCol(pt, out row, out col))
                return;
            if (row == _currentCell.RowIndex && col == _currentCell.ColIndex)
                BeginEdit(null);
        }
        #endregion

        #region mouse and keyboard
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (_editor != null && !EndEdit(true))
                return;
            Focus();
            _dispatcher.ProcessMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _dispatcher.ProcessMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dispatcher.ProcessMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(_topRow - Math.Sign(e.Delta) * 3, _leftCol);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                case Keys.Tab:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _editor != null)
                return;
            e.Handled = true;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveBy(-1, 0); break;
                case Keys.Down: MoveBy(1, 0); break;
                case Keys.Left: MoveBy(0, -1); break;
                case Keys.Right: MoveBy(0, 1); break;
                case Keys.Tab: MoveBy(0, e.Shift ? -1 : 1); break;
                case Keys.Enter: MoveAfterEnter(); break;
                case Keys.F2: BeginEdit(null); break;
                case Keys.Space:
                    if (_currentCell.RowIndex >= 0)
                    {
                        GridStyleInfo style = GetViewStyle(_currentCell.RowIndex, _currentCell.ColIndex);
                        if (style.CellType == GridCellTypeName.CheckBox && CanEdit(style))
                            ToggleCheckBox(_currentCell.RowIndex, _currentCell.ColIndex, style);
                        else
                            e.Handled = false;
                    }
                    break;
                case Keys.Delete: ClearSelectedCells(); break;
                case Keys.C:
                    if (e.Control) CopyToClipboard(); else e.Handled = false;
                    break;
                case Keys.V:
                    if (e.Control) PasteFromClipboard(); else e.Handled = false;
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || _editor != null || char.IsControl(e.KeyChar) || e.KeyChar == ' ')
                return;
            if (BeginEdit(e.KeyChar.ToString()))
                e.Handled = true;
        }

        /// <summary>The selected cells (or the current cell) as a range of plain cells.</summary>
        internal GridRangeInfo SelectedOrCurrentRange()
        {
            if (_model.Selections.Ranges.Count > 0)
            {
                int top = int.MaxValue, left = int.MaxValue, bottom = int.MinValue, right = int.MinValue;
                foreach (GridRangeInfo r in _model.Selections.Ranges)
                {
                    GridRangeInfo c = r.ExpandRange(_model.Rows.HeaderCount + 1, _model.Cols.HeaderCount + 1, _model.RowCount, _model.ColCount);
                    top = Math.Min(top, c.Top); left = Math.Min(left, c.Left);
                    bottom = Math.Max(bottom, c.Bottom); right = Math.Max(right, c.Right);
                }
                return GridRangeInfo.Cells(top, left, bottom, right);
            }
            if (_currentCell.RowIndex < 0)
                return null;
            return GridRangeInfo.Cell(_currentCell.RowIndex, _currentCell.ColIndex);
        }

        private void ClearSelectedCells()
        {
            GridRangeInfo range = SelectedOrCurrentRange();
            if (range == null)
                return;
            for (int r = range.Top; r <= range.Bottom; r++)
            {
                for (int c = range.Left; c <= range.Right; c++)
                {
                    if (_model.HideRows[r] || _model.HideCols[c])
                        continue;
                    GridStyleInfo style = GetViewStyle(r, c);
                    if (CanEdit(style) && style.CellType != GridCellTypeName.PushButton && style.CellValue != null)
                        SetCellValueByUser(r, c, null);
                }
            }
        }

        /// <summary>Copies the selected (or current) cells as tab separated text.</summary>
        internal void CopyToClipboard()
        {
            GridRangeInfo range = SelectedOrCurrentRange();
            if (range == null)
                return;
            StringBuilder sb = new StringBuilder();
            for (int r = range.Top; r <= range.Bottom; r++)
            {
                if (_model.HideRows[r]) continue;
                bool first = true;
                for (int c = range.Left; c <= range.Right; c++)
                {
                    if (_model.HideCols[c]) continue;
                    if (!first) sb.Append('\t');
                    first = false;
                    sb.Append(_model.GetViewStyle(r, c).FormattedText);
                }
                sb.Append("\r\n");
            }
            try
            {
                Clipboard.SetText(sb.ToString());
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }

        /// <summary>Pastes tab separated clipboard text from the current cell on (ClipboardPaste
        /// handlers first).</summary>
        internal void PasteFromClipboard()
        {
            string text;
            try
            {
                text = Clipboard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return;
            }
            if (string.IsNullOrEmpty(text) || _currentCell.RowIndex < 0)
                return;
            GridCutPasteEventArgs args = new GridCutPasteEventArgs(text);
            if (ClipboardPaste != null)
                ClipboardPaste(this, args);
            if (args.Handled)
                return;
            string[] lines = text.TrimEnd('\r', '\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string[] cells = lines[i].TrimEnd('\r').Split('\t');
                for (int j = 0; j < cells.Length; j++)
                {
                    int r = _currentCell.RowIndex + i, c = _currentCell.ColIndex + j;
                    if (r > _model.RowCount || c > _model.ColCount)
                        continue;
                    GridStyleInfo style = GetViewStyle(r, c);
                    if (CanEdit(style))
                        SetCellValueByUser(r, c, GridStyleInfo.TextToValue(cells[j], style.CellValueType));
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Font f in _fonts.Values)
                    f.Dispose();
                _fonts.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
