/*
 * Holds the single parent schema for the nodal load table, with the FE and Geom layouts as its
 * inner schemas. ID_FE and ID_GEOM give their positions in InnerTableSchema, and
 * NodalLoadTableDBHelper uses the same indices to pick its tab controls.
 */
using System;
using gdbAdapter;
using GTS2D_adp;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class NodalLoadTableSchema : PreTableSchema
    {
        public const string NAME = "NodalLoadTable";
        private static NodalLoadTableSchema _instance;

        /// <summary>
        /// These must match the order of the InnerTableSchema array built in the constructor: FE
        /// first, Geom second.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        public static NodalLoadTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new NodalLoadTableSchema();
            }
            return _instance;
        }

        /// <summary>
        /// Private, so GetInstance is the only way to get an instance; CommandName becomes
        /// "NODALLOADTABLE".
        /// </summary>
        private NodalLoadTableSchema()
        {
            Name = NodalLoadTableSchema.NAME;
            CommandName = Name.ToUpper();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_NODALLOAD_TABLE");
            InnerTableSchema = new PreTableSchema[] 
            {
                new NodalLoadFETableSchema(this),
                new NodalLoadGeomTableSchema(this)
            };

            Icon = Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_NODALLOAD_TABLE");
        }
    }
}
