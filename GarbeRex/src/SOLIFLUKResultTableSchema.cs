/*
 * Defines a single shared schema for a node displacement table, with a localized title, command
 * name and result group; unlike the element schemas, it sets no element type. It keeps the first
 * three frozen columns from the base schema, adds no part column, and adds two scrolling
 * displacement columns shown to five decimals with no step or time column. Clone returns a
 * separate instance, and LangUpdate reapplies the title after the base refresh.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class SOLIFLUKResultTableSchema : PostElemTableSchema
    {
        public const string NAME = "SOLIFLUKResultTable";
        private static SOLIFLUKResultTableSchema _instance;
        /// <summary>
        /// The instance is created on the first call and shared afterwards, and the check is not
        /// synchronized.
        /// </summary>
        public static SOLIFLUKResultTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new SOLIFLUKResultTableSchema();
            return _instance;
        }

        private SOLIFLUKResultTableSchema()
        {
            DisplayName = TM._LS("IDS_TB_SLFK_DISPLAMENT_TABLE");
            Name = NAME;
            // The command name is NAME in upper case.
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_SLFK_DISPLACEMENT;
        }

        /// <summary>
        /// This returns a new object configured the same way, not the shared instance.
        /// </summary>
        public override object Clone()
        {
            SOLIFLUKResultTableSchema schema = new SOLIFLUKResultTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            // The base language refresh runs first, then the title key is read again.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_SLFK_DISPLAMENT_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {

            PostColumnSchema[] aFreeze = base.GetColumnsInFreeze();
            // Only three frozen columns are kept, with no part column, and the base must supply at
            // least three.
            return new PostColumnSchema[]{aFreeze[0], aFreeze[1], aFreeze[2]};
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // These are plain columns, not data columns bound to output components, formatted with
            // five decimals.
            PostColumnSchema[] at = new PostColumnSchema[] { 
                new PostColumnSchema("Displacement X", typeof(double), ".00000"),
                new PostColumnSchema("Displacement Z", typeof(double), ".00000")};

            return at;
        }
    }
}
