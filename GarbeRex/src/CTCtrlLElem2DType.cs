/*
 * Classifies 2D elements into triangle, quadrilateral and their node-info variants, maps those
 * codes to localized names and lists them in a combo-box grid cell. The codes are the int values 0
 * to 3, and the same four pairs appear in ToString and in the cell's table.
 */
using System.Data;

using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
	public class CTCtrlLElem2DType : CellTypeCtrl
	{
		public static readonly int V_TRI = 0;
		public static readonly int V_QUAD = 1;
		public static readonly int V_Q_TRI = 2;
		public static readonly int V_Q_QUAD = 3;

		public static readonly string D_TRI = TM._LS("IDS_TRI");
		public static readonly string D_QUAD = TM._LS("IDS_RECTANGLE");
		public static readonly string D_Q_TRI = TM._LS("IDS_TB_ELEMENT_Q_TRI");
		public static readonly string D_Q_QUAD = TM._LS("IDS_TB_ELEMENT_Q_QUAD");

		/// <summary>
		/// Only element type _D_ELEM_TYPE_2D is classified: 3 nodes with 0 infos gives V_TRI, 3
		/// with 3 gives V_Q_TRI, 4 with 0 gives V_QUAD, 4 with 4 gives V_Q_QUAD; any other mix,
		/// such as 4 nodes and 3 infos, or another type gives -1.
		/// </summary>
		public static int Get2DType(int nNodeCount, int nInfoCount, int type)
		{
			if(T_ELEM_CS._D_ELEM_TYPE_2D == type)
			{
				if(3 == nNodeCount && 0 == nInfoCount)
				{
					return CTCtrlLElem2DType.V_TRI;
				}
				else if(3 == nNodeCount && 3 == nInfoCount)
				{
					return CTCtrlLElem2DType.V_Q_TRI;
				}
				else if(4 == nNodeCount && 0 == nInfoCount)
				{
					return CTCtrlLElem2DType.V_QUAD;
				}
				else if(4 == nNodeCount && 4 == nInfoCount)
				{
					return CTCtrlLElem2DType.V_Q_QUAD;
				}
			}
			return -1;
		}

		/// <summary>
		/// The result depends only on type: any 2D element returns true, even when Get2DType gives
		/// -1 for its counts.
		/// </summary>
		public static bool Is2DType(int nNodeCount, int nInfoCount, int type)
		{
			if(T_ELEM_CS._D_ELEM_TYPE_2D == type)
			{
				int mType = Get2DType(nNodeCount, nInfoCount, type);
				return true;
			}
			return false;
		}

		/// <summary>
		/// A code outside 0 to 3 returns string.Empty instead of throwing.
		/// </summary>
		public static string ToString(uint type)
		{
			if(type == CTCtrlLElem2DType.V_TRI)
			{
				return CTCtrlLElem2DType.D_TRI;
			}
			else if(type == CTCtrlLElem2DType.V_QUAD)
			{
				return CTCtrlLElem2DType.D_QUAD;
			}
			else if(type == CTCtrlLElem2DType.V_Q_TRI)
			{
				return CTCtrlLElem2DType.D_Q_TRI;
			}
			else if(type == CTCtrlLElem2DType.V_Q_QUAD)
			{
				return CTCtrlLElem2DType.D_Q_QUAD;
			}
			return string.Empty;
		}

		new public static CTCtrlLElem2DType CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlLElem2DType(style);
		}

		public CTCtrlLElem2DType(GridStyleInfo style)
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

		/// <summary>
		/// The value column is int here, matching the int codes, while the other type cells use
		/// uint.
		/// </summary>
		private DataTable GetDataTable()
		{
			DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));
			dt.Rows.Add(V_TRI, D_TRI);
			dt.Rows.Add(V_QUAD, D_QUAD);
			dt.Rows.Add(V_Q_TRI, D_Q_TRI);
			dt.Rows.Add(V_Q_QUAD, D_Q_QUAD);
			return dt;
		}
	}
}
