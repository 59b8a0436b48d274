using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;
using System.Data;

namespace GarbeRex
{
    /// <summary>
    /// Combo-box cell type for choosing a 2D interface element's shape, either Line or Q.Line,
    /// stored as an int value with its display text.
    /// </summary>
    public class CTCtrlElemInterfaceType : CellTypeCtrl
    {
        public static readonly int V_LINE = 0;
        public static readonly int V_Q_LINE = 1;
        public static readonly string D_LINE = "Line";
        public static readonly string D_Q_LINE = "Q.Line";
        

        /// <summary>
        /// Maps element topology to a combo value. Only 2D interface elements with four nodes
        /// qualify: 0 extra info gives Line, 2 gives Q.Line. Anything else returns -1, which
        /// matches no row in the choice list.
        /// </summary>
        public static int GetIntfType(int nNodeCount, int nInfoCount, int elemType)
        {
            if (elemType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE)
            {
                if (nNodeCount == 4 && nInfoCount == 0)
                {
                    return CTCtrlElemInterfaceType.V_LINE;
                }
                else if (nNodeCount == 4 && nInfoCount == 2)
                {
                    return CTCtrlElemInterfaceType.V_Q_LINE;
                }                          
            }

            return -1;
        } 

        /// <summary>
        /// Only a sproType of exactly 3 counts as an interface type.
        /// </summary>
        public static bool IsIntfType(uint sproType)
        {
            if (sproType == 3)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns an empty string for any value other than V_LINE or V_Q_LINE, including -1 from
        /// GetIntfType.
        /// </summary>
        public static string ToString(uint type)
        {
            if (type == V_LINE)
            {
                return D_LINE;
            }
            else if (type == V_Q_LINE)
            {
                return D_Q_LINE;
            }
            return string.Empty;
        }
        public static CTCtrlElemInterfaceType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlElemInterfaceType(style);
        }
        public CTCtrlElemInterfaceType(GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            // With an exclusive choice list the cell only accepts values present in the data table
            // built below.
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            // Row order sets the order of the drop-down entries, and the values must match the V_
            // constants returned by GetIntfType.
            dt.Rows.Add(CTCtrlElemInterfaceType.V_LINE, CTCtrlElemInterfaceType.D_LINE);
            dt.Rows.Add(CTCtrlElemInterfaceType.V_Q_LINE, CTCtrlElemInterfaceType.D_Q_LINE);

            return dt;
        }
    }
}
