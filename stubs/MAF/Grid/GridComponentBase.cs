// Stand-in for the maker's grid framework: the user control the grid components share. It
// holds the grid control (named "MIDASGrid", filling the control) and passes the designer's
// grid settings on to it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridComponentBase : UserControl
    {
        private readonly Syncfusion.Windows.Forms.Grid.GridControl _grid;
        private EN_GRID_CELL_MOVING _cellMoving = EN_GRID_CELL_MOVING.DOWN;
        private Color _originCellColor = Color.Empty;

        public GridComponentBase()
        {
            _grid = new Syncfusion.Windows.Forms.Grid.GridControl();
            _grid.Name = "MIDASGrid";
            _grid.Dock = DockStyle.Fill;
            _grid.EnterKeyMove = GridEnterKeyMove.Down;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Copy", null, (s, e) => _grid.CopyToClipboard());
            menu.Items.Add("Paste", null, (s, e) => _grid.PasteFromClipboard());
            _grid.ContextMenuStrip = menu;
            Controls.Add(_grid);
        }

        internal Syncfusion.Windows.Forms.Grid.GridControl Grid { get { return _grid; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBaseStylesMap BaseStylesMap { get { return _grid.BaseStylesMap; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColWidthCollection ColWidthEntries { get { return _grid.ColWidthEntries; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridRowHeightCollection RowHeightEntries { get { return _grid.RowHeightEntries; } }

        public int RowCount
        {
            get { return _grid.RowCount; }
            set { _grid.RowCount = value; }
        }

        public int ColCount
        {
            get { return _grid.ColCount; }
            set { _grid.ColCount = value; }
        }

        public GridScrollbarMode HScrollBehavior
        {
            get { return _grid.HScrollBehavior; }
            set { _grid.HScrollBehavior = value; }
        }

        public GridScrollbarMode VScrollBehavior
        {
            get { return _grid.VScrollBehavior; }
            set { _grid.VScrollBehavior = value; }
        }

        /// <summary>Where the current cell goes after Enter.</summary>
        public EN_GRID_CELL_MOVING CurrentCellMoving
        {
            get { return _cellMoving; }
            set
            {
                _cellMoving = value;
                bool down = (value & EN_GRID_CELL_MOVING.DOWN) != 0, right = (value & EN_GRID_CELL_MOVING.RIGHT) != 0;
                _grid.EnterKeyMove = down && right ? GridEnterKeyMove.RightThenDown
                    : down ? GridEnterKeyMove.Down
                    : right ? GridEnterKeyMove.Right
                    : (value & EN_GRID_CELL_MOVING.UP) != 0 ? GridEnterKeyMove.Up : GridEnterKeyMove.None;
            }
        }

        /// <summary>Back colour of the top left header cell (Empty: the header colour).</summary>
        public Color OriginCellColor
        {
            get { return _originCellColor; }
            set
            {
                _originCellColor = value;
                if (!value.IsEmpty)
                    _grid.Model[0, 0].BackColor = value;
            }
        }
    }
}
