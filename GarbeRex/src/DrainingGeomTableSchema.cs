/*
 * Defines the geometry sub-table of the draining boundary table, with key, boundary set, object
 * type, ID and head columns, where rows cannot be added directly.
 */
using gdbAdapter;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class DrainingGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";

        #region 생성자
        public DrainingGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            // The object type column defaults to CTCtrlNodeCurvObjectType.V_CURV and uses its own
            // cell control, and the head column is in length units.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0,
                                    new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false,
                                    CTCtrlNodeCurvObjectType.V_CURV,
                                    new DelCreateCTCtrl(CTCtrlNodeCurvObjectType.CreateInstance)),
                new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_HEAD, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
            };

            // Index 0 is the Key column, used as primary key.
            PrimaryKeyColumn = Columns[0];
            // New rows cannot be added in the grid for this sub-table, while the FE sub-table
            // leaves this setting as inherited.
            AllowAddNewRow = false;
        }
        #endregion //생성자

        #region 컬럼 NAME
        /// <summary>
        /// Initialized before any instance is built, so the constructor above sees these labels;
        /// they are read once, at type initialization.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = GTS2D_adp.TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_OBJECT_TYPE = GTS2D_adp.TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = GTS2D_adp.TM._LS("IDS_CMD_ID");
        public static readonly string STR_HEAD = GTS2D_adp.TM._LS("IDS_CMD_DRAINNG_VALUE");
        #endregion //컬럼 NAME
    }
}
