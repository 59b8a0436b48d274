/*
 * Defines the FE sub-table of the draining boundary table. It has a key column used as primary
 * key, a boundary set column with its own cell control, a node column and a head value measured in
 * length units.
 */
using gdbAdapter;
using GarbeRex.Properties;

namespace GarbeRex
{
    public class DrainingFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";

        #region 생성자
        public DrainingFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_FE");
            Parent = parent;

            // Column order matters, because PrimaryKeyColumn below takes index 0, the Key column.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_BOUNDARY_SET, typeof(uint), false, false, false, 0,
                                    new DelCreateCTCtrl(CTCtrlBndrSet.CreateInstance)),
                new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_HEAD, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
            };

            PrimaryKeyColumn = Columns[0];
        }
        #endregion //생성자

        #region 컬럼 NAME
        /// <summary>
        /// These static fields are initialized before the first instance is built, so the
        /// constructor above sees them set; the localized labels are read once, at type
        /// initialization.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_BOUNDARY_SET = GTS2D_adp.TM._LS("IDS_BOUNDARY_SET");
        public static readonly string STR_NODE = GTS2D_adp.TM._LS("IDS_NODE");
        public static readonly string STR_HEAD = GTS2D_adp.TM._LS("IDS_CMD_DRAINNG_VALUE");
        #endregion //컬럼 NAME
    }
}
