/*
 * Turns a grid cell into a combo box with two fixed choices, node and curve. The cell stores 0 or
 * 1 and shows localized labels. Initialize sets the cell type, locks input to the list, names the
 * value and display members, and binds a two-row table built by GetDataTable.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using System.Data;

namespace GarbeRex
{
    public class CTCtrlNodeCurvObjectType : CellTypeCtrl
    {
        /// <summary>
        /// Unlike the sibling controls, these values are const. The numbers 0 and 1 are compiled
        /// into any code that uses them, so callers must be rebuilt if they change.
        /// </summary>
        public const int V_NODE = 0;
        public const int V_CURV = 1;

        public static readonly string D_NODE = TM._LS("IDS_NODE");
        public static readonly string D_CURV = TM._LS("IDS_CURVE");

        public static CTCtrlNodeCurvObjectType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlNodeCurvObjectType(style);
        }

        public CTCtrlNodeCurvObjectType(GridStyleInfo style)
            : base(style)
        {

        }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            // The value column is int and the label column is string. Each call builds a fresh
            // table with the node row first.
            DataTable table = base.GetEmptyDataTable(typeof(int), typeof(string));

            table.Rows.Add(V_NODE, D_NODE);
            table.Rows.Add(V_CURV, D_CURV);

            return table;
        }
    }
}
