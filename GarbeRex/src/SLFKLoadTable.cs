/*
 * Edits T_SOLD_CS load records in a table with a single tab. The DB helper reads, adds, modifies
 * and deletes records through the load adapter and pushes refreshed rows into that one tab
 * control. The control maps grid columns to record fields and ties the P2 cell to the load type.
 * For a uniform load, P2 is copied from P1, locked and drawn disabled; for a linear load, it is
 * editable. CTCtrlSLFKLoadType supplies the type column's combo box with these two choices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using System.Runtime;
using MAF.UI.Forms.Grid;
namespace GarbeRex
{
	 public class SLFKLoadTableDBHelper : PreTableDBHelper
	 {
		  private ITabbedTableCtrl _Table;

		  public SLFKLoadTableDBHelper( PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl )
		  : base( tableCtrl, aTabbedCtrl )
		  {
				// Only the first tab control is used.
				_Table = aTabbedCtrl[0];
		  }

		  #region protected methods
		  protected override void InitializeD_CMD()
		  {
				_D_CMD_ADD = D_CMD.SOLD_ADD;
				_D_CMD_MFD = D_CMD.SOLD_MFD;
				_D_CMD_MFS = D_CMD.SOLD_MFS;
				_D_CMD_DEL = D_CMD.SOLD_DEL;
		  }

		  /// <summary>
		  /// Throws when no database is connected, whereas the public methods return false or null.
		  /// </summary>
		  protected override uint[] GetKeyList()
		  {
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if ( !dBAdapter.isConnectDB() )
				{
					 throw new Exception( "DB is not connected" );
				}
				uint[] result;
				dBAdapter.loadAdapter.GetSoldKeyList( out result );
				return result;
		  }

		  /// <summary>
		  /// Returns the full key list from GetSoldKeyList as one group, the same keys as
		  /// GetKeyList, without reading the current selection.
		  /// </summary>
		  protected override List<uint[]> GetSelectedKeyList()
		  {
				DBAdapter instance = DBAdapter.GetDocPoint();
				if ( !instance.isConnectDB() )
				{
					 throw new Exception( "DB is not connected" );
				}
				List<uint[]> list = new List<uint[]>( 1 );
				uint[] keyArray;
				instance.loadAdapter.GetSoldKeyList( out keyArray );
				list.Add( keyArray );
				return list;
		  }

		  protected override void UpdateTable( uint key, DBHelperCMD cmd )
		  {
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if ( !dBAdapter.isConnectDB() )
				{
					 throw new Exception( "DB is not connected" );
				}

				T_SOLD_CS softLoad = new T_SOLD_CS();
				dBAdapter.loadAdapter.GetSold( key, softLoad );

				// The record is passed as the single params item that DBDataToDataRow reads.
				DataRow dr = _Table.DBDataToDataRow( key,softLoad );
				_Table.Update( key, cmd, dr );
		  }
		  #endregion

		  #region public methods
		  public override DataRow GetDataRow( uint Key, ITabbedTableCtrl table )
		  {
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if( !dBAdapter.isConnectDB() )
				{ 
					return null;
				}
				
				T_SOLD_CS softLoad = new T_SOLD_CS();
				dBAdapter.loadAdapter.GetSold( Key, softLoad );

				// Builds the row with the tab passed in by the caller.
				return table.DBDataToDataRow( Key, new object[] {softLoad} );
		  }

		  public override bool AddDBDataToDB( ref uint Key, object DBdata )
		  {
				// Uses as, so an object of another type returns false before the database is
				// reached.
				T_SOLD_CS st = DBdata as T_SOLD_CS;
				if( st == null )
					 return false;

				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if( !dBAdapter.isConnectDB() )
			  { 
					 return false;
			  }
				bool result = dBAdapter.loadAdapter.AddSold( st, out Key );
				
				return result;
		  }

		  /// <summary>
		  /// Validates the lengths and every item's type before writing, so a single bad item
		  /// rejects the whole batch. On success, the adapter fills aKey.
		  /// </summary>
		  public override bool AddDBDataToDB( ref uint[] aKey, object[] aDBdata )
		  {
				if ( aKey.Length != aDBdata.Length )
					 return false;

				T_SOLD_CS[] aSTData = new T_SOLD_CS[aDBdata.Length];
				for ( int nIndex = 0; nIndex < aDBdata.Length; ++nIndex )
				{
					 aSTData[nIndex] = aDBdata[nIndex] as T_SOLD_CS;
					 if ( aSTData[nIndex] == null )
						  return false;
				}
				
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if ( !dBAdapter.isConnectDB() )
				{
					 return false;
				}
				bool result = dBAdapter.loadAdapter.AddSold( aSTData, ref aKey );
				return result;
		  }

		  public override bool ModifyDBDataOnDB( uint Key, uint PreKey, object DBData )
		  {
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if ( !dBAdapter.isConnectDB() )
				{
					 return false;
				}

				T_SOLD_CS st = DBData as T_SOLD_CS;
				if ( st == null )
					 return false;
				
				// Overwrites the record stored under Key with the new values.
				bool result = dBAdapter.loadAdapter.ModifySold( Key, st );
				return result;
		  }

		  /// <summary>
		  /// Every item is type-checked first. One item of another type makes the call return false
		  /// without reaching the database.
		  /// </summary>
		  public override bool ModifyDBDataOnDB( uint[] aKey, uint[] aPreKey, object[] aDBData )
		  {
				T_SOLD_CS[] aST = new T_SOLD_CS[aDBData.Length];
				for ( int nIndex = 0; nIndex < aDBData.Length; ++nIndex )
				{
					 aST[nIndex] = aDBData[nIndex] as T_SOLD_CS;
					 if ( aST[nIndex] == null )
						  return false;
				}
				
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if ( !dBAdapter.isConnectDB() )
				{
					 return false;
				}

				bool result = dBAdapter.loadAdapter.ModifySold( aKey, aST );
				return result;
		  }

		  public override bool DelDBDataFromDB( uint Key )
		  {
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if ( !dBAdapter.isConnectDB() )
				{
					 return false;
				}

				bool result = dBAdapter.loadAdapter.DelSold( Key );
				return result;
		  }

		  /// <summary>
		  /// Removes all the given keys in one adapter call.
		  /// </summary>
		  public override bool DelDBDataFromDB( uint[] aKey )
		  {
				DBAdapter dBAdapter = DBAdapter.GetDocPoint();

				if ( !dBAdapter.isConnectDB() )
				{
					 return false;
				}

				bool result = dBAdapter.loadAdapter.DelSold( aKey );
				return result;
		  }
		  #endregion
	 }

	 public class SLFKLoadTableCtrl : TabbedPreTableCtrl
	 {
		  public SLFKLoadTableCtrl( PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table )
				: base( tableCtrl, schema, table )
		  {
		  }
		  protected override void InitializeStyle( )
		  {
				base.InitializeStyle( );
		  }

		  protected override object DataRowToDBdata( DataRow dr )
		  {
				T_SOLD_CS softLoad = new T_SOLD_CS();

				// Unboxing casts need each cell to hold exactly uint or double, as the schema's
				// column types declare.
				softLoad.LsetK = (uint)dr[SLFKLoadTableSchema.STR_LOAD_SET];
				softLoad.iLoadType = (uint)dr[SLFKLoadTableSchema.STR_TYPE];
				softLoad.dP1 = (double)dr[SLFKLoadTableSchema.STR_P1];
				softLoad.dP2 = (double)dr[SLFKLoadTableSchema.STR_P2];
				softLoad.P1SbdlK = (uint)dr[SLFKLoadTableSchema.STR_P1_KEY];
				softLoad.P2SbdlK = (uint)dr[SLFKLoadTableSchema.STR_P2_KEY];

				return softLoad;
		  }

		  public override DataRow DBDataToDataRow( uint Key, params object[] aDBdata )
		  {
				T_SOLD_CS softLoad = new T_SOLD_CS();
				// Only the first item of aDBdata is used. A null or wrong-typed item gives a null
				// row.
				softLoad = aDBdata[0] as T_SOLD_CS;

				if ( softLoad == null )
					 return null;

				DataRow newRow = _dt.NewRow( );

				newRow[ReplaceTableSchema.STR_KEY] = Key;
				newRow[SLFKLoadTableSchema.STR_LOAD_SET] = softLoad.LsetK;
				newRow[SLFKLoadTableSchema.STR_TYPE] = softLoad.iLoadType;
				newRow[SLFKLoadTableSchema.STR_P1] = softLoad.dP1;
				newRow[SLFKLoadTableSchema.STR_P2] = softLoad.dP2;
				newRow[SLFKLoadTableSchema.STR_P1_KEY] = softLoad.P1SbdlK;
				newRow[SLFKLoadTableSchema.STR_P2_KEY] = softLoad.P2SbdlK;

				return newRow;
		  }

		  /// <summary>
		  /// Runs when a cell is edited, and reacts only to the type column. When the type becomes
		  /// 0 (uniform), the current P1 value is copied into P2 and P2 is locked, so a row with P1
		  /// = 5.0 gets P2 = 5.0. When the type becomes 1 (linear), P2 is unlocked and keeps its
		  /// last value.
		  /// </summary>
		  protected override void OnCellChanged( int rowIndex, int colIndex, object dataValue, string activeText )
		  {
				if ( colIndex == NameToModelColIndex( SLFKLoadTableSchema.STR_TYPE ) )
				{
					 // dataValue must be a numeric value, otherwise int.Parse throws.
					 int iType = int.Parse( dataValue.ToString( ) );
					 if ( iType == 0 ) // uniform
					 {
						  double dP1 = double.Parse( GridManager.GetDataValue( rowIndex, SLFKLoadTableSchema.STR_P1 ).ToString( ) );
						  GridManager.SetDataValue( rowIndex, SLFKLoadTableSchema.STR_P2, dP1 );
						  GridManager.SetReadOnly( rowIndex, NameToModelColIndex( SLFKLoadTableSchema.STR_P2 ), true );
					 }
					 else if ( iType == 1 ) // linear
					 {
						  GridManager.SetReadOnly( rowIndex, NameToModelColIndex( SLFKLoadTableSchema.STR_P2 ), false );
					 }
						
					 // Redraws the grid so the copied P2 value and its new lock state show at
					 // once.
					 GridManager.Refresh( );
				}
		  }

		  /// <summary>
		  /// Hidden columns are skipped before the base styling runs. For a visible P2 cell, the
		  /// style is set on every repaint, including rows loaded from the database that never
		  /// passed through OnCellChanged.
		  /// </summary>
		  protected override void OnPrepareViewStyleInfo( GridPrepareViewStyleInfoEventArgs e )
		  {
				if ( GridManager.GetGridModel( ).HideCols[e.ColIndex] )
					 return;

				base.OnPrepareViewStyleInfo( e );
				
				int iRowHeaderCount = GridManager.GetRowHeaderCount( );
				// Rows below the header count are data rows, so header cells keep their normal
				// style.
				if ( e.RowIndex >= iRowHeaderCount && e.ColIndex == NameToModelColIndex( SLFKLoadTableSchema.STR_P2 ) )
				{
					 object dataValue = GridManager.GetDataValue( e.RowIndex, SLFKLoadTableSchema.STR_TYPE );
					 int iType = int.Parse( dataValue.ToString( ) );
					 // iType is compared with the uint constant, so type 0 draws P2 as disabled.
					 // This matches the read-only lock applied in OnCellChanged.
					 if ( iType == CTCtrlSLFKLoadType.V_UNIFORM )
					 {
						  SetStyleDisable( e.Style );
					 }
				}
		  }
	 }

	 /// <summary>
	 /// Cell type for the load type column, shown as a combo box with the uniform and linear
	 /// choices.
	 /// </summary>
	 public class CTCtrlSLFKLoadType : CellTypeCtrl
	 {
		  public static CTCtrlSLFKLoadType CreateInstance( GridStyleInfo style )
		  {
				return new CTCtrlSLFKLoadType( style );
		  }

		  public static readonly uint V_UNIFORM = 0;
		  public static readonly uint V_LINEAR = 1;

		  public static readonly string D_UNIFORM = "Uniform";
		  public static readonly string D_LINEAR = "Linear";

		  public CTCtrlSLFKLoadType( GridStyleInfo style )
				: base( style )
		  {
		  }

		  /// <summary>
		  /// The exclusive choice list limits the cell to entries from the data table. The stored
		  /// value and the shown text come from the table's value and display columns.
		  /// </summary>
		  public override void Initialize( )
		  {
				_style.CellType = GridCellTypeName.ComboBox;
				_style.ExclusiveChoiceList = true;
				_style.ValueMember = DataTableHelper.ValueMember;
				_style.DisplayMember = DataTableHelper.DisplayMember;
				_style.DataSource = GetDataTable( );
		  }
		  private DataTable GetDataTable( )
		  {
				// Creates a table with an int value column and a string display column, one row
				// per load type.
				DataTable dataTable = GetEmptyDataTable(typeof(int), typeof(string));

				dataTable.Rows.Add( CTCtrlSLFKLoadType.V_UNIFORM, CTCtrlSLFKLoadType.D_UNIFORM );
				dataTable.Rows.Add( CTCtrlSLFKLoadType.V_LINEAR, CTCtrlSLFKLoadType.D_LINEAR );

				return dataTable;
		  }
	 }
}
