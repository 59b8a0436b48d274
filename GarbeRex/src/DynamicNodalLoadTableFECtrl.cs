using GarbeRex;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using System;
using System.Data;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Grid control for the FE tab. It converts between grid rows and node-based T_THNL_CS records.
    /// </summary>
    public class DynamicNodalLoadTableFECtrl : TabbedPreTableCtrl
    {

        public DynamicNodalLoadTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table) { }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_THNL_CS dycase = new T_THNL_CS();

            // Each direct cast throws if the cell holds DBNull or a different boxed type, so the
            // column types in DynamicNodalLoadFETableSchema must match these casts.
            dycase.ThlcK = (UInt32)dr[DynamicNodalLoadFETableSchema.STR_THLC];
            // The object type is forced to node here. This is what makes UpdateTable route the
            // record back to this tab.
            dycase.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            dycase.nGeomID = (UInt32)dr[DynamicNodalLoadFETableSchema.STR_NODE];
            dycase.ThfcK = (UInt32)dr[DynamicNodalLoadFETableSchema.STR_THFC];
            dycase.nDirection = (int)dr[DynamicNodalLoadFETableSchema.STR_DIRECTION];
            dycase.dArrivalTime = (double)dr[DynamicNodalLoadFETableSchema.STR_ARRIVAL_TIME];
            dycase.dScaleFactor = (double)dr[DynamicNodalLoadFETableSchema.STR_SCALE_FACTOR];

            return dycase;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            // Only the first element of aDBdata is used. A non-THNL argument returns null.
            T_THNL_CS dyloadCase = aDBdata[0] as T_THNL_CS;

            if (dyloadCase == null)
                return null;

            DataRow dr = _dt.NewRow();

            dr[DynamicNodalLoadFETableSchema.STR_KEY] = Key;
            dr[DynamicNodalLoadFETableSchema.STR_THLC] = dyloadCase.ThlcK;
            dr[DynamicNodalLoadFETableSchema.STR_NODE] = dyloadCase.nGeomID;
            dr[DynamicNodalLoadFETableSchema.STR_THFC] = dyloadCase.ThfcK;
            dr[DynamicNodalLoadFETableSchema.STR_DIRECTION] = dyloadCase.nDirection;
            dr[DynamicNodalLoadFETableSchema.STR_ARRIVAL_TIME] = dyloadCase.dArrivalTime;
            dr[DynamicNodalLoadFETableSchema.STR_SCALE_FACTOR] = dyloadCase.dScaleFactor;

            return dr;
        }
    }
}
