/*
 * Describes the High inner table of the plane strain force results, tied to a parent schema. The
 * frozen columns copy the first three base columns and add a node column built with both flags
 * true. The scrolling columns hold step, time, FX and FZ. Clone builds a new schema on the same
 * parent.
 */
namespace GarbeRex
{
    public class PlaneStrainForceHighTableSchema : PostInnerElemTableSchema
    {
        public const string NAME = "High";
        
        public PlaneStrainForceHighTableSchema( PostTableSchema parent )
            : base( parent )
        {
            base.DisplayName = GTS2D_adp.TM._LS( "IDS_TB_HIGH_ELEMENT" );
            base.Name = NAME;
        }
                
        public override object Clone()
        {
            PlaneStrainForceHighTableSchema schema = new PlaneStrainForceHighTableSchema( Parent );

            return schema;
        }

        /// <summary>
        /// The base update runs first, then the display name is looked up again.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();

            base.DisplayName = GTS2D_adp.TM._LS( "IDS_TB_HIGH_ELEMENT" );
        }
        
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] tableCols = base.GetColumnsInFreeze();

            return new PostColumnSchema[] 
            { 
                tableCols[ 0 ], 
                tableCols[ 1 ], 
                tableCols[ 2 ],
                new PostNodeColumnSchema( true, true )
            };
        }
        
        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            return new PostColumnSchema[]
            {
                new PostStepColumnSchema(),
                new PostColumnSchema( "Time", GTS2D_adp.TM._LS( "IDS_TIME" ), typeof(double), ".00000" ),
                new PostDataColumnSchema("FX", typeof(double), gdbAdapter.UPFOutputComp.P_PST_FORC_FX_HO),
                new PostDataColumnSchema("FZ", typeof(double), gdbAdapter.UPFOutputComp.P_PST_FORC_FZ_HO)
            };
        }
    }
}
