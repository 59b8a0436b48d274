using gdbAdapter;
using System;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Post-processing table of seepage results on 1D elastic link elements. It is a lazily created
    /// singleton, but Clone returns a fresh instance.
    /// </summary>
    public class ElasticLinkSeepageTableSchema : PostElemTableSchema
    {
        public  const string NAME = "ElasticLinkSeepageTable";
        private static ElasticLinkSeepageTableSchema _instance = null;
        public static ElasticLinkSeepageTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new ElasticLinkSeepageTableSchema();
            return _instance;
        }

        private ElasticLinkSeepageTableSchema()
            : base()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_1D_ELINK;
            DisplayName = _LS("IDS_TB_ELASTICLINKSEEPAGE_TABLE");
            Name = NAME;
            CommandName = Name.ToUpper();
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_ELAS_CFORCE;
        }

        public override object Clone()
        {
            ElasticLinkSeepageTableSchema schema = new ElasticLinkSeepageTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = _LS("IDS_TB_ELASTICLINKSEEPAGE_TABLE");
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {            
            PostColumnSchema[] aColumnSchemas = null;

            {
                // There is no Time column here, unlike nodal seepage. The three data columns match
                // aValue[0..2] in the ctrl.
                aColumnSchemas = new PostColumnSchema[]{
                    new PostStepColumnSchema()
                    ,new PostDataColumnSchema("Vx", typeof(double), UPFOutputComp.UPFElnkSepgV1)
                    ,new PostDataColumnSchema("Gx", typeof(double), UPFOutputComp.UPFElnkSepgG1)
                    ,new PostDataColumnSchema("Cx", typeof(double), UPFOutputComp.UPFElnkSepgC1)
                };
            }

            return aColumnSchemas;
        }        
    }
}
