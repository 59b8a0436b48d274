/*
 * Describes the supports table as a parent schema with an FE tab at index ID_FE (0) and a Geom tab
 * at index ID_GEOM (1). GetInstance creates one instance on its first call and returns it from
 * then on. The constructor is private, so instances are made only through GetInstance.
 */
#region Using Directives
using System;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;


#endregion
namespace GarbeRex
{
    public class SupportsTableSchema : PreTableSchema
    {
        public const string NAME = "SupportsTable";
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        private static SupportsTableSchema _instance = null;

        public static SupportsTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new SupportsTableSchema();
            return _instance;
        }

        private SupportsTableSchema() 
        {
            Name = NAME;
            // This gives "SUPPORTSTABLE", the upper-case form of NAME.
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_SUPPORT_TABLE");

            // The slots are filled by the ID_FE and ID_GEOM constants, so changing either constant
            // changes which inner schema sits at which index.
            PreTableSchema[] innerTableSchema = new PreTableSchema[2];
            innerTableSchema[ID_FE] = new SupportsFETableSchema(this);
            innerTableSchema[ID_GEOM] = new SupportsGeomTableSchema(this);
            InnerTableSchema = innerTableSchema;

            Icon = GarbeRex.Properties.Resources.nodetable_16;
        }

        /// <summary>
        /// Only the top-level DisplayName is fetched again after base.LangUpdate(). The inner
        /// schemas' static readonly column names keep their type-initialisation values.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_SUPPORT_TABLE");
        }
    }
}
