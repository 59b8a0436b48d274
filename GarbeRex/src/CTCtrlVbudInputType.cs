/*
 * Sets up a grid cell as a two-entry drop-down that chooses how a value is supplied, with 0 for
 * direct input and 1 for taking it from the VBUD material entry. Initialize makes the style an
 * exclusive combo box bound to the table from GetDataTable.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class CTCtrlVbudInputType : CellTypeCtrl
    {
        /// <summary>
        /// The codes the cell stores; the D_ labels beside them are fixed when the class is first
        /// loaded and do not follow a later language change.
        /// </summary>
        public static readonly int V_DIRECT = 0;
        public static readonly int V_USEGMAT = 1;

        public static readonly string D_DIRECT = TM._LS("IDS_SWX_LIQCA_GMAT_DIRECTINPUT");
        public static readonly string D_USEGMAT = TM._LS("IDS_SWX_VBOUND_MATVB");

        public static CTCtrlVbudInputType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlVbudInputType(style);
        }

        public CTCtrlVbudInputType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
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
            // Each row is a value and label pair, listed in the order added.
            dt.Rows.Add(V_DIRECT, D_DIRECT);
            dt.Rows.Add(V_USEGMAT, D_USEGMAT);
            return dt;
        }
    }
}
