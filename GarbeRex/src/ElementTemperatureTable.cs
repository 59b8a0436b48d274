/*
 * Edits element temperature loads in a table with two tabs, one for loads placed on individual
 * elements and one for loads placed on curves or surfaces. ElementTemperatureTableSchema lists the
 * two tab schemas in the order given by ID_FE and ID_GEOM, and the DB helper picks the tab
 * controls by those same indices. The helper reads and writes T_ELTP_CS records through the load
 * adapter and sends each record to a tab by its object type. The two control classes convert
 * between those records and grid rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
	/// <summary>
	/// Column layout for the element tab. It has no object type column, because
	/// ElementTemperatureTableFECtrl always sets the type to V_ELEM when it builds a record.
	/// </summary>
	public class ElementTemperatureFETableSchema : PreTableSchema
	{
		public ElementTemperatureFETableSchema(PreTableSchema parent)
		{
			Name = NAME;
			CommandName = string.Empty;
			DisplayName = TM._LS( "IDS_CMD_FE" );
			Parent = parent;

			// Keep the key column first, since PrimaryKeyColumn takes it by index 0 below.
			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema( STR_KEY, typeof(uint), false, true, false, null ),
				new PreColumnSchema( STR_LOAD_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl (CTCtrlLoadSet.CreateInstance )),
				new PreColumnSchema( STR_ELEMENT, typeof(uint), false, false, false, 0),
				new PreColumnSchema( STR_ELEMENT_TEMPERATURE, typeof(double), false, false, false, 0.0, D_UNITSYS._TEMPER ),
				new PreColumnSchema( STR_FUNCTION, typeof(uint), false, false, false, 0, new DelCreateCTCtrl (CTCtrlFunc.CreateInstance ))
			};

			PrimaryKeyColumn = Columns[0];
		}
		/// <summary>
		/// These names are looked up once, when the class is first used. They serve both as header
		/// text and as DataRow column keys, so the control classes must read and write cells
		/// through these same fields.
		/// </summary>
		public static readonly string STR_KEY = "Key";
		public static readonly string STR_LOAD_SET = TM._LS( "IDS_LOAD_SET" );
		public static readonly string STR_ELEMENT = TM._LS( "IDS_ELEMENT" );
		public static readonly string STR_ELEMENT_TEMPERATURE = TM._LS( "IDS_CMD_ELEM_TMP" );
		public static readonly string STR_FUNCTION = TM._LS( "IDS_SWX_COMM_FUNCTION_BASE" );
		public const string NAME = "FE";
	}

	/// <summary>
	/// Column layout for the curve and surface tab. The object type column defaults to V_CURV, and
	/// the ID column holds the curve or surface key that is stored in nGeomID.
	/// </summary>
	public class ElementTemperatureGeomTableSchema : PreTableSchema
	{
		public ElementTemperatureGeomTableSchema( PreTableSchema parent )
		{
			Name = NAME;
			CommandName = string.Empty;
			DisplayName = TM._LS( "IDS_CMD_GEOM" );
			Parent = parent;

			Columns = new PreColumnSchema[]
			{
				new PreColumnSchema( STR_KEY, typeof(uint), false, true, false, null ),
				new PreColumnSchema( STR_LOAD_SET, typeof(uint), false, false, false, 0, new DelCreateCTCtrl (CTCtrlLoadSet.CreateInstance )),
				new PreColumnSchema( STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlElemCurvSurfObjectType.V_CURV, new DelCreateCTCtrl (CTCtrlElemCurvSurfObjectType.CreateInstance )),
				new PreColumnSchema( STR_ID, typeof(uint), false, false, false, 0),
				new PreColumnSchema( STR_ELEMENT_TEMPERATURE, typeof(double), false, false, false, 0.0, D_UNITSYS._TEMPER ),
				new PreColumnSchema( STR_FUNCTION, typeof(uint), false, false, false, 0, new DelCreateCTCtrl (CTCtrlFunc.CreateInstance ))
			};

			PrimaryKeyColumn = Columns[0];
			// This tab does not accept new rows typed into the grid. The element tab leaves this
			// setting unchanged.
			AllowAddNewRow = false;
		}
		public static readonly string STR_KEY = "Key";
		public static readonly string STR_LOAD_SET = TM._LS( "IDS_LOAD_SET" );
		public static readonly string STR_OBJECT_TYPE = TM._LS( "IDS_TB_DYNNODALLOAD_OBJTYPE" );
		public static readonly string STR_ID = TM._LS( "IDS_CMD_ID" );
		public static readonly string STR_ELEMENT_TEMPERATURE = TM._LS( "IDS_CMD_ELEM_TMP" );
		public static readonly string STR_FUNCTION = TM._LS( "IDS_SWX_COMM_FUNCTION_BASE" );
		public const string NAME = "Geom";
	}

	public class ElementTemperatureTableSchema : PreTableSchema
	{
		/// <summary>
		/// Creates the schema on the first call and returns that same object afterwards.
		/// </summary>
		public static ElementTemperatureTableSchema GetInstance( )
		{
			if( _instance == null )
			{
				_instance = new ElementTemperatureTableSchema( );
			}
			return _instance;
		}
		private ElementTemperatureTableSchema( )
		{
			Name = NAME;
			CommandName = Name.ToUpper();
			DisplayName = TM._LS( "IDS_TB_ELETEMPERATURE_TABLE" );
			// The order must match ID_FE (0) and ID_GEOM (1), because
			// ElementTemperatureTableDBHelper fetches its tab controls by those indices. Each tab
			// schema receives this object as its Parent.
			InnerTableSchema = new PreTableSchema[]
			{
				new ElementTemperatureFETableSchema(this),
				new ElementTemperatureGeomTableSchema(this)
			};
			Icon = global::GarbeRex.Properties.Resources.nodetable_16;
		}

		/// <summary>
		/// Refreshes the table's display name after a language change. The tab column names held in
		/// the STR_ fields are not reloaded here.
		/// </summary>
		public override void LangUpdate()
		{
			base.LangUpdate();

			DisplayName = TM._LS( "IDS_TB_ELETEMPERATURE_TABLE" );
		}

		public const string NAME = "ElementTemperatureTable";
		private static ElementTemperatureTableSchema _instance = null;
		/// <summary>
		/// Tab indices shared by the schema's InnerTableSchema order and the helper's aTabbedCtrl
		/// lookups.
		/// </summary>
		public static readonly int ID_FE = 0;
		public static readonly int ID_GEOM = 1;
	}

	public class ElementTemperatureTableDBHelper : PreTableDBHelper
	{
		/// <summary>
		/// Tab controls taken from aTabbedCtrl in the constructor. UpdateTable writes refreshed
		/// rows into them.
		/// </summary>
		private ITabbedTableCtrl _FETable;
		private ITabbedTableCtrl _GeomTable;

		public ElementTemperatureTableDBHelper( PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl )
		: base( tableCtrl, aTabbedCtrl )
		{
			_FETable = aTabbedCtrl[ElementTemperatureTableSchema.ID_FE];
			_GeomTable = aTabbedCtrl[ElementTemperatureTableSchema.ID_GEOM];
		}

		#region protected methods
		protected override void InitializeD_CMD( )
		{
			_D_CMD_ADD = D_CMD.ELTP_ADD;
			_D_CMD_MFD = D_CMD.ELTP_MFD;
			_D_CMD_MFS = D_CMD.ELTP_MFS;
			_D_CMD_DEL = D_CMD.ELTP_DEL;
		}

		/// <summary>
		/// Throws when no database is connected, whereas the public methods below return false or
		/// null in that case.
		/// </summary>
		protected override uint[] GetKeyList( )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				throw new Exception( "DB is not connected" );
			}
			uint[] result;
			dBAdapter.loadAdapter.GetEltpKeyList( out result );
			return result;
		}

		/// <summary>
		/// Collects the temperature load keys attached to the currently selected elements, curves
		/// and surfaces. It returns two arrays: index 0 holds the keys from elements, and index 1
		/// holds the curve keys followed by the surface keys. This matches ID_FE and ID_GEOM. For
		/// example, two selected elements with one load each, plus one curve and one surface with
		/// one load each, give [[e1, e2], [c1, s1]].
		/// </summary>
		protected override List<uint[]> GetSelectedKeyList( )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );
			if( !dBAdapter.isConnectDB( ) )
			{
				throw new Exception( "DB is not connected" );
			}
			uint[] curSelectKeyArray = dBAdapter.SelectControl.GetCurSelectKeyArray( SelectType._ELEMENT );
			uint[] curSelectKeyArray2 = dBAdapter.SelectControl.GetCurSelectKeyArray( SelectType._CURVE );
			uint[] curSelectKeyArray3 = dBAdapter.SelectControl.GetCurSelectKeyArray( SelectType._SURFACE );

			List<uint> list = new List<uint>();

			foreach ( uint key in curSelectKeyArray )
			{
				uint[] keylist;
				dBAdapter.loadAdapter.GetEltpKeyListOnElem( key, out keylist );
				list.AddRange( keylist );
			}

			List<uint> list2 = new List<uint>();
			foreach ( uint key in curSelectKeyArray2 )
			{
				uint[] keylist;
				dBAdapter.loadAdapter.GetEltpKeyListOnCurv( key, out keylist );
				list2.AddRange( keylist );
			}


			List<uint> list3 = new List<uint>();
			foreach ( uint key in curSelectKeyArray3 )
			{
				uint[] keylist;
				dBAdapter.loadAdapter.GetEltpKeyListOnSurf( key, out keylist );
				list3.AddRange( keylist );
			}


			// Sized to hold the curve and surface keys together, with curves placed first.
			List<uint> list4 = new List<uint>(list2.Count + list3.Count);
			list4.AddRange( list2 );
			list4.AddRange( list3 );
			
			List<uint[]> list5 = new List<uint[]>(2);
			list5.Add(list.ToArray());
			list5.Add(list4.ToArray());
			
			return list5;
		}

		/// <summary>
		/// Stops without any change when the key has no record. Otherwise it routes by nObjectType:
		/// V_ELEM goes to the element tab, and V_CURV or V_SURF goes to the geometry tab. A record
		/// of any other type updates neither tab.
		/// </summary>
		protected override void UpdateTable( uint key, DBHelperCMD cmd )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				throw new Exception( "DB is not connected" );
			}

			T_ELTP_CS eltp = new T_ELTP_CS( );
			if( !dBAdapter.loadAdapter.GetEltp( key, eltp ) )
			{
				return;
			}

			if ( eltp.nObjectType == CTCtrlElemCurvSurfObjectType.V_ELEM )
			{
				DataRow dr = _FETable.DBDataToDataRow( key, new object[] { eltp } );
				_FETable.Update( key, cmd, dr );
			}
			else if ( eltp.nObjectType == CTCtrlElemCurvSurfObjectType.V_CURV || eltp.nObjectType == CTCtrlElemCurvSurfObjectType.V_SURF )
			{
				DataRow dr = _GeomTable.DBDataToDataRow( key, new object[] { eltp } );
				_GeomTable.Update( key, cmd, dr );
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Returns null when no database is connected or the key has no record. The row is built by
		/// whichever tab is passed in, without checking the record's object type.
		/// </summary>
		public override DataRow GetDataRow( uint Key, ITabbedTableCtrl table )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				return null;
			}
			
			T_ELTP_CS eltp = new T_ELTP_CS( );
			if( !dBAdapter.loadAdapter.GetEltp( Key, eltp ) )
			{
				return null;
			}

			return table.DBDataToDataRow( Key, new object[]{eltp} );
		}

		public override bool AddDBDataToDB( ref uint Key, object DBData )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				return false;
			}

			// The direct cast throws InvalidCastException for an object of another type. Only a
			// null argument reaches the false return.
			T_ELTP_CS eltp = (T_ELTP_CS)DBData;
			if( eltp == null )
				return false;

			// On success, the adapter writes the new record's key into Key.
			bool result = dBAdapter.loadAdapter.AddEltp( eltp, out Key );
			
			return result;
		}

		/// <summary>
		/// Checks the lengths and the type of every item before touching the database. A single bad
		/// item rejects the whole batch, so nothing is written.
		/// </summary>
		public override bool AddDBDataToDB( ref uint[] aKey, object[] aDBdata )
		{
			if( aKey.Length != aDBdata.Length )
				return false;

			T_ELTP_CS[] aEltp = new T_ELTP_CS[aDBdata.Length];
			for( int nIndex = 0; nIndex < aDBdata.Length; ++nIndex )
			{
				aEltp[nIndex] = aDBdata[nIndex] as T_ELTP_CS;
				if( aEltp[nIndex] == null )
				{
					return false;
				}
			}

			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				return false;
			}

			bool result = dBAdapter.loadAdapter.AddEltp( aEltp, ref aKey );
			return result;
		}

		public override bool ModifyDBDataOnDB( uint Key, uint PreKey, object DBData )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				return false;
			}

			T_ELTP_CS eltp = DBData as T_ELTP_CS;

			if( eltp == null )
				return false;

			// Overwrites the record stored under Key with the values from the row.
			bool result = dBAdapter.loadAdapter.ModifyEltp( Key, eltp );
			
			return result;
		}

		/// <summary>
		/// Every item is type-checked before the database is reached. One item of another type
		/// makes the whole call return false.
		/// </summary>
		public override bool ModifyDBDataOnDB( uint[] aKey, uint[] aPreKey, object[] aDBData )
		{
			T_ELTP_CS[] aEltp = new T_ELTP_CS[aDBData.Length];
			for( int nIndex = 0; nIndex < aDBData.Length; ++nIndex )
			{
				aEltp[nIndex] = aDBData[nIndex] as T_ELTP_CS;
				if( aEltp[nIndex] == null )
				{
					return false;
				}
			}

			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				return false;
			}

			bool result = dBAdapter.loadAdapter.ModifyEltp( aKey, aEltp );

			return result;
		}

		public override bool DelDBDataFromDB( uint Key )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				return false;
			}

			// Passes the adapter's success flag straight through.
			bool result = dBAdapter.loadAdapter.DelEltp( Key );
			
			return result;
		}

		public override bool DelDBDataFromDB( uint[] aKey )
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint( );

			if( !dBAdapter.isConnectDB( ) )
			{
				return false;
			}

			// Removes all the given keys in one adapter call.
			bool result = dBAdapter.loadAdapter.DelEltp( aKey );
			
			return result;
		}
		#endregion
	}

	public class ElementTemperatureTableFECtrl : TabbedPreTableCtrl
	{
		public ElementTemperatureTableFECtrl( PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table )
			: base( tableCtrl, schema, table )
		{
		}

		/// <summary>
		/// Fills a new record from the row's cells.
		/// </summary>
		protected override object DataRowToDBdata( DataRow dr )
		{
			T_ELTP_CS eltp = new T_ELTP_CS();

			// Unboxing casts need each cell to hold exactly the declared column type (uint or
			// double), as set up in ElementTemperatureFETableSchema.
			eltp.LsetK = (uint)dr[ElementTemperatureFETableSchema.STR_LOAD_SET];
			// The type is fixed to V_ELEM because this tab has no type column. The element number
			// goes into nGeomID, the same field the geometry tab uses for curve and surface IDs.
			eltp.nObjectType = CTCtrlElemCurvSurfObjectType.V_ELEM;
			eltp.nGeomID = (uint)dr[ElementTemperatureFETableSchema.STR_ELEMENT];
			eltp.dTemp = (double)dr[ElementTemperatureFETableSchema.STR_ELEMENT_TEMPERATURE];
			eltp.BaseFuncK = (uint)dr[ElementTemperatureFETableSchema.STR_FUNCTION];

			return eltp;
		}

		public override DataRow DBDataToDataRow( uint Key, params object[] aDBdata )
		{
			// Only the first item of aDBdata is read, so it must hold at least one item. A null or
			// non-T_ELTP_CS item yields a null row.
			T_ELTP_CS eltp = aDBdata[0] as T_ELTP_CS;
			
			if( eltp == null )
				return null;
			
			// The row is created from the tab's table layout but is not added to the table here.
			// UpdateTable hands it to Update.
			DataRow newRow = _dt.NewRow( );

			newRow[ElementTemperatureFETableSchema.STR_KEY] = Key;
			newRow[ElementTemperatureFETableSchema.STR_LOAD_SET] = eltp.LsetK;
			newRow[ElementTemperatureFETableSchema.STR_ELEMENT] = eltp.nGeomID;
			newRow[ElementTemperatureFETableSchema.STR_ELEMENT_TEMPERATURE] = eltp.dTemp;
			newRow[ElementTemperatureFETableSchema.STR_FUNCTION] = eltp.BaseFuncK;

			return newRow;
		}
	}

	public class ElementTemperatureTableGeomCtrl : TabbedPreTableCtrl
	{
		public ElementTemperatureTableGeomCtrl( PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table )
			: base( tableCtrl, schema, table )
		{
		}

		protected override object DataRowToDBdata( DataRow dr )
		{
			T_ELTP_CS eltp = new T_ELTP_CS();

			eltp.LsetK = (uint)dr[ElementTemperatureGeomTableSchema.STR_LOAD_SET];
			// The object type is read as int, matching the int type of the schema's object type
			// column.
			eltp.nObjectType = (int)dr[ElementTemperatureGeomTableSchema.STR_OBJECT_TYPE];
			eltp.nGeomID = (uint)dr[ElementTemperatureGeomTableSchema.STR_ID];
			eltp.dTemp = (double)dr[ElementTemperatureGeomTableSchema.STR_ELEMENT_TEMPERATURE];
			eltp.BaseFuncK = (uint)dr[ElementTemperatureGeomTableSchema.STR_FUNCTION];

			return eltp;
		}

		public override DataRow DBDataToDataRow( uint Key, params object[] aDBdata )
		{
			// Only the first item of aDBdata is read. A missing record or one of another type
			// gives null.
			T_ELTP_CS eltp = aDBdata[0] as T_ELTP_CS;

			if( eltp == null )
				return null;
			
			DataRow newRow = _dt.NewRow( );

			newRow[ElementTemperatureGeomTableSchema.STR_KEY] = Key;
			newRow[ElementTemperatureGeomTableSchema.STR_LOAD_SET] = eltp.LsetK;
			newRow[ElementTemperatureGeomTableSchema.STR_OBJECT_TYPE] = eltp.nObjectType;
			newRow[ElementTemperatureGeomTableSchema.STR_ID] = eltp.nGeomID;
			newRow[ElementTemperatureGeomTableSchema.STR_ELEMENT_TEMPERATURE] = eltp.dTemp;
			newRow[ElementTemperatureGeomTableSchema.STR_FUNCTION] = eltp.BaseFuncK;

			return newRow;
		}
	}
}
