/*
 * Defines a single shared schema for the strain table of 1D FLIP nonlinear spring elements, with
 * its element type, localized title, command name and result group. The frozen columns are the
 * base's first three plus a part column, which controls read to map slots to part numbers. The
 * scrolling columns are step, time and three data columns bound to spring output components. Clone
 * gives a new instance, and LangUpdate reapplies the title after the base refresh.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStrainNonLinearSpringTableSchema : PostElemTableSchema
    {
        public const string NAME = "FLIPStrainNonLinearSpringTable";
        private static FLIPStrainNonLinearSpringTableSchema _instance;
        /// <summary>
        /// The instance is created lazily on the first call and shared afterwards, and the check is
        /// not synchronized.
        /// </summary>
        public static FLIPStrainNonLinearSpringTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new FLIPStrainNonLinearSpringTableSchema();
            return _instance;
        }

        private FLIPStrainNonLinearSpringTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_NSPRING;
            DisplayName = TM._LS("IDS_TB_STRS_NLSPR_TABLE");
            Name = NAME;
            // The command name is derived from NAME in upper case.
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_NONLINEAR_SPRING;
        }

        /// <summary>
        /// This returns a separate object built the same way, not the shared instance.
        /// </summary>
        public override object Clone()
        {
            FLIPStrainNonLinearSpringTableSchema schema = new FLIPStrainNonLinearSpringTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            // The base refresh runs first, then the title is looked up again from its key.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_STRS_NLSPR_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aFreeze = base.GetColumnsInFreeze();
            // This keeps three columns from the base, which must supply at least that many, and
            // adds the part column as the fourth frozen column.
            return new PostColumnSchema[] { aFreeze[0], aFreeze[1], aFreeze[2], new PostPartColumnSchema(2) };
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // Each data column is bound to an output component, and time is shown with five
            // decimals.
            return new PostColumnSchema[]{
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Disp diff-n", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRST_DX_sp),
                new PostDataColumnSchema("Disp diff-s", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRST_DZ_sp),
                new PostDataColumnSchema("Rotation ang", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRST_RY_sp)
            };
        }
    }
}
