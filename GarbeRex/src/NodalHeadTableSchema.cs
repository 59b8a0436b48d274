/*
 * Defines the nodal head table as one shared schema with two inner tabs: FE at index 0 and Geom at
 * index 1, matching ID_FE and ID_GEOM.
 */
using System.Windows.Forms;

using GTS2D_adp;

namespace GarbeRex
{
    public class NodalHeadTableSchema : PreTableSchema
    {
        public const string NAME = "NodalHeadTable";
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        private static NodalHeadTableSchema _instance = null;

        /// <summary>
        /// Creates the schema on the first call and returns that same object on each later call.
        /// </summary>
        public static NodalHeadTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new NodalHeadTableSchema();
            }

            return _instance;
        }
        private NodalHeadTableSchema()
        {
            Name = NAME;
            CommandName = Name.ToUpper();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_NODALHEAD_TABLE");
            InnerTableSchema = new PreTableSchema[2] { new NodalHeadFETableSchema(this), new NodalHeadGeomTableSchema(this) };
            Icon = Properties.Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            // The display name is looked up again after the base update so it follows the current
            // language.
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_NODALHEAD_TABLE");
        }
    }
}
