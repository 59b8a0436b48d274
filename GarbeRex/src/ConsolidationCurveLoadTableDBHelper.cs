/*
 * Connects the curve-load table to the document database through loadAdapter. It lists keys, reads
 * one record into a grid row, and adds, modifies or deletes records singly or in batches. Each
 * call gets the adapter from DBAdapter.GetDocPoint and checks the connection first. Listing keys
 * throws when the database is disconnected, while reads and writes return null or false. Grid
 * refreshes go only to the first tabbed control.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public class ConsolidationCurveLoadTableDBHelper : PreTableDBHelper
	{
		/// <summary>
		/// Taken from aTabbedCtrl[0], so the caller must pass at least one control. Every refreshed
		/// row goes here.
		/// </summary>
		readonly ITabbedTableCtrl _csldTable = null;

		public ConsolidationCurveLoadTableDBHelper( PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl )
			: base( tableCtrl, aTabbedCtrl ) 
		{
			_csldTable = aTabbedCtrl[ 0 ];
		}

		protected override void InitializeD_CMD()
		{
			// Binds this table's four command codes from the CSLD group of D_CMD to the base class
			// fields.
			_D_CMD_ADD = gdbAdapter.D_CMD.CSLD_ADD;
			_D_CMD_MFD = gdbAdapter.D_CMD.CSLD_MFD;
			_D_CMD_MFS = gdbAdapter.D_CMD.CSLD_MFS;
			_D_CMD_DEL = gdbAdapter.D_CMD.CSLD_DEL;
		}
		
		protected override uint[] GetKeyList()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() ) 
			{
				throw new Exception( "DB is not connected" );
			}

			uint[] Keys;
			dba.loadAdapter.GetCsldKeyList( out Keys );

			return Keys;
		}
		
		protected override List< uint[] > GetSelectedKeyList()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() ) 
			{
				throw new Exception( "DB is not connected" );
			}

			List< uint[] > listKeyArray = new List< uint[] >( 1 );

			// One array is returned, holding the currently selected keys of SelectType._CURVE.
			listKeyArray.Add( dba.SelectControl.GetCurSelectKeyArray( SelectType._CURVE ) );

			return listKeyArray;
		}

		protected override void UpdateTable( uint key, DBHelperCMD cmd )
		{
			DataRow dataRow = GetDataRow( key, _csldTable );

			// A record that is missing, or a database that is disconnected, leaves the table
			// unchanged.
			if( dataRow == null ) return;

			_csldTable.Update( key, cmd, dataRow );
		}
		
		public override DataRow GetDataRow( uint Key, ITabbedTableCtrl table )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() ) 
			{
				return null;
			}

			T_CSLD_CS Data = new T_CSLD_CS();

			// GetCsld fills Data in place. A false result means nothing was read, so null is
			// returned.
			if( !dba.loadAdapter.GetCsld( Key, Data ) )
			{
				return null;
			}

			return table.DBDataToDataRow( Key, Data );
		}

		public override bool AddDBDataToDB( ref uint Key, object DBdata )
		{
			T_CSLD_CS csldData = DBdata as T_CSLD_CS;

			if( csldData == null )
			{
				return false;
			}

			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() ) 
			{
				return false;
			}

			// If the call succeeds, Key receives the key that AddCsld writes out.
			bool bRet = dba.loadAdapter.AddCsld( csldData, out Key );
			
			return bRet;
		}

		public override bool AddDBDataToDB( ref uint[] aKey, object[] aDBdata )
		{
			// Both arrays must have the same length. If any item is not a T_CSLD_CS, the whole
			// batch is rejected before the database is touched.
			if( aKey.Length != aDBdata.Length ) 
			{
				return false;
			}

			T_CSLD_CS[] aCsldData = new T_CSLD_CS[ aDBdata.Length ];
			for( int i = 0; i < aDBdata.Length; i++ )
			{
				aCsldData[ i ] = aDBdata[ i ] as T_CSLD_CS;
				if( aCsldData[ i ] == null ) { return false; }
			}

			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() ) 
			{
				return false;
			}

			// aKey is passed by reference so AddCsld can write the keys back into the caller's
			// array.
			bool bRet = dba.loadAdapter.AddCsld( aCsldData, ref aKey );

			return bRet;
		}

		public override bool ModifyDBDataOnDB( uint[] aKey, uint[] aPreKey, object[] aDBData )
		{
			// As in the batch add, one item of the wrong type rejects the whole batch before the
			// connection is checked.
			T_CSLD_CS[] aCsldData = new T_CSLD_CS[ aDBData.Length ];
			for( int i = 0; i < aDBData.Length; i++ )
			{
				aCsldData[ i ] = aDBData[ i ] as T_CSLD_CS;
				if( aCsldData[ i ] == null ) { return false; }
			}

			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() ) 
			{
				return false;
			}

			bool bRet = dba.loadAdapter.ModifyCsld( aKey, aCsldData );
			
			return bRet;
		}
		
		public override bool ModifyDBDataOnDB( uint Key, uint PreKey, object DBData )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if( !dba.isConnectDB() ) 
			{
				return false;
			}

			T_CSLD_CS csldData = DBData as T_CSLD_CS;
			if( csldData == null ) { return false; }

			// The record is written under Key.
			bool bRet = dba.loadAdapter.ModifyCsld( Key, csldData );

			return bRet;
		}

		public override bool DelDBDataFromDB( uint Key )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if (!dba.isConnectDB()) 
			{
				return false;
			}
			bool bRet = dba.loadAdapter.DelCsld( Key );

			return bRet;
		}

		public override bool DelDBDataFromDB( uint[] aKey )
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			if (!dba.isConnectDB()) 
			{
				return false;
			}
			bool bRet = dba.loadAdapter.DelCsld( aKey );

			return bRet;
		}
	}
}
