/*
 * Defines two fixed drop-down cell types that need no database. CTCtrlDirection offers normal,
 * global X and global Z, and CTCtrlDirectionXZ offers X and Z. Each Initialize builds a fresh
 * int/string table from the class's static V_ values and D_ labels and binds it as the data
 * source. The cell therefore stores the V_ integer and shows the matching D_ text.
 */
using System.Data;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_db;
using GarbeRex;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlDirection : CellTypeCtrl
	{
		public static CTCtrlDirection CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlDirection(style);
		}

		public CTCtrlDirection(GridStyleInfo style)
			: base(style)
		{
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			// A new table is made on every call, so cell styles never share rows.
			_style.DataSource = GetDataTable();
		}

		private DataTable GetDataTable()
		{
			DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

			dt.Rows.Add(new object[] { V_NORMAL, D_NORMAL });
			dt.Rows.Add(new object[] { V_GLOBAL_X, D_GLOBAL_X });
			dt.Rows.Add(new object[] { V_GLOBAL_Z, D_GLOBAL_Z });

			return dt;
		}

		/// <summary>
		/// Values 0, 1 and 2 match the order in which GetDataTable adds the rows; a cell holding 1
		/// shows D_GLOBAL_X.
		/// </summary>
		public static readonly int V_NORMAL = 0;
		public static readonly int V_GLOBAL_X = 1;
		public static readonly int V_GLOBAL_Z = 2;

		/// <summary>
		/// These labels come from TM._LS calls and are set once, when the type is first
		/// initialized.
		/// </summary>
		public static readonly string D_NORMAL = TM._LS("IDS_DIRECTION_NORMAL");
		public static readonly string D_GLOBAL_X = TM._LS("IDS_GLOBAL_X");
		public static readonly string D_GLOBAL_Z = TM._LS("IDS_GLOBAL_Z");
	}

	public class CTCtrlDirectionXZ : CellTypeCtrl
	{
		public static CTCtrlDirectionXZ CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlDirectionXZ(style);
		}

		public CTCtrlDirectionXZ(GridStyleInfo style)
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
			DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

			dt.Rows.Add(new object[] { V_X, D_X });
			dt.Rows.Add(new object[] { V_Z, D_Z });

			return dt;
		}

		/// <summary>
		/// Here X is 0 and Z is 1, whereas in CTCtrlDirection the value 1 means global X; a value
		/// taken from one class cannot be read with the other.
		/// </summary>
		public static readonly int V_X = 0;
		public static readonly int V_Z = 1;

		public static readonly string D_X = "X";
		public static readonly string D_Z = "Z";
	}
}
