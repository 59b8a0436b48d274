/*
 * Sets up a grid cell as a two-entry drop-down of boundary positions, with 0 for side and 1 for
 * bottom. Initialize makes the style an exclusive combo box bound to the value and label table
 * that GetDataTable builds.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class CTCtrlVbudBType : CellTypeCtrl
    {
        /// <summary>
        /// These integers are what the cell stores; the localized labels paired with them are
        /// looked up only once, when the class is first used.
        /// </summary>
        public static readonly int V_SIDE = 0;
        public static readonly int V_BOTT = 1;

        public static readonly string D_SIDE = TM._LS("IDS_SWX_VBOUND_SIDE");
        public static readonly string D_BOTT = TM._LS("IDS_SWX_VBOUND_BOTTOM");

        public static CTCtrlVbudBType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlVbudBType(style);
        }

        public CTCtrlVbudBType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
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
            // Row order sets the order of the list, so side appears first and bottom second.
            dt.Rows.Add(V_SIDE, D_SIDE);
            dt.Rows.Add(V_BOTT, D_BOTT);
            return dt;
        }
    }
}
