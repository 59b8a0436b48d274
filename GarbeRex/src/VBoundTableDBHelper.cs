/*
 * Links the boundary table's FE tab to the document database through bndrAdapter's Vbud calls. It
 * follows the same connect-then-act pattern as the curve-load helper. The selection path differs:
 * selected elements are expanded into the Vbud keys attached to each of them. UpdateTable throws
 * when the database is disconnected. Other reads and writes return null or false instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public class VBoundTableDBHelper : PreTableDBHelper
	{
		/// <summary>
		/// The index comes from VBoundTableSchema.ID_FE (0), so it must follow the order of that
		/// schema's InnerTableSchema array.
		/// </summary>
		readonly ITabbedTableCtrl _FETable = null;

		public VBoundTableDBHelper( PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl )
			: base( tableCtrl, aTabbedCtrl ) 
		{ 
			// aTabbedCtrl must have an entry at ID_FE.
			_FETable = aTabbedCtrl[ VBoundTableSchema.ID_FE ];
		}

		protected override void InitializeD_CMD()
		{
			// Binds the four command codes from the VBUD group of D_CMD to the base class fields.
			_D_CMD_ADD = gdbAdapter.D_CMD.VBUD_ADD;
			_D_CMD_MFD = gdbAdapter.D_CMD.VBUD_MFD;
			_D_CMD_MFS = gdbAdapter.D_CMD.VBUD_MFS;
			_D_CMD_DEL = gdbAdapter.D_CMD.VBUD_DEL;
		}

		protected override uint[] GetKeyList()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				throw new Exception( "DB is not connected" );
			}

			uint[] Keys;
			dba.bndrAdapter.GetVbudKeyList( out Keys );

			return Keys;
		}

		protected override List<uint[]> GetSelectedKeyList()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				throw new Exception( "DB is not connected" );
			}

			// Each selected element's Vbud keys are appended in selection order. Example: elements
			// 5 and 9 with Vbuds {1, 2} and {3} give one array {1, 2, 3}.
			uint[] keyElems = dba.SelectControl.GetCurSelectKeyArray( SelectType._ELEMENT );

			List<uint> listKeyVbud = new List<uint>();

			foreach( uint keyElem in keyElems )
			{
				uint[] keyVbud_Elem;
				dba.bndrAdapter.GetVbudKeyListOnElem( keyElem, out keyVbud_Elem );

				listKeyVbud.AddRange( keyVbud_Elem );
			}


			// All keys go into one array, matching the single FE tab.
			List<uint[]> listKeyArray = new List<uint[]>( 1 );

			listKeyArray.Add( listKeyVbud.ToArray() );

			return listKeyArray;
		}

		protected override void UpdateTable( uint key, DBHelperCMD cmd )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			// Unlike the curve-load helper, a disconnected database here throws instead of
			// returning quietly.
			if( !dba.isConnectDB() )
			{
				throw new Exception( "DB is not connected" );
			}

			T_VBUD_CS vbud = new T_VBUD_CS();
			// If no record is read for the key, the grid is left unchanged.
			if( !dba.bndrAdapter.GetVbud( key, vbud ) )
			{
				return;
			}

			// The row is built and applied to the FE tab directly, without going through
			// GetDataRow.
			DataRow dataRow = _FETable.DBDataToDataRow( key, vbud );
			_FETable.Update( key, cmd, dataRow );
		}

		public override DataRow GetDataRow( uint Key, ITabbedTableCtrl table )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				return null;
			}

			T_VBUD_CS Data = new T_VBUD_CS();

			if( !dba.bndrAdapter.GetVbud( Key, Data ) )
			{
				return null;
			}

			return table.DBDataToDataRow( Key, Data );
		}

		public override bool AddDBDataToDB( ref uint Key, object DBData )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				return false;
			}

			// The connection is checked before the type here, so a disconnected database returns
			// false for any input.
			T_VBUD_CS vbud = DBData as T_VBUD_CS;

			if( vbud == null )
			{
				return false;
			}

			// If the call succeeds, Key receives the key that AddVbud writes out.
			bool bRet = dba.bndrAdapter.AddVbud( vbud, out Key );

			return bRet;
		}

		public override bool AddDBDataToDB( ref uint[] aKey, object[] aDBdata )
		{
			// Both arrays must have the same length, and every item must be a T_VBUD_CS, before
			// the database is touched.
			if( aKey.Length != aDBdata.Length )
			{
				return false;
			}

			T_VBUD_CS[] aVbudData = new T_VBUD_CS[ aDBdata.Length ];
			for( int i = 0; i < aDBdata.Length; ++i )
			{
				aVbudData[ i ] = aDBdata[ i ] as T_VBUD_CS;
				if( aVbudData[ i ] == null ) { return false; }
			}

			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				return false;
			}

			bool bRet = dba.bndrAdapter.AddVbud( aVbudData, ref aKey );

			return bRet;
		}

		public override bool ModifyDBDataOnDB( uint Key, uint PreKey, object DBData )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				return false;
			}

			T_VBUD_CS vbud = DBData as T_VBUD_CS;
			if( vbud == null ) { return false; }

			bool bRet = dba.bndrAdapter.ModifyVbud( Key, vbud );

			return bRet;
		}

		public override bool ModifyDBDataOnDB( uint[] aKey, uint[] aPreKey, object[] aDBData )
		{
			// One item of the wrong type rejects the whole batch before the connection is checked.
			T_VBUD_CS[] aVbud = new T_VBUD_CS[ aDBData.Length ];
			for( int i = 0; i < aDBData.Length; i++ )
			{
				aVbud[ i ] = aDBData[ i ] as T_VBUD_CS;
				if( aVbud[ i ] == null ) { return false; }
			}

			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				return false;
			}

			bool bRet = dba.bndrAdapter.ModifyVbud( aKey, aVbud );

			return bRet;
		}

		public override bool DelDBDataFromDB( uint Key )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
				return false;

			// The result of DelVbud is returned as is.
			bool bRet = dba.bndrAdapter.DelVbud( Key );

			return bRet;
		}

		public override bool DelDBDataFromDB( uint[] aKey )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() )
			{
				return false;
			}

			// Every key in aKey is passed in one call.
			bool bRet = dba.bndrAdapter.DelVbud( aKey );

			return bRet;
		}
	}
}
