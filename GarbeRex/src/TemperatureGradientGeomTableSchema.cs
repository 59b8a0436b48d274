/*
 * Describes the Geom tab of the temperature gradient table: gradients placed on geometry, keyed by
 * a uint Key column. It has the same value columns as the FE tab, plus an object type combo and an
 * ID column. The constructor names the tab, links it to its parent, turns off adding new rows from
 * the grid, and sets the first column as the primary key. TemperatureGradientTableGeomCtrl reads
 * and writes rows through these STR_ names.
 */
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    public class TemperatureGradientGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        /// <summary>
        /// The object type column reuses a localized heading from the dynamic nodal load table.
        /// </summary>
        public static readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = "ID";
        public static readonly string STR_TZ = "Tz";
        public static readonly string STR_USE_HZ = TM._LS("IDS_CMD_USE") + "Hz";
        public static readonly string STR_HZ = "Hz";
        public static readonly string STR_TY = "Ty";
        public static readonly string STR_USE_HY = TM._LS("IDS_CMD_USE") + "Hy";
        public static readonly string STR_HY = "Hy";

        public TemperatureGradientGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            AllowAddNewRow = false;

            // The object type defaults to V_CURV (1) from the element/curve control, so a fresh
            // Geom row describes a curve gradient. Its combo offers only element (0) and curve
            // (1). Columns[0] must stay Key because it becomes the primary key.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, true, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, (uint)0, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlElemCurvObjectType.V_CURV, CTCtrlElemCurvObjectType.CreateInstance),
                new PreColumnSchema(STR_ID, typeof(uint), true, false, false, (uint)0),
                new PreColumnSchema(STR_TZ, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._TEMPER),
                new PreColumnSchema(STR_USE_HZ, typeof(bool), false, false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_HZ, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
                new PreColumnSchema(STR_TY, typeof(double), false, false, false, 0.0, gdbAdapter.D_UNITSYS._TEMPER),
                new PreColumnSchema(STR_USE_HY, typeof(bool), false, false, false, false, CTCtrlCheckBox.CreateInstance),
                new PreColumnSchema(STR_HY, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH)
            };

            PrimaryKeyColumn = Columns[0];
            AllowAddNewRow = false;
        }
    }
}
