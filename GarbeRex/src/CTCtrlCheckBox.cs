/*
 * Turns a grid cell into a checkbox column. Initialize switches the cell type on the style
 * supplied at construction, and the two property overrides fix the column as centred and 20 wide.
 * The temperature gradient schemas pass its CreateInstance factory to their boolean "use" columns.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;

namespace GarbeRex
{
    public class CTCtrlCheckBox : CellTypeCtrl
    {
        /// <summary>
        /// Factory method that the schemas pass as a column's cell-type creator, so they can build
        /// a control without calling the constructor.
        /// </summary>
        public static CTCtrlCheckBox CreateInstance(GridStyleInfo style)
        {
            return new CTCtrlCheckBox(style);
        }

        public CTCtrlCheckBox(GridStyleInfo style)
            : base(style)
        {

        }

        public override GridHorizontalAlignment HorizontalAlignment
        {
            get
            {
                return GridHorizontalAlignment.Center;
            }
        }

        public override int Width
        {
            get
            {
                return 20;
            }
        }

        public override void Initialize()
        {
            // Only the cell type changes here; no choice list or data source is needed for a
            // checkbox.
            _style.CellType = GridCellTypeName.CheckBox;
        }

        public override void Dispose()
        {
        }
    }
}
