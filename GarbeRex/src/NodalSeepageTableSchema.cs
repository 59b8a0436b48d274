using gdbAdapter;
using GTS2D_adp;
using System;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Post-processing table of nodal seepage results for each selected step. It is a lazily
    /// created singleton, but Clone returns a fresh instance.
    /// </summary>
    public class NodalSeepageTableSchema : PostNodeTableSchema
    {
        public  const string NAME = "NodalSeepageTable";
        private static NodalSeepageTableSchema _instance = null;
        public static NodalSeepageTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new NodalSeepageTableSchema();
            return _instance;
        }

        private NodalSeepageTableSchema()
            : base()
        {
            DisplayName = _LS("IDS_TB_NODALSEEPAGE_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_NODE_SEEP_FLUX;
        }

        public override object Clone()
        {
            NodalSeepageTableSchema schema = new NodalSeepageTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = _LS("IDS_TB_NODALSEEPAGE_TABLE");
        }

        /// <summary>
        /// These data columns must follow the order of aValue in NodalSeepageTableCtrl: total head,
        /// water pressure, pressure, then flux.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();                      
            PostColumnSchema[] aColumnSchemas = null;

            {
                aColumnSchemas = new PostColumnSchema[]{
                    new PostStepColumnSchema()
                   ,new PostColumnSchema("Time", _LS("IDS_TIME"), typeof(double), ".00000")
                    ,new PostDataColumnSchema(_LS("IDS_TB_NODALSEEPAGE_TOTALHEAD"), typeof(double), UPFOutputComp.UPFNodeSepgTheta)
                    ,new PostDataColumnSchema(_LS("IDS_TB_NODALSEEPAGE_WATERPRESSURE"), typeof(double), UPFOutputComp.UPFNodeSepgH)
                    ,new PostDataColumnSchema(_LS("IDS_TB_WATERPRESSURE"), typeof(double), UPFOutputComp.UPFNodeSepgP)
                    ,new PostDataColumnSchema(_LS("IDS_TB_NODALSEEPAGE_FLUX"), typeof(double), UPFOutputComp.UPFNodeSepgQ)
                };
            }

            return aColumnSchemas;
        }         
    }
}
