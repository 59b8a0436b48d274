/*
 * Converts between rows of the infinite-boundary geometry grid and T_IFBN_CS records.
 * DataRowToDBdata builds a record from a row's boundary set, object type and ID when edits are
 * applied, and DBDataToDataRow builds a new row from a record when one is inserted. Hidden columns
 * skip the base view styling.
 */
using System.Data;
using System.Windows.Forms;
using BCGSoft.Controls.TabStrip;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using GTS2D_adp;
using MAF.UI.Forms.Grid;

using gdbAdapter;


namespace GarbeRex
{
  /// <summary>
  /// InfiniteBoundaryTableGeomCtrl
  /// </summary>
  public class InfiniteBoundaryTableGeomCtrl : TabbedPreTableCtrl
  {
    /// <summary>
    /// constructor
    /// </summary>
    public InfiniteBoundaryTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
      : base(tableCtrl, schema, table)
    {
    }

    protected override void InitializeStyle()
    {
      base.InitializeStyle();
    }

    protected override object DataRowToDBdata(DataRow dr)
    {
      // called on applying modification
      T_IFBN_CS data = new T_IFBN_CS();
      // These are direct unboxing casts, so each cell must hold exactly a boxed uint or int; a
      // value boxed as another numeric type throws InvalidCastException instead of converting.
      data.BsetK = (uint)dr[InfiniteBoundaryGeomTableSchema.STR_BOUNDARY_SET];
      data.nObjectType = (int)dr[InfiniteBoundaryGeomTableSchema.STR_OBJECT_TYPE];
      data.nGeomID = (uint)dr[InfiniteBoundaryGeomTableSchema.STR_ID];
      return data;
    }

    public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
    {
      // called on inserting
      T_IFBN_CS data = aDBdata[0] as T_IFBN_CS;
      if (null == data)
        return null;

      // The row comes from _dt but is returned without being added to it, so adding it to the
      // table is left to the caller.
      DataRow dr = _dt.NewRow();
      dr[InfiniteBoundaryGeomTableSchema.STR_KEY] = Key;
      dr[InfiniteBoundaryGeomTableSchema.STR_BOUNDARY_SET] = data.BsetK;
      dr[InfiniteBoundaryGeomTableSchema.STR_ID] = data.nGeomID;
      return dr;
    }

    protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
    {
      // A hidden column returns before base styling runs, so no style work is spent on cells that
      // are not shown.
      if (GridManager.GetGridModel().HideCols[e.ColIndex])
        return;

      base.OnPrepareViewStyleInfo(e);
    }
  }
}
