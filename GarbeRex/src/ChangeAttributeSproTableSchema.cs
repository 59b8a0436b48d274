/*
 * Defines the Spro tab of the change-attribute table. It is laid out like the Gmat tab, except for
 * its own localized before and after key strings and the CTCtrlSpro factory on the after-key
 * column. ChangeAttributeTableSproCtrl indexes DataRows by these same strings, and Columns[0]
 * (Key) is the primary key.
 */
using System.Windows.Forms;
using GTS2D_adp;

namespace GarbeRex
{
    public class ChangeAttributeSproTableSchema : PreTableSchema
    {
        public const string NAME = "Spro";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly string STR_BEFORE_KEY = TM._LS("IDS_CMD_BEFORE_KEY");
        public static readonly string STR_AFTER_KEY = TM._LS("IDS_CMD_AFTER_KEY");

        
        public ChangeAttributeSproTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_SPRO");
            Parent = parent;
			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
				new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)),
                new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_BEFORE_KEY, typeof(uint), true, false, false, 0),
				new PreColumnSchema(STR_AFTER_KEY, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlSpro.CreateInstance))
			};
			PrimaryKeyColumn = Columns[0];
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            // Only DisplayName is refreshed here; the static column-name fields keep the text
            // resolved when the type was first initialized.
            DisplayName = TM._LS("IDS_SPRO");
        }
    }
}
