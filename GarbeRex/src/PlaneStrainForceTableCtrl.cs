/*
 * Parent control for the plane strain force tables, passing its schema and tab control straight to
 * the base.
 */
using BCGSoft.Controls.TabStrip;

namespace GarbeRex
{
    public class PlaneStrainForceTableCtrl : PostParentElemTableCtrl
    {
        public PlaneStrainForceTableCtrl(PostTableSchema schema, TabControlEx tabControl)
            : base(schema, tabControl)
        {
        }
    }
}
