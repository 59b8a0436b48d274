/*
 * Connects the nodal head table to the document database through the boundary adapter's Ndhd
 * calls. It reads the list of record keys and finds the records tied to the current node and curve
 * selection. It turns each record into a row for the FE or Geom tab and forwards add, modify and
 * delete requests. The key-listing and table-update methods throw when the database is not
 * connected, while the row and write methods return null or false instead. Tab controls are picked
 * by the index constants of NodalHeadTableSchema, so the array given to the constructor must
 * follow that order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GTS2D_adp;

namespace GarbeRex
{
    public class NodalHeadTableDBHelper : PreTableDBHelper
    {
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        public NodalHeadTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // Index 0 is the FE tab and index 1 the Geom tab, the same order in which
            // NodalHeadTableSchema lists its inner schemas. An array shorter than two makes these
            // lookups throw.
            _FETable = aTabbedCtrl[NodalHeadTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[NodalHeadTableSchema.ID_GEOM];
        }

        /// <summary>
        /// Stores the four NDHD command identifiers in the matching base class fields.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.NDHD_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.NDHD_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.NDHD_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.NDHD_DEL;
        }

        /// <summary>
        /// Returns every nodal head key as given by GetNdhdKeyList. A lost connection raises an
        /// exception instead of returning an empty array.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            uint[] aKey;
            dbAdapter.bndrAdapter.GetNdhdKeyList(out aKey);

            return aKey;

        }
        /// <summary>
        /// Builds a two-entry list. Entry 0 holds the keys attached to the selected nodes, for the
        /// FE tab, and entry 1 holds the keys attached to the selected curves, for the Geom tab.
        /// Keys are appended in selection order and repeats are not removed. For example, two
        /// selected nodes carrying keys {3} and {5, 8} give entry 0 = {3, 5, 8}.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            //Node 선택시 해당 Key List(FE Table 대상)
            uint[] aNodeKey = dbAdapter.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            // Curv 선택시 해당 Key List(Geometry Table 대상)
            uint[] aCurvKey = dbAdapter.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<uint> lKeyNode = new List<uint>();
            foreach (uint key in aNodeKey)
            {
                uint[] aKey;
                dbAdapter.bndrAdapter.GetNdhdKeyListOnNode(key, out aKey);
                lKeyNode.AddRange(aKey);
            }

            List<uint> lKeyCurv = new List<uint>();
            foreach (uint key in aCurvKey)
            {
                uint[] aKey;
                dbAdapter.bndrAdapter.GetNdhdKeyListOnCurv(key, out aKey);
                lKeyCurv.AddRange(aKey);
            }

            List<uint[]> aKeyList = new List<uint[]>(2);
            aKeyList.Add(lKeyNode.ToArray());
            aKeyList.Add(lKeyCurv.ToArray());

            return aKeyList;
        }

        /// <summary>
        /// Reads the record for the key and refreshes its row in the tab matching its object type.
        /// V_NODE goes to the FE tab, V_CURV goes to the Geom tab, and any other type changes
        /// nothing. A key the database cannot read is skipped silently.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            gdbAdapter.T_NDHD_CS instance = new gdbAdapter.T_NDHD_CS();
            if (!dbAdapter.bndrAdapter.GetNdhd(key, instance))
            {
                return;
            }

            if (instance.nObjectType == CTCtrlNodeCurvObjectType.V_NODE)
            {
                DataRow dataRow = _FETable.DBDataToDataRow(key, instance);
                _FETable.Update(key, cmd, dataRow);
            }
            else if (instance.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)
            {
                DataRow dataRow = _GeomTable.DBDataToDataRow(key, instance);
                _GeomTable.Update(key, cmd, dataRow);
            }
        }

        /// <summary>
        /// Converts the stored record into a row shaped by the given tab. Returns null when the
        /// database is not connected or the key cannot be read.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return null;
            }

            gdbAdapter.T_NDHD_CS instance = new gdbAdapter.T_NDHD_CS();
            if (!dbAdapter.bndrAdapter.GetNdhd(Key, instance))
            {
                return null;
            }

            return table.DBDataToDataRow(Key, instance);
        }

        /// <summary>
        /// Returns false when the data is not a T_NDHD_CS record. On success, AddNdhd writes the
        /// new record's key into Key.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            gdbAdapter.T_NDHD_CS instance = DBData as gdbAdapter.T_NDHD_CS;
            if ((object)instance == null)
            {
                return false;
            }

            bool IsSuccess = dbAdapter.bndrAdapter.AddNdhd(instance, out Key);

            return IsSuccess;
        }

        /// <summary>
        /// The key and data arrays must have equal length, and every element must be a T_NDHD_CS
        /// record. One wrong element rejects the whole batch before the database is touched.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }
            gdbAdapter.T_NDHD_CS[] aNdhd = new gdbAdapter.T_NDHD_CS[aDBdata.Length];
            for (int cnt = 0; cnt < aDBdata.Length; ++cnt)
            {
                aNdhd[cnt] = aDBdata[cnt] as gdbAdapter.T_NDHD_CS;
                if ((object)aNdhd[cnt] == null)
                {
                    return false;
                }
            }
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            bool IsSuccess = dbAdapter.bndrAdapter.AddNdhd(aNdhd, ref aKey);
            return IsSuccess;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            gdbAdapter.T_NDHD_CS instance = DBData as gdbAdapter.T_NDHD_CS;
            if ((object)instance == null)
            {
                return false;
            }

            bool IsSuccess = dbAdapter.bndrAdapter.ModifyNdhd(Key, instance);

            return IsSuccess;
        }

        /// <summary>
        /// Every element must be a T_NDHD_CS record, or the batch is rejected with false before any
        /// change is sent. The keys and converted records then go together to ModifyNdhd.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            gdbAdapter.T_NDHD_CS[] aNdhd = new gdbAdapter.T_NDHD_CS[aDBData.Length];
            for (int cnt = 0; cnt < aDBData.Length; ++cnt)
            {
                aNdhd[cnt] = aDBData[cnt] as gdbAdapter.T_NDHD_CS;
                if ((object)aNdhd[cnt] == null)
                {
                    return false;
                }
            }
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            bool IsSuccess = dbAdapter.bndrAdapter.ModifyNdhd(aKey, aNdhd);
            return IsSuccess;
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            bool IsSuccess = dbAdapter.bndrAdapter.DelNdhd(Key);

            return IsSuccess;
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }

            bool IsSuccess = dbAdapter.bndrAdapter.DelNdhd(aKey);
            return IsSuccess;
        }
    }
}
