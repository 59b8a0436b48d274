/*
 * Turns grid cells into combo boxes that accept only a fixed list of integer codes, each shown by
 * its text. Each of the three classes pairs static integer codes with display strings, has a
 * static ToString that maps a code back to its text, and has a CreateInstance factory that wraps
 * the constructor. Initialize makes the cell an exclusive combo box and binds it to a table built
 * by GetDataTable, with one row per code in ascending order. The joint-direction and
 * nodal-spring-direction classes carry identical codes and texts.
 */
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using System.Data;

namespace GarbeRex
{
    public class CTCtrlLElemJointNodalSpringType : CellTypeCtrl
    {
        #region STATIC METHOD AND PROPERTY
        /// <summary>
        /// Stored cell value for the "Line" choice; GetDataTable and ToString both pair it with
        /// D_LINE, so the two must change together.
        /// </summary>
        public static readonly int V_LINE = 0;
        public static readonly int V_Q_LINE = 1;

        public static readonly string D_LINE = "Line";
        public static readonly string D_Q_LINE = "Q.Line";

        /// <summary>
        /// 유효한 Spro타입인지 체크한다.
        /// </summary>
        /// <param name="sproType"></param>
        public static bool IsType(uint sproType)
        {
            // Only Spro type 41 counts as valid; every other value returns false.
            if (sproType == 41u)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the uint argument with the int codes; for example 1 gives "Q.Line", while an
        /// unlisted code such as 5 gives an empty string rather than an error.
        /// </summary>
        public static string ToString(uint type)
        {
            if (type == V_LINE) return D_LINE;
            if (type == V_Q_LINE) return D_Q_LINE;

            return string.Empty;
        }
        #endregion STATIC
        #region SINGLETON
        /// <summary>
        /// Builds a new control around the given style on every call, so no instance is shared
        /// between cells despite the region name.
        /// </summary>
        public static CTCtrlLElemJointNodalSpringType CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlLElemJointNodalSpringType(style);
        }

        public CTCtrlLElemJointNodalSpringType(GridStyleInfo style)
            : base(style)
        {

        }
        #endregion SINGLETON

        /// <summary>
        /// Value and display members are set before DataSource is assigned, so the bound table's
        /// columns resolve to code and text; ExclusiveChoiceList keeps typed entries limited to the
        /// listed rows.
        /// </summary>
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
            // The int and string column types match the V_ codes and D_ texts added below; row
            // order here is the order shown in the drop-down.
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));
            dt.Rows.Add(V_LINE, D_LINE);
            dt.Rows.Add(V_Q_LINE, D_Q_LINE);

            return dt;
        }
    }

    public class CTCtrlLElemJointDirect : CellTypeCtrl
    {
        #region STATIC METHOD AND PROPERTY
        /// <summary>
        /// Direction codes 0, 1 and 2; they are what the cell stores and what ToString and
        /// GetDataTable translate.
        /// </summary>
        public static readonly int V_LEFT = 0;
        public static readonly int V_RIGHT = 1;
        public static readonly int V_NONE = 2;

        public static readonly string D_LEFT = "Left";
        public static readonly string D_RIGHT = "Right";
        public static readonly string D_NONE = "None";

        /// <summary>
        /// Maps 0, 1 and 2 to "Left", "Right" and "None"; any other code, for example 3, returns an
        /// empty string.
        /// </summary>
        public static string ToString(uint type)
        {
            if (type == V_LEFT) return D_LEFT;
            if (type == V_RIGHT) return D_RIGHT;
            if (type == V_NONE) return D_NONE;

            return string.Empty;
        }
        #endregion STATIC
        #region SINGLETON
        public static CTCtrlLElemJointDirect CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlLElemJointDirect(style);
        }

        public CTCtrlLElemJointDirect(GridStyleInfo style)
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

            // Binds a fresh three-row table each time Initialize runs.
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));
            dt.Rows.Add(V_LEFT, D_LEFT);
            dt.Rows.Add(V_RIGHT, D_RIGHT);
            dt.Rows.Add(V_NONE, D_NONE);

            return dt;
        }
    }

    public class CTCtrlLElemJointNodalSpringDirect : CellTypeCtrl
    {
        #region STATIC METHOD AND PROPERTY
        /// <summary>
        /// Same codes and texts as CTCtrlLElemJointDirect; this class keeps its own copy, so
        /// changing one list leaves the other as it is.
        /// </summary>
        public static readonly int V_LEFT = 0;
        public static readonly int V_RIGHT = 1;
        public static readonly int V_NONE = 2;

        public static readonly string D_LEFT = "Left";
        public static readonly string D_RIGHT = "Right";
        public static readonly string D_NONE = "None";

        /// <summary>
        /// Returns an empty string for any code other than 0, 1 or 2.
        /// </summary>
        public static string ToString(uint type)
        {
            if (type == V_LEFT) return D_LEFT;
            if (type == V_RIGHT) return D_RIGHT;
            if (type == V_NONE) return D_NONE;

            return string.Empty;
        }
        #endregion STATIC
        #region SINGLETON
        public static CTCtrlLElemJointNodalSpringDirect CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlLElemJointNodalSpringDirect(style);
        }

        public CTCtrlLElemJointNodalSpringDirect(GridStyleInfo style)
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

            // The table has three rows: Left, Right, None.
            _style.DataSource = GetDataTable();
        }

        private DataTable GetDataTable()
        {
            DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));
            dt.Rows.Add(V_LEFT, D_LEFT);
            dt.Rows.Add(V_RIGHT, D_RIGHT);
            dt.Rows.Add(V_NONE, D_NONE);

            return dt;
        }
    }
}
