/*
 * Supplies a combo-box cell for the four 2D element shapes, coded 0 to 3: triangle, quadrilateral
 * and their quadratic forms, with labels from the localized string table. It also classifies an
 * element from its node count and extra info-point count. Get2DType maps counts to a code,
 * ToString maps a code back to its label, and GetDataTable lists the same four pairs for the
 * drop-down.
 */
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;

namespace GarbeRex
{
	public class CTCtrlFElem2DType : CellTypeCtrl
	{
		#region Field
		public static readonly int V_TRI = 0;
		public static readonly int V_QUAD = 1;
		public static readonly int V_Q_TRI = 2;
		public static readonly int V_Q_QUAD = 3;

		public static readonly string D_TRI = TM._LS("IDS_TRI");
		public static readonly string D_QUAD = TM._LS("IDS_RECTANGLE");
		public static readonly string D_Q_TRI = TM._LS("IDS_TB_ELEMENT_Q_TRI");
		public static readonly string D_Q_QUAD = TM._LS("IDS_TB_ELEMENT_Q_QUAD");
		#endregion

		#region Method
		public static int Get2DType(int nNodeCount, int nInfoCount, int type)
		{
			// LINE는 있을수 없고 Q.LINE이 있을수 있다.
			if (type == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_2D)
			{
				// Only exact pairs match: 3 nodes with 0 extra points is a triangle, 3 with 3 is a
				// quadratic triangle, 4 with 0 is a quadrilateral, and 4 with 4 is a quadratic
				// quadrilateral. For example, 4 nodes with 2 extra points falls through to -1.
				if ((nNodeCount == 3) && (nInfoCount == 0))
				{
					return V_TRI;
				}
				else if ((nNodeCount == 3) && (nInfoCount == 3))
				{
					return V_Q_TRI;
				}
				else if ((nNodeCount == 4) && (nInfoCount == 0))
				{
					return V_QUAD;
				}
				else if ((nNodeCount == 4) && (nInfoCount == 4))
				{
					return V_Q_QUAD;
				}
			}
			// -1 is also returned for any element whose type is not the 2D kind.
			return -1;
		}

		public static bool Is2DType(int nNodeCount, int nInfoCount, int type)
		{
			// The answer depends on the element type alone; the node and info counts do not change
			// the result.
			if (type == gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_2D)
			{
				Get2DType(nNodeCount, nInfoCount, type);
				return true;
			}
			return false;
		}

		public static string ToString(uint type)
		{
			// The uint argument is compared with the int codes, so 0 to 3 give their labels and
			// any other value gives an empty string.
			if (type == V_TRI)
			{
				return D_TRI;
			}
			else if (type == V_QUAD)
			{
				return D_QUAD;
			}
			else if (type == V_Q_TRI)
			{
				return D_Q_TRI;
			}
			else if (type == V_Q_QUAD)
			{
				return D_Q_QUAD;
			}

			return string.Empty;
		}

		public static CTCtrlFElem2DType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlFElem2DType(style);
		}

		public CTCtrlFElem2DType(GridStyleInfo style)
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

			//combobox에서 2D로 들어온게 line이 될수가 없으니, line이랑q.line은 넣지 않는다.
			dtResult.Rows.Add(V_TRI, D_TRI);
			dtResult.Rows.Add(V_QUAD, D_QUAD);
			dtResult.Rows.Add(V_Q_TRI, D_Q_TRI);
			dtResult.Rows.Add(V_Q_QUAD, D_Q_QUAD);

			return dtResult;
		}
		#endregion
	}
}
