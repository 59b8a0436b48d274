/*
 * Turns a grid cell into a combo box with three fixed choices: element, curve and surface. The
 * cell stores 0, 1 or 2 and shows localized labels. Initialize must run before the cell is used:
 * it sets the combo type, restricts input to the list, names the value and display members, and
 * binds the table that GetDataTable builds.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using System.Data;

namespace GarbeRex
{
    public class CTCtrlElemCurvSurfObjectType : CellTypeCtrl
    {
        /// <summary>
        /// Element is 0 and curve is 1, the same codes as the two-choice element/curve control.
        /// Surface adds 2, so a stored value means the same thing in either control.
        /// </summary>
        public static readonly int V_ELEM = 0;
        public static readonly int V_CURV = 1;
        public static readonly int V_SURF = 2;

        /// <summary>
        /// Labels are localized once, when the type is first initialised. They are not re-read on a
        /// later language change.
        /// </summary>
        public static readonly string D_ELEM = TM._LS("IDS_ELEMENT");
        public static readonly string D_CURV = TM._LS("IDS_CURVE");
        public static readonly string D_SURF = TM._LS("IDS_SURFACE");

        public static CTCtrlElemCurvSurfObjectType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlElemCurvSurfObjectType(style);
        }

        public CTCtrlElemCurvSurfObjectType(GridStyleInfo style)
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
            // Rows are added in value order, so the list shows element, curve, surface from top to
            // bottom.
            DataTable table = base.GetEmptyDataTable(typeof(int), typeof(string));

            table.Rows.Add(V_ELEM, D_ELEM);
            table.Rows.Add(V_CURV, D_CURV);
            table.Rows.Add(V_SURF, D_SURF);

            return table;
        }
    }
}
