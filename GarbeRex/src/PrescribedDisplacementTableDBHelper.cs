/*
 * Connects the prescribed displacement tables to the document database through its load adapter.
 * It maps the add, modify and delete commands to the PDIS ones and lists keys, both all of them
 * and those on the selected nodes and curves. It writes rows back in single and batch forms.
 * UpdateTable reads one record and sends it to the FE or Geom control by its object type.
 * Key-listing and update methods throw when the database is not connected, while the row, add,
 * modify and delete methods return null or false.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class PrescribedDisplacementTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// These are picked from the constructor array by the schema's ID_FE and ID_GEOM, so the
        /// array must follow the schema's child order.
        /// </summary>
        private ITabbedTableCtrl		_FETable = null, _GeomTable = null;

        public PrescribedDisplacementTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _FETable = aTabbedCtrl[PrescribedDisplacementTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[PrescribedDisplacementTableSchema.ID_GEOM];
        }

        /// <summary>
        /// Sets which commands the base class uses for add, modify, single modify and delete.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            this._D_CMD_ADD = D_CMD.PDIS_ADD;
            this._D_CMD_MFD = D_CMD.PDIS_MFD;
            this._D_CMD_MFS = D_CMD.PDIS_MFS;
            this._D_CMD_DEL = D_CMD.PDIS_DEL;
        }

        protected override UInt32[] GetKeyList()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] aKeyList;
            // The adapter fills the array through the out parameter, and it is returned as is.
            dbAdp.loadAdapter.GetPdisKeyList(out aKeyList);
            return aKeyList;
        }

        protected override List<UInt32[]> GetSelectedKeyList()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
                throw new Exception("DB is not connected");

            // get selected keys.
            UInt32[] aSelectedVertex = dbAdp.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            UInt32[] aSelectedCurve = dbAdp.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            // Keys are gathered per selected node and per selected curve. A key found on more than
            // one entity is added each time, since no duplicate check is made.
            List<UInt32> nodeKeyList = new List<UInt32>();
            uint[] aKeys;
            foreach (UInt32 vertex in aSelectedVertex)
            {
                dbAdp.loadAdapter.GetPdisKeyListOnNode(vertex, out aKeys);
                nodeKeyList.AddRange(aKeys);
            }

            List<UInt32> curveKeyList = new List<UInt32>();
            foreach (UInt32 curve in aSelectedCurve)
            {
                dbAdp.loadAdapter.GetPdisKeyListOnCurv(curve, out aKeys);
                curveKeyList.AddRange(aKeys);
            }

            // The list always has two entries: node keys first, then curve keys.
            List<UInt32[]> list = new List<UInt32[]>(2);
            list.Add(nodeKeyList.ToArray());
            list.Add(curveKeyList.ToArray());
            return list;
        }

        protected override void UpdateTable(UInt32 key, DBHelperCMD cmd)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
                throw new Exception("DB is not connected");

            T_PDIS_CS dbData = new T_PDIS_CS();
            // A key with no record is skipped without touching either table.
            if (!dbAdp.loadAdapter.GetPdis(key, dbData)) return;    // get data from database

            // Node records go to the FE control and curve records to the Geom control; any other
            // object type updates neither.
            if (dbData.nObjectType == CTCtrlNodeCurvObjectType.V_NODE) // row on FE table.
            {
                System.Data.DataRow dr = _FETable.DBDataToDataRow(key, dbData);
                _FETable.Update(key, cmd, dr);
            }
            else if (dbData.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)	// row on Geom table.
            {
                System.Data.DataRow dr = _GeomTable.DBDataToDataRow(key, dbData);
                _GeomTable.Update(key, cmd, dr);
            }
        }

        public override System.Data.DataRow GetDataRow(UInt32 Key, ITabbedTableCtrl table)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
                return null;

            T_PDIS_CS dbData = new T_PDIS_CS();
            if (!dbAdp.loadAdapter.GetPdis(Key, dbData))
                return null;

            // The caller's control builds the row, so the result follows that control's columns.
            return table.DBDataToDataRow(Key, dbData);
        }

        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            T_PDIS_CS dbData = DBData as T_PDIS_CS;
            if (dbData == null) return false;

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) return false;
            // On success the adapter writes the new key into Key through the out parameter.
            return dbAdp.loadAdapter.AddPdis(dbData, out Key);
        }

        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Keys and records must pair one to one; a length mismatch returns false before any
            // database access.
            if (aKey.Length != aDBdata.Length)
                return false;

            T_PDIS_CS[] dbData = new T_PDIS_CS[aDBdata.Length];
            // Any entry that is not a T_PDIS_CS aborts the whole batch before the database is
            // touched.
            for (int i = 0; i < aDBdata.Length; i++)
            {
                dbData[i] = aDBdata[i] as T_PDIS_CS;
                if (dbData[i] == null) return false;
            }
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) return false;
            return dbAdp.loadAdapter.AddPdis(dbData, ref aKey);
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
                return false;

            T_PDIS_CS dbData = DBData as T_PDIS_CS;
            if (dbData == null)
                return false;

            // PreKey is not used; the record is modified under Key.
            return dbAdp.loadAdapter.ModifyPdis(Key, dbData);
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // All entries are checked first, so a bad entry fails the batch with no partial write
            // from this code.
            T_PDIS_CS[] dbData = new T_PDIS_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; ++i)
            {
                dbData[i] = aDBData[i] as T_PDIS_CS;
                if (dbData[i] == null) 
                    return false;
            }

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) return false;
            return dbAdp.loadAdapter.ModifyPdis(aKey, dbData);
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) return false;
            // Returns the adapter's result; false also when not connected.
            return dbAdp.loadAdapter.DelPdis(Key);
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB()) return false;

            // The batch delete passes every key to the adapter in a single call.
            return dbAdp.loadAdapter.DelPdis(aKey);
        }
    }
}
