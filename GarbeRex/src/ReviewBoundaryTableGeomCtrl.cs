/*
 * Converts rows of the geometry tab of the review-boundary table to and from T_REBN_CS records,
 * carrying the boundary set, object type and geometry ID both ways. Unlike the finite-element tab,
 * the object type is read from and written to a grid column rather than fixed.
 */
namespace GarbeRex
{
    using GTS2D_adp;
    using gdbAdapter;
    using MAF.UI.Forms.Grid;
    using System.Data;
    using Syncfusion.Windows.Forms.Grid;

    public class ReviewBoundaryTableGeomCtrl : TabbedPreTableCtrl
    {
        public ReviewBoundaryTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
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
            rebn.BsetK = (uint)dr[ReviewBoundaryGeomTableSchema.STR_BOUNDARY_SET];
            // The object-type cell must hold a boxed int, while the set and ID cells must hold
            // boxed uint values; any other content makes the unbox throw.
            rebn.nObjectType = (int)dr[ReviewBoundaryGeomTableSchema.STR_OBJECT_TYPE];
            rebn.nGeomID = (uint)dr[ReviewBoundaryGeomTableSchema.STR_ID];
            return rebn;
        }

        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_REBN_CS DBData = aDBdata[0] as T_REBN_CS;
            if (DBData == null)
            {
                // Null when the first argument is not T_REBN_CS; an empty array throws on the
                // index.
                return null;
            }
            DataRow dr = _dt.NewRow();
            dr[ReviewBoundaryGeomTableSchema.STR_KEY] = Key;
            dr[ReviewBoundaryGeomTableSchema.STR_BOUNDARY_SET] = DBData.BsetK;
            dr[ReviewBoundaryGeomTableSchema.STR_OBJECT_TYPE] = DBData.nObjectType;
            dr[ReviewBoundaryGeomTableSchema.STR_ID] = DBData.nGeomID;
            return dr;
        }

        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
        }

        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns return before the base styling runs.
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
