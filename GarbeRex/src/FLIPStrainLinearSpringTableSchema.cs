/*
 * Defines a single shared schema for the strain table of 1D FLIP linear spring elements, covering
 * its element type, localized title, command name and result group. The frozen columns are the
 * first three from the base schema plus a part column, and the scrolling columns are step, time
 * and three data columns bound to spring output components. Clone gives a new instance rather than
 * the shared one, and LangUpdate re-reads the title after the base has refreshed.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStrainLinearSpringTableSchema : PostElemTableSchema
    {
        public const string NAME = "FLIPStrainLinearSpringTable";
        private static FLIPStrainLinearSpringTableSchema _instance;
        /// <summary>
        /// The instance is created on the first call and reused afterwards, and the check is not
        /// synchronized.
        /// </summary>
        public static FLIPStrainLinearSpringTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new FLIPStrainLinearSpringTableSchema();
            return _instance;
        }

        private FLIPStrainLinearSpringTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_LSPRING;
            DisplayName = TM._LS("IDS_TB_STRN_LSPR_TABLE");
            Name = NAME;
            // The command name is always the upper-case form of NAME.
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_LINEAR_SPRING;
        }

        /// <summary>
        /// A fresh object built by the private constructor, so it carries the same settings as the
        /// shared instance but is a separate object.
        /// </summary>
        public override object Clone()
        {
            FLIPStrainLinearSpringTableSchema schema = new FLIPStrainLinearSpringTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            // The base runs first, then the title key is looked up again so that the display name
            // follows the current language.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_STRN_LSPR_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aFreeze = base.GetColumnsInFreeze();
            // The base is expected to return at least three frozen columns, and the part column is
            // appended as the fourth.
            return new PostColumnSchema[] { aFreeze[0], aFreeze[1], aFreeze[2], new PostPartColumnSchema(2) };
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // Time is formatted to five decimals, and each data column is tied to one output
            // component by its enum value.
            return new PostColumnSchema[]{
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Disp diff-X", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRS_DX_sp),
                new PostDataColumnSchema("Disp diff-Z", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRS_DZ_sp),
                new PostDataColumnSchema("Rotation ang", typeof(double), UPFOutputComp.UPF_COMP_FLIPSPRS_RY_sp)
            };
        }
    }
}
