/*
 * Defines the Gmat tab of the change-attribute table: five uint columns whose header strings are
 * also the DataRow keys used by ChangeAttributeTableGmatCtrl. The first column, Key, is the
 * primary key, and beyond the base call LangUpdate re-resolves only the display name.
 */
using System.Windows.Forms;
using GTS2D_adp;

namespace GarbeRex
{
    public class ChangeAttributeGmatTableSchema : PreTableSchema
    {
        public const string NAME = "Gmat";

        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// These strings are resolved once, when the type is initialized. The same text serves as
        /// the column name and as the DataRow indexer, so both sides must read these fields rather
        /// than repeat the text.
        /// </summary>
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly string STR_BEFORE_KEY = TM._LS("IDS_CMD_BEFORE_ID");
        public static readonly string STR_AFTER_KEY = TM._LS("IDS_CMD_AFTER_ID");

        
        public ChangeAttributeGmatTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_GMAT");
            Parent = parent;
			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
				new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)),
                new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, 0),
				new PreColumnSchema(STR_BEFORE_KEY, typeof(uint), true, false, false, 0),
				new PreColumnSchema(STR_AFTER_KEY, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlGmat.CreateInstance))
			};
			PrimaryKeyColumn = Columns[0];
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_GMAT");
        }
    }
}
