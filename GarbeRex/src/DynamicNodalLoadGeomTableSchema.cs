using gdbAdapter;
using System;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Tab for time-history nodal loads applied to curves. Unlike the FE tab it has an object-type
    /// column and no node column, and new rows cannot be added from the grid.
    /// </summary>
    public class DynamicNodalLoadGeomTableSchema : PreTableSchema
    {    
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_THLC = _LS("시간이력하중세트", "IDS_TB_DYNNODALLOAD_THLC");
        public static readonly string STR_OBJECT_TYPE = _LS("객체종류", "IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_THFC = _LS("시간이력함수","IDS_THFC");
        public static readonly string STR_DIRECTION = _LS("방향","IDS_DIRECTION");
        public static readonly string STR_ARRIVAL_TIME = _LS("도달시간","IDS_ARRIVAL_TIME");
        public static readonly string STR_SCALE_FACTOR = _LS("스케일팩터","IDS_SCALE_FACTOR");
        public  const string NAME = "Geom";

        public DynamicNodalLoadGeomTableSchema(PreTableSchema parent)
        {
            Name = DynamicNodalLoadGeomTableSchema.NAME;
            CommandName = string.Empty;
            DisplayName = _LS("IDS_CMD_GEOM");
            Parent = parent;

            // The column types must match the casts in
            // DynamicNodalLoadTableGeomCtrl.DataRowToDBdata. For example, direction is read back
            // as int and arrival time as double.
            PreColumnSchema[] Columns = new PreColumnSchema[7]{                
                new PreColumnSchema(DynamicNodalLoadGeomTableSchema.STR_KEY, typeof(UInt32), false, true, false, null)
                ,new PreColumnSchema(DynamicNodalLoadGeomTableSchema.STR_THLC, typeof(UInt32), false, false, false, 0,CTCtrlThlc.CreateInstance)                
                ,new PreColumnSchema(DynamicNodalLoadGeomTableSchema.STR_OBJECT_TYPE, typeof(Int32), true, false, false, CTCtrlNodeCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance)
                ,new PreColumnSchema(DynamicNodalLoadGeomTableSchema.STR_THFC, typeof(UInt32), false, false, false, 0,CTCtrlThfc.CreateInstance)                
                ,new PreColumnSchema(DynamicNodalLoadGeomTableSchema.STR_DIRECTION,typeof(Int32), false, false, false, 0 ,CTCtrlDirectionXZ.CreateInstance)
                ,new PreColumnSchema(DynamicNodalLoadGeomTableSchema.STR_ARRIVAL_TIME, typeof(double), false, false, false, 0.0, D_UNITSYS._TIME)
                ,new PreColumnSchema(DynamicNodalLoadGeomTableSchema.STR_SCALE_FACTOR, typeof(double), false, false, false, 0.0)
            };

            this.Columns = Columns;

            PrimaryKeyColumn = Columns[0];
            // Rows appear here only through database updates, not through a new-row line in the
            // grid.
            AllowAddNewRow = false;            
        }
    }
}
