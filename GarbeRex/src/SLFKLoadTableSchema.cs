/*
 * Defines the SLFK load table's column layout as a shared schema built on demand. The columns are
 * a uint Key as primary key, load set and type columns that carry factories for their cell
 * controls, pressure values P1 and P2, and two line-key columns. New rows may be added directly in
 * the grid.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class SLFKLoadTableSchema : PreTableSchema
    {
        public static readonly string STR_KEY = "Key";
        
        /// <summary>
        /// Read once at type initialization, unlike DisplayName, which LangUpdate recomputes;
        /// STR_KEY and the P columns are fixed text.
        /// </summary>
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_TYPE = TM._LS("IDS_CMS_POST_PROBE_TYPE");
        public static readonly string STR_P1 = "P1";
        public static readonly string STR_P2 = "P2";
        public static readonly string STR_P1_KEY = "P1 Line Key";
        public static readonly string STR_P2_KEY = "P2 Line Key";


        public const string NAME = "SLFKLoadTable";

        private static SLFKLoadTableSchema _instance = null;
        public static SLFKLoadTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new SLFKLoadTableSchema();
            return _instance;
        }

        public SLFKLoadTableSchema()
        {
            Name = NAME;
            // Example: "SLFKLoadTable" becomes "SLFKLOADTABLE", which
            // TableUtil.PreTableCommandName.SLFKLoadTable stores.
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_SLFK_LOAD_TABLE");

            T_SOLD_CS defT_CS = new T_SOLD_CS();

            // The load set and type columns get delegates wrapping CreateInstance methods rather
            // than control instances, so the schema itself builds no controls.
            Columns = new GarbeRex.PreColumnSchema[]{
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlLoadSet.CreateInstance)),
                new PreColumnSchema(STR_TYPE, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlSLFKLoadType.CreateInstance)),
                new PreColumnSchema(STR_P1, typeof(double), false, false, false, 0, D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_P2, typeof(double), false, false, false, 0, D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_P1_KEY, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_P2_KEY, typeof(uint), false, false, false, 0)
            };

            PrimaryKeyColumn = Columns[0];

            AllowAddNewRow = true;

            Icon = Properties.Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_SLFK_LOAD_TABLE");
        }
    }
}
