/*
 * Defines the Low inner tab of a post-processing plane strain force table. The frozen columns
 * reuse the parent's first three and add a node column, and the scrolling columns show step, time
 * and the FX and FZ force components. The tab title comes from a localized string at construction
 * and again in LangUpdate, so a language switch refreshes it.
 */
using GTS2D_adp;
using gdbAdapter;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// The Low inner tab of the plane strain force table.
    /// </summary>
    public class PlaneStrainForceLowTableSchema : PostInnerElemTableSchema
    {
        public  const string NAME = "Low";

        public PlaneStrainForceLowTableSchema(PostTableSchema parent)
            : base(parent)
        {
            DisplayName = _LS("IDS_TB_LOW_ELEMENT");
            Name = NAME;
        }

        public override object Clone()
        {
            // Clone makes a new schema on the same parent instead of copying fields, so the title
            // and name are set again by the constructor.
            PlaneStrainForceLowTableSchema schema = new PlaneStrainForceLowTableSchema(Parent);
            return schema;
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = _LS("IDS_TB_LOW_ELEMENT");
        }

        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            // Reuses the parent's first three frozen columns, so the base must return at least
            // three.
            PostColumnSchema[] aParentColumnSchemas = base.GetColumnsInFreeze();

            PostColumnSchema[] aColumnSchemas = null;
            {
                    aColumnSchemas = new PostColumnSchema[]{
                    aParentColumnSchemas[0],
                    aParentColumnSchemas[1],
                    aParentColumnSchemas[2],                    
                    new PostNodeColumnSchema(true,true)
                };
            }

            return aColumnSchemas;
        }

        protected override PostColumnSchema[] GetColumnsOutFreeze()
        {
            PostColumnSchema[] aColumnSchemas = null;
            {
                    // The Time format ".00000" has no digit before the point, so a time of 0.5
                    // displays as .50000.
                    aColumnSchemas = new PostColumnSchema[]{
                    new PostStepColumnSchema()                   
                    ,new PostColumnSchema("Time", _LS("IDS_TIME"), typeof(double), ".00000")
                    ,new PostDataColumnSchema("FX", typeof(double), UPFOutputComp.P_PST_FORC_FX_HO)
                    ,new PostDataColumnSchema("FZ", typeof(double), UPFOutputComp.P_PST_FORC_FZ_HO)
                };                
            }

            return aColumnSchemas;
        }
    }
}
