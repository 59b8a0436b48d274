/*
 * Provides a combo-box cell-type control for joint element types. It also has static helpers that
 * classify an element by its node and info counts, check a Spro type code, and map a type code to
 * its text. Initialize binds the cell to a two-row table of Line and Q.Line codes.
 */
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using System.Data;

namespace GarbeRex
{
    public class CTCtrlLElemJointType : CellTypeCtrl
    {
        #region STATIC METHOD AND PROPERTY
        public static readonly int V_LINE = 0;
        public static readonly int V_Q_LINE = 1;

        public static readonly string D_LINE = "Line";
        public static readonly string D_Q_LINE = "Q.Line";

        /// <summary>
        /// NodeCount=4, InfoCount=0 : Line
        /// NodeCount=4, InfoCount=2 : Q_Line
        /// 그밖에는 유효하지 않은 값
        /// </summary>
        public static int GetJointType(int nNodeCount, int nInfoCount, int elemType)
        {
            // Only elements of this one type are classified; any other element type falls straight
            // through to -1.
            if (elemType == T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT)
            {
                // Examples: 4 nodes with 0 info gives V_LINE (0), and 4 nodes with 2 info gives
                // V_Q_LINE (1); 4 nodes with 1 info, or 3 nodes, gives -1.
                if (nNodeCount == 4 && nInfoCount == 0)
                {
                    return V_LINE;
                }
                else if (nNodeCount == 4 && nInfoCount == 2)
                {
                    return V_Q_LINE;
                }
            }

            // -1 is not one of the combo codes, so callers must check for it before storing the
            // result in a cell.
            return -1;
        }

        /// <summary>
        /// 유효한 Spro타입인지 체크한다.
        /// </summary>
        /// <param name="sproType"></param>
        public static bool IsJointType(uint sproType)
        {
            // Only Spro type 33 is accepted as a joint type.
            if (sproType == 33u)
            {
                return true;
            }
            return false;
        }

        public static string ToString(uint type)
        {
            if (type == V_LINE) return D_LINE;
            if (type == V_Q_LINE) return D_Q_LINE;

            return string.Empty;
        }
        #endregion STATIC
        #region SINGLETON
        public static CTCtrlLElemJointType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlLElemJointType(style);
        }

        public CTCtrlLElemJointType(GridStyleInfo style)
            : base(style)
        {

        }
        #endregion SINGLETON

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            // The cell stores 0 or 1 and shows "Line" or "Q.Line".
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));
            dt.Rows.Add(V_LINE, D_LINE);
            dt.Rows.Add(V_Q_LINE, D_Q_LINE);

            return dt;
        }
    }
}
