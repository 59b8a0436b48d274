/*
 * Converts rows of the finite-element tab of the review-boundary table to and from T_REBN_CS
 * records, where each row names a boundary set and a node. Every record written from a row gets
 * the object type V_NODE, and that type is not shown in the row.
 */
namespace GarbeRex
{
    using GTS2D_adp;
    using gdbAdapter;
    using MAF.UI.Forms.Grid;
    using System.Data;
    using Syncfusion.Windows.Forms.Grid;

    public class ReviewBoundaryTableFECtrl : TabbedPreTableCtrl
    {
        public ReviewBoundaryTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        protected override void InitializeStyle()
        {
            base.InitializeStyle();
        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_REBN_CS rebn = new T_REBN_CS();
            // Both cells must hold boxed uint values, or the unbox throws.
            rebn.BsetK = (uint)dr[ReviewBoundaryFETableSchema.STR_BOUNDARY_SET];
            // The object type is fixed; the row holds only the set and the node ID, which is
            // stored in nGeomID.
            rebn.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            rebn.nGeomID = (uint)dr[ReviewBoundaryFETableSchema.STR_NODE];
            return rebn;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_REBN_CS DBData = aDBdata[0] as T_REBN_CS;
            if (DBData == null)
            {
                // A first argument of another type gives null; an empty array throws on the index.
                return null;
            }
            DataRow dr = _dt.NewRow();
            dr[ReviewBoundaryFETableSchema.STR_KEY] = Key;
            dr[ReviewBoundaryFETableSchema.STR_BOUNDARY_SET] = DBData.BsetK;
            dr[ReviewBoundaryFETableSchema.STR_NODE] = DBData.nGeomID;
            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns skip the base styling entirely.
            if(GridManager.GetGridModel().HideCols[e.ColIndex])
            {
                return;
            }
            base.OnPrepareViewStyleInfo(e);

            int nHeaderCount = GridManager.GetRowHeaderCount();
            int nRow = e.RowIndex;
        }
    }
}
