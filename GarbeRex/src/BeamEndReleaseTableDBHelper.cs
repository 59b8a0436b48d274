/*
 * Links the beam end release grid to the document database. It reads release keys and records
 * through the boundary adapter of DBAdapter, turns a record into a row through the FE tab control,
 * and forwards add, modify and delete requests as single or batch calls. Every database method
 * first takes the document adapter from DBAdapter.GetDocPoint and checks the connection. The
 * protected key and update methods throw when it is down, while the public row and write methods
 * return null or false instead. Batch methods check the type of every element before connecting,
 * so one bad element rejects the whole batch before anything is written.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Description of BeamEndReleaseTableDBHelper.
    /// </summary>
    public class BeamEndReleaseTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// FE tab control picked from the tabbed array at construction; UpdateTable converts and
        /// applies every reloaded record through this control alone.
        /// </summary>
        private ITabbedTableCtrl _FETable;

        #region Constructors
        public BeamEndReleaseTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // The array must hold an entry at index ID_FE, or construction throws
            // IndexOutOfRangeException.
            _FETable = aTabbedCtrl[BeamEndReleaseTableSchema.ID_FE];
        }
        #endregion

        #region Commands
        /// <summary>
        /// Fills the four inherited command fields with the BEUN codes, so the add, modify and
        /// delete commands of this helper are the beam end release ones.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.BEUN_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.BEUN_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.BEUN_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.BEUN_DEL;
        }
        #endregion

        #region Access to Database (protected override)
        /// <summary>
        /// Returns every beam end release key in the document, exactly as GetBeunKeyList fills the
        /// array.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                throw new Exception("DB is not connected");
            }

            uint[] aKeys;
            db.bndrAdapter.GetBeunKeyList(out aKeys);

            return aKeys;
        }

        /// <summary>
        /// Collects the release keys attached to each selected element and joins them, in selection
        /// order, into one array wrapped in a one-item list. For example, selected elements
        /// carrying releases {10, 11} and {12} give a list holding [10, 11, 12]. Duplicates are
        /// kept, and an empty selection gives a list with one empty array.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                throw new Exception("DB is not connected");
            }

            uint[] aKeyElem = db.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);
            List<uint> listBEUNKeys = new List<uint>();

            foreach (uint Key in aKeyElem)
            {
                uint[] aBEUNKeys;
                db.bndrAdapter.GetBeunKeyListOnElem(Key, out aBEUNKeys);
                listBEUNKeys.AddRange(aBEUNKeys);
            }
            // The list always carries exactly one key array, for the single FE tab this helper
            // writes to.
            List<uint[]> listListKeys = new List<uint[]>(1);
            listListKeys.Add(listBEUNKeys.ToArray());

            return listListKeys;
        }

        /// <summary>
        /// Re-reads one record by key and passes its converted row, together with the command, to
        /// the FE tab.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                throw new Exception("DB is not connected");
            }

            T_BEUN_CS _FE = new T_BEUN_CS();
            // When GetBeun reports failure the table is left as it was and no exception is raised.
            if (!db.bndrAdapter.GetBeun(key, _FE))
            {
                return;
            }

            // FE
            DataRow dr_FE = _FETable.DBDataToDataRow(key, _FE);
            _FETable.Update(key, cmd, dr_FE);
        }
        #endregion

        #region DataRow Converter (public override)
        #region Get
        /// <summary>
        /// Converts with the table passed in rather than _FETable. A null result means either no
        /// connection or an unreadable key, so callers must check for it.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                return null;
            }

            T_BEUN_CS data = new T_BEUN_CS();
            if (!db.bndrAdapter.GetBeun(Key, data))
            {
                return null;
            }

            return table.DBDataToDataRow(Key, data);
        }
        #endregion
        #endregion

        #region Access to Database (public override)
        #region Add
        /// <summary>
        /// On success Key is replaced by the key AddBeun hands back; on any early false return it
        /// keeps its incoming value.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                return false;
            }

            T_BEUN_CS data = DBData as T_BEUN_CS;
            if (data == null)
            {
                return false;
            }

            bool ret = db.bndrAdapter.AddBeun(data, out Key);

            return ret;
        }

        /// <summary>
        /// Key and data arrays must have equal length. aKey goes to AddBeun by reference, so it may
        /// come back holding the keys of the added records.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            T_BEUN_CS[] data = new T_BEUN_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                data[i] = aDBdata[i] as T_BEUN_CS;
                if (data[i] == null)
                {
                    return false;
                }
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                return false;
            }

            bool ret = db.bndrAdapter.AddBeun(data, ref aKey);

            return ret;
        }
        #endregion

        #region Modify
        /// <summary>
        /// Replaces the record stored at Key with DBData. DBData must be a T_BEUN_CS, or false is
        /// returned without a write.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                return false;
            }

            T_BEUN_CS data = DBData as T_BEUN_CS;
            if (data == null)
            {
                return false;
            }

            bool ret = db.bndrAdapter.ModifyBeun(Key, data);

            return ret;
        }

        /// <summary>
        /// Batch form: every element is type-checked first, so one entry that is not a T_BEUN_CS
        /// returns false before the database is touched. Keys and records are then passed together
        /// to ModifyBeun.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_BEUN_CS[] data = new T_BEUN_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                data[i] = aDBData[i] as T_BEUN_CS;
                if (data[i] == null)
                {
                    return false;
                }
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                return false;
            }

            bool ret = db.bndrAdapter.ModifyBeun(aKey, data);

            return ret;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Returns the adapter's own result, or false when not connected.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                return false;
            }

            bool ret = db.bndrAdapter.DelBeun(Key);

            return ret;
        }

        /// <summary>
        /// Deletes all given keys in one adapter call and returns its result.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                return false;
            }

            bool ret = db.bndrAdapter.DelBeun(aKey);

            return ret;
        }
        #endregion
        #endregion
    }
}
