/*
 * Describes the FLIP linear spring stress table through one shared instance bound to that element
 * type and its result group. Its frozen columns keep the first three inherited ones and add a part
 * column. The remaining columns list Step, Time and three force components.
 */
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStressLinearSpringTableSchema : PostElemTableSchema
    {
        public const string NAME = "FLIPStressLinearSpringTable";
        private static FLIPStressLinearSpringTableSchema _instance;

        /// <summary>
        /// Creates the instance on the first call and returns the same object afterward; the
        /// constructor is private.
        /// </summary>
        public static FLIPStressLinearSpringTableSchema GetInstance()
        {
            if(_instance == null)
            {
                _instance = new FLIPStressLinearSpringTableSchema();
            }

            return _instance;
        }

        private FLIPStressLinearSpringTableSchema()
            : base()
        {
            // Limits the table to elements of the 1D FLIP linear spring type.
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_LSPRING;

            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRS_LSPR_TABLE");
            Name = NAME;

            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_LINEAR_SPRING;
        }

        /// <summary>
        /// Builds a new schema rather than copying this one, so the result is not the shared
        /// instance.
        /// </summary>
        public override object Clone()
        {
            FLIPStressLinearSpringTableSchema returnCls
                = new FLIPStressLinearSpringTableSchema();

            return returnCls;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_STRS_LSPR_TABLE");
        }

        /// <summary>
        /// Keeps only the first three inherited in-freeze columns and appends
        /// PostPartColumnSchema(2); FLIPStressLinearSpringTableCtrl looks this part column up by
        /// name to filter rows.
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
        /// The force labels are fixed strings and are not localized, unlike Time.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
                {
                    new PostStepColumnSchema(),
                    new PostColumnSchema("Time", GTS2D_adp.TM._LS("IDS_TIME"), typeof(double), ".00000"),

                    new PostDataColumnSchema("Force-X", typeof(double), UPFOutputComp._RFX_ELEM_STEP_SPRG),
                    new PostDataColumnSchema("Force-Z", typeof(double), UPFOutputComp._RFZ_ELEM_STEP_SPRG),
                    new PostDataColumnSchema("Force-RY", typeof(double), UPFOutputComp._RFRY_ELEM_STEP_SPRG),
                };
        }
    }
}
