using gdbAdapter;
using System;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Parent schema for plane strain element forces on 2D elements, with Low and High inner tabs.
    /// It is a lazily created singleton.
    /// </summary>
    public class PlaneStrainForceTableSchema : PostParentElemTableSchema
    {        
        public  const string NAME = "PlaneStrainForceTable";
        private static PlaneStrainForceTableSchema _instance = null;
        public static PlaneStrainForceTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new PlaneStrainForceTableSchema();

            return _instance;
        }
        
        private PlaneStrainForceTableSchema()
        {
            ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;

            DisplayName = _LS("IDS_TB_PLANESTRAINFORCE_TABLE");
            Name = PlaneStrainForceTableSchema.NAME;
            CommandName = Name.ToUpper();

            // The tab order sets the order of the inner tabs: Low first, then High.
            PostInnerTableSchema[] innertableSchema = new PostInnerTableSchema[2] {
                new PlaneStrainForceLowTableSchema(this),
                new PlaneStrainForceHighTableSchema(this)
            };

            InnerTableSchema = innertableSchema;

            //Icon 
            Icon = null;
            ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_INTERNAL_FORCE;
        }

        public override object Clone()
        {
            PlaneStrainForceTableSchema schema = new PlaneStrainForceTableSchema();
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = _LS("IDS_TB_PLANESTRAINFORCE_TABLE");
        }
        
        /// <summary>
        /// The frozen columns show the node reference for each row.
        /// </summary>
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aColumnSchemas = null;            
            
            {
                aColumnSchemas = new PostColumnSchema[]{
                new PostNodeColumnSchema(true,true)                    
                };
            }

            return aColumnSchemas;
        }        

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumnSchemas = null;            
            
            {
                aColumnSchemas = new PostColumnSchema[]{
                     new PostStepColumnSchema()
                };
            }
            return aColumnSchemas;
        }        
    }        
}
