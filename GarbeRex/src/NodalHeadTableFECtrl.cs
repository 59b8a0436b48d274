/*
 * Edits nodal head records set on FE nodes as one tab of a pre-processing table. DataRowToDBdata
 * turns a grid row into a T_NDHD_CS for saving, and DBDataToDataRow does the reverse for records
 * read back; both use the same NodalHeadFETableSchema column names. The object type is not a
 * column here: every record built is marked as a node.
 */
using System;
using System.Data;

using GTS2D_adp;

using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;

namespace GarbeRex
{
    public class NodalHeadTableFECtrl : TabbedPreTableCtrl
    {
		#region Public Attribute
		#endregion
		//====================================================================
		#region Constructor
        public NodalHeadTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table) :
            base(tableCtrl, schema, table)
        {           
        }
		#endregion
		//====================================================================
        #region Overrides
        protected override void InitializeStyle()
        {
            base.InitializeStyle();

            // Widens the Q0 column to 100 after the base has set up the grid styles.
            GridManager.GetGridModel().ColWidths[NameToModelColIndex(NodalHeadFETableSchema.STR_Q0)] = 100;
        }
        protected override object DataRowToDBdata(DataRow dr)
        {
			T_NDHD_CS ndhd = new T_NDHD_CS();
			// Each unboxing cast needs the cell to hold exactly that type; an empty or differently
			// typed value throws InvalidCastException.
			ndhd.BsetK    = (uint)dr[NodalHeadFETableSchema.STR_BOUNDARY_SET];
			ndhd.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
			ndhd.nGeomID = (uint)dr[NodalHeadFETableSchema.STR_NODE];
			ndhd.nType   = (int)dr[NodalHeadFETableSchema.STR_HEAD_TYPE];
			ndhd.dValue  = (double)dr[NodalHeadFETableSchema.STR_HEAD];
			ndhd.SefcK   = (uint)dr[NodalHeadFETableSchema.STR_FUNCTION];
			ndhd.bQ0     = (bool)dr[NodalHeadFETableSchema.STR_Q0];
            return ndhd;
        }
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_NDHD_CS ndhd = aDBdata[0] as T_NDHD_CS;
            // Returns null when the first argument is not a T_NDHD_CS; an empty argument array
            // throws instead.
            if (ndhd == null)
                return null;

            DataRow dr                                   = _dt.NewRow();
            dr[NodalHeadFETableSchema.STR_KEY]             = Key;
            dr[NodalHeadFETableSchema.STR_BOUNDARY_SET]    = ndhd.BsetK;
            dr[NodalHeadFETableSchema.STR_NODE]			 = ndhd.nGeomID;
            dr[NodalHeadFETableSchema.STR_HEAD_TYPE]       = ndhd.nType;
            dr[NodalHeadFETableSchema.STR_HEAD]            = ndhd.dValue;
            dr[NodalHeadFETableSchema.STR_FUNCTION]        = ndhd.SefcK;
            dr[NodalHeadFETableSchema.STR_Q0]              = ndhd.bQ0;

            return dr;
        }
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Only an edit in the Function column refreshes the grid; edits elsewhere do nothing
            // here.
            if (colIndex == NameToModelColIndex(NodalHeadFETableSchema.STR_FUNCTION))
            {
                GridManager.Refresh();
            }
        }
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
			// Hidden columns get no styling at all, not even the base's.
			if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);

            int rowHeaderCount = GridManager.GetRowHeaderCount();
            if (e.RowIndex < rowHeaderCount)
                return;
        }
		#endregion
    }
}
