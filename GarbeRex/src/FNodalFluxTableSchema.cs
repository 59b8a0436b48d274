/*
 * Describes the nodal flux input table as a parent schema with two tabbed inner schemas, one for
 * finite-element nodes and one for geometry objects. Each inner schema lists typed columns with
 * defaults and, where needed, a cell-type factory or a flow-rate unit, and uses its first column,
 * Key, as the primary key. The parent is created lazily on the first GetInstance call and then
 * reused. Its inner tabs are ordered to match ID_FE and ID_GEOM.
 */
using System;

using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class FNodalFluxFETableSchema : PreTableSchema
    {
        #region STATIC FIELD AND PROPERTY
        public const string NAME = "FE";

        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// Column headings come from TM._LS during static initialization, so they take the language
        /// active when the type is first used.
        /// </summary>
        public static readonly string STR_LOAD_SET  = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_NODE = TM._LS("IDS_NODE");
        public static readonly string STR_VALUE = TM._LS("IDS_CMS_POST_PROBE_VALUE");
        #endregion STATIC
        public FNodalFluxFETableSchema(PreTableSchema parent)
            : base()
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");
            Parent = parent;

            // The Key column is uint with no default value; the load-set cell is edited through
            // CTCtrlLoadSet, and the value column is a double tagged with the flow-rate unit.
            Columns = new PreColumnSchema[]{
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0U, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, 0U),
                new PreColumnSchema(STR_VALUE, typeof(double), false, false, false, 0.0, D_UNITSYS._FLOWRATE),
            };

            // Key must stay first in Columns, because the primary key is taken by index.
            PrimaryKeyColumn = Columns[0];
        }
    }
    public class FNodalFluxGeomTableSchema : PreTableSchema
    {
        #region STATIC FIELD AND PROPERTY
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET  = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_VALUE = TM._LS("IDS_CMS_POST_PROBE_VALUE");
        #endregion STATIC
        public FNodalFluxGeomTableSchema(PreTableSchema parent)
            : base()
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            // The object-type column is an int that defaults to CTCtrlNodeCurvObjectType.V_CURV
            // and is edited through that combo control; the other columns mirror the FE tab.
            Columns = new PreColumnSchema[]{
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0U, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlNodeCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance),
                new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0U),
                new PreColumnSchema(STR_VALUE, typeof(double), false, false, false, 0.0, D_UNITSYS._FLOWRATE),
            };

            PrimaryKeyColumn = Columns[0];

            // Turns off the new-row entry for the geometry tab only; the FE tab keeps its default.
            AllowAddNewRow = false;
        }
    }

    public class FNodalFluxTableSchema : PreTableSchema
    {
        #region Singleton
        public const string NAME = "FNodalFluxTable";

        private static FNodalFluxTableSchema _instance = null;
        /// <summary>
        /// Creates the schema on the first call and returns the same object afterwards.
        /// </summary>
        public static FNodalFluxTableSchema GetInstance()
        {
            if(_instance == null)
            {
                _instance = new FNodalFluxTableSchema();
            }

            return _instance;
        }
        #endregion Singleton

        #region STATIC FIELD AND PROPERTY
        /// <summary>
        /// Positions in InnerTableSchema: index 0 is the FE tab and index 1 is the geometry tab,
        /// matching the array built in the constructor.
        /// </summary>
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;
        #endregion STATIC FIELD AND PROPERTY

        private FNodalFluxTableSchema() : base()
        {
            Name = NAME;
            // Gives "FNODALFLUXTABLE".
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_NODALFLUX_TABLE");

            InnerTableSchema = new PreTableSchema[] { new FNodalFluxFETableSchema(this), new FNodalFluxGeomTableSchema(this) };

            Icon = Resources.nodetable_16;
        }
       

        public override void LangUpdate()
        {
            base.LangUpdate();

            // Re-reads the localized title after the base update, so a language switch renames the
            // table.
            DisplayName = TM._LS("IDS_TB_NODALFLUX_TABLE");
        }
    }
}
