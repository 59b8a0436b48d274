/*
 * Connects the nodal load table to the load store reached through
 * DBAdapter.GetDocPoint().loadAdapter. It fetches keys, loads each T_PNLD_CS record and routes it
 * to the FE tab or the Geom tab by its object type. Add, modify and delete requests are passed
 * straight to the adapter's Pnld methods. Key listing and table updates throw when no database is
 * connected, while the edit methods return false and GetDataRow returns null.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;
using System.Data;

namespace GarbeRex
{
    public class NodalLoadTableDBHelper : PreTableDBHelper
    {
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        public NodalLoadTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl) :
            base(tableCtrl, aTabbedCtrl)
        {
            // The tab controls are picked by NodalLoadTableSchema.ID_FE (0) and ID_GEOM (1), so
            // the array must hold at least two controls in that order.
            _FETable = aTabbedCtrl[NodalLoadTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[NodalLoadTableSchema.ID_GEOM];
        }

        /// <summary>
        /// Assigns the PNLD command codes to the base class's add, MFD, MFS and delete fields.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.PNLD_ADD;
            _D_CMD_MFD = D_CMD.PNLD_MFD;
            _D_CMD_MFS = D_CMD.PNLD_MFS;
            _D_CMD_DEL = D_CMD.PNLD_DEL;
        }

        /// <summary>
        /// Returns every nodal load key from the adapter; throws when the database is not
        /// connected.
        /// </summary>
        protected override UInt32[] GetKeyList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) throw new Exception("DB is not connected");

            UInt32[] aKey;
            docPoint.loadAdapter.GetPnldKeyList(out aKey);

            return aKey;
        }

        /// <summary>
        /// Returns two arrays: element 0 holds keys of loads on the selected nodes and element 1
        /// holds those on the selected curves, matching the 0/1 order of ID_FE and ID_GEOM. Keys
        /// are appended per selected object without removing duplicates. With nothing selected,
        /// both arrays are empty but still present.
        /// </summary>
        protected override List<UInt32[]> GetSelectedKeyList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) throw new Exception("DB is not connected");

            UInt32[] aSelectNodeKey = docPoint.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            UInt32[] aSelectCurvKey = docPoint.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<UInt32> lstPnldKey = new List<UInt32>();
            foreach (UInt32 key in aSelectNodeKey)
            {
                UInt32[] aPnldKey;
                docPoint.loadAdapter.GetPnldKeyListOnNode(key, out aPnldKey);
                lstPnldKey.AddRange(aPnldKey);
            }

            List<UInt32> lstPnldKey2 = new List<UInt32>();
            foreach (UInt32 key in aSelectCurvKey)
            {
                UInt32[] aPnldKey;
                docPoint.loadAdapter.GetPnldKeyListOnCurv(key, out aPnldKey);
                lstPnldKey2.AddRange(aPnldKey);
            }

            
            List<UInt32[]> result = new List<UInt32[]>(2);
            result.Add(lstPnldKey.ToArray());
            result.Add(lstPnldKey2.ToArray());

            return result;
        }

        /// <summary>
        /// Reads the record and sends it to the tab for its object type: V_NODE goes to the FE tab,
        /// V_CURV goes to the Geom tab, and any other value updates neither.
        /// </summary>
        protected override void UpdateTable(UInt32 key, DBHelperCMD cmd)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) throw new Exception("DB is not connected");

            T_PNLD_CS pnld = new T_PNLD_CS();
            docPoint.loadAdapter.GetPnld(key, pnld);

            if (pnld.nObjectType == CTCtrlNodeCurvObjectType.V_NODE)
            {
                DataRow drFE = _FETable.DBDataToDataRow(key, pnld);
                _FETable.Update(key, cmd, drFE);
            }
            else if (pnld.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)
            {
                DataRow drGeom = _GeomTable.DBDataToDataRow(key, pnld);
                _GeomTable.Update(key, cmd, drGeom);
            }
        }


        /// <summary>
        /// Builds a row through the given tab control; returns null when the database is not
        /// connected or when GetPnld reports failure.
        /// </summary>
        public override DataRow GetDataRow(UInt32 Key, ITabbedTableCtrl table)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return null;

            T_PNLD_CS pnld = new T_PNLD_CS();
            if (!docPoint.loadAdapter.GetPnld(Key, pnld)) return null;
            DataRow dr = table.DBDataToDataRow(Key, pnld);

            return dr;
        }

        /// <summary>
        /// On success, Key is overwritten with the key the adapter assigns. DBData that is null or
        /// not a T_PNLD_CS returns false before any adapter call.
        /// </summary>
        public override bool AddDBDataToDB(ref UInt32 Key, object DBData)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            T_PNLD_CS pnld = DBData as T_PNLD_CS;
            if (pnld == null) return false;

            bool ret = docPoint.loadAdapter.AddPnld(pnld, out Key);
            return ret;
        }

        /// <summary>
        /// All items are checked first: a length mismatch, or any item that is not a T_PNLD_CS,
        /// returns false before the connection check and before any adapter call. aKey is then
        /// passed by ref to the adapter's batch AddPnld.
        /// </summary>
        public override bool AddDBDataToDB(ref UInt32[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length) return false;

            T_PNLD_CS[] paDBdata = new T_PNLD_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; ++i)
            {
                paDBdata[i] = aDBdata[i] as T_PNLD_CS;
                if (paDBdata[i] == null) return false;
            }

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            bool ret = docPoint.loadAdapter.AddPnld(paDBdata, ref aKey);
            return ret;
        }

        /// <summary>
        /// Sends the record to ModifyPnld under Key; returns false when disconnected or when DBData
        /// is not a T_PNLD_CS.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            T_PNLD_CS pnld = DBData as T_PNLD_CS;
            if (pnld == null) return false;

            bool ret = docPoint.loadAdapter.ModifyPnld(Key, pnld);
            return ret;
        }

        /// <summary>
        /// Converts every item before the connection check and returns false at the first item that
        /// is not a T_PNLD_CS.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_PNLD_CS[] paDBdata = new T_PNLD_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; ++i)
            {
                paDBdata[i] = aDBData[i] as T_PNLD_CS;
                if (paDBdata[i] == null) return false;
            }

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            bool ret = docPoint.loadAdapter.ModifyPnld(aKey, paDBdata);
            return ret;
        }

        /// <summary>
        /// Deletes one record by key; returns false when disconnected or when DelPnld fails.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            bool ret = docPoint.loadAdapter.DelPnld(Key);
            return ret;
        }

        /// <summary>
        /// Passes the whole key array to DelPnld in a single call.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            bool ret = docPoint.loadAdapter.DelPnld(aKey);
            return ret;
        }
    }
}
