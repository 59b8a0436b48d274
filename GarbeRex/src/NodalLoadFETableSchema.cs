/*
 * Describes the column layout for nodal loads placed on finite-element nodes: a key, a load set, a
 * node, FX and FZ forces, an MY moment and a function reference. The STR_ strings are the column
 * names here and are also the DataRow field names that NodalLoadTableFECtrl reads and writes.
 */
using System;
using gdbAdapter;

namespace GarbeRex
{
    public class NodalLoadFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// This is static readonly, so TM._LS runs once, when the type is first initialized. Unlike
        /// a DisplayName refreshed in LangUpdate, this value is never read again.
        /// </summary>
        public static readonly string STR_LOAD_SET = GTS2D_adp.TM._LS("IDS_LOAD_SET");
        public static readonly string STR_NODE = GTS2D_adp.TM._LS("IDS_CMD_DISPSETTING_NODE");
        public static readonly string STR_FX = "FX";
        public static readonly string STR_FZ = "FZ";
        public static readonly string STR_MY = "MY";
        public static readonly string STR_FUNCTION = GTS2D_adp.TM._LS("IDS_SWX_COMM_FUNCTION_BASE");


        public NodalLoadFETableSchema(PreTableSchema parent)
        {
            Name = NodalLoadFETableSchema.NAME;
            CommandName = "";
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_FE");
            Parent = parent;
            // The load set and function columns also take a CreateInstance factory, FX and FZ take
            // the force unit category, and MY takes the moment category.
            Columns = new PreColumnSchema[]
            { 
                new PreColumnSchema(STR_KEY, typeof(UInt32), false, true, false, null),

                new PreColumnSchema(STR_LOAD_SET, typeof(UInt32), false, 
                    false, false, 0, CTCtrlLoadSet.CreateInstance),
                    
                new PreColumnSchema(STR_NODE, typeof(UInt32), false, false, false, 0),

                new PreColumnSchema(STR_FX, typeof(Double), false, 
                    false, false, 0.0, D_UNITSYS._FORCE),

                new PreColumnSchema(STR_FZ, typeof(Double), false, 
                    false, false, 0.0, D_UNITSYS._FORCE),
                
                new PreColumnSchema(STR_MY, typeof(Double), false, 
                    false, false, 0.0, D_UNITSYS._MOMENT),
                
                new PreColumnSchema(STR_FUNCTION, typeof(UInt32), false, false, 
                false, 0, CTCtrlFunc.CreateInstance),
            };

            // The primary key is taken by position, so Key must stay the first entry in Columns.
            PrimaryKeyColumn = Columns[0];
        }
    }
}
