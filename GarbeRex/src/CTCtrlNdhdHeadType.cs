/*
 * Makes a grid cell an exclusive combo box choosing between two nodal head codes, 0 and 1, whose
 * texts are localized strings. CreateInstance builds the control for a column and Initialize
 * attaches the list from GetDataTable.
 */
using System.Data;

using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

namespace GarbeRex
{
    public class CTCtrlNdhdHeadType : CellTypeCtrl
    {
        public readonly static int V_TOTAL = 0;
        public readonly static int V_PRESSURE = 1;

        /// <summary>
        /// These are static readonly, so TM._LS runs once during type initialization and the texts
        /// stay as they were looked up then.
        /// </summary>
        public readonly static string D_TOTAL = TM._LS("IDS_CMD_NODALHEAD_TOTAL");
        public readonly static string D_PRESSURE = TM._LS("IDS_CMD_NODALHEAD_PRESSURE");

        public static CTCtrlNdhdHeadType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlNdhdHeadType(style);
        }

        public CTCtrlNdhdHeadType(GridStyleInfo style) :
            base(style)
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
            DataTable table = GetEmptyDataTable(typeof(int), typeof(string));
            table.Rows.Add(V_TOTAL, D_TOTAL);
            table.Rows.Add(V_PRESSURE, D_PRESSURE);
            return table;
        }
    }
}
