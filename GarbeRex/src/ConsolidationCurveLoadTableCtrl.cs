/*
 * Converts between T_CSLD_CS records and grid rows, and greys out parameter cells that do not
 * apply to a row's load kind. DataRowToDBdata copies every column except Key into a new record,
 * and DBDataToDataRow does the reverse and also writes the key. OnPrepareViewStyleInfo is called
 * for each cell as the grid styles it for display. It reads the same row's type value and disables
 * a cell when that type does not use it.
 */
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using gdbAdapter;

namespace GarbeRex
{
	public class ConsolidationCurveLoadTableCtrl : TabbedPreTableCtrl
	{
		public ConsolidationCurveLoadTableCtrl( PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table )
			: base( tableCtrl, schema, table )
		{
		}

		protected override object DataRowToDBdata( DataRow dr )
		{
			// Each cast unboxes, so every cell must hold exactly the schema's type (uint, int or
			// double). A DBNull or any other type throws InvalidCastException.
			T_CSLD_CS csldData = new T_CSLD_CS();

			csldData.LsetK = (uint)dr[ConsolidationCurveLoadTableSchema.STR_LOAD_SET];
			csldData.nType = (int)dr[ConsolidationCurveLoadTableSchema.STR_TYPE];
			csldData.CurvK = (uint)dr[ConsolidationCurveLoadTableSchema.STR_CURVE];
			csldData.dLX = (double)dr[ConsolidationCurveLoadTableSchema.STR_LX];
			csldData.dRX = (double)dr[ConsolidationCurveLoadTableSchema.STR_RX];
			csldData.dW1 = (double)dr[ConsolidationCurveLoadTableSchema.STR_W1];
			csldData.dW2 = (double)dr[ConsolidationCurveLoadTableSchema.STR_W2];
			csldData.dA = (double)dr[ConsolidationCurveLoadTableSchema.STR_A];
			csldData.dB = (double)dr[ConsolidationCurveLoadTableSchema.STR_B];
			csldData.dY = (double)dr[ConsolidationCurveLoadTableSchema.STR_Y];

			return csldData;
		}

		public override DataRow DBDataToDataRow( uint Key, params object[] aDBdata )
		{
			// Only the first extra argument is read. If it is not a T_CSLD_CS, no row is made and
			// null is returned.
			T_CSLD_CS csldData = aDBdata[ 0 ] as T_CSLD_CS;

			if( csldData == null ) 
			{
				return null;
			}

			// NewRow builds a row with _dt's columns but does not add it to _dt; the caller
			// decides what to do with it.
			DataRow dr = _dt.NewRow();

			dr[ConsolidationCurveLoadTableSchema.STR_KEY] = Key;
			dr[ConsolidationCurveLoadTableSchema.STR_LOAD_SET] = csldData.LsetK;
			dr[ConsolidationCurveLoadTableSchema.STR_TYPE] = csldData.nType;
			dr[ConsolidationCurveLoadTableSchema.STR_CURVE] = csldData.CurvK;
			dr[ConsolidationCurveLoadTableSchema.STR_LX] = csldData.dLX;
			dr[ConsolidationCurveLoadTableSchema.STR_RX] = csldData.dRX;
			dr[ConsolidationCurveLoadTableSchema.STR_W1] = csldData.dW1;
			dr[ConsolidationCurveLoadTableSchema.STR_W2] = csldData.dW2;
			dr[ConsolidationCurveLoadTableSchema.STR_A] = csldData.dA;
			dr[ConsolidationCurveLoadTableSchema.STR_B] = csldData.dB;
			dr[ConsolidationCurveLoadTableSchema.STR_Y] = csldData.dY;

			return dr;
		}

		protected override void OnPrepareViewStyleInfo( GridPrepareViewStyleInfoEventArgs e )
		{
			// Hidden columns return before the base styling runs, so they get no styling here at
			// all.
			if( GridManager.GetGridModel().HideCols[e.ColIndex] ) return;

			base.OnPrepareViewStyleInfo( e );

			// Rows below headerRowCount are header rows and keep the base styling only.
			int headerRowCount = GridManager.GetRowHeaderCount();
			if( e.RowIndex >= headerRowCount )
			{
				// Rules: RX and W2 are enabled only for band loads, Y only for point or circle
				// loads, and A and B only for circle loads. Other columns are never disabled here.
				// Example: a row with type 1 (line) has RX, W2, Y, A and B disabled.
				if( e.ColIndex == NameToModelColIndex(ConsolidationCurveLoadTableSchema.STR_RX) )
				{
					object value = GridManager.GetDataValue( e.RowIndex, ConsolidationCurveLoadTableSchema.STR_TYPE );

					// A row whose type is empty or not an int, such as one still being filled in,
					// gets the cell disabled.
					if( value == System.DBNull.Value || !(value is int) )
					{
						SetStyleDisable( e.Style );
						return;
					}

					int type = (int)value;

					if( type != CTCtrlCsldLoadType.V_BAND )
					{
						SetStyleDisable( e.Style );
						return;
					}
				}
				else if( e.ColIndex == NameToModelColIndex(ConsolidationCurveLoadTableSchema.STR_W2) )
				{
					object value = GridManager.GetDataValue( e.RowIndex, ConsolidationCurveLoadTableSchema.STR_TYPE );

					if( value == System.DBNull.Value || !(value is int) )
					{
						SetStyleDisable( e.Style );
						return;
					}

					int type = (int)value;

					if( type != CTCtrlCsldLoadType.V_BAND )
					{
						SetStyleDisable( e.Style );
						return;
					}
				}
				else if( e.ColIndex == NameToModelColIndex(ConsolidationCurveLoadTableSchema.STR_Y) )
				{
					object value = GridManager.GetDataValue( e.RowIndex, ConsolidationCurveLoadTableSchema.STR_TYPE );

					if( value == System.DBNull.Value || !(value is int) )
					{
						SetStyleDisable( e.Style );
						return;
					}

					int type = (int)value;

					// Y is the only column that two kinds share: point (0) and circle (3).
					if( type != CTCtrlCsldLoadType.V_POINT && type != CTCtrlCsldLoadType.V_CIRCLE )
					{
						SetStyleDisable( e.Style );
						return;
					}
				}
				else if( e.ColIndex == NameToModelColIndex(ConsolidationCurveLoadTableSchema.STR_A) || (e.ColIndex == NameToModelColIndex(ConsolidationCurveLoadTableSchema.STR_B)) )
				{
					object value = GridManager.GetDataValue( e.RowIndex, ConsolidationCurveLoadTableSchema.STR_TYPE );

					if( value == System.DBNull.Value || !(value is int) )
					{
						SetStyleDisable( e.Style );
						return;
					}

					int type = (int)value;

					if( type != CTCtrlCsldLoadType.V_CIRCLE )
					{
						SetStyleDisable( e.Style );
						return;
					}
				}
			}
		}
	}
}
