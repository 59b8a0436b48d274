/*
 * Describes the slope curve load table: its name, localized title, icon and the fifteen columns
 * the grid and the table control work from. One shared instance is built lazily by GetInstance,
 * and the STR_ names double as column names and as the keys SlopeCurveLoadTableCtrl uses to read
 * rows and find grid columns. LangUpdate re-reads the title from TM._LS.
 */
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class SlopeCurveLoadTableSchema : PreTableSchema
    {
        #region Public Static Attribute
        public const string NAME = "SlopeCurveLoadTable";
        #endregion
        //====================================================================
        #region Static Attribute
        private static SlopeCurveLoadTableSchema _instance;
        #endregion
        //====================================================================
        #region Static Method
        public static SlopeCurveLoadTableSchema GetInstance()
        {
            // Created on the first call and returned from then on.
            if (_instance == null)
                _instance = new SlopeCurveLoadTableSchema();
            return _instance;
        }
        #endregion
        //====================================================================
        #region Constructor
        private SlopeCurveLoadTableSchema()
        {
            Name = NAME;
            // The command name is the upper-cased table name, SlopeCurveLoadTable giving
            // SLOPECURVELOADTABLE.
            CommandName = Name.ToUpper();
            DisplayName = TM._LS("IDS_TB_CURVELOAD_TABLE");

            // The STR_ fields are static, so they are set before GetInstance can run this
            // constructor even though they are declared below. Column types here must match the
            // unboxing casts in SlopeCurveLoadTableCtrl: uint for Key, Load Set and Curve, int for
            // the combo-box codes, double for lengths, forces and moments, bool for the check box.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl(CTCtrlLoadSet.CreateInstance)),
                new PreColumnSchema(STR_TYPE, typeof(int), false, false, false, 0 , new DelCreateCTCtrl(CTCtrlCvldType.CreateInstance)),
                new PreColumnSchema(STR_LOAD_TYPE, typeof(int), false, false, false, 0 , new DelCreateCTCtrl(CTCtrlCvldLoadType.CreateInstance)),
                new PreColumnSchema(STR_DIR, typeof(int), false, false, false, 0 , new DelCreateCTCtrl(CTCtrlCvldDir.CreateInstance)),
                new PreColumnSchema(STR_CURVE, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_LX, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
                new PreColumnSchema(STR_RX, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
                new PreColumnSchema(STR_P, typeof(double), false, false, false, 0.0, D_UNITSYS._FORCE),
                new PreColumnSchema(STR_M, typeof(double), false, false, false, 0.0, D_UNITSYS._MOMENT),
                new PreColumnSchema(STR_LW, typeof(double), false, false, false, 0.0, D_UNITSYS._UNITFORCE),
                new PreColumnSchema(STR_RW, typeof(double), false, false, false, 0.0, D_UNITSYS._UNITFORCE),
                new PreColumnSchema(STR_OUTOFPLANE, typeof(bool), false, false, false, true, new DelCreateCTCtrl(CTCtrlCheckBox.CreateInstance)),
                new PreColumnSchema(STR_OUTOFPLANE_TYPE, typeof(int), false, false, false, 0 , new DelCreateCTCtrl(CTCtrlCvldOutOfPlaneType.CreateInstance)),
                new PreColumnSchema(STR_OUTOFPLANE_LENGTH, typeof(double), false, false, false, 0.0, D_UNITSYS._LENGTH),
            };

            // The key column is found by position, so Key has to stay first in the array.
            PrimaryKeyColumn = Columns[0];

            this.Icon = global::GarbeRex.Properties.Resources.nodetable_16;
        }
        #endregion
        //====================================================================
        #region Public Attribute
        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// Each string is at once a column name and the lookup key for rows and grid columns, so
        /// one change affects both.
        /// </summary>
        public static readonly string STR_LOAD_SET = "Load Set";
        public static readonly string STR_TYPE = "Type";
        public static readonly string STR_LOAD_TYPE = "Load Type";
        public static readonly string STR_DIR = "Direction";
        public static readonly string STR_CURVE = "Curve";
        public static readonly string STR_LX = "LX";
        public static readonly string STR_RX = "RX";
        public static readonly string STR_P = "P";
        public static readonly string STR_M = "M";
        public static readonly string STR_LW = "LW";
        public static readonly string STR_RW = "RW";
        public static readonly string STR_OUTOFPLANE = "Consider Out of Plane";
        public static readonly string STR_OUTOFPLANE_TYPE = "Out of Plane Type";
        public static readonly string STR_OUTOFPLANE_LENGTH = "Out of Plane Length";
        #endregion
        //====================================================================
        #region Method extended
        public override void LangUpdate()
        {
            // Base language handling runs first, then the title is looked up again with the same
            // resource key as the constructor.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_CURVELOAD_TABLE");
        }
        #endregion
        //====================================================================
    }
}
