/*
 * Connects the two-tab nodal flux table to the T_NDFL_CS records that db.bndrAdapter reads and
 * writes. Stored records become rows through a tab control's DBDataToDataRow. Edited records come
 * back as T_NDFL_CS objects and go to AddNdfl, ModifyNdfl and DelNdfl. UpdateTable places each
 * record in the FE tab (nObjectType V_NODE) or the Geom tab (V_CURV). GetSelectedKeyList returns
 * node-based keys before curve-based ones, the same order as the tab indices ID_FE = 0 and ID_GEOM
 * = 1 in NodalFluxTableSchema.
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
    public class NodalFluxTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// These two fields are the split that UpdateTable relies on: node records go to _FETable
        /// and curve records go to _GeomTable.
        /// </summary>
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        public NodalFluxTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // With ID_FE = 0 and ID_GEOM = 1, aTabbedCtrl must hold the FE control first and the
            // Geom control second, and it needs at least two elements.
            _FETable = aTabbedCtrl[NodalFluxTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[NodalFluxTableSchema.ID_GEOM];
        }

        protected override void InitializeD_CMD()
        {
            // Sets each of the base class's four command fields to its NDFL member of D_CMD.
            _D_CMD_ADD = D_CMD.NDFL_ADD;
            _D_CMD_MFD = D_CMD.NDFL_MFD;
            _D_CMD_MFS = D_CMD.NDFL_MFS;
            _D_CMD_DEL = D_CMD.NDFL_DEL;
        }

        #region Overriding Methods : Retrieving Keylist

        /// <summary>
        /// Returns the keys of all stored nodal flux records. A missing connection throws here,
        /// while the IDBHelper methods below return null or false instead.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            uint[] aKey;
            db.bndrAdapter.GetNdflKeyList(out aKey);
            return aKey;
        }

        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) throw new Exception("DB is not connected");
            // The current selection is read twice, once for nodes and once for curves, and each
            // selected item is expanded into the keys of the records attached to it.
            uint[] aNodeKey = db.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            uint[] aGeomKey = db.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<uint> NodeKeyList = new List<uint>();
            foreach (uint nodeK in aNodeKey)
            {
                uint[] aK;
                db.bndrAdapter.GetNdflKeyListOnNode(nodeK, out aK);
                // Keys are concatenated in selection order and not de-duplicated.
                NodeKeyList.AddRange(aK);
            }
            List<uint> GeomKeyList = new List<uint>();
            foreach (uint curvK in aGeomKey)
            {
                uint[] aK;
                db.bndrAdapter.GetNdflKeyListOnCurv(curvK, out aK);
                GeomKeyList.AddRange(aK);
            }

            // Always exactly two arrays. For example, selecting two nodes that carry one record
            // each and no curves gives {k1, k2} at index 0 and an empty array at index 1.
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

            T_NDFL_CS data = new T_NDFL_CS();
            // No stored record for the key means neither tab is updated.
            if (!db.bndrAdapter.GetNdfl(key, data)) return;

            // Only V_NODE and V_CURV are handled; a record with any other object type is left out
            // of both tabs.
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
        /// Returns null both for a missing connection and for a key with no record. The caller's
        /// table control decides the row layout.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return null;

            T_NDFL_CS dbdata = new T_NDFL_CS();
            if (!db.bndrAdapter.GetNdfl(Key, dbdata))
            {
                return null;
            }
            return table.DBDataToDataRow(Key, dbdata);
        }

        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            T_NDFL_CS data = DBData as T_NDFL_CS;
            if (data == null) return false;

            // The adapter receives Key as out, so whatever value the caller passed is not read and
            // is overwritten on return.
            bool bSuc = db.bndrAdapter.AddNdfl(data, out Key);

            return bSuc;
        }

        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Keys and records are paired by index, so arrays of unequal length fail at once.
            if (aKey.Length != aDBdata.Length)
                return false;

            T_NDFL_CS[] aData = new T_NDFL_CS[aDBdata.Length];
            // All items are cast first, so one item of the wrong type rejects the batch before the
            // connection is checked or the database is touched.
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aData[i] = aDBdata[i] as T_NDFL_CS;
                if (aData[i] == null) return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            // aKey is passed by ref, which lets the adapter hand back a replacement array.
            bool bSuc = db.bndrAdapter.AddNdfl(aData, ref aKey);

            return bSuc;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            T_NDFL_CS data = DBData as T_NDFL_CS;
            if (data == null) return false;

            bool bSuc = db.bndrAdapter.ModifyNdfl(Key, data);

            return bSuc;
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // One item that is not a T_NDFL_CS rejects the whole batch before any database call.
            T_NDFL_CS[] aData = new T_NDFL_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aData[i] = aDBData[i] as T_NDFL_CS;
                if (aData[i] == null) return false;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            bool bSuc = db.bndrAdapter.ModifyNdfl(aKey, aData);

            return bSuc;
        }

        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            // The adapter's result is returned as is; a false result does not say whether the
            // connection or the delete failed.
            bool bSuc = db.bndrAdapter.DelNdfl(Key);

            return bSuc;
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            bool bSuc = db.bndrAdapter.DelNdfl(aKey);

            return bSuc;
        }

        #endregion

    }
}
