using gdbAdapter;
using GarbeRex.Properties;
using System;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Parent schema holding the FE and Geom tabs. It is a lazily created singleton and is not
    /// thread-safe; concurrent first calls could build two instances.
    /// </summary>
    public class DynamicNodalLoadTableSchema : PreTableSchema
    {
        #region Singleton 
        private static DynamicNodalLoadTableSchema _instance = null;
        public static DynamicNodalLoadTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new DynamicNodalLoadTableSchema();

            return _instance;
        }
        #endregion //Singleton
        /// <summary>
        /// These indices select tabs by position, so they must match the order of arrTableScheme
        /// and the order of the controls passed to DynamicNodalLoadTableDBHelper.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;
        public  const string NAME = "DynamicNodalLoadTable";

        private DynamicNodalLoadTableSchema() 
        {
            Name = DynamicNodalLoadTableSchema.NAME;
            CommandName = Name.ToUpper();
            DisplayName = _LS("IDS_TB_DYNNODALLOAD_TABLE");

            // The order must stay FE then Geom, to agree with ID_FE = 0 and ID_GEOM = 1.
            PreTableSchema[] arrTableScheme = new PreTableSchema[2] {                
                new DynamicNodalLoadFETableSchema(this),                 
                new DynamicNodalLoadGeomTableSchema(this)
            };

            InnerTableSchema = arrTableScheme;

            //Icon 
            Icon = Resources.nodetable_16;
        }
        
        /// <summary>
        /// DisplayName is re-read after a language change because the value set in the constructor
        /// was localized only once.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = _LS("IDS_TB_DYNNODALLOAD_TABLE");
        }
    }
}
