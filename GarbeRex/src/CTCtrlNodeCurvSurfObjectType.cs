/*
 * Turns a grid cell into a combo box with three fixed choices: node, curve and surface. The cell
 * stores 0, 1 or 2 and shows localized labels. Initialize sets the combo type, confines input to
 * the list, names the value and display members, and binds the table from GetDataTable, so it must
 * run before the cell is shown.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using System.Data;

namespace GarbeRex
{
    public class CTCtrlNodeCurvSurfObjectType : CellTypeCtrl
    {
        /// <summary>
        /// Node is 0, curve is 1 and surface is 2. These are the same codes as the two-choice
        /// node/curve control, with surface added.
        /// </summary>
        public static readonly int V_NODE = 0;
        public static readonly int V_CURV = 1;
        public static readonly int V_SURF = 2;

        /// <summary>
        /// Labels are localized once, when the type is first initialised, and keep that language
        /// afterwards.
        /// </summary>
        public static readonly string D_NODE = TM._LS("IDS_NODE");
        public static readonly string D_CURV = TM._LS("IDS_CURVE");
        public static readonly string D_SURF = TM._LS("IDS_SURFACE");

        public static CTCtrlNodeCurvSurfObjectType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlNodeCurvSurfObjectType(style);
        }

        public CTCtrlNodeCurvSurfObjectType(GridStyleInfo style)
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
            // The rows are an int value and a string label. Three rows are added in value order,
            // so the list reads node, curve, surface.
            DataTable table = base.GetEmptyDataTable(typeof(int), typeof(string));

            table.Rows.Add(V_NODE, D_NODE);
            table.Rows.Add(V_CURV, D_CURV);
            table.Rows.Add(V_SURF, D_SURF);

            return table;
        }
    }
}
