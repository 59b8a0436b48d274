/*
 * Describes the FE tab of the temperature gradient table. Each row is one gradient on a finite
 * element, keyed by a uint Key column. The constructor names the tab, links it to the parent
 * schema and builds the columns. The STR_ constants are the column names that
 * TemperatureGradientTableFECtrl uses to read and write DataRow fields, so a rename here must stay
 * in step there.
 */
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    public class TemperatureGradientFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        /// <summary>
        /// Key, Tz, Hz, Ty and Hy are fixed strings. The other names are localized, computed once
        /// when the type is first initialised.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly string STR_TZ = "Tz";
        /// <summary>
        /// Each "use" column name is the localized "use" text followed by the name of the value it
        /// switches, Hz or Hy.
        /// </summary>
        public static readonly string STR_USE_HZ = TM._LS("IDS_CMD_USE") + "Hz";
        public static readonly string STR_HZ = "Hz";
        public static readonly string STR_TY = "Ty";
        public static readonly string STR_USE_HY = TM._LS("IDS_CMD_USE") + "Hy";
        public static readonly string STR_HY = "Hy";

        public TemperatureGradientFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_FE");
            Parent = parent;

            // Order matters, because Columns[0] becomes the primary key below. There is no object
            // type column here: the FE control always records element (0). Tz and Ty are
            // temperature values and Hz and Hy are lengths.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, (uint)0, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, (uint)0),
                new PreColumnSchema(STR_TZ, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._TEMPER),
                new PreColumnSchema(STR_USE_HZ, typeof(bool), false, false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_HZ, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
                new PreColumnSchema(STR_TY, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._TEMPER),
                new PreColumnSchema(STR_USE_HY, typeof(bool), false, false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_HY, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH)
            };

            PrimaryKeyColumn = Columns[0];
        }
    }
}
