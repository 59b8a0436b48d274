/*
 * Describes the top-level change-attribute table as a lazily created single instance whose two
 * inner schemas, Gmat then Spro, form its tabs. Their array order must match ID_GMAT and ID_SPRO,
 * which ChangeAttributeTableDBHelper uses to index its tab controls.
 */
using GarbeRex.Properties;
using GTS2D_adp;

namespace GarbeRex
{
    public class ChangeAttributeTableSchema : PreTableSchema
    {
        public const string NAME = "ChangeAttributeTable";
        public static readonly int ID_GMAT = 0;
        public static readonly int ID_SPRO = 1;

        private static ChangeAttributeTableSchema _instance;

        public static ChangeAttributeTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ChangeAttributeTableSchema();
            }

           return _instance; 
        }

        private ChangeAttributeTableSchema()
        {
            Name = NAME;
            // The command name is the upper-cased Name, "CHANGEATTRIBUTETABLE".
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_CMD_DISPSETTING_CHANGE_ATTR");
            InnerTableSchema = new PreTableSchema[] { new ChangeAttributeGmatTableSchema(this), new ChangeAttributeSproTableSchema(this) };
            Icon = Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_CMD_DISPSETTING_CHANGE_ATTR");
        }
    }
}
