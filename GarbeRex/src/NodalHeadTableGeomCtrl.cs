/*
 * Edits nodal head records attached to geometry as one tab of a pre-processing table. It maps grid
 * rows to T_NDHD_CS records and back through NodalHeadGeomTableSchema column names; unlike the FE
 * tab, object type and geometry ID are both columns, so a record keeps its own object type on the
 * round trip.
 */
using System;
using System.Data;

using GTS2D_adp;

using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;

namespace GarbeRex
{
    public class NodalHeadTableGeomCtrl : TabbedPreTableCtrl
    {
		#region Public Attribute
		#endregion
		//====================================================================
		#region Constructor
        public NodalHeadTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table) :
            base(tableCtrl, schema, table)
        {           
        }
		#endregion
		//====================================================================
        #region Overrides
        protected override void InitializeStyle()
        {
            base.InitializeStyle();

			// Runs after the base style setup, then widens the Q0 column to 100.
			GridManager.GetGridModel().ColWidths[NameToModelColIndex(NodalHeadGeomTableSchema.STR_Q0)] = 100;
        }
        protected override object DataRowToDBdata(DataRow dr)
        {
			T_NDHD_CS ndhd = new T_NDHD_CS();
            // All casts unbox, so each cell must hold exactly the uint, int, double or bool being
            // cast; an empty cell throws InvalidCastException.
            ndhd.BsetK = (uint)dr[NodalHeadGeomTableSchema.STR_BOUNDARY_SET];
            ndhd.nObjectType = (int)dr[NodalHeadGeomTableSchema.STR_OBJECT_TYPE];
            ndhd.nGeomID = (uint)dr[NodalHeadGeomTableSchema.STR_ID];
            ndhd.nType = (int)dr[NodalHeadGeomTableSchema.STR_HEAD_TYPE];
            ndhd.dValue = (double)dr[NodalHeadGeomTableSchema.STR_HEAD];
            ndhd.SefcK = (uint)dr[NodalHeadGeomTableSchema.STR_FUNCTION];
            ndhd.bQ0 = (bool)dr[NodalHeadGeomTableSchema.STR_Q0];
            return ndhd;
        }
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // A first argument that is not a T_NDHD_CS gives null; an empty array throws
            // IndexOutOfRangeException.
            T_NDHD_CS ndhd = aDBdata[0] as T_NDHD_CS;
            if (ndhd == null)
                return null;

            // NewRow gives a detached row with this table's columns; it is not added to the table
            // here.
            DataRow dr = _dt.NewRow();
            dr[NodalHeadGeomTableSchema.STR_KEY] = Key;
            dr[NodalHeadGeomTableSchema.STR_BOUNDARY_SET] = ndhd.BsetK;
            dr[NodalHeadGeomTableSchema.STR_OBJECT_TYPE] = ndhd.nObjectType;
            dr[NodalHeadGeomTableSchema.STR_ID] = ndhd.nGeomID;
            dr[NodalHeadGeomTableSchema.STR_HEAD_TYPE] = ndhd.nType;
            dr[NodalHeadGeomTableSchema.STR_HEAD] = ndhd.dValue;
            dr[NodalHeadGeomTableSchema.STR_FUNCTION] = ndhd.SefcK;
            dr[NodalHeadGeomTableSchema.STR_Q0] = ndhd.bQ0;

            return dr;
        }
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // A Function column edit refreshes the grid; other columns return without action.
            if (colIndex == NameToModelColIndex(NodalHeadGeomTableSchema.STR_FUNCTION))
            {
                GridManager.Refresh();
            }
        }
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
			// Hidden columns return before the base styling runs.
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
