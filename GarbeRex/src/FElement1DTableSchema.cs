/*
 * Describes the "1D" element table as five unsigned 32-bit columns: ID, attribute, type and two
 * node columns, with ID as the primary key. The captions are static fields set from TM._LS once,
 * when the class is first used, and are shared by every instance. The attribute and type columns
 * also carry a factory delegate for their cell controls.
 */
using System;
using GTS2D_adp;

namespace GarbeRex
{

    public class FElement1DTableSchema : PreTableSchema
    {
        #region Fields

        public const string NAME = "1D";

        /// <summary>
        /// Being static readonly, these keep whatever TM._LS returned at type initialization; later
        /// changes are not picked up.
        /// </summary>
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");

        #endregion

        #region Constructor

        public FElement1DTableSchema(PreTableSchema parent)
            : base()
        {
            Name = FElement1DTableSchema.NAME;
            CommandName = string.Empty;
            DisplayName = FElement1DTableSchema.NAME;
            Parent = parent;

            this.Columns = new PreColumnSchema[]{
				new PreColumnSchema( STR_ID , typeof(UInt32), false,false,false,null ),
				new PreColumnSchema( STR_ATTRIBUTE ,  typeof(UInt32), false,false,false,0, new DelCreateCTCtrl(CTCtrlFElem1DAttribute.CreateInstance)),
                new PreColumnSchema( STR_TYPE ,  typeof(UInt32), true,false,false,null, new DelCreateCTCtrl(CTCtrlFElem1DType.CreateInstance)),
				new PreColumnSchema( STR_NODE1 , typeof(UInt32), false,false,false,0 ),
				new PreColumnSchema( STR_NODE2 , typeof(UInt32), false,false,false,0 ),
				};

            // The ID column must stay first in the array, since the primary key is taken by
            // position.
            this.PrimaryKeyColumn = this.Columns[0];
        }

        #endregion
    }
}
