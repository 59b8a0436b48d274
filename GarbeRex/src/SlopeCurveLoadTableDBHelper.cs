/*
 * Connects the slope curve load table to the document database. GetKeyList and GetSelectedKeyList
 * supply keys, and UpdateTable pushes one record's row into the curve load tab; the other
 * overrides add, modify and delete T_CVLD_CS records singly or in batches through the load adapter
 * of the current DBAdapter. Each database call is preceded by a connection check.
 */
using System.Collections.Generic;

using GTS2D_adp;

using gdbAdapter;

using System.Data;

namespace GarbeRex
{
    public class SlopeCurveLoadTableDBHelper : PreTableDBHelper
    {
        #region Override Attribute
        #endregion
        //====================================================================
        #region Attribute
        private ITabbedTableCtrl _cvldTable;
        #endregion
        //====================================================================
        #region Constructor
        public SlopeCurveLoadTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl) :
            base(tableCtrl, aTabbedCtrl)
        {
            // Only the first tabbed control is kept; it is the curve load tab that GetDataRow
            // fills and UpdateTable updates. An empty array throws here.
            _cvldTable = aTabbedCtrl[0];
        }
        #endregion
        //====================================================================
        #region Override Methods
        protected override void InitializeD_CMD()
        {
			// Ties the four command slots to the CVLD commands.
			_D_CMD_ADD = D_CMD.CVLD_ADD;
			_D_CMD_MFD = D_CMD.CVLD_MFD;
			_D_CMD_MFS = D_CMD.CVLD_MFS;
			_D_CMD_DEL = D_CMD.CVLD_DEL;
        }
        protected override uint[] GetKeyList()
        {
            // Unlike the other methods, which return false or null, a missing connection here
            // throws.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                throw new System.Exception("DB is not connected");
            }

            uint[] arrKey;
            dbAdapter.loadAdapter.GetCvldKeyList(out arrKey);
            return arrKey;
        }
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                throw new System.Exception("DB is not connected");
            }
            List<uint[]> keyList = new List<uint[]>(1);
            // Only the current curve selection is gathered, as one key array in a single-item
            // list.
            keyList.Add(dbAdapter.SelectControl.GetCurSelectKeyArray(SelectType._CURVE));
            return keyList;
        }
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DataRow crvRow = GetDataRow(key, _cvldTable);
            // A key whose record can't be read, or a lost connection, leaves the table as it is.
            if (crvRow == null)
            {
                return;
            }
            _cvldTable.Update(key, cmd, crvRow);
        }
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return null;
            }

            T_CVLD_CS cvld = new T_CVLD_CS();

            // GetCvld fills the new record in place; if it reports failure, no row is made.
            if (!dbAdapter.loadAdapter.GetCvld(Key, cvld))
            {
                return null;
            }

            return (table as ITabbedTableCtrl).DBDataToDataRow(Key, cvld);
        }
        public override bool AddDBDataToDB(ref uint Key, object DBdata)
        {
            T_CVLD_CS cvld = DBdata as T_CVLD_CS;
            if (cvld == null) return false;


            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            // Key is overwritten with the key the adapter assigns; a non-T_CVLD_CS argument or no
            // connection returns false before any write.
            return dbAdapter.loadAdapter.AddCvld(cvld, out Key);
        }
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Keys and records must pair one to one; a length mismatch fails before anything is
            // cast or written.
            if (aKey.Length != aDBdata.Length)
                return false;

            T_CVLD_CS[] aCvld = new T_CVLD_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aCvld[i] = aDBdata[i] as T_CVLD_CS;
                // One item of the wrong type rejects the whole batch, so nothing is added
                // partially at this stage.
                if (aCvld[i] == null) return false;
            }


            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            return dbAdapter.loadAdapter.AddCvld(aCvld, ref aKey);
        }
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            T_CVLD_CS cvld = DBData as T_CVLD_CS;
            if (cvld == null)
                return false;

            return dbAdapter.loadAdapter.ModifyCvld(Key, cvld);
        }
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // Only the records are type-checked; the key array goes to ModifyCvld as given.
            T_CVLD_CS[] aCvld = new T_CVLD_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aCvld[i] = aDBData[i] as T_CVLD_CS;
                if (aCvld[i] == null) return false;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            return dbAdapter.loadAdapter.ModifyCvld(aKey, aCvld);
        }
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            // Deletes by key alone; no record is read first.
            return dbAdapter.loadAdapter.DelCvld(Key);
        }
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            // The batch delete hands the whole key array to the adapter in one call.
            return dbAdapter.loadAdapter.DelCvld(aKey);
        }
        #endregion
    }
}
