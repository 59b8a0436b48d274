/*
 * Defines a single shared schema for the stress table of 1D FLIP nonlinear spring elements,
 * setting its element type, localized title, command name and result group. The frozen columns are
 * the base's first three plus a part column, which controls query for slot flags and part IDs. The
 * scrolling columns are step, time and three force and moment data columns bound to output
 * components. Clone builds a separate instance, and LangUpdate re-reads the title after the base
 * refresh.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStressNonLinearSpringTableSchema : PostElemTableSchema
    {
        public const string NAME = "FLIPStressNonLinearSpringTable";
        private static FLIPStressNonLinearSpringTableSchema _instance;
        /// <summary>
        /// The shared instance is created on the first call and reused afterwards, and the check is
        /// not synchronized.
        /// </summary>
        public static FLIPStressNonLinearSpringTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new FLIPStressNonLinearSpringTableSchema();
            return _instance;
        }

        private FLIPStressNonLinearSpringTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_NSPRING;
            DisplayName = TM._LS("IDS_TB_STRN_NLSPR_TABLE");
            Name = NAME;
            // The command name is NAME in upper case.
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRESS_NONLINEAR_SPRING;
        }

        /// <summary>
        /// This returns a new object built the same way, not the shared instance.
        /// </summary>
        public override object Clone()
        {
            FLIPStressNonLinearSpringTableSchema schema = new FLIPStressNonLinearSpringTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            // The base refresh runs first, then the title is looked up again from its key.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_STRN_NLSPR_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aFreeze = base.GetColumnsInFreeze();
            // The base must return at least three frozen columns, and the part column becomes the
            // fourth.
            return new PostColumnSchema[] { aFreeze[0], aFreeze[1], aFreeze[2], new PostPartColumnSchema(2) };
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // Each data column binds a display name to one output component, and time uses five
            // decimals.
            return new PostColumnSchema[]{
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Axial Force", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRS_FN_sp),
                new PostDataColumnSchema("Shear Force", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRS_FS_sp),
                new PostDataColumnSchema("Moment", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRS_Mz_sp)
            };
        }
    }
}
