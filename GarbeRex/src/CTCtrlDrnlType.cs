/*
 * Sets up a grid cell as a two-entry drop-down where 0 stands for the drained label and 1 for the
 * undrained label. Initialize makes the style an exclusive combo box bound to the table from
 * GetDataTable, so the cell holds only one of the two integers.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{ 
    public class CTCtrlDrnlType : CellTypeCtrl
    {
        /// <summary>
        /// The integer stored in the cell, with 0 for the drained label and 1 for the undrained
        /// label; the D_ strings are fixed when the class is first loaded.
        /// </summary>
        public static readonly int V_YES = 0;
        public static readonly int V_NO = 1;

        public static readonly string D_YES = TM._LS("IDS_CMD_GMAT_DRAIN");
        public static readonly string D_NO = TM._LS("IDS_CMD_GMAT_UNDRAIN");

        public static CTCtrlDrnlType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlDrnlType(style);
        }

        public CTCtrlDrnlType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }

        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private System.Data.DataTable GetDataTable()
        {
            System.Data.DataTable dt = GetEmptyDataTable(typeof(Int32), typeof(string));
            // Each row pairs a value with its label, and the rows appear in the list in the order
            // they are added here.
            dt.Rows.Add(V_YES, D_YES);
            dt.Rows.Add(V_NO, D_NO);
            return dt;
        }
    }
}
