/*
 * Adapts the base chart dialog to a post-processor grid by answering its queries about grid model,
 * columns and column styles. The answers come from a GridPostManager and a PostTableSchema. Column
 * names are resolved to grid indexes through the Tag of each column style.
 */
using System.Windows.Forms;
using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace GarbeRex
{
    /// <summary>
    /// Chart dialog.
    /// </summary>
    public class PostChartDialog : ChartDialog
    {
        private GridPostManager _gridManager;
        private PostTableSchema _schema;

        public PostChartDialog(ITableForChart tableCtrl, GridPostManager gridManager, PostTableSchema schema)
            : this(tableCtrl, gridManager, schema, null)
        {
        }

        /// <summary>
        /// The fields are set before Initialize runs, so any override below that Initialize reaches
        /// already sees the manager and schema.
        /// </summary>
        public PostChartDialog(ITableForChart tableCtrl, GridPostManager gridManager, PostTableSchema schema, GridRangeInfoList selectedColumns)
            : base(tableCtrl)
        {
            _gridManager = gridManager;
            _schema = schema;

            Initialize(selectedColumns);
        }

        protected override GridModel GetGridModel()
        {
            return _gridManager.GetGridModel();
        }

        protected override ColumnSchema[] GetColumns()
        {
            return _schema.Columns;
        }

        protected override ColumnSchema GetColumnByName(string name)
        {
            return _schema[name];
        }

        /// <summary>
        /// Scans from the first to the last grid column index inclusive and returns the first
        /// column whose style Tag equals colName, or -1 if none matches.
        /// </summary>
        protected override int ColNameToColIndex(string colName)
        {
            int last = _gridManager.GetColLastIndex();
            GridModel gridModel = _gridManager.GetGridModel();
            for(int i = _gridManager.GetColFirstIndex(); i <= last; ++i)
            {
                if(gridModel.ColStyles[i].Tag as string == colName)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Chart 생성에 사용.
        /// </summary>
        protected override GridStyleInfo GetColumnStyleInfo(int i)
        {
            // The grid index is passed through unchanged, unlike PreChartDialog, which shifts it
            // by one.
            return _gridManager.GetColumnStyleInfo(i);
        }
    }
}
