/*
 * Defines the pre-processing table layout for 1D elements as a child of a given parent schema. It
 * has an ID column, attribute and type columns, and two end-node columns, all typed as unsigned
 * integers. The header strings are fetched from the language table once, when the class is first
 * used.
 */
using GTS2D_adp;

namespace GarbeRex
{
    public class LElement1DTableSchema : PreTableSchema
    {
        #region Fields (6) 

        public const string NAME = "1D";

        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// The display name equals the fixed name. The command name is left empty.
        /// </summary>
        public LElement1DTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;

            //Initialize columns
            Columns = new PreColumnSchema[]{
                new PreColumnSchema(STR_ID,  typeof(uint), false, false, false, null),
                new PreColumnSchema(STR_ATTRIBUTE,  typeof(uint), false, false, false, 0, CTCtrlLElem1DAttribute.CreateInstance),
                new PreColumnSchema(STR_TYPE,  typeof(uint), true, false, false, null, CTCtrlLElem1DType.CreateInstance),
                new PreColumnSchema(STR_NODE1,  typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_NODE2,  typeof(uint), false, false, false, 0)
            };
            // The ID column is made the primary key by position, so it must stay first in the
            // array above.
            PrimaryKeyColumn = Columns[0];
        }

        #endregion Constructors 
    }
}
