/*
 * Makes a grid cell an exclusive combo box choosing between two load-type codes, 0 for Force and 1
 * for Moment. CreateInstance is the factory handed to a schema column, and Initialize attaches the
 * two-row list built by GetDataTable.
 */
using System.Data;

using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

using gdbAdapter;

namespace GarbeRex
{
    public class CTCtrlCvldLoadType : CellTypeCtrl
    {
        /// <summary>
        /// SlopeCurveLoadTableCtrl compares a point load's Load Type to these: V_FORCE leaves the P
        /// cell editable, V_MOMENT leaves the M cell editable.
        /// </summary>
        public readonly static int V_FORCE = 0;
        public readonly static int V_MOMENT = 1;

        public readonly static string D_FORCE  = "Force";
        public readonly static string D_MOMENT = "Moment";

        public static CTCtrlCvldLoadType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlCvldLoadType(style);
        }

        public CTCtrlCvldLoadType(GridStyleInfo style) :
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
            table.Rows.Add(V_FORCE, D_FORCE);
            table.Rows.Add(V_MOMENT, D_MOMENT);
            return table;
        }
    }
}
