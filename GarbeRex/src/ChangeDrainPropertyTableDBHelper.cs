/*
 * Stores, reads, changes and deletes T_CHDP_CS records through DBAdapter's bndrAdapter for a table
 * control whose first tab shows them. Key lists come from GetChdpKeyList, and the current
 * selection is taken as surface keys. UpdateTable refreshes one row by reading the record back and
 * handing it to the tab's DBDataToDataRow. The add, modify and delete methods return false when
 * the DB is not connected, when the data is not T_CHDP_CS or when batch lengths differ, and
 * otherwise return what the adapter call reports; the key-list methods throw instead.
 */
namespace GarbeRex
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using gdbAdapter;
    using System.Windows.Forms;
    using GTS2D_adp;

    public class ChangeDrainPropertyTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// The tab whose rows UpdateTable refreshes; it is taken from aTabbedCtrl[0], so the array
        /// must have at least one element.
        /// </summary>
        private ITabbedTableCtrl _DproTable;

        public ChangeDrainPropertyTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _DproTable = aTabbedCtrl[0];
        }

        protected override void InitializeD_CMD()
        {
            // Assigns the CHDP variants to the four command slots the base class uses for adding,
            // modifying and deleting.
            _D_CMD_ADD = D_CMD.CHDP_ADD;
            _D_CMD_MFD = D_CMD.CHDP_MFD;
            _D_CMD_MFS = D_CMD.CHDP_MFS;
            _D_CMD_DEL = D_CMD.CHDP_DEL;
        }

        protected override uint[] GetKeyList()
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }
            uint[] pKey;
            docpoint.bndrAdapter.GetChdpKeyList(out pKey);
            return pKey;
        }

        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }
            List<uint[]> aList = new List<uint[]>(1);
            // The single entry holds the keys of the currently selected surfaces; selections of
            // other types are not included.
            aList.Add(docpoint.SelectControl.GetCurSelectKeyArray(SelectType._SURFACE));
            return aList;
        }

        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DataRow dr = GetDataRow(key, _DproTable);
            if (dr == null)
            {
                // When the record cannot be read or the DB is disconnected there is no row, and
                // the grid is left as it is.
                return;
            }
            _DproTable.Update(key, cmd, dr);
        }

        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                // Unlike the key-list methods, a missing connection here gives null instead of
                // throwing.
                return null;
            }
            T_CHDP_CS DBData = new T_CHDP_CS();
            if (!docpoint.bndrAdapter.GetChdp(Key, DBData))
            {
                return null;
            }
            // The passed table, not _DproTable, builds the row, so any tab whose DBDataToDataRow
            // accepts T_CHDP_CS works.
            return table.DBDataToDataRow(Key, DBData);
        }

        #region 추가
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                return false;
            }
            T_CHDP_CS Chdps = DBData as T_CHDP_CS;
            if (Chdps == null)
            {
                return false;
            }
            // Key is overwritten with the key the adapter assigns; the incoming value is not
            // passed to AddChdp.
            bool suc = docpoint.bndrAdapter.AddChdp(Chdps, out Key);
            return suc;
        }

        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Every check runs before the adapter is called, so one mismatched length or one
            // element of another type rejects the whole batch and nothing is written.
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }
            T_CHDP_CS[] dataArray = new T_CHDP_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; ++i)
            {
                dataArray[i] = aDBdata[i] as T_CHDP_CS;
                if (dataArray[i] == null)
                {
                    return false;
                }
            }
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                return false;
            }
            // The batch result is the result reported by AddChdp.
            bool suc = docpoint.bndrAdapter.AddChdp(dataArray, ref aKey);
            return suc;
        }
        #endregion

        #region 수정
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                return false;
            }
            T_CHDP_CS Chdps = DBData as T_CHDP_CS;
            if (Chdps == null)
            {
                return false;
            }
            bool suc = docpoint.bndrAdapter.ModifyChdp(Key, Chdps);
            return suc;
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_CHDP_CS[] aCHDP = new T_CHDP_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; ++i)
            {
                aCHDP[i] = aDBData[i] as T_CHDP_CS;
                if (aCHDP[i] == null)
                {
                    return false;
                }
            }
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                return false;
            }
            bool suc = docpoint.bndrAdapter.ModifyChdp(aKey, aCHDP);
            return suc;
        }
        #endregion

        #region 삭제
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                return false;
            }
            bool suc = docpoint.bndrAdapter.DelChdp(Key);
            return suc;
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter docpoint = DBAdapter.GetDocPoint();
            if (!docpoint.isConnectDB())
            {
                return false;
            }
            bool suc = docpoint.bndrAdapter.DelChdp(aKey);
            return suc;
        }
        #endregion
    }
}
