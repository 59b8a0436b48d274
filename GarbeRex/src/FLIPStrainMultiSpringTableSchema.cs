/*
 * Describes the columns of the multi-spring strain table for 2D elements. It offers a lazily
 * created shared instance, a clone that builds a fresh instance, and column lists split into
 * frozen and scrolling parts. The frozen part keeps the first three base columns and adds a node
 * column. The scrolling part holds step, time and nine strain components, and the table control
 * drops the last three of these for solvers other than 7.30.
 */
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStrainMultiSpringTableSchema : PostElemTableSchema
    {
        public static FLIPStrainMultiSpringTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new FLIPStrainMultiSpringTableSchema();

            return _instance;
        }
        
        FLIPStrainMultiSpringTableSchema()
        {
            this.ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
            this.DisplayName = TM._LS("IDS_TB_STRN_MSPR_CTGS_TABLE");
            this.Name = NAME;
            // Upper-cases the name set just above, giving FLIPSTRAINMULTISPRINGTABLE when Name
            // reads back NAME.
            this.CommandName = base.Name.ToUpper();
            this.Icon = null;
            this.ResultGroup = UPFResultGroup.UPF_RESULT_GROUP_FLIP_STRAIN_MULTISPRING;
        }

        /// <summary>
        /// Returns a new instance built by the private constructor, not the one GetInstance shares.
        /// </summary>
        public override object Clone()
        {
            FLIPStrainMultiSpringTableSchema schema = new FLIPStrainMultiSpringTableSchema();

            return schema;
        }

        /// <summary>
        /// The base update runs first, then the display name is looked up again in the current
        /// language.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            base.DisplayName = TM._LS("IDS_TB_STRN_MSPR_CTGS_TABLE");
        }
        
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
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
                new PostDataColumnSchema("EPS X", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_X),
                new PostDataColumnSchema("EPS Z", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_Z),
                new PostDataColumnSchema("EPS Z-X", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_ZX),
                new PostDataColumnSchema("EPS XZ", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_XZ),
                new PostDataColumnSchema("Vol Strain", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_VL),
                new PostDataColumnSchema("Max Shr Strn", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_GM),
                new PostDataColumnSchema("Deg", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_DEG730),
                new PostDataColumnSchema("EPS1", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_EPS1_730),
                new PostDataColumnSchema("EPS3", typeof(double), gdbAdapter.UPFOutputComp.P_FLIP_STRN_MSPR_CTGS_EPS3_730), 
            };
        }

        private static FLIPStrainMultiSpringTableSchema _instance;
        public const string NAME = "FLIPStrainMultiSpringTable";
    }
}
