/*
 * Makes a grid cell an exclusive combo box choosing between two curve-load type codes, 0 for Point
 * and 1 for Distributed. CreateInstance is the column factory, and Initialize attaches the two-row
 * list from GetDataTable.
 */
using System.Data;

using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

using gdbAdapter;

namespace GarbeRex
{
    public class CTCtrlCvldType : CellTypeCtrl
    {
        /// <summary>
        /// SlopeCurveLoadTableCtrl keys cell enabling off these: V_POINT opens P or M depending on
        /// Load Type, V_DISTRIBUTED opens LW and RW instead.
        /// </summary>
        public readonly static int V_POINT = 0;
        public readonly static int V_DISTRIBUTED = 1;

        public readonly static string D_POINT  = "Point";
        public readonly static string D_DISTRIBUTED = "Distributed";

        public static CTCtrlCvldType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlCvldType(style);
        }

        public CTCtrlCvldType(GridStyleInfo style) :
            base(style)
        {
        }

        public override void Initialize()
        {
            _style.CellType            = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember         = DataTableHelper.ValueMember;
            _style.DisplayMember       = DataTableHelper.DisplayMember;
            _style.DataSource          = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable table = GetEmptyDataTable(typeof(int), typeof(string));
            table.Rows.Add(V_POINT, D_POINT);
            table.Rows.Add(V_DISTRIBUTED, D_DISTRIBUTED);
            return table;
        }
    }
}
