/*
 * Abstract base that keeps a set of tabbed table controls in step with the database. Initialize
 * sets the subclass command codes and registers for database update and selection notifications;
 * InitializeData clears and refills every tab from all keys or from the current selection,
 * depending on the table's select mode. When the database reports a processed buffer, each command
 * and key pair goes through NotifyUpdate, which opens one BeginUpdate batch on the first change;
 * the batch is closed after the loop and queued tables are then sorted. Unit changes, selection
 * changes in select mode and select-mode switches all reset the data table instead. Dispose undoes
 * the registrations.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public abstract class PreTableDBHelper : IDBHelper, DBUpdateConnector, ObserverSelect
	{
		protected PreTableCtrl _tableCtrl;
		protected ITabbedTableCtrl[] _aTabbedCtrl;

		/// <summary>
		/// Set by NotifyOff to ignore buffer notifications; unit-change notifications are checked
		/// first and still go through.
		/// </summary>
		private bool _notifyOff = false;

		protected int _D_CMD_ADD, _D_CMD_MFS, _D_CMD_MFD, _D_CMD_DEL;
		/// <summary>
		/// Counts MFD commands not yet matched by an MFS. Each MFS refreshes its key only while the
		/// count is positive, then decrements it: for MFD, MFD, MFS k1, MFS k2, MFS k3, rows k1 and
		/// k2 are refreshed and k3 is ignored.
		/// </summary>
		private int _MFScount;

		/// <summary>
		/// Tables waiting to be sorted; SortMe keeps each table in the queue at most once, and
		/// SortIfNeed drains it after a buffer is applied.
		/// </summary>
		private Queue<ITabbedTableCtrl> _queuePendingSortTable = new Queue<ITabbedTableCtrl>();

		/// <summary>
		/// True once BeginUpdateAllTable has run for the current buffer, so EndUpdateAllTable runs
		/// exactly once per buffer, however many changes it held.
		/// </summary>
		private bool _bUpdated = false;

		protected abstract void InitializeD_CMD();

		protected abstract uint[] GetKeyList();
		protected abstract List<uint[]> GetSelectedKeyList();

		protected abstract void UpdateTable(uint key, DBHelperCMD dBObserverCMD);

		public abstract DataRow GetDataRow(uint Key, ITabbedTableCtrl table);

		public abstract bool AddDBDataToDB(ref uint Key, object DBdata);
		public abstract bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata);

		public abstract bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData);
		public abstract bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData);

		public abstract bool DelDBDataFromDB(uint Key);
		public abstract bool DelDBDataFromDB(uint[] aKey);


		protected PreTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
		{
			_tableCtrl = tableCtrl;
			_aTabbedCtrl = aTabbedCtrl;
		}

		/// <summary>
		/// Builds a type name as STR_NAMESPACE + schema.Name + STR_DBHELPER and creates it by
		/// reflection with the (tableCtrl, aTabbedCtrl) constructor. The lookup is case-sensitive,
		/// and Assembly.CreateInstance returns null when no such type exists, so a schema needs a
		/// matching helper class.
		/// </summary>
		public static PreTableDBHelper GetInstance(PreTableCtrl tableCtrl, PreTableSchema schema, ITabbedTableCtrl[] aTabbedCtrl)
		{
			Assembly a = Assembly.GetExecutingAssembly();
			string strInternalName =
				TableCtrl.STR_NAMESPACE +
				schema.Name +
				TableCtrl.STR_DBHELPER;

			
			return (PreTableDBHelper)a.CreateInstance(strInternalName, false, BindingFlags.CreateInstance, null, new object[] { tableCtrl, aTabbedCtrl }, null, null);
		}

		/// <summary>
		/// The command codes must be set before observers are connected, because notifications are
		/// matched against them.
		/// </summary>
		public void Initialize()
		{
			this.InitializeD_CMD();
			this.ConnectObserver();
			this.AttachObserver();

			_tableCtrl.SelectModeChanged += this.OnSelectModeChanged;
		}

		public void InitializeData()
		{
			this.BeginUpdateAllTable();
			this.ClearAllTable();
			if (_tableCtrl.IsSelectMode)
				this.InitializeDataSelectMode();
			else
				this.InitializeDataAllMode();

			this.EndUpdateAllTable();
		}

		/// <summary>
		/// Tab i is filled from the i-th array of GetSelectedKeyList, so that list needs at least
		/// as many arrays as there are tabs.
		/// </summary>
		protected virtual void InitializeDataSelectMode()
		{
			List<uint[]> al = this.GetSelectedKeyList();
			int i;

			for (i = 0; i < _aTabbedCtrl.Length; i++)
			{
				uint[] aSelectedID = al[i];
				ITabbedTableCtrl uctlTabbedTable = _aTabbedCtrl[i];
				foreach (uint id in aSelectedID)
				{
					DataRow dr = GetDataRow(id, uctlTabbedTable);
					uctlTabbedTable.Update(id, DBHelperCMD.INIT, dr);
				}
			}
		}

		protected virtual void InitializeDataAllMode()
		{
			uint[] aKey = this.GetKeyList();
			this.InitializeData(aKey);
		}

		protected void InitializeData(uint[] keyList)
		{
			foreach (uint key in keyList)
				this.UpdateTable(key, DBHelperCMD.INIT);
		}

		public void ConnectObserver()
		{
			NotifyCtrl.connect(this);
		}

		public void DisconnectObserver()
		{
			NotifyCtrl.disconnect(this);
		}

		/// <summary>
		/// Silently skips registration when no database is connected, so selection notifications
		/// are then never received.
		/// </summary>
		private void AttachObserver()
		{
			DBAdapter gdb = DBAdapter.GetDocPoint();
			if(!gdb.isConnectDB())
				return;

			gdb.SelectControl.AttachObserver(this);
		}

		private void DettachObserver()
		{
			DBAdapter gdb = DBAdapter.GetDocPoint();
			if (!gdb.isConnectDB())
				return;

			gdb.SelectControl.DettachObserver(this);
		}

		public void Dispose()
		{
			this.DisconnectObserver();
			this.DettachObserver();

			_tableCtrl.SelectModeChanged -= this.OnSelectModeChanged;
		}

		/// <summary>
		/// Deletes go to every tab, since the helper does not track which tab holds a key.
		/// </summary>
		protected void UpdateAllTable(uint key, DBHelperCMD cmd)
		{
			foreach (ITabbedTableCtrl ctrl in _aTabbedCtrl)
				ctrl.Update(key, cmd);
		}

		private void SortIfNeed()
		{
			while (_queuePendingSortTable.Count > 0)
			{
				ITabbedTableCtrl ctrl = _queuePendingSortTable.Dequeue();
				ctrl.Sort();
			}
		}

		protected void BeginUpdateAllTable()
		{
			foreach (ITabbedTableCtrl ctrl in _aTabbedCtrl)
				ctrl.BeginUpdate();
		}

		protected void EndUpdateAllTable()
		{
			foreach (ITabbedTableCtrl ctrl in _aTabbedCtrl)
				ctrl.EndUpdate();
		}

		protected void BeginEditAllTable()
		{
			foreach (ITabbedTableCtrl ctrl in _aTabbedCtrl)
				ctrl.BeginEdit();
		}

		protected void EndEditAllTable()
		{
			foreach (ITabbedTableCtrl ctrl in _aTabbedCtrl)
				ctrl.EndEdit();
		}

		protected void RefreshAllTable()
		{
			foreach (ITabbedTableCtrl ctrl in _aTabbedCtrl)
				ctrl.Refresh();
		}

		protected void ClearAllTable()
		{
			foreach (ITabbedTableCtrl ctrl in _aTabbedCtrl)
				ctrl.Clear();
		}

		public void SortMe(ITabbedTableCtrl tableCtrl)
		{
			if (_queuePendingSortTable.Contains(tableCtrl))
				return;

			_queuePendingSortTable.Enqueue(tableCtrl);
		}

		public void OnSelectModeChanged()
		{
			// reinitialize
			_tableCtrl.ResetDataTable();
		}
		#region DBUpdateConnector Members

		/// <summary>
		/// Unit changes are handled before the _notifyOff check, so they reset the table even while
		/// notifications are switched off.
		/// </summary>
		void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			if (lHint == gdbAdapter.D_UPDATE._UNIT)
			{
				this.UnitChanged();
				return;
			}

			if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER || _notifyOff)
				return;

			// lHint == D_UPDATE._BUFFER_AFTER
			DBAdapter db = DBAdapter.GetDocPoint();
			if (!db.isConnectDB())
				return;

			// UpdateCommand and UpdateKey are read in parallel for the first NCurrentBufferSize
			// entries; an empty buffer returns without opening or closing an update batch.
			int nUpdated = db.NCurrentBufferSize;
			if (nUpdated < 1)
				return;

			uint key;
			for (int i = 0; i < nUpdated; i++)
			{
				int cmd = db.UpdateCommand[i];
				key = (uint)db.UpdateKey[i];

				this.NotifyUpdate(key, cmd);
			}

			// The update batch is closed before sorting so each sort runs on the finished rows.
			this.EndUpdateIfNeed();
			this.SortIfNeed();
		}

		private void EndUpdateIfNeed()
		{
			if (_bUpdated)
			{
				this.EndUpdateAllTable();
				_bUpdated = false;
			}
		}

		private bool NotifyUpdate(uint key, int cmd)
		{
			// Adds are ignored in select mode, while modifications and deletes still apply.
			// Handled commands return true and unknown ones false.
			if (cmd == _D_CMD_ADD && !_tableCtrl.IsSelectMode)
			{
				if (!_bUpdated)
				{
					this.BeginUpdateAllTable();
					_bUpdated = true;
				}

				UpdateTable(key, DBHelperCMD.ADD_ROW);
				return true;
			}

			if (cmd == _D_CMD_MFD)
			{
				_MFScount++;
				return true;
			}

			if (cmd == _D_CMD_MFS)
			{
				if (_MFScount > 0)
				{
					if (!_bUpdated)
					{
						this.BeginUpdateAllTable();
						_bUpdated = true;
					}

					UpdateTable(key, DBHelperCMD.MFD_ROW);
					_MFScount--;
				}
				return true;
			}

			if (cmd == _D_CMD_DEL)
			{
				if (!_bUpdated)
				{
					this.BeginUpdateAllTable();
					_bUpdated = true;
				}

				UpdateAllTable(key, DBHelperCMD.DEL_ROW);
				return true;
			}

			return false;
		}

		private void UnitChanged()
		{
			_tableCtrl.ResetDataTable();
		}
		#endregion

		#region ObserverSelect Members

		/// <summary>
		/// Selection changes matter only in select mode, where the rows shown depend on the
		/// selection.
		/// </summary>
		void ObserverSelect.notify(SelectionNotify selNotify)
		{
			if (!_tableCtrl.IsSelectMode)
				return;

			_tableCtrl.ResetDataTable();
		}
		#endregion

		#region IDBHelper Members

		/// <summary>
		/// Base version always returns 0; a subclass overrides it to supply a real key.
		/// </summary>
		public virtual uint GetNewKey()
		{
			return 0;
		}

		public void NotifyOff()
		{
			_notifyOff = true;
		}

		public void NotifyOn()
		{
			_notifyOff = false;
		}
		#endregion
	}
}
