/*
 * Describes the LIQCA joint strain table through one shared instance bound to the LIQCA joint
 * element type and its result group. Its frozen columns keep the first three inherited ones and
 * add a part column. The remaining columns list Step, Time and three strain components.
 */
using gdbAdapter;

namespace GarbeRex
{
    public class LIQCAStrainJointTableSchema : PostElemTableSchema
    {
        public const string NAME = "LIQCAStrainJointTable";
        private static LIQCAStrainJointTableSchema _instance;

        /// <summary>
        /// Creates the instance on the first call and returns the same object afterward; the
        /// constructor is private.
        /// </summary>
        public static LIQCAStrainJointTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LIQCAStrainJointTableSchema();
            }

            return _instance;
        }

        private LIQCAStrainJointTableSchema()
            : base()
        {
            // Limits the table to elements of the 1D LIQCA joint type.
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT;

            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRN_JOIN_TABLE");
            Name = NAME;

            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRAIN_JOINT;
        }

        /// <summary>
        /// Builds a new schema rather than copying this one, so the result is not the shared
        /// instance.
        /// </summary>
        public override object Clone()
        {
            LIQCAStrainJointTableSchema returnCls
                = new LIQCAStrainJointTableSchema();

            return returnCls;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRN_JOIN_TABLE");
        }

        /// <summary>
        /// Keeps the first three inherited in-freeze columns and appends PostPartColumnSchema(2),
        /// which LIQCAStrainJointTableCtrl looks up by name for part filtering.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            var parentColumns = base.GetColumnsInFreeze();

            return new PostColumnSchema[]
                {
                    parentColumns[0],
                    parentColumns[1],
                    parentColumns[2],
                    new PostPartColumnSchema(2),
                };
        }

        /// <summary>
        /// The three data columns are tied to LIQCA output components and use fixed, non-localized
        /// labels.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
                {
                    new PostStepColumnSchema(),
                    new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),

                    new PostDataColumnSchema("Norm Disp Diff", typeof(double), UPFOutputComp._EFNX_EXC_LIQCA),
                    new PostDataColumnSchema("Shear Disp Diff", typeof(double), UPFOutputComp._EFSX_EXC_LIQCA),
                    new PostDataColumnSchema("Curvature", typeof(double), UPFOutputComp._EFC_EXC_LIQCA),
                };
        }
    }
}
