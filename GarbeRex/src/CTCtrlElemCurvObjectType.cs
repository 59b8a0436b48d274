/*
 * Turns a grid cell into a combo box with two fixed choices, element and curve. The cell stores
 * the integers 0 and 1 and shows localized labels. Initialize sets the combo type and the value
 * and display member names, then binds a two-row table built by GetDataTable. The temperature
 * gradient DB helper and the Geom tab read V_ELEM and V_CURV to tell element gradients from curve
 * gradients.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using System.Data;

namespace GarbeRex
{
    public class CTCtrlElemCurvObjectType : CellTypeCtrl
    {
        /// <summary>
        /// These integers are what the cell stores. TemperatureGradientTableDBHelper compares a
        /// record's object type against them to choose the FE or the Geom tab.
        /// </summary>
        public static readonly int V_ELEM = 0;
        public static readonly int V_CURV = 1;

        public static readonly string D_ELEM = TM._LS("IDS_ELEMENT");
        public static readonly string D_CURV = TM._LS("IDS_CURVE");

        public static CTCtrlElemCurvObjectType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlElemCurvObjectType(style);
        }

        public CTCtrlElemCurvObjectType(GridStyleInfo style)
            : base(style)
        {

        }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            // An exclusive choice list keeps the user to the listed items, so the cell can only
            // hold 0 or 1.
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            // The column types match the rows below: an int value paired with a string label. Each
            // Initialize call builds a new table.
            DataTable table = base.GetEmptyDataTable(typeof(int), typeof(string));

            table.Rows.Add(V_ELEM, D_ELEM);
            table.Rows.Add(V_CURV, D_CURV);

            return table;
        }
    }
}
