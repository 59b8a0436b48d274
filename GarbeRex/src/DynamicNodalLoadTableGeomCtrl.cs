using GarbeRex;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using System;
using System.Data;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Grid control for the Geom tab. It converts between grid rows and curve-based T_THNL_CS
    /// records.
    /// </summary>
    public class DynamicNodalLoadTableGeomCtrl : TabbedPreTableCtrl
    {

        public DynamicNodalLoadTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table) { }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_THNL_CS dycase = new T_THNL_CS();
            // The row has no geometry column, so nGeomID (the curve) comes from the stored record
            // of the row's key.
            GTS2D_adp.DBAdapter.GetDocPoint().dynaAdapter.GetThnl((UInt32)dr[DynamicNodalLoadGeomTableSchema.STR_KEY], dycase);

            dycase.ThlcK = (UInt32)dr[DynamicNodalLoadGeomTableSchema.STR_THLC];
            // The object type is taken from the cell, unlike the FE tab.
            dycase.nObjectType = (int)dr[DynamicNodalLoadGeomTableSchema.STR_OBJECT_TYPE];
            dycase.ThfcK = (UInt32)dr[DynamicNodalLoadGeomTableSchema.STR_THFC];
            dycase.nDirection = (int)dr[DynamicNodalLoadGeomTableSchema.STR_DIRECTION];
            dycase.dArrivalTime = (double)dr[DynamicNodalLoadGeomTableSchema.STR_ARRIVAL_TIME];
            dycase.dScaleFactor = (double)dr[DynamicNodalLoadGeomTableSchema.STR_SCALE_FACTOR];

            return dycase;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_THNL_CS dyloadCase = aDBdata[0] as T_THNL_CS;

            if (dyloadCase == null)
                return null;

            DataRow dr = _dt.NewRow();

            dr[DynamicNodalLoadGeomTableSchema.STR_KEY] = Key;
            dr[DynamicNodalLoadGeomTableSchema.STR_THLC] = dyloadCase.ThlcK;
            // The stored object type is not copied. Every row shows V_CURV, the only type
            // UpdateTable sends to this tab.
            dr[DynamicNodalLoadGeomTableSchema.STR_OBJECT_TYPE] = CTCtrlNodeCurvObjectType.V_CURV;
            dr[DynamicNodalLoadGeomTableSchema.STR_THFC] = dyloadCase.ThfcK;
            dr[DynamicNodalLoadGeomTableSchema.STR_DIRECTION] = dyloadCase.nDirection;
            dr[DynamicNodalLoadGeomTableSchema.STR_ARRIVAL_TIME] = dyloadCase.dArrivalTime;
            dr[DynamicNodalLoadGeomTableSchema.STR_SCALE_FACTOR] = dyloadCase.dScaleFactor; 

            return dr;
        }
    }
}
