/*
 * Describes the "Joint" element table: ID, attribute and type columns followed by six node
 * columns, with ID as the primary key. As in the 2D table, the type column is Int32 while every
 * other column is UInt32. Attribute and type have factory delegates for their cell controls. The
 * captions are static fields from TM._LS, fixed at type initialization.
 */
using System;
using GTS2D_adp;

namespace GarbeRex
{

    public class FElementJointTableSchema : PreTableSchema
    {
        #region Fields

        public const string NAME = "Joint";

        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
        public static readonly string STR_NODE3 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3");
        public static readonly string STR_NODE4 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4");
        public static readonly string STR_NODE5 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE5");
        public static readonly string STR_NODE6 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE6");

        #endregion

        #region Constructor

        public FElementJointTableSchema(PreTableSchema parent)
            : base()
        {
            Name = FElementJointTableSchema.NAME;
            CommandName = string.Empty;
            DisplayName = FElementJointTableSchema.NAME;
            Parent = parent;

            // Six node columns, NODE1 through NODE6, follow the type column, each unsigned 32-bit
            // with a trailing value of 0.
            this.Columns = new PreColumnSchema[]{
				new PreColumnSchema(STR_ID, typeof(UInt32), false,false,false,null),
                new PreColumnSchema(STR_ATTRIBUTE,  typeof(UInt32), false,false,false,0, new DelCreateCTCtrl(CTCtrlFElemJointAttribute.CreateInstance)),
                new PreColumnSchema(STR_TYPE, typeof(Int32), false,false,false,null, new DelCreateCTCtrl(CTCtrlFElemJointType.CreateInstance)),
				new PreColumnSchema(STR_NODE1, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE2, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE3, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE4, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE5, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE6, typeof(UInt32), false,false,false,0),
				};

            // The primary key is the first column, so the ID column must stay first.
            this.PrimaryKeyColumn = this.Columns[0];
        }

        #endregion
    }
}
