/*
 * Describes the "NodalMass" element table as four unsigned 32-bit columns: ID, attribute, type and
 * a single node, with ID as the primary key. The attribute and type columns get their cell
 * controls from the CTCtrlFElem0D factory delegates. The captions are static fields from TM._LS,
 * fixed at type initialization.
 */
using System;
using GTS2D_adp;

namespace GarbeRex
{

    public class FElementNodalMassTableSchema : PreTableSchema
    {
        #region Fields

        public const string NAME = "NodalMass";

        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        public static readonly string STR_NODE = TM._LS("IDS_NODE");

        #endregion

        #region Constructor

        public FElementNodalMassTableSchema(PreTableSchema parent)
            : base()
        {
            Name = FElementNodalMassTableSchema.NAME;
            CommandName = string.Empty;
            DisplayName = FElementNodalMassTableSchema.NAME;
            Parent = parent;

            this.Columns = new PreColumnSchema[]{
				new PreColumnSchema( STR_ID , typeof(UInt32), false,false,false,null),
				new PreColumnSchema( STR_ATTRIBUTE ,  typeof(UInt32), false,false,false,0, new DelCreateCTCtrl(CTCtrlFElem0DAttribute.CreateInstance)),
                new PreColumnSchema( STR_TYPE ,  typeof(UInt32), true,false,false,null, new DelCreateCTCtrl(CTCtrlFElem0DType.CreateInstance)),
				new PreColumnSchema( STR_NODE ,typeof(UInt32), false,false,false,0  ),
				};

            // Primary key by position: the ID column must stay at index 0.
            this.PrimaryKeyColumn = this.Columns[0];
        }

        #endregion
    }
}
