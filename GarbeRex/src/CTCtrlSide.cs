/*
 * Prepares two drop-down tables for picking an edge by number: DtTri has three entries and DtQuad
 * has four. Initialize sets the drop-down style but, unlike the other cell types here, binds no
 * data source. The tables can only be reached through the two properties, which return null until
 * Initialize has run.
 */
using System;
using System.Data;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_db;
using GarbeRex;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlSide : CellTypeCtrl
	{
		private DataTable dtTri;
		private DataTable dtQuad;

		public DataTable DtTri
		{
			get { return dtTri; }
		}

		public DataTable DtQuad
		{
			get { return dtQuad; }
		}

		public static CTCtrlSide CreateInstance(GridStyleInfo style)
		{
			return new CTCtrlSide(style);
		}

		public CTCtrlSide(GridStyleInfo style)
			: base(style)
		{
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			_style.ExclusiveChoiceList = true;
			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;

			dtTri = GetDataTable(3);
			dtQuad = GetDataTable(4);
		}

		private DataTable GetDataTable(int edgeCount)
		{
			DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

			// For edgeCount 3 the rows are (0, "#1"), (1, "#2") and (2, "#3"). Values start at 0
			// and labels at 1, matching V_1 to V_4 and D_1 to D_4.
			for (int i = 0; i < edgeCount; i++)
			{
				dt.Rows.Add(new object[] {i, String.Format("#{0}",i+1)});
			}

			return dt;
		}

		public static readonly int V_1 = 0;
		public static readonly int V_2 = 1;
		public static readonly int V_3 = 2;
		public static readonly int V_4 = 3;

		public static readonly string D_1 = "#1";
		public static readonly string D_2 = "#2";
		public static readonly string D_3 = "#3";
		public static readonly string D_4 = "#4";
	}
}
