/*
 * Base for grid combo-box cells whose choices mirror database records as key/name rows in _dt.
 * Initialize asks the subclass for its command codes, loads one row per key from GetKeyList
 * through GetDataRow, then registers with NotifyCtrl; Dispose unregisters. Update notifications
 * are replayed from the database's update buffer and turned into row adds, name changes or
 * removals. _MFScount pairs each MFD command with a later MFS command.
 */
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Design;

using GTS2D_cmd;
using GTS2D_adp;

namespace GarbeRex
{
	// Abstract CellType to connect DB and ComboBox
	public abstract class CellTypeDBConnectCtrl : CellTypeCtrl, DBUpdateConnector
	{
		//////////////////////////////////////
		// member variable
		//////////////////////////////////////
		protected DataTable _dt;

		protected int _D_CMD_ADD;
		protected int _D_CMD_MFS;
		protected int _D_CMD_MFD;
		protected int _D_CMD_DEL;

		/// <summary>
		/// Counts MFD commands not yet matched by an MFS; it starts at 0 and never goes below zero.
		/// </summary>
		private int _MFScount;

		//////////////////////////////////////
		// constructor & destructor
		//////////////////////////////////////
		public CellTypeDBConnectCtrl( GridStyleInfo style )
			:
			base( style )
		{
		}

		// connect observer to notify DB update
		private void ConnectObserver()
		{
			NotifyCtrl.connect( this );
		}
		private void DisconnectObserver()
		{
			NotifyCtrl.disconnect( this );
		}
		// Implement CellTypeCtrl
		override public void Initialize()
		{
			InitializeD_CMD();
			InitializeDataTable();
			// Registration comes last, so no notification arrives before the command codes and the
			// initial rows are in place.
			ConnectObserver();
		}
		override public void Dispose()
		{
			DisconnectObserver();
		}
		// DB --> initialize of drop-down list
		protected void InitializeDataTable()
		{
			uint[] aKey = GetKeyList();
			if ( aKey == null )
			{
				return;
			}
			foreach ( uint key in aKey )
			{
				AddRowFromDB( key );
			}
		}
		#region DBUpdateConnector members
		// Implement DBUpdateConnector
		public void notifyUpdate( int lHint, int nDBID, int nCMD, bool bDirectDrawLabel )
		{
			// Only the _BUFFER_AFTER hint is handled; the commands and keys are read from the
			// database's update buffer, not from the arguments.
			if ( lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER )
			{
				return;
			}

			DBAdapter db = DBAdapter.GetDocPoint();
			if ( !db.isConnectDB() )
			{
				return;
			}

			int nKeyCount = db.NCurrentBufferSize;
			if ( nKeyCount < 1 )
			{
				return;
			}

			int dummy;
			dummy = nKeyCount;
			dummy = db.UpdateCommand.Count;
			dummy = nKeyCount;
			dummy = db.UpdateKey.Count;

			// Commands are replayed in buffer order, which the MFD/MFS pairing depends on.
			for ( int i = 0; i < nKeyCount; ++i )
			{
				int cmd = db.UpdateCommand[ i ];
				uint key = (uint) db.UpdateKey[ i ];
				NotifyUpdate( key, cmd );
			}
		}
		private void NotifyUpdate( uint key, int cmd )
		{
			if ( cmd == _D_CMD_ADD )
			{
				AddRowFromDB( key );
			}
			else if ( cmd == _D_CMD_MFD )
			{
				++_MFScount;
			}
			else if ( cmd == _D_CMD_MFS )
			{
				// An MFS with no pending MFD is ignored; e.g. MFD, MFS, MFS for key 5 renames row
				// 5 once, and the counter ends at 0.
				if ( _MFScount > 0 )
				{
					ModifyRowFromDB( key );
					--_MFScount;
				}
			}
			else if ( cmd == _D_CMD_DEL )
			{
				DeleteRowFromDB( key );
			}
		}
		private void DeleteRowFromDB( uint key )
		{
			// Rows.Find searches by primary key, so _dt needs a primary key on the key column.
			DataRow dr = _dt.Rows.Find( key );
			if ( dr == null )
			{
				return;
			}
			_dt.Rows.Remove( dr );
		}
		private void ModifyRowFromDB( uint key )
		{
			DataRow drCurrent = _dt.Rows.Find( key );
			if ( drCurrent == null )
			{
				return;
			}
			DataRow drNew = GetDataRow( key );
			if ( drNew == null )
			{
				return;
			}
			// Only the display name is copied; the key stays as it is.
			drCurrent[ DataTableHelper.DisplayMember ] = drNew[ DataTableHelper.DisplayMember ];
		}
		private void AddRowFromDB( uint key )
		{
			DataRow dr = GetDataRow( key );
			if ( dr == null )
			{
				return;
			}
			_dt.Rows.Add( dr );
		}
		#endregion DBUpdateConnector members
		//////////////////////////////////////
		// overriding queries
		//////////////////////////////////////
		// define propert D_CMD: _D_CMD_ADD, _D_CMD_MFD, _D_CMD_MFS, _D_CMD_DEL
		abstract protected void InitializeD_CMD();
		abstract protected uint[] GetKeyList();
		// define property using dereferecing key(if dereferencing fail return null)
		abstract protected DataRow GetDataRow( uint key );
	}
}
