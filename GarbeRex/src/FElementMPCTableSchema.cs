/*
 * Describes the "MPC" element table: ID, attribute and type columns, one node column, and a node
 * list column, with ID as the primary key. The node list is the only string column, and its
 * trailing value is the text "0" rather than a number. The captions are static fields from TM._LS,
 * fixed at type initialization.
 */
using System;
using GTS2D_adp;

namespace GarbeRex
{
    public class FElementMPCTableSchema : PreTableSchema
    {
        #region Fields

        public const string NAME = "MPC";

        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        public static readonly string STR_NODE = TM._LS("IDS_NODE");
        public static readonly string STR_NODE_LIST = TM._LS("IDS_CMD_NODE_LIST");

        #endregion

        #region Constructor

        public FElementMPCTableSchema(PreTableSchema parent)
            : base()
        {
            Name = FElementMPCTableSchema.NAME;
            CommandName = string.Empty;
            DisplayName = FElementMPCTableSchema.NAME;
            Parent = parent;

            this.Columns = new PreColumnSchema[]{
				new PreColumnSchema( STR_ID , typeof(UInt32), false,false,false,null),
				new PreColumnSchema( STR_ATTRIBUTE ,  typeof(UInt32), false,false,false,0, new DelCreateCTCtrl(CTCtrlFElemMPCAttribute.CreateInstance)),
                new PreColumnSchema( STR_TYPE ,  typeof(UInt32), true,false,false,null, new DelCreateCTCtrl(CTCtrlFElemMPCType.CreateInstance)),
				new PreColumnSchema( STR_NODE ,typeof(UInt32), false,false,false,0  ),
				new PreColumnSchema( STR_NODE_LIST ,typeof(string), false,false,false,"0"  ),
				};

            // The primary key is taken by position, so ID must remain the first column.
            this.PrimaryKeyColumn = this.Columns[0];
        }

        #endregion
    }
}
