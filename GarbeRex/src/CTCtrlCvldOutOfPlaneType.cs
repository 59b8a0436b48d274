/*
 * Provides a two-choice combo-box cell for grids. Initialize turns the wrapped style into an
 * exclusive drop-down whose items come from a small int/string table, so the cell stores the int
 * and shows the matching text.
 */
using System.Data;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    public class CTCtrlCvldOutOfPlaneType : CellTypeCtrl
    {
        #region Constant
        /// <summary>
        /// These are the stored values of the two choices, and the cell keeps the int. For example,
        /// picking the "Value" entry stores 1.
        /// </summary>
        public static readonly int V_LIMITLESS = 0;
        public static readonly int V_VALUE = 1;

        public static readonly string D_LIMITLESS = "Limitless";
        public static readonly string D_VALUE = "Value";
        #endregion

        #region Method
        public static CTCtrlCvldOutOfPlaneType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlCvldOutOfPlaneType(style);
        }

        public CTCtrlCvldOutOfPlaneType(GridStyleInfo style)
            : base(style) { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            // Limits the cell to the listed items, so it can only hold 0 or 1.
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable table = GetEmptyDataTable(typeof(int), typeof(string));

            table.Rows.Add(V_LIMITLESS, D_LIMITLESS);
            table.Rows.Add(V_VALUE, D_VALUE);

            return table;
        }
        #endregion
    }
}
