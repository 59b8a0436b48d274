/*
 * Defines a single shared schema for the LIQCA joint stress table of 1D joint elements, setting
 * its element type, localized title, command name and result group. The frozen columns are the
 * first three from the base schema plus a part column, which the control reads to filter slots and
 * label parts. The scrolling columns are step, time and five data columns for three stresses and
 * two stiffnesses, each bound to an output component. Clone builds a separate instance, and
 * LangUpdate reapplies the title after the base refresh.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class LIQCAStressJointTableSchema : PostElemTableSchema
    {
        public const string NAME = "LIQCAStressJointTable";
        private static LIQCAStressJointTableSchema _instance;
        /// <summary>
        /// The instance is created on the first call and shared afterwards, and the check is not
        /// synchronized.
        /// </summary>
        public static LIQCAStressJointTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new LIQCAStressJointTableSchema();
            return _instance;
        }

        private LIQCAStressJointTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT;
            DisplayName = TM._LS("IDS_TB_STRS_JOIN_TABLE");
            Name = NAME;
            // The command name is NAME in upper case.
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_JOINT;
        }

        /// <summary>
        /// This returns a new object configured like the shared instance, not the instance itself.
        /// </summary>
        public override object Clone()
        {
            LIQCAStressJointTableSchema schema = new LIQCAStressJointTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            // The base language refresh runs first, then the title is re-read from its key.
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_STRS_JOIN_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {   
            PostColumnSchema[] aFreeze = base.GetColumnsInFreeze();
            // Three frozen columns come from the base, which must supply at least three, and the
            // part column is appended fourth.
            return new PostColumnSchema[] { aFreeze[0], aFreeze[1], aFreeze[2], new PostPartColumnSchema(2) };
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            // There are five data columns after step and time, each tied to one output component
            // by enum value, and time is shown with five decimals.
            return new PostColumnSchema[]{
                new PostStepColumnSchema(),
                new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
                new PostDataColumnSchema("Normal Stress", typeof(double), UPFOutputComp.UPF_COMP_LIQC_NOST_IN_SITU_EFF_YSTRESS),
                new PostDataColumnSchema("Shear Stress", typeof(double), UPFOutputComp.UPF_COMP_LIQC_SHST_IN_SITU_EFF_YSTRESS),
                new PostDataColumnSchema("Moment Stress", typeof(double), UPFOutputComp.UPF_COMP_LIQC_MOST_IN_SITU_EFF_YSTRESS),
                new PostDataColumnSchema("Stiffness Shear", typeof(double), UPFOutputComp.UPF_COMP_LIQC_STIFF_IN_SITU_EFF_YMOD),
                new PostDataColumnSchema("Stiffness Normal", typeof(double), UPFOutputComp.UPF_COMP_LIQC_STIFF_NIN_SITU_EFF_YMOD)
            };
        }
    }
}
