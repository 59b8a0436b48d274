/*
 * Sets up a grid cell as a drop-down limited to three direction codes, 0, 1 and 2, shown as
 * Normal, GX and GZ. The schema stores CreateInstance as the column's factory; Initialize then
 * turns the cell style into an exclusive combo box whose list comes from GetDataTable.
 */
using System.Data;

using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

using gdbAdapter;

namespace GarbeRex
{
    public class CTCtrlCvldDir : CellTypeCtrl
    {
        /// <summary>
        /// Stored codes, paired row by row with the D_ texts below in GetDataTable.
        /// </summary>
        public readonly static int V_NORMAL = 0;
        public readonly static int V_GX     = 1;
        public readonly static int V_GZ     = 2;

        public readonly static string D_NORMAL = "Normal";
        public readonly static string D_GX     = "GX";
        public readonly static string D_GZ     = "GZ";

        public static CTCtrlCvldDir CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlCvldDir(style);
        }

        public CTCtrlCvldDir(GridStyleInfo style) :
            base(style)
        {
        }

        public override void Initialize()
        {
            _style.CellType            = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember         = DataTableHelper.ValueMember;
            _style.DisplayMember       = DataTableHelper.DisplayMember;
            // A new table is built on every call, so styles never share one list object.
            _style.DataSource          = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable table = GetEmptyDataTable(typeof(int), typeof(string));
            table.Rows.Add(V_NORMAL, D_NORMAL);
            table.Rows.Add(V_GX, D_GX);
            table.Rows.Add(V_GZ, D_GZ);
            return table;
        }
    }
}
