/*
 * Edits curve loads on slopes as one tab of a pre-processing table. DataRowToDBdata and
 * DBDataToDataRow copy the fourteen data columns between a grid row and a T_CVLD_CS record field
 * by field, with the Key column kept outside the record. OnPrepareViewStyleInfo disables cells
 * that do not apply to a row, judged from the Type, Load Type and out-of-plane cells, and
 * OnCellChanged refreshes the grid when one of those changes so the enabling is redrawn.
 */
using System;
using System.Data;

using GTS2D_adp;

using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;

namespace GarbeRex
{
    public class SlopeCurveLoadTableCtrl : TabbedPreTableCtrl
    {
		#region Public Attribute
		#endregion
		//====================================================================
		#region Constructor
        public SlopeCurveLoadTableCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table) :
            base(tableCtrl, schema, table)
        {           
        }
		#endregion
		//====================================================================
        #region Overrides
        protected override object DataRowToDBdata(DataRow dr)
        {
			// Every field is copied, including P, M, LW and RW cells that are shown disabled; the
			// casts need the exact column types the schema declares and throw on an empty cell.
			T_CVLD_CS cvld = new T_CVLD_CS();
			cvld.LsetK				    = (uint)dr[SlopeCurveLoadTableSchema.STR_LOAD_SET];
			cvld.nType					= (int)dr[SlopeCurveLoadTableSchema.STR_TYPE];
			cvld.nLoadType				= (int)dr[SlopeCurveLoadTableSchema.STR_LOAD_TYPE];
			cvld.nDir					= (int)dr[SlopeCurveLoadTableSchema.STR_DIR];
			cvld.CurvK					= (uint)dr[SlopeCurveLoadTableSchema.STR_CURVE];
			cvld.dLX					= (double)dr[SlopeCurveLoadTableSchema.STR_LX];
			cvld.dRX					= (double)dr[SlopeCurveLoadTableSchema.STR_RX];
			cvld.dP						= (double)dr[SlopeCurveLoadTableSchema.STR_P];
			cvld.dM						= (double)dr[SlopeCurveLoadTableSchema.STR_M];
			cvld.dLW					= (double)dr[SlopeCurveLoadTableSchema.STR_LW];
			cvld.dRW					= (double)dr[SlopeCurveLoadTableSchema.STR_RW];
			cvld.bConsiderOutOfPlane	= (bool)dr[SlopeCurveLoadTableSchema.STR_OUTOFPLANE];
			cvld.nOutOfPlaneType		= (int)dr[SlopeCurveLoadTableSchema.STR_OUTOFPLANE_TYPE];
			cvld.dOutOfPlaneLength		= (double)dr[SlopeCurveLoadTableSchema.STR_OUTOFPLANE_LENGTH];
            return cvld;
        }
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // A null return means the first argument was not a T_CVLD_CS.
            T_CVLD_CS cvld = aDBdata[0] as T_CVLD_CS;
            if (cvld == null)
                return null;

            // Key goes in its own column; the record itself carries no key.
            DataRow dr                                   = _dt.NewRow();
            dr[SlopeCurveLoadTableSchema.STR_KEY]        = Key;
			dr[SlopeCurveLoadTableSchema.STR_LOAD_SET]	 = cvld.LsetK;         
			dr[SlopeCurveLoadTableSchema.STR_TYPE]  	 = cvld.nType;
			dr[SlopeCurveLoadTableSchema.STR_LOAD_TYPE]	 = cvld.nLoadType;
			dr[SlopeCurveLoadTableSchema.STR_DIR]  	     = cvld.nDir;
			dr[SlopeCurveLoadTableSchema.STR_CURVE]		 = cvld.CurvK;
			dr[SlopeCurveLoadTableSchema.STR_LX]		 = cvld.dLX;
			dr[SlopeCurveLoadTableSchema.STR_RX]		 = cvld.dRX;
			dr[SlopeCurveLoadTableSchema.STR_P]		     = cvld.dP;
			dr[SlopeCurveLoadTableSchema.STR_M]		     = cvld.dM;
			dr[SlopeCurveLoadTableSchema.STR_LW]		 = cvld.dLW;
			dr[SlopeCurveLoadTableSchema.STR_RW]		 = cvld.dRW;
			dr[SlopeCurveLoadTableSchema.STR_OUTOFPLANE] = cvld.bConsiderOutOfPlane;
			dr[SlopeCurveLoadTableSchema.STR_OUTOFPLANE_TYPE] = cvld.nOutOfPlaneType;
			dr[SlopeCurveLoadTableSchema.STR_OUTOFPLANE_LENGTH] = cvld.dOutOfPlaneLength;

            return dr;
        }
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
			// Type, load type, the out-of-plane flag and the out-of-plane type drive cell enabling,
			// so changing any of them redraws the grid.
			if (colIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_TYPE))
			{
				GridManager.Refresh();						
			}
			else if (colIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_LOAD_TYPE))
			{
				GridManager.Refresh();						
			}
			else if (colIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_OUTOFPLANE))
			{
				GridManager.Refresh();						
			}
			else if (colIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_OUTOFPLANE_TYPE))
			{
				GridManager.Refresh();
			}
        }
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
			// Hidden columns are left untouched, skipping even the base styling.
			if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);

            int rowHeaderCount = GridManager.GetRowHeaderCount();
            // Header rows keep the base style; only data rows go through the checks below.
            if (e.RowIndex < rowHeaderCount)
                return;

            // P is open only for a point force: Type must be V_POINT and Load Type V_FORCE. For a
            // row with Type 0 and Load Type 1, the Type check passes but 1 is not V_FORCE, so P is
            // disabled.
            if (e.ColIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_P))
            {
				object objType = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_TYPE);
				// Anything but a boxed int, null included, disables the cell rather than failing
				// the cast.
				if (!(objType is int))
				{
					SetStyleDisable(e.Style);
					return;
				}
				int nType = (int)objType;
				if (nType != CTCtrlCvldType.V_POINT)
				{
					SetStyleDisable(e.Style);
					return;
				}

				object objLoadType = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_LOAD_TYPE);
				if (!(objLoadType is int))
				{
					SetStyleDisable(e.Style);
					return;
				}
				int nLoadType = (int)objLoadType;
				if (nLoadType != CTCtrlCvldLoadType.V_FORCE)
				{
					SetStyleDisable(e.Style);
					return;
				}
            }
			else if (e.ColIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_M))
			{
				// M mirrors P but needs Load Type V_MOMENT; the same Type 0, Load Type 1 row
				// leaves M editable.
				object objType = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_TYPE);
				if (!(objType is int))
				{
					SetStyleDisable(e.Style);
					return;
				}
				int nType = (int)objType;
				if (nType != CTCtrlCvldType.V_POINT)
				{
					SetStyleDisable(e.Style);
					return;
				}

				object objLoadType = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_LOAD_TYPE);
				if (!(objLoadType is int))
				{
					SetStyleDisable(e.Style);
					return;
				}
				int nLoadType = (int)objLoadType;
				if (nLoadType != CTCtrlCvldLoadType.V_MOMENT)
				{
					SetStyleDisable(e.Style);
					return;
				}
			}
			else if (e.ColIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_LW) ||
				e.ColIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_RW))
			{
				// LW and RW depend only on Type: they open for V_DISTRIBUTED and stay closed for
				// point loads whatever the load type.
				object objType = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_TYPE);
				if (!(objType is int))
				{
					SetStyleDisable(e.Style);
					return;
				}
				int nType = (int)objType;
				if (nType != CTCtrlCvldType.V_DISTRIBUTED)
				{
					SetStyleDisable(e.Style);
					return;
				}
			}
			else if (e.ColIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_OUTOFPLANE_TYPE))
			{
				// Out of Plane Type is open only while the Consider Out of Plane check box holds
				// true; a non-bool value also disables it.
				object objType = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_OUTOFPLANE);
				if (!(objType is bool))
				{
					SetStyleDisable(e.Style);
					return;
				}
				bool bflag = (bool)objType;
				if (!bflag)
				{
					SetStyleDisable(e.Style);
					return;
				}
			}
			else if (e.ColIndex == NameToModelColIndex(SlopeCurveLoadTableSchema.STR_OUTOFPLANE_LENGTH))
			{
				// Out of Plane Length needs two conditions in turn: the check box must be true,
				// and then the out-of-plane type must be exactly 1.
				object objFlag = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_OUTOFPLANE);
				if (!(objFlag is bool))
				{
					SetStyleDisable(e.Style);
					return;
				}
				bool bflag = (bool)objFlag;
				if (!bflag)
				{
					SetStyleDisable(e.Style);
					return;
				}

				object objType = GridManager.GetDataValue(e.RowIndex, SlopeCurveLoadTableSchema.STR_OUTOFPLANE_TYPE);
				if (!(objType is int))
				{
					SetStyleDisable(e.Style);
					return;
				}
				int nType = (int)objType;
				// Any other type code, or a missing one, leaves the length disabled even when the
				// check box is ticked.
				if (nType != 1)
				{
					SetStyleDisable(e.Style);
					return;
				}
			}
        }
		#endregion
    }
}
