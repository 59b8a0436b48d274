/*
 * Describes the change-drain-property table as one shared schema: its name, command name, display
 * name, icon and five columns, with the Key column as the primary key. The column name fields are
 * set once when the type is first used. ChangeDrainPropertyTableCtrl uses the same fields to index
 * DataRow cells, so column names and cell lookups stay in step.
 */
namespace GarbeRex
{
    using System;
    using System.Drawing;

    using gdbAdapter;
    using GTS2D_adp;
    using GarbeRex.Properties;

    public class ChangeDrainPropertyTableSchema : PreTableSchema
    {
        public const string NAME = "ChangeDrainPropertyTable";
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_SURFACE = TM._LS("IDS_CMD_SURFACE_ID");
        public static readonly string STR_BEFORE_KEY = TM._LS("IDS_CMD_BEFORE_ID");
        public static readonly string STR_AFTER_KEY = TM._LS("IDS_CMD_AFTER_ID");

        private static ChangeDrainPropertyTableSchema _instance;

        public static ChangeDrainPropertyTableSchema GetInstance()
        {
            // Created on the first call; later calls return the same instance.
            if (_instance == null)
            {
                _instance = new ChangeDrainPropertyTableSchema();
            }

            return _instance;
        }

        private ChangeDrainPropertyTableSchema()
        {
            this.Name = NAME;
            // The upper-cased Name, "CHANGEDRAINPROPERTYTABLE".
            this.CommandName = this.Name.ToUpper();
            this.DisplayName = TM._LS("IDS_CMD_CHNGDRPO_DPRO");

            #region ChangeDrainPropertyTable 열을 정의한다.
            PreColumnSchema[] aSchemaColumns = new PreColumnSchema[5];
            aSchemaColumns[0] = new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null);
            // The boundary-set column also gets a DelCreateCTCtrl delegate wrapping
            // CTCtrlBndrSet.CreateInstance.
            aSchemaColumns[1] = new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance));
            aSchemaColumns[2] = new PreColumnSchema(STR_SURFACE, typeof(uint), true, false, false, 0);
            aSchemaColumns[3] = new PreColumnSchema(STR_BEFORE_KEY, typeof(uint), true, false, false, 0);
            aSchemaColumns[4] = new PreColumnSchema(STR_AFTER_KEY, typeof(uint), false, false, false, 0);
            this.Columns = aSchemaColumns;
            this.PrimaryKeyColumn = this.Columns[0];
            #endregion
            this.Icon = Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            // Only DisplayName is fetched again here; the STR_ column names keep the values read
            // when the type was initialized.
            DisplayName = TM._LS("IDS_CMD_CHNGDRPO_DPRO");
        }
    }
}
