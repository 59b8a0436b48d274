/*
 * Supplies a combo-box cell for the two joint shapes, line and quadratic line, and classifies a
 * flip-joint element from its counts. GetJointType and ToString convert between counts, the codes
 * 0 and 1, and the labels. IsJointType tests the joint code shared with CTCtrlFElem1DType.
 */
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlFElemJointType : CellTypeCtrl
	{
        #region Field
        public static readonly int V_LINE = 0;
        public static readonly int V_Q_LINE = 1;

		public static readonly string D_LINE = "Line";
        public static readonly string D_Q_LINE = "Q.Line";
		#endregion


        #region Method
		public static int GetJointType(int nNodeCount, int nInfoCount, int elemType)
        {
            if (elemType == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT)
			{
				// A flip joint with 4 nodes and no extra points is a plain line, and one with 4
				// nodes and 2 extra points is a quadratic line. Any other counts, or any other
				// element type, give -1.
				if ((nNodeCount == 4) && (nInfoCount == 0))
				{
					return V_LINE;
				}
				else if ((nNodeCount == 4) && (nInfoCount == 2))
				{
					return V_Q_LINE;
				}
            }

			return -1;
        }

        public static bool IsJointType(uint sproType)
        {
            // Compares against the joint code defined in the 1D type list, so the two stay in step
            // if that value changes.
            if (sproType == CTCtrlFElem1DType.V_FJOINT)
            {
                return true;
            }

            return false;
        }

		public static string ToString(uint type)
		{
			// Any code other than 0 or 1 returns an empty string.
			if (type == V_LINE)
			{
				return D_LINE;
			}
			else if( type == V_Q_LINE)
			{
				return D_Q_LINE;
			}

			return string.Empty;
		}

		public static CTCtrlFElemJointType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlFElemJointType(style);
		}

		public CTCtrlFElemJointType(GridStyleInfo style)
			: base(style)
		{ }

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			_style.DataSource = GetDataTable();
		}

		private System.Data.DataTable GetDataTable()
		{
			System.Data.DataTable dtResult = GetEmptyDataTable(typeof(int), typeof(string));

			dtResult.Rows.Add(V_LINE, D_LINE);
            dtResult.Rows.Add(V_Q_LINE, D_Q_LINE);

			return dtResult;
		}
		#endregion
	}
}
