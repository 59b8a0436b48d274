using System.Windows.Forms;

using BCGSoft.Controls.TabStrip;
using MAF.UI.Forms.Grid;

using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    /// <summary>
    /// 데이터테이블 TabControl
    /// </summary>
    public class PlaneStrainSeepageTableCtrl : PostParentElemTableCtrl
    {
        /// <summary>
        /// // ctor
        /// </summary>
        public PlaneStrainSeepageTableCtrl(PostTableSchema schema, TabControlEx tabControl)
            : base(schema, tabControl)
        {
        }
    }
}
