/*
 * Sets up a grid cell as a fixed drop-down of four beam end conditions, each stored as an integer
 * code from 0 to 3 and shown with a localized label. Initialize turns the style into an exclusive
 * combo box and binds it to the table that GetDataTable builds from the paired V_ and D_ fields,
 * so the cell's value is always one of these codes.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{ 
    public class CTCtrlBeunCondition : CellTypeCtrl
    {
        /// <summary>
        /// These codes are what the cell holds and what callers compare against, so they must stay
        /// in step with the matching D_ labels below.
        /// </summary>
        public static readonly int V_PP = 0;
        public static readonly int V_PF = 1;
        public static readonly int V_FP = 2;
        public static readonly int V_FF = 3;

        /// <summary>
        /// The labels are resolved once, when the class is first used, so a later language change
        /// does not alter them.
        /// </summary>
        public static readonly string D_PP = TM._LS("IDS_CMD_BEAM_END_PINPIN");
        public static readonly string D_PF = TM._LS("IDS_CMD_BEAM_END_PINFIX");
        public static readonly string D_FP = TM._LS("IDS_CMD_BEAM_END_FIXPIN");
        public static readonly string D_FF = TM._LS("IDS_CMD_BEAM_END_FIXFIX");

        public static CTCtrlBeunCondition CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlBeunCondition(style);
        }

        public CTCtrlBeunCondition(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
            : base(style)
        {
        }

        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private System.Data.DataTable GetDataTable()
        {
            System.Data.DataTable dt = GetEmptyDataTable(typeof(Int32), typeof(string));
            dt.Rows.Add(V_PP, D_PP);
            dt.Rows.Add(V_PF, D_PF);
            dt.Rows.Add(V_FP, D_FP);
            dt.Rows.Add(V_FF, D_FF);
            return dt;
        }
    }
}
