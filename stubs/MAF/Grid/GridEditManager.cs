// Stand-in for the maker's grid framework: the manager of a free-form edit grid. Cells hold
// the values; its GridParam counts include row 0 and column 0, and the header rows and columns
// start at 0.
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridEditManager : GridManagerBase
    {
        internal GridEditManager(Syncfusion.Windows.Forms.Grid.GridControl grid)
            : base(grid)
        {
        }

        public override int GetRowFirstIndex()
        {
            return GetGridModel().Rows.HeaderCount;
        }

        public override int GetColFirstIndex()
        {
            return GetGridModel().Cols.HeaderCount;
        }

        public override void SetImportGridParam(GridParam param)
        {
            GridModel model = GetGridModel();
            model.BeginUpdate();
            model.RowCount = System.Math.Max(0, param.m_nRowCount - 1);
            model.ColCount = System.Math.Max(0, param.m_nColumnCount - 1);
            model.Rows.HeaderCount = System.Math.Max(0, param.m_nRowHeaderCount - 1);
            model.Cols.HeaderCount = System.Math.Max(0, param.m_nColHeaderCount - 1);
            ApplyParam(param);
            model.EndUpdate();
        }

        /// <summary>Inserts empty rows before rowIndex (after the last row when it is past it).</summary>
        public void InsertRowRange(int rowIndex, int count)
        {
            GridModel model = GetGridModel();
            if (rowIndex > model.RowCount)
                model.RowCount += count;
            else
                model.Rows.InsertRange(rowIndex, count);
        }

        /// <summary>Inserts empty columns before colIndex (after the last one when it is past it).</summary>
        public void InsertColRange(int colIndex, int count)
        {
            GridModel model = GetGridModel();
            if (colIndex > model.ColCount)
                model.ColCount += count;
            else
                model.Cols.InsertRange(colIndex, count);
        }
    }
}
