// Stand-in for Syncfusion's grid: the event arguments and handlers the grid raises.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Raised for each cell before it is drawn; handlers may change Style (only the
    /// drawing, nothing stored).</summary>
    public class GridPrepareViewStyleInfoEventArgs : EventArgs
    {
        public GridPrepareViewStyleInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Style = style;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridStyleInfo Style { get; private set; }
    }

    public delegate void GridPrepareViewStyleInfoEventHandler(object sender, GridPrepareViewStyleInfoEventArgs e);

    public class GridCellClickEventArgs : CancelEventArgs
    {
        public GridCellClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);

    public class GridCellPushButtonClickEventArgs : EventArgs
    {
        public GridCellPushButtonClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public delegate void GridCellPushButtonClickEventHandler(object sender, GridCellPushButtonClickEventArgs e);

    /// <summary>Raised when the user gives a cell a new value (edit, check box, paste). Style
    /// holds the new value; a handler that stores it itself sets Handled.</summary>
    public class GridSaveCellInfoEventArgs : EventArgs
    {
        public GridSaveCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Style = style;
        }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridStyleInfo Style { get; private set; }
        public bool Handled { get; set; }
        /// <summary>Set by a handler that did not accept the value: the editor stays open.</summary>
        internal bool Refused { get; set; }
    }

    public delegate void GridSaveCellInfoEventHandler(object sender, GridSaveCellInfoEventArgs e);

    /// <summary>Raised before clipboard text is pasted at the current cell; a handler that pastes
    /// it itself sets Handled.</summary>
    public class GridCutPasteEventArgs : EventArgs
    {
        public GridCutPasteEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void GridCutPasteEventHandler(object sender, GridCutPasteEventArgs e);
}
