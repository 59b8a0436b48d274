/*
 * Configures a grid cell as a closed-choice combo box whose list holds two rows, each pairing a
 * stored bool with an int label: false with 0 and true with 1. The cell is drawn centered and 60
 * wide. Initialize writes all combo settings, including the freshly built data source, into the
 * style passed to the constructor.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
    public class CTCtrlSetOrNot : CellTypeCtrl
    {
        public static readonly bool V_NOT = false;
        public static readonly bool V_SET = true;

        public static readonly int D_NOT = 0;
        public static readonly int D_SET = 1;

        #region Initialize
        public static CTCtrlSetOrNot CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlSetOrNot(style);
        }

        public CTCtrlSetOrNot(GridStyleInfo style)
            : base(style)
        {
        }

        public override GridHorizontalAlignment HorizontalAlignment
        {
            get
            {
                return GridHorizontalAlignment.Center;
            }
        }

        public override int Width
        {
            get
            {
                return 60;
            }
        }

        public override void Initialize()
        {
            // ExclusiveChoiceList limits the cell to the entries of the data source, so only the
            // two rows built below can be chosen.
            _style.CellType = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }
        #endregion Initialize

        private System.Data.DataTable GetDataTable()
        {
            // The column types follow the constants: a bool column, then an int column, in the
            // same order as the values added to each row below.
            System.Data.DataTable table = GetEmptyDataTable(typeof(bool), typeof(int));
            // Row order sets list order, so the 'not' entry comes first and 'set' second.
            table.Rows.Add(new Object[] { V_NOT, D_NOT });
            table.Rows.Add(new Object[] { V_SET, D_SET });
            return table;
        }
    }
}
