/*
 * Binds the beam-load ("Lbld") records of the connected database to one tabbed table, the tab at
 * index BeamLoadTableSchema.ID_FE. It supplies the command codes and key lookups that the base
 * helper's initialization and notification handling call, reads each record into a T_LBLD_CS to
 * build a DataRow, and forwards add, modify and delete requests to the load adapter. Each database
 * call first fetches the document's DBAdapter and checks the connection: key lookups and
 * UpdateTable throw when disconnected, while row reads and edits return null or false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using gdbAdapter;

using GTS2D_adp;

namespace GarbeRex
{
	public class BeamLoadTableDBHelper : PreTableDBHelper
    {
        ITabbedTableCtrl _FETable;

		public BeamLoadTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
			: base(tableCtrl, aTabbedCtrl)
        {
            // Caches the one tab this helper writes to, so aTabbedCtrl must hold at least ID_FE +
            // 1 entries or the constructor throws.
            _FETable = aTabbedCtrl[BeamLoadTableSchema.ID_FE];
				
        }

        /// <summary>
        /// These codes are what the base NotifyUpdate compares each buffered database command
        /// against to decide between adding, refreshing or deleting a row.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.LBLD_ADD;
            _D_CMD_MFD = D_CMD.LBLD_MFD;
            _D_CMD_MFS = D_CMD.LBLD_MFS;
            _D_CMD_DEL = D_CMD.LBLD_DEL;
        }

        protected override uint[] GetKeyList()
        {
            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] aKey;
            gdb.loadAdapter.GetLbldKeyList(out aKey);

            return aKey;
        }

        /// <summary>
        /// Concatenates the beam-load keys of every selected element, in selection order, into one
        /// array. The result is a one-entry list because the base InitializeDataSelectMode reads
        /// one key array per tab and this helper fills a single tab.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] aSel = gdb.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);

            List<uint> alBeamLoad = new List<uint>();
            uint[] aChunk;
            foreach (uint key in aSel)
            {
                gdb.loadAdapter.GetLbldKeyListOnElem(key, out aChunk);
                alBeamLoad.AddRange(aChunk);
            }

            List<uint[]> aGroup = new List<uint[]>(1);
            aGroup.Add(alBeamLoad.ToArray());
            return aGroup;
        }

        /// <summary>
        /// A key whose record cannot be read is skipped without touching the table, so a stale
        /// notification leaves the grid unchanged.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                throw new Exception("DB is not connected");

            T_LBLD_CS lbld = new T_LBLD_CS();
            if (!gdb.loadAdapter.GetLbld(key, lbld))
                return;

            DataRow dataRow = _FETable.DBDataToDataRow(key, lbld);

            _FETable.Update(key, cmd, dataRow);
        }

        /// <summary>
        /// Unlike UpdateTable, this builds the row with the table passed in rather than _FETable,
        /// and reports a disconnected database or an unreadable key as null instead of throwing.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                return null;

            T_LBLD_CS lbld = new T_LBLD_CS();
            if (!gdb.loadAdapter.GetLbld(Key, lbld))
                return null;

            return table.DBDataToDataRow(Key, lbld);
        }

		public override bool AddDBDataToDB(ref uint Key, object DBData)
		{
			T_LBLD_CS lbld = DBData as T_LBLD_CS;
			if (lbld == null)
				return false;

			DBAdapter gdb = DBAdapter.GetDocPoint();
			if (!gdb.isConnectDB())
				return false;

			return gdb.loadAdapter.AddLbld(lbld, out Key);
		}

		/// <summary>
		/// The whole batch is rejected before any database call if the key and data arrays differ
		/// in length or any entry is not a T_LBLD_CS, so a partial add never starts here.
		/// </summary>
		public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;

            T_LBLD_CS[] aLbld = new T_LBLD_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aLbld[i] = aDBdata[i] as T_LBLD_CS;
                if (aLbld[i] == null)
                    return false;
            }

            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                return false;

            bool bRet = gdb.loadAdapter.AddLbld(aLbld, ref aKey);
            return bRet;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                return false;

            T_LBLD_CS lbld = DBData as T_LBLD_CS;
            if (lbld == null)
                return false;

            bool bRet = gdb.loadAdapter.ModifyLbld(Key, lbld);
            return bRet;
        }

        /// <summary>
        /// Each entry is cast to T_LBLD_CS first; one wrong entry returns false before the
        /// connection is checked or anything is written.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_LBLD_CS[] aLBLD = new T_LBLD_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aLBLD[i] = aDBData[i] as T_LBLD_CS;
                if (aLBLD[i] == null)
                    return false;
            }

            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                return false;

            bool bRet = gdb.loadAdapter.ModifyLbld(aKey, aLBLD);
            return bRet;
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                return false;

            bool bRet = gdb.loadAdapter.DelLbld( Key );
            return bRet;
        }

        /// <summary>
        /// Deletes all given keys in one adapter call; the result is whatever that call reports.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter gdb = DBAdapter.GetDocPoint();
            if (!gdb.isConnectDB())
                return false;

            bool bRet = gdb.loadAdapter.DelLbld(aKey);
            return bRet;
        }
    }
}
