/*
 * Describes the column layout for nodal loads attached to geometry, selected by object type and
 * ID. It has the same load set, force, moment and function columns as the FE layout, and
 * NodalLoadTableGeomCtrl reads DataRow fields by these STR_ names.
 */
using System;
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    public class NodalLoadGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// Static readonly, so the TM._LS lookup happens once, at type initialization, and later
        /// LangUpdate calls do not change it.
        /// </summary>
        public static readonly string STR_LOAD_SET = GTS2D_adp.TM._LS("IDS_LOAD_SET");
        public static readonly string STR_OBJECT_TYPE = GTS2D_adp.TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = GTS2D_adp.TM._LS("IDS_CMD_ID");
        public static readonly string STR_FX = "FX";
        public static readonly string STR_FZ = "FZ";
        public static readonly string STR_MY = "MY";
        public static readonly string STR_FUNCTION = GTS2D_adp.TM._LS("IDS_SWX_COMM_FUNCTION_BASE");


        public NodalLoadGeomTableSchema(PreTableSchema parent)
        {
            Name = NodalLoadGeomTableSchema.NAME;
            CommandName = "";
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_GEOM");
            Parent = parent;
            // Differs from the FE layout in two columns. One is an Int32 object type column, whose
            // default is CTCtrlNodeCurvObjectType.V_CURV and whose third argument is true; the
            // other is an ID column in place of the node column.
            Columns = new PreColumnSchema[]
            { 
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null),

                new PreColumnSchema(STR_LOAD_SET, typeof(UInt32), false, 
                    false, false, 0, CTCtrlLoadSet.CreateInstance),

                new PreColumnSchema(STR_OBJECT_TYPE, typeof(Int32), true, false, false, 
                    CTCtrlNodeCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance),
                
                new PreColumnSchema(STR_ID, typeof(UInt32), false, false, false, 0),
                
                new PreColumnSchema(STR_FX, typeof(Double), false, 
                    false, false, 0.0, D_UNITSYS._FORCE),

                new PreColumnSchema(STR_FZ, typeof(Double), false, 
                    false, false, 0.0, D_UNITSYS._FORCE),
                
                new PreColumnSchema(STR_MY, typeof(Double), false, 
                    false, false, 0.0, D_UNITSYS._MOMENT),
                
                new PreColumnSchema(STR_FUNCTION, typeof(UInt32), false, false, 
                    false, 0, CTCtrlFunc.CreateInstance),
            };

            // Key must stay at index 0, because the primary key is picked by position.
            PrimaryKeyColumn = Columns[0];
            // Unlike the FE schema, this table sets AllowAddNewRow to false.
            AllowAddNewRow = false;
        }
    }
}
