using gdbAdapter;
using System;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Tab for time-history nodal loads applied directly to mesh nodes. Rows map to T_THNL_CS with
    /// the object type fixed to node.
    /// </summary>
    public class DynamicNodalLoadFETableSchema : PreTableSchema
    {
        /// <summary>
        /// The key column holds the database key. It is the primary key set below, so the
        /// Columns[0] lookup depends on this staying first.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_THLC = _LS("IDS_TB_DYNNODALLOAD_THLC");
        public static readonly string STR_NODE = _LS("IDS_NODE");
        public static readonly string STR_THFC = _LS("IDS_THFC");
        public static readonly string STR_DIRECTION = _LS("IDS_DIRECTION");
        public static readonly string STR_ARRIVAL_TIME = _LS("IDS_ARRIVAL_TIME");
        public static readonly string STR_SCALE_FACTOR = _LS("IDS_SCALE_FACTOR");
        public  const string NAME = "FE";

        public DynamicNodalLoadFETableSchema(PreTableSchema parent)
        {

            Name = DynamicNodalLoadFETableSchema.NAME;
            CommandName = string.Empty;
            DisplayName = _LS("IDS_CMD_FE");
            Parent = parent;

            // Column names double as DataRow field names in DynamicNodalLoadTableFECtrl, so the
            // column types here must match the casts made there: UInt32 for keys and node, Int32
            // for direction, double for time and scale.
            PreColumnSchema[] Columns = new PreColumnSchema[7]{
                new PreColumnSchema(DynamicNodalLoadFETableSchema.STR_KEY, typeof(UInt32), false, true, false, null)
                ,new PreColumnSchema(DynamicNodalLoadFETableSchema.STR_THLC, typeof(UInt32), false, false, false, 0, CTCtrlThlc.CreateInstance)                
                ,new PreColumnSchema(DynamicNodalLoadFETableSchema.STR_NODE, typeof(UInt32), false, false, false, 0)
                ,new PreColumnSchema(DynamicNodalLoadFETableSchema.STR_THFC, typeof(UInt32), false, false, false, 0,CTCtrlThfc.CreateInstance)
                ,new PreColumnSchema(DynamicNodalLoadFETableSchema.STR_DIRECTION, typeof(Int32), false, false, false, 0,CTCtrlDirectionXZ.CreateInstance)
                ,new PreColumnSchema(DynamicNodalLoadFETableSchema.STR_ARRIVAL_TIME, typeof(double), false, false, false, 0.0, D_UNITSYS._TIME)
                ,new PreColumnSchema(DynamicNodalLoadFETableSchema.STR_SCALE_FACTOR, typeof(double), false, false, false, 0.0)
            };

            // Assigning the local array hides no state: the local is named Columns, and
            // this.Columns is the property that is set.
            this.Columns = Columns;
            PrimaryKeyColumn = Columns[0];
        }
    }
}
