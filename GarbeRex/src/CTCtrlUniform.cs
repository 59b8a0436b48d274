/*
 * Provides a fixed two-entry drop-down cell, with Uniform as 0 and Linear as 1. The table is built
 * fresh on each Initialize from the static V_ values and D_ labels, and no database is involved.
 */
using System.Data;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_db;
using GarbeRex;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlUniform : CellTypeCtrl
	{
		public static CTCtrlUniform CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlUniform(style);
		}

		public CTCtrlUniform(GridStyleInfo style)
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

			// Row order sets the drop-down order; the cell stores the V_ integer, not the label.
			dt.Rows.Add(new object[] { V_UNIFORM, D_UNIFORM });
			dt.Rows.Add(new object[] { V_LINEAR, D_LINEAR });

			return dt;
		}

		public static readonly int V_UNIFORM = 0;
		public static readonly int V_LINEAR = 1;

		public static readonly string D_UNIFORM = "Uniform";
		public static readonly string D_LINEAR = "Linear";
	}
}
