/*
 * Edits a single pole record through a one-row grid, with _PoleData as the state shared by
 * loading, editing and insertion. SetGridData reads the pole from the database into _PoleData and
 * writes it to grid row 1. OnModifyRowFromGrid reads row 1 back, checks each type, updates
 * _PoleData and saves it with ModifyPole, and DataRowToDBdata returns that same object. The X and
 * Z cells are read-only while the user-input flag is false, and deleting the row is always refused
 * with a message.
 */
using System;
using System.Linq;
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
  /// InfiniteBoundaryTablePoleCtrl
  /// </summary>
  public class InfiniteBoundaryTablePoleCtrl : TabbedPreTableCtrl
  {
    /// <summary>
    /// Current pole values. GetPole fills it, DBDataToDataRow replaces it, and OnModifyRowFromGrid
    /// changes it in place, so DataRowToDBdata returns whatever it last held.
    /// </summary>
    private T_POLE_CS _PoleData = new T_POLE_CS();

    /// <summary>
    /// constructor
    /// </summary>
    public InfiniteBoundaryTablePoleCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
      : base(tableCtrl, schema, table)
    {
    }

    protected override void InitializeStyle()
    {
      base.InitializeStyle();
      // The pole flag column gets a fixed width of 50 after the base style is set up.
      GridManager.GetGridModel().ColWidths[NameToModelColIndex(InfiniteBoundaryPoleTableSchema.STR_POLE)] = 50;
    }

    public override void SetGridData()
    {
      DBAdapter db = DBAdapter.GetDocPoint();
      // Without a connected database the method returns early and the grid keeps its current
      // contents.
      if (false == db.isConnectDB()) return;

      db.bndrAdapter.GetPole(_PoleData);

      // The four writes sit inside the update and edit brackets, which close in reverse order
      // before the single refresh.
      GridManager.BeginUpdate();
      GridManager.BeginEdit();
      // Row 1 is the only data row. The key written here is 1, while DBDataToDataRow writes 0.
      GridManager.SetDataValue(1, InfiniteBoundaryPoleTableSchema.STR_KEY, 1);
      GridManager.SetDataValue(1, InfiniteBoundaryPoleTableSchema.STR_POLE, _PoleData.bUserInput);
      GridManager.SetDataValue(1, InfiniteBoundaryPoleTableSchema.STR_POLE_X, _PoleData.dX);
      GridManager.SetDataValue(1, InfiniteBoundaryPoleTableSchema.STR_POLE_Z, _PoleData.dZ);
      GridManager.EndEdit();
      GridManager.EndUpdate();
      GridManager.Refresh();
    }

    /// <summary>
    /// The row argument is ignored, and the shared pole object is returned as it stands.
    /// </summary>
    protected override object DataRowToDBdata(DataRow dr)
    {
      // called on applying modification
      return _PoleData;
    }

    protected override bool OnModifyRowFromGrid(int rowIndex, object oPreKey)
    {
      // The fields are checked in order: flag, then X, then Z. The first DBNull or wrong-typed
      // cell returns false without saving, but fields checked before it stay changed in _PoleData.
      object obj = GridManager.GetDataValue(1, InfiniteBoundaryPoleTableSchema.STR_POLE);
      if (obj == DBNull.Value || !(obj is bool))
        return false;
      _PoleData.bUserInput = (bool)obj;

      obj = GridManager.GetDataValue(1, InfiniteBoundaryPoleTableSchema.STR_POLE_X);
      if (obj == DBNull.Value || !(obj is double))
        return false;
      _PoleData.dX = (double)obj;

      obj = GridManager.GetDataValue(1, InfiniteBoundaryPoleTableSchema.STR_POLE_Z);
      if (obj == DBNull.Value || !(obj is double))
        return false;
      _PoleData.dZ = (double)obj;

      DBAdapter db = DBAdapter.GetDocPoint();
      if (false == db.isConnectDB()) return false;
      // The result is the adapter's ModifyPole result, or false if the database is not connected.
      return db.bndrAdapter.ModifyPole(_PoleData);
    }

    public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
    {
      // called on inserting
      T_POLE_CS data = aDBdata[0] as T_POLE_CS;
      if (null == data)
        return null;

      // do not create new DataRow from inside of MSG procedure
      if (0 < _dt.Rows.Count)
      {
        // If a row already exists and the incoming values equal the held ones exactly, that row is
        // returned. For example, X 1.0 and Z 2.0 arriving again reuse Rows[0], while any change in
        // a bit builds a new row.
        if (_PoleData.bUserInput == data.bUserInput
          && _PoleData.dX == data.dX
          && _PoleData.dZ == data.dZ)
          return _dt.Rows[0];
      }

      // A differing record becomes the shared state before the new row is filled from it.
      _PoleData = data;
      DataRow dr = _dt.NewRow();
      dr[InfiniteBoundaryPoleTableSchema.STR_KEY] = 0;
      dr[InfiniteBoundaryPoleTableSchema.STR_POLE] = _PoleData.bUserInput;
      dr[InfiniteBoundaryPoleTableSchema.STR_POLE_X] = _PoleData.dX;
      dr[InfiniteBoundaryPoleTableSchema.STR_POLE_Z] = _PoleData.dZ;
      return dr;
    }

    protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
    {
      // Toggling the flag column refreshes the grid, so OnPrepareViewStyleInfo works out the
      // read-only state of X and Z again.
      int convertedcol = NameToModelColIndex(InfiniteBoundaryPoleTableSchema.STR_POLE);
      if (colIndex == convertedcol)
      {
        GridManager.Refresh();
      }
    }

    protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
    {
      if (GridManager.GetGridModel().HideCols[e.ColIndex])
        return;

      base.OnPrepareViewStyleInfo(e);

      int headerCount = GridManager.GetRowHeaderCount();
      // Only data rows below the header rows are handled here. Header cells keep the base style.
      if (e.RowIndex >= headerCount)
      {
        // x, z   only
        if (e.ColIndex != NameToModelColIndex(InfiniteBoundaryPoleTableSchema.STR_POLE_X)
         && e.ColIndex != NameToModelColIndex(InfiniteBoundaryPoleTableSchema.STR_POLE_Z)
         )
          return;

        // The flag comes from the same row. If it is not a bool, X and Z stay editable.
        object obj = GridManager.GetDataValue(e.RowIndex, InfiniteBoundaryPoleTableSchema.STR_POLE);
        if (obj == DBNull.Value || !(obj is bool))
          return;

        bool bUserInput = (bool)obj;
        if (false == bUserInput)
        {
          this.SetStyleReadOnly(e.Style);
        }
      }
    }

    protected override bool OnDeleteRowFromGrid(int top, int bottom)
    {
      // A localized error message is shown, and false is returned so that no deletion happens.
      MessageBox.Show(GTS2D_adp.TM._LS("IDS_TB_IFBN_TABLE_POLE_DEL_ERR"), DBAdapter.GetProductName());
      return false;
    }
  }
}
