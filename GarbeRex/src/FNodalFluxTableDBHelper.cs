/*
 * Connects a two-tab table to the T_FNDFL_CS records that db.loadAdapter reads and writes. Reads
 * go from the adapter into a T_FNDFL_CS and then through a tab control's DBDataToDataRow into a
 * DataRow. Writes arrive as T_FNDFL_CS objects and go to the adapter's AddFNdfl, ModifyFNdfl and
 * DelFNdfl. UpdateTable sends each record to the FE tab or the Geom tab according to its
 * nObjectType, and GetSelectedKeyList splits the current selection the same way, node keys first
 * and curve keys second. Every method gets the DBAdapter from DBAdapter.GetDocPoint() and checks
 * the connection before any adapter call.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using GTS2D_adp;

using gdbAdapter;
#endregion

namespace GarbeRex
{
    /// <summary>
    /// The base class receives the table control and the tab controls. This class supplies only the
    /// T_FNDFL_CS key lookups, the routing of rows between the two tabs and the adapter calls.
    /// </summary>
    public class FNodalFluxTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// _FETable shows records whose nObjectType is V_NODE and _GeomTable shows those with
        /// V_CURV; UpdateTable depends on this split.
        /// </summary>
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        public FNodalFluxTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // aTabbedCtrl must be ordered so that the indices FNodalFluxTableSchema.ID_FE and
            // ID_GEOM reach the FE and Geom controls; an array that is too short throws
            // IndexOutOfRangeException here.
            _FETable = aTabbedCtrl[FNodalFluxTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[FNodalFluxTableSchema.ID_GEOM];
        }

        protected override void InitializeD_CMD()
        {
            // Sets each of the base class's four command fields to its FNDFL member of D_CMD.
            _D_CMD_ADD = D_CMD.FNDFL_ADD;
            _D_CMD_MFD = D_CMD.FNDFL_MFD;
            _D_CMD_MFS = D_CMD.FNDFL_MFS;
            _D_CMD_DEL = D_CMD.FNDFL_DEL;
        }

        #region Overriding Methods : Retrieving Keylist

        /// <summary>
        /// Returns the keys of all records. Unlike the IDBHelper methods below, a missing
        /// connection throws an exception here instead of returning a failure value.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            uint[] aKey;
            db.loadAdapter.GetFNdflKeyList(out aKey);
            return aKey;
        }

        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            // Selected nodes and selected curves are read separately, and each one is then
            // expanded into the keys of the records attached to it.
            uint[] aNodeKey = db.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            uint[] aGeomKey = db.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<uint> NodeKeyList = new List<uint>();
            foreach (uint nodeK in aNodeKey)
            {
                uint[] aK;
                db.loadAdapter.GetFNdflKeyListOnNode(nodeK, out aK);
                // Keys are appended in selection order without de-duplication, so a record
                // returned for two selected nodes appears twice.
                NodeKeyList.AddRange(aK);
            }
            List<uint> GeomKeyList = new List<uint>();
            foreach (uint curvK in aGeomKey)
            {
                uint[] aK;
                db.loadAdapter.GetFNdflKeyListOnCurv(curvK, out aK);
                GeomKeyList.AddRange(aK);
            }

            // The result always holds exactly two arrays: index 0 has the node-based record keys
            // and index 1 the curve-based ones. Either array is empty when nothing of that kind is
            // selected.
            List<uint[]> retList = new List<uint[]>(2);
            retList.Add(NodeKeyList.ToArray());
            retList.Add(GeomKeyList.ToArray());
            return retList;
        }

        #endregion

        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");

            T_FNDFL_CS data = new T_FNDFL_CS();
            // If the adapter finds no record for the key, neither tab is changed.
            if (!db.loadAdapter.GetFNdfl(key, data)) return;

            // Picks the tab by object type. For example, a record with nObjectType V_NODE becomes
            // a row in _FETable. Any other value matches neither case, and the record is not
            // shown.
            switch (data.nObjectType)
            {
                case CTCtrlNodeCurvObjectType.V_NODE:
                    {
                        DataRow dr = _FETable.DBDataToDataRow(key, data);
                        _FETable.Update(key, cmd, dr);
                    } break;
                case CTCtrlNodeCurvObjectType.V_CURV:
                    {
                        DataRow dr = _GeomTable.DBDataToDataRow(key, data);
                        _GeomTable.Update(key, cmd, dr);
                    } break;
            }

        }

        #region Implementing IDBHelper

        /// <summary>
        /// Returns null when the database is not connected and also when no record exists for Key.
        /// The row is built by whichever tab control the caller passes in.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;

            T_FNDFL_CS dbdata = new T_FNDFL_CS();
            if (!db.loadAdapter.GetFNdfl(Key, dbdata))
            {
                return null;
            }
            return table.DBDataToDataRow(Key, dbdata);
        }

        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            T_FNDFL_CS data = DBData as T_FNDFL_CS;
            if (data == null) return false;

            // Key is passed as out, so the adapter does not read its incoming value. On return it
            // holds the value the adapter assigned.
            bool bSuc = db.loadAdapter.AddFNdfl(data, out Key);

            return bSuc;
        }

        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Each data item pairs with the key at the same index, so arrays of unequal length are
            // rejected before anything else happens.
            if (aKey.Length != aDBdata.Length)
                return false;

            T_FNDFL_CS[] aData = new T_FNDFL_CS[aDBdata.Length];
            // Every item is cast before the connection is checked, so a single item of the wrong
            // type rejects the whole batch without any database call.
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aData[i] = aDBdata[i] as T_FNDFL_CS;
                if (aData[i] == null) return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            // aKey is passed by ref, so the adapter can replace the caller's array.
            bool bSuc = db.loadAdapter.AddFNdfl(aData, ref aKey);

            return bSuc;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            T_FNDFL_CS data = DBData as T_FNDFL_CS;
            if (data == null) return false;

            bool bSuc = db.loadAdapter.ModifyFNdfl(Key, data);

            return bSuc;
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // The same all-or-nothing cast check as the batch add: one item that is not a
            // T_FNDFL_CS returns false before the database is reached.
            T_FNDFL_CS[] aData = new T_FNDFL_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aData[i] = aDBData[i] as T_FNDFL_CS;
                if (aData[i] == null) return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            bool bSuc = db.loadAdapter.ModifyFNdfl(aKey, aData);

            return bSuc;
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            // The result is passed back unchanged. A false result can mean either no connection or
            // an adapter failure, and the caller cannot tell which.
            bool bSuc = db.loadAdapter.DelFNdfl(Key);

            return bSuc;
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            bool bSuc = db.loadAdapter.DelFNdfl(aKey);

            return bSuc;
        }

        #endregion

    }
}
