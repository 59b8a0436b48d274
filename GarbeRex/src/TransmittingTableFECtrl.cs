/*
 * Grid control for the FE tab of the transmitting table. It converts between grid rows and
 * T_TRSM_CS records, using the FE schema's column names as row keys, and widens the boundary set
 * column. Its empty overrides replace the base cell-change and view-style handling with nothing.
 */
using System.Data;
using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;
using gdbAdapter;

namespace GarbeRex
{
	public class TransmittingTableFECtrl : TabbedPreTableCtrl
	{
		public TransmittingTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
			
		}

		protected override void InitializeStyle()
		{
			base.InitializeStyle();

			// Runs after the base styling, so this width of 200 replaces whatever the base set.
			GridManager.GetGridModel().ColWidths[
				NameToModelColIndex(TransmittingFETableSchema.STR_BOUNDARY_SET)] = 200;
		}

		protected override object DataRowToDBdata(DataRow dr)
		{
			T_TRSM_CS trsm = new T_TRSM_CS();
			// These unboxing casts need each cell to hold exactly a uint or an int. An empty or
			// differently typed cell throws.
			trsm.BsetK  = (uint)dr[TransmittingFETableSchema.STR_BOUNDARY_SET];
			trsm.ElemK = (uint)dr[TransmittingFETableSchema.STR_ELEMENT];
			trsm.nEdgeSide = (int)dr[TransmittingFETableSchema.STR_SIDE];
			return trsm;
		}

		/// <summary>
		/// Expects the record at aDBdata[0] and its element at aDBdata[1], and returns null if
		/// either is missing or of the wrong type.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			var trsm = aDBdata[0] as T_TRSM_CS;
			if (trsm == null)
			{
				return null;
			}
			var elem = aDBdata[1] as T_ELEM_CS;
			if (elem == null)
			{
				return null;
			}

			// NewRow gives a row with the table's columns that is not yet part of the table. The
			// caller decides what to do with it.
			DataRow dr = _dt.NewRow();

			dr[TransmittingFETableSchema.STR_KEY] = Key;
			dr[TransmittingFETableSchema.STR_BOUNDARY_SET] = trsm.BsetK;
			dr[TransmittingFETableSchema.STR_ELEMENT] = trsm.ElemK;
			dr[TransmittingFETableSchema.STR_SIDE] = trsm.nEdgeSide;

			return dr;
		}

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
			
		} 

		protected override void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
		{
			
		}
	}
}
