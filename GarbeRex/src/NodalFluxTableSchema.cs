/*
 * Describes the nodal flux table as a parent schema with two inner tab schemas: FE at index ID_FE
 * (0) and Geom at index ID_GEOM (1). GetInstance creates one shared instance on its first call and
 * returns the same instance on every later call. NodalFluxTableDBHelper uses the same two indices
 * to pick its tab controls.
 */
#region Using Directives
using System;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;


#endregion

namespace GarbeRex
{
    public class NodalFluxTableSchema : PreTableSchema
    {
        public const string NAME = "NodalFluxTable";
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;

        private static NodalFluxTableSchema _instance = null;

        public static NodalFluxTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new NodalFluxTableSchema();
            return _instance;
        }

        private NodalFluxTableSchema() 
        {
            Name = NAME;
            // This is the upper-case form of NAME, "NODALFLUXTABLE".
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_NODALFLUX_TABLE");

            // The array indices must match ID_FE and ID_GEOM, because other code finds the tabs by
            // these constants.
            PreTableSchema[] innerTableSchema = new PreTableSchema[2];
            innerTableSchema[ID_FE] = new NodalFluxFETableSchema(this);
            innerTableSchema[ID_GEOM] = new NodalFluxGeomTableSchema(this);
            InnerTableSchema = innerTableSchema;

            Icon = GarbeRex.Properties.Resources.nodetable_16;
        }

        /// <summary>
        /// Only DisplayName is refreshed here. The inner schemas' static readonly column names
        /// cannot be reassigned, so they keep the values taken at type initialisation.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_NODALFLUX_TABLE");
        }

    }
}
