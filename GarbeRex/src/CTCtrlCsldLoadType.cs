/*
 * Supplies the choices for a load-kind grid cell: four integer codes, each paired with a localized
 * label, are put into a two-column table that a combo box binds to, with the value and display
 * members set from DataTableHelper. ConsolidationCurveLoadTableCtrl compares stored values against
 * these codes to decide which parameter cells apply.
 */
using System.Data;
using Syncfusion.Windows.Forms.Grid;

namespace GarbeRex
{
	public class CTCtrlCsldLoadType : CellTypeCtrl
	{
		/// <summary>
		/// ConsolidationCurveLoadTableCtrl reads V_BAND, V_POINT and V_CIRCLE to enable cells, so
		/// these values must match what the database stores in nType.
		/// </summary>
		public static readonly int V_POINT = 0;
		public static readonly int V_LINE = 1;
		public static readonly int V_BAND = 2;
		public static readonly int V_CIRCLE = 3;

		/// <summary>
		/// The labels are fetched once, when the class is first used, and are not refreshed
		/// afterwards.
		/// </summary>
		public static readonly string D_POINT = GTS2D_adp.TM._LS("IDS_CMD_POINT_LOAD");
		public static readonly string D_LINE = GTS2D_adp.TM._LS("IDS_CMD_LINE_LOAD");
		public static readonly string D_BAND = GTS2D_adp.TM._LS("IDS_CMD_BAND_LOAD");
		public static readonly string D_CIRCLE = GTS2D_adp.TM._LS("IDS_CMD_CIRCLE_LOAD");

		public static CTCtrlCsldLoadType CreateInstance( GridStyleInfo style )
		{
			return new CTCtrlCsldLoadType( style );
		}

		public CTCtrlCsldLoadType( GridStyleInfo style )
			: base( style )
		{
		}

		public override void Initialize()
		{
			_style.CellType = GridCellTypeName.ComboBox;
			// Only the listed items can be chosen, so the cell holds one of the four codes.
			_style.ExclusiveChoiceList = true;

			_style.ValueMember = DataTableHelper.ValueMember;
			_style.DisplayMember = DataTableHelper.DisplayMember;
			_style.DataSource = GetDataTable();
		}

		DataTable GetDataTable()
		{
			DataTable dataTable = GetEmptyDataTable( typeof(int), typeof(string) );

			// Row order here sets the order of the drop-down list.
			dataTable.Rows.Add( V_POINT, D_POINT );
			dataTable.Rows.Add( V_LINE, D_LINE );
			dataTable.Rows.Add( V_BAND, D_BAND );
			dataTable.Rows.Add( V_CIRCLE, D_CIRCLE );

			return dataTable;
		}
	}
}
