/*
 * Moves transmitting boundary records between the document database and the FE tab. Reads fetch a
 * record and its element and build a row through the FE tab, while add, modify and delete go
 * through the boundary adapter in single and batch forms. Each call first gets the shared adapter
 * and checks the connection. The key-list and update paths throw when the connection is down,
 * while the row and write paths return null or false.
 */
using System;
using System.Data;
using System.Collections.Generic;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public class TransmittingTableDBHelper : PreTableDBHelper
	{
		#region Field
		/// <summary>
		/// The FE tab's control, taken from the tab array at the inner-table index.
		/// </summary>
		private ITabbedTableCtrl _FETable;
		#endregion

		#region Constructor / Destructor
		public TransmittingTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
			: base(tableCtrl, aTabbedCtrl)
		{
			// ID_FE is 0, which matches the FE schema's place as the only inner table of
			// TransmittingTableSchema. aTabbedCtrl must therefore hold at least one control.
			_FETable = aTabbedCtrl[TransmittingTableSchema.ID_FE];
		}
		#endregion

		#region Overrided Method
		/// <summary>
		/// Binds the four base command slots to their TRSM counterparts.
		/// </summary>
		protected override void InitializeD_CMD()
		{
			_D_CMD_ADD = D_CMD.TRSM_ADD;
			_D_CMD_MFD = D_CMD.TRSM_MFD;
			_D_CMD_MFS = D_CMD.TRSM_MFS;
			_D_CMD_DEL = D_CMD.TRSM_DEL;
		}

		/// <summary>
		/// Returns the keys of every transmitting record as the adapter fills them. A closed
		/// connection raises an exception instead of returning an empty array.
		/// </summary>
		protected override uint[] GetKeyList()
		{
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				throw (new Exception("DB is not connected"));
			}

			uint[] aKey;
			dba.bndrAdapter.GetTrsmKeyList(out aKey);

			return aKey;
		}

		protected override List<uint[]> GetSelectedKeyList()
		{
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				throw (new Exception("DB is not connected"));
			}
			dba.SelectControl.GetCurSelectKeyArray(SelectType._NODE | SelectType._ELEMENT);

			List<uint> list = new List<uint>();
			List<uint[]> listReturn = new List<uint[]>(2);
			listReturn.Add(list.ToArray());
			return listReturn;
		}

		/// <summary>
		/// Rebuilds the row for one key and passes it, with the command, to the FE tab. If the
		/// record or its element can no longer be read, the method returns and the grid is left
		/// unchanged.
		/// </summary>
		protected override void UpdateTable(uint key, DBHelperCMD cmd)
		{
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				throw (new Exception("DB is not connected"));
			}

			T_TRSM_CS FE = new T_TRSM_CS();
			if(!dba.bndrAdapter.GetTrsm(key, FE))
			{
				return;
			}

			T_ELEM_CS element = new T_ELEM_CS();
			if (! dba.meshAdapter.GetElem(FE.ElemK, element))
            {
				return;
			}

			// The record and element are passed in this order, which DBDataToDataRow expects as
			// aDBdata[0] and aDBdata[1].
			_FETable.Update(key, cmd, _FETable.DBDataToDataRow(key, FE, element));
		}

		/// <summary>
		/// Does the same lookup as UpdateTable but returns the row. It returns null when
		/// disconnected or when either read fails.
		/// </summary>
		public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
		{
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())	{	return null;	}

			T_TRSM_CS FE = new T_TRSM_CS();
			if (!dba.bndrAdapter.GetTrsm(Key, FE))
			{ 
				return null; 
			}

			T_ELEM_CS element = new T_ELEM_CS();
			if (!dba.meshAdapter.GetElem(FE.ElemK, element))
			{
				return null;
			}

			return table.DBDataToDataRow(Key, FE, element);
		}

		/// <summary>
		/// The adapter writes Key through its out parameter, so the caller receives the new
		/// record's key. Data that is not a T_TRSM_CS returns false without touching the database.
		/// </summary>
		public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				return false;
			}

			var trsm = DBData as T_TRSM_CS;
			if (trsm == null)
			{
				return false;
			}

			bool bSuccess = dba.bndrAdapter.AddTrsm(trsm, out Key);
			return bSuccess;
		}

		/// <summary>
		/// Checks that the arrays line up and that every item is a T_TRSM_CS before connecting, so
		/// one bad item rejects the whole batch and nothing is written. For example, two keys with
		/// three records returns false at once.
		/// </summary>
		public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
		{
			if (aKey.Length != aDBdata.Length)
			{
				return false;
			}

			var trsms = new T_TRSM_CS[aDBdata.Length];
			for (int i = 0; i < aDBdata.Length; ++i)
			{
				trsms[i] = aDBdata[i] as T_TRSM_CS;
				if (trsms[i] == null)
				{
					return false;
				}
			}

			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				return false;
			}

			bool bSuccess = dba.bndrAdapter.AddTrsm(trsms, ref aKey);
			return bSuccess;
		}

		/// <summary>
		/// Casts the data and modifies the record stored under Key. A wrong type or a closed
		/// connection gives false.
		/// </summary>
		public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
		{
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				return false;
			}

			var trsm = DBData as T_TRSM_CS;
			if (trsm == null)
			{
				return false;
			}

			bool bSuccess = dba.bndrAdapter.ModifyTrsm(Key, trsm);
			return bSuccess;
		}

		/// <summary>
		/// Checks every item's type before reaching the database, then modifies the whole batch in
		/// one adapter call.
		/// </summary>
		public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
		{
			var trsms = new T_TRSM_CS[aDBData.Length];
			for (int i = 0; i < aDBData.Length; ++i)
			{
				trsms[i] = aDBData[i] as T_TRSM_CS;
				if (trsms[i] == null)
				{
					return false;
				}
			}

			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				return false;
			}

			bool bSuccess = dba.bndrAdapter.ModifyTrsm(aKey, trsms);
			return bSuccess;
		}

		/// <summary>
		/// Deletes one record and returns the adapter's success flag, or false when disconnected.
		/// </summary>
		public override bool DelDBDataFromDB(uint Key)
		{
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				return false;
			}

			bool bSuccess = dba.bndrAdapter.DelTrsm(Key);
			return bSuccess;
		}

		/// <summary>
		/// The batch form passes the whole key array to one adapter call.
		/// </summary>
		public override bool DelDBDataFromDB(uint[] aKey)
		{
			var dba = DBAdapter.GetDocPoint();
			if (!dba.isConnectDB())
			{
				return false;
			}

			bool bSuccess = dba.bndrAdapter.DelTrsm(aKey);
			return bSuccess;
		}
		#endregion
	}
}
