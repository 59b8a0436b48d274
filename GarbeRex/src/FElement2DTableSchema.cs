/*
 * Describes the "2D" element table: ID and attribute columns, a type column, and eight node
 * columns, with ID as the primary key. Unlike the 1D table, the type column here is Int32 and its
 * third boolean argument is false. The attribute and type columns carry factory delegates for
 * their cell controls. The captions are static fields set from TM._LS once, at type
 * initialization, and are shared by every instance.
 */
using System;
using GTS2D_adp;

namespace GarbeRex
{

    public class FElement2DTableSchema : PreTableSchema
    {
        #region Fields

        public const string NAME = "2D";

        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
        public static readonly string STR_NODE3 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3");
        public static readonly string STR_NODE4 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4");
        public static readonly string STR_NODE5 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE5");
        public static readonly string STR_NODE6 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE6");
        public static readonly string STR_NODE7 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE7");
        public static readonly string STR_NODE8 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE8");
        #endregion

        #region Constructor

        public FElement2DTableSchema(PreTableSchema parent)
            : base()
        {
            Name = FElement2DTableSchema.NAME;
            CommandName = string.Empty;
            DisplayName = FElement2DTableSchema.NAME;
            Parent = parent;

            // Column order follows the static caption fields; node columns 1 to 8 are unsigned
            // 32-bit, each with a trailing value of 0.
            this.Columns = new PreColumnSchema[]{
				new PreColumnSchema( STR_ID ,typeof(UInt32), false,false,false,null),
                new PreColumnSchema(STR_ATTRIBUTE,  typeof(UInt32), false,false,false,0, new DelCreateCTCtrl(CTCtrlFElem2DAttribute.CreateInstance)),
                new PreColumnSchema(STR_TYPE, typeof(Int32), false,false,false,null, new DelCreateCTCtrl(CTCtrlFElem2DType.CreateInstance)),
				new PreColumnSchema(STR_NODE1, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE2, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE3, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE4, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE5, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE6, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE7, typeof(UInt32), false,false,false,0),
				new PreColumnSchema(STR_NODE8, typeof(UInt32), false,false,false,0),
				};

            // The ID column must stay at position 0, since the primary key is taken by index.
            this.PrimaryKeyColumn = this.Columns[0];
        }

        #endregion
    }
}
