/*
 * Describes the linear-plane stress table for 2D elements, with one shared instance created on
 * first request and clones built fresh. Columns are split into a frozen part and a scrolling part.
 * The frozen part holds the first three base columns plus a node column, and the scrolling part
 * holds step, time and nine stress components. Each data column is bound to an output component
 * code, and display names are refreshed when the language changes.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class LIQCAStressLinearPlaneTableSchema : PostElemTableSchema
    {
        /// <summary>
        /// The first call creates the instance; later calls return the same one.
        /// </summary>
        public static LIQCAStressLinearPlaneTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new LIQCAStressLinearPlaneTableSchema();

            return _instance;
        }

        LIQCAStressLinearPlaneTableSchema()
        {
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            this.DisplayName = TM._LS("IDS_CMD_LIQCA_PSTR_TB");
            this.Name = NAME;
            // base.Name reads the name assigned just above, so the command name becomes
            // LIQCASTRESSLINEARPLANETABLE if Name is a plain property.
            this.CommandName = base.Name.ToUpper();
            this.Icon = null;
            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_LIQCA_STRESS_LINEAR_PLANE;
        }

        public override object Clone()
        {
            LIQCAStressLinearPlaneTableSchema schema = new LIQCAStressLinearPlaneTableSchema();

            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();

            base.DisplayName = TM._LS("IDS_CMD_LIQCA_PSTR_TB");
        }
        
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Expects the base to return at least three frozen columns; indexes 0 to 2 are copied
            // as they are.
            PostColumnSchema[] tableCols = base.GetColumnsInFreeze();

            return new PostColumnSchema[] 
            { 
                tableCols[ 0 ], 
                tableCols[ 1 ], 
                tableCols[ 2 ],
                new PostNodeColumnSchema(true, false)
            };
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema( "Time", TM._LS("IDS_TIME"), typeof(double), ".00000" ),
                new PostDataColumnSchema("SX", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_X),
                new PostDataColumnSchema("SZ", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_Z),
                new PostDataColumnSchema("SY", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_Y),
                new PostDataColumnSchema("SXZ", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_XZ),
                new PostDataColumnSchema("SZ-SX", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_ZX),
                new PostDataColumnSchema("SM", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_MN),
                new PostDataColumnSchema("IEPWP", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_PWP),
                new PostDataColumnSchema("TAUMAX", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_TMAX),
                new PostDataColumnSchema("EHTA", typeof(double), gdbAdapter.UPFOutputComp.P_LIQCA_STRS_PLAN_EHTA), 
            };
        }

        private static LIQCAStressLinearPlaneTableSchema _instance;
        public const string NAME = "LIQCAStressLinearPlaneTable";
    }
}
