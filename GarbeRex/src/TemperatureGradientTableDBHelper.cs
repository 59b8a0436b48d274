/*
 * Connects the two temperature gradient tabs to the document database through the loadAdapter of
 * the document's DBAdapter. GetKeyList, GetSelectedKeyList and UpdateTable throw when the database
 * is not connected. GetDataRow and the add, modify and delete methods return null or false
 * instead. UpdateTable reloads one record and routes it by object type to the FE or Geom tab
 * control captured in the constructor, so the tab array passed in must follow ID_FE and ID_GEOM
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    public class TemperatureGradientTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// These are the tab controls taken from the constructor's array at positions 0 (FE) and 1
        /// (Geom). UpdateTable sends each refreshed row to one of them.
        /// </summary>
        ITabbedTableCtrl _FETable;
        ITabbedTableCtrl _GeomTable;

        public TemperatureGradientTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // The array must hold at least two entries, or this indexing throws.
            _FETable = aTabbedCtrl[TemperatureGradientTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[TemperatureGradientTableSchema.ID_GEOM];
        }

        protected override void InitializeD_CMD()
        {
            // Fills the base helper's four command slots with the temperature gradient command
            // codes.
            _D_CMD_ADD = gdbAdapter.D_CMD.TPGR_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.TPGR_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.TPGR_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.TPGR_DEL;
        }

        /// <summary>
        /// Returns the keys of every gradient in the document. It throws instead of returning an
        /// empty array when no database is connected.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] aKey;
            dbAdapter.loadAdapter.GetTpgrKeyList(out aKey);

            return aKey;
        }

        /// <summary>
        /// The result has two entries, in tab order: keys on the selected elements first, then keys
        /// on the selected curves.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                throw new Exception("DB is not connected");

            // Element and curve selections are read separately. Each selected object may carry
            // several gradients. Their keys are appended in selection order, with no removal of
            // duplicates.
            uint[] objs = dbAdapter.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);
            uint[] tpGrads = dbAdapter.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<uint> feKeyList = new List<uint>();
            foreach (uint elem in objs)
            {
                uint[] aKey;
                dbAdapter.loadAdapter.GetTpgrKeyListOnElem(elem, out aKey);
                feKeyList.AddRange(aKey);
            }
            uint[] FeKeyArray = feKeyList.ToArray();

            List<uint> geomKeyList = new List<uint>();
            foreach (uint geom in tpGrads)
            {
                uint[] aKey;
                dbAdapter.loadAdapter.GetTpgrKeyListOnCurv(geom, out aKey);
                geomKeyList.AddRange(aKey);
            }
            uint[] geomKeyArray = geomKeyList.ToArray();

            List<uint[]> retList = new List<uint[]>();
            retList.Add(FeKeyArray);
            retList.Add(geomKeyArray);

            return retList;
        }

        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                throw new Exception("DB is not connected");

            // If the record cannot be read, the method returns without touching either tab.
            T_TPGR_CS tpgr_cs = new T_TPGR_CS();
            if (!dbAdapter.loadAdapter.GetTpgr(key, tpgr_cs))
                return;

            // Routing uses the element/curve control's codes: 0 goes to the FE tab and 1 to the
            // Geom tab. A record with any other object type updates neither tab.
            if (tpgr_cs.nObjectType == CTCtrlElemCurvObjectType.V_ELEM)
            {
                DataRow dr = _FETable.DBDataToDataRow(key, tpgr_cs);
                _FETable.Update(key, cmd, dr);
            }
            else if (tpgr_cs.nObjectType == CTCtrlElemCurvObjectType.V_CURV)
            {
                DataRow dr = _GeomTable.DBDataToDataRow(key, tpgr_cs);
                _GeomTable.Update(key, cmd, dr);
            }
        }

        /// <summary>
        /// A missing connection or a missing record gives null rather than an exception. The caller
        /// picks the tab, and that tab formats the row.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return null;

            T_TPGR_CS tpgr_cs = new T_TPGR_CS();
            if (!dbAdapter.loadAdapter.GetTpgr(Key, tpgr_cs))
                return null;

            return table.DBDataToDataRow(Key, tpgr_cs);
        }

        /// <summary>
        /// A DBData that is not a T_TPGR_CS is rejected before the database is touched. On success,
        /// Key is overwritten with the key that AddTpgr returns for the new record.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            T_TPGR_CS tpgr_cs = DBData as T_TPGR_CS;
            if (tpgr_cs == null)
                return false;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            bool ret = dbAdapter.loadAdapter.AddTpgr(tpgr_cs, out Key);

            return ret;
        }

        /// <summary>
        /// The key and data arrays must be the same length, and every item must be a T_TPGR_CS. One
        /// bad item makes the method return false before AddTpgr is called, so nothing from that
        /// batch is sent.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;

            T_TPGR_CS[] tpgr_cs = new T_TPGR_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; ++i)
            {
                tpgr_cs[i] = aDBdata[i] as T_TPGR_CS;
                if (tpgr_cs[i] == null)
                    return false;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            // aKey is passed by ref so that AddTpgr can write back the keys of the added records.
            bool ret = dbAdapter.loadAdapter.AddTpgr(tpgr_cs, ref aKey);

            return ret;
        }

        /// <summary>
        /// Returns false when there is no connection or when DBData is not a T_TPGR_CS. Otherwise
        /// it returns the result of ModifyTpgr for that key.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            T_TPGR_CS tpgr_cs = DBData as T_TPGR_CS;
            if (tpgr_cs == null)
                return false;

            bool ret = dbAdapter.loadAdapter.ModifyTpgr(Key, tpgr_cs);

            return ret;
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // Every item is cast before any write, and a single item of another type stops the
            // whole batch.
            T_TPGR_CS[] tpgr_cs = new T_TPGR_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; ++i)
            {
                tpgr_cs[i] = aDBData[i] as T_TPGR_CS;
                if (tpgr_cs[i] == null)
                    return false;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            bool ret = dbAdapter.loadAdapter.ModifyTpgr(aKey, tpgr_cs);

            return ret;
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            // The result of DelTpgr is returned as is, so false can mean either no connection or a
            // failed delete.
            bool ret = dbAdapter.loadAdapter.DelTpgr(Key);

            return ret;
        }


        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            // The whole key array goes to the adapter in one call rather than one call per key.
            bool ret = dbAdapter.loadAdapter.DelTpgr(aKey);

            return ret;
        }
    }
}
