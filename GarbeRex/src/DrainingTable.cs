/*
 * Links the draining table to the boundary database. DrainingTableDBHelper lists, reads, adds,
 * modifies and deletes Dran records through bndrAdapter, and the FE and Geom tab controls convert
 * between T_DRAN_CS records and grid rows. A record's nObjectType decides its tab: V_NODE records
 * go to the FE tab and V_CURV records to the Geom tab. The key-list and update methods throw when
 * no database is connected, while the record and batch DB methods return null or false instead.
 */
using System;
using System.Data;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	public class DrainingTableDBHelper : PreTableDBHelper
	{
        /// <summary>
        /// Picked from the constructor array by DrainingTableSchema.ID_FE and ID_GEOM; UpdateTable
        /// writes rows into these two tabs.
        /// </summary>
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;
        
        public DrainingTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl) : base(tableCtrl, aTabbedCtrl)
		{
            _FETable = aTabbedCtrl[DrainingTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[DrainingTableSchema.ID_GEOM];
		}

        /// <summary>
        /// Binds the base class's four command slots to the DRAN command codes.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.DRAN_ADD;
            _D_CMD_MFD = D_CMD.DRAN_MFD;
            _D_CMD_MFS = D_CMD.DRAN_MFS;
            _D_CMD_DEL = D_CMD.DRAN_DEL;
        }

        /// <summary>
        /// Returns every Dran key in the document as reported by GetDranKeyList.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }
            
            uint[] aKey;
            pDBAdapter.bndrAdapter.GetDranKeyList(out aKey);
            return aKey;
        }

        /// <summary>
        /// Collects the Dran keys attached to the current selection into two arrays: index 0 from
        /// selected nodes, index 1 from selected curves. Example: selected nodes 3 and 4 with
        /// drains {10} and {11, 12}, plus curve 7 with drain {20}, give [{10, 11, 12}, {20}]. Keys
        /// are appended node by node, with no duplicate removal.
        /// </summary>
        protected override System.Collections.Generic.List<uint[]> GetSelectedKeyList()
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            // Only node and curve selections are read; nothing else in the selection contributes
            // keys.
            uint[] aNodeKeys = pDBAdapter.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
            uint[] nCurvKeys = pDBAdapter.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            // node keys
            System.Collections.Generic.List<uint> KeysForNodes = new System.Collections.Generic.List<uint>();
            foreach (uint nKeyNode in aNodeKeys)
            {
                uint[] aKey;
                pDBAdapter.bndrAdapter.GetDranKeyListOnNode(nKeyNode, out aKey);
                KeysForNodes.AddRange(aKey);
            }

            // curv keys
            System.Collections.Generic.List<uint> KeysForCurves = new System.Collections.Generic.List<uint>();
            foreach (uint nKeyCurv in nCurvKeys)
            {
                uint[] aKey;
                pDBAdapter.bndrAdapter.GetDranKeyListOnCurv(nKeyCurv, out aKey);
                KeysForCurves.AddRange(aKey);
            }

            // make list
            System.Collections.Generic.List<uint[]> SelectedKeys = new System.Collections.Generic.List<uint[]>(2);
            SelectedKeys.Add(KeysForNodes.ToArray());
            SelectedKeys.Add(KeysForCurves.ToArray());

            return SelectedKeys;
        }

        /// <summary>
        /// Refreshes one row after a command by routing the stored record on nObjectType. An
        /// unknown key, or any object type other than V_NODE and V_CURV, leaves both tabs
        /// untouched.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                throw new Exception("DB is not connected");
            }

            T_DRAN_CS pDBdata = new T_DRAN_CS();
            if (pDBAdapter.bndrAdapter.GetDran(key, pDBdata) == false)
            {
                return;
            }

            if (pDBdata.nObjectType == CTCtrlNodeCurvObjectType.V_NODE)
            {
                DataRow dr = _FETable.DBDataToDataRow(key, pDBdata);
                _FETable.Update(key, cmd, dr);
            }
            else if (pDBdata.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)
            {
                DataRow dr = _GeomTable.DBDataToDataRow(key, pDBdata);
                _GeomTable.Update(key, cmd, dr);
            }
        }

        /// <summary>
        /// Builds a row for the tab the caller chooses. It returns null instead of throwing when
        /// disconnected or when the key has no record.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return null;
            }
            
            T_DRAN_CS pDBdata = new T_DRAN_CS();
            if (pDBAdapter.bndrAdapter.GetDran(Key, pDBdata) == false)
            {
                return null;
            }

            return table.DBDataToDataRow(Key, pDBdata);
        }

        /// <summary>
        /// Adds one record and returns its new key through Key. A disconnected DB, or a DBData that
        /// is not T_DRAN_CS, yields false with nothing written.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            T_DRAN_CS pDrawDBData = DBData as T_DRAN_CS;
            if (pDrawDBData == null)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.AddDran(pDrawDBData, out Key);
            return IsDBdataModifed;
        }

        /// <summary>
        /// Batch add: a key/data length mismatch or any non-T_DRAN_CS entry returns false before
        /// the DB is touched, so a bad batch adds nothing.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            T_DRAN_CS[] aData = new T_DRAN_CS[aDBdata.Length];
            for (int i=0; i<aDBdata.Length; i++)
            {
                aData[i] = aDBdata[i] as T_DRAN_CS;
                if (aData[i] == null)
                {
                    return false;
                }
            }
            
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.AddDran(aData, ref aKey);
            return IsDBdataModifed;
        }
        
        /// <summary>
        /// Overwrites the record stored under Key with the converted data and reports ModifyDran's
        /// result.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }
            
            T_DRAN_CS pDrawDBData = DBData as T_DRAN_CS;
            if (pDrawDBData == null)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.ModifyDran(Key, pDrawDBData);
            return IsDBdataModifed;
        }

        /// <summary>
        /// All entries are converted first, so one wrong-typed entry aborts the whole batch before
        /// anything is modified.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_DRAN_CS[] aData = new T_DRAN_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aData[i] = aDBData[i] as T_DRAN_CS;
                if (aData[i] == null)
                {
                    return false;
                }
            }
            
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.ModifyDran(aKey, aData);
            return IsDBdataModifed;
        }

        /// <summary>
        /// Single and batch deletes pass the keys straight to DelDran and return its result, or
        /// false when disconnected.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.DelDran(Key);
            return IsDBdataModifed;
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();
            if (pDBAdapter.isConnectDB() == false)
            {
                return false;
            }

            bool IsDBdataModifed = pDBAdapter.bndrAdapter.DelDran(aKey);
            return IsDBdataModifed;
        }
	}

    /// <summary>
    /// FE tab control: drains placed on mesh nodes, with node number and total head columns.
    /// </summary>
    public class DrainingTableFECtrl : TabbedPreTableCtrl
    {
        public DrainingTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table) : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// The FE tab has no object-type column, so the record is always marked V_NODE and the node
        /// cell becomes nGeomID. Cells are unboxed directly, so a DBNull or wrongly typed cell
        /// throws InvalidCastException.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_DRAN_CS DBData = new T_DRAN_CS();
            DBData.BsetK = (uint)dr[DrainingFETableSchema.STR_BOUNDARY_SET];
            DBData.nObjectType = CTCtrlNodeCurvObjectType.V_NODE;
            DBData.nGeomID = (uint)dr[DrainingFETableSchema.STR_NODE];
            DBData.dTotalHead = (double)dr[DrainingFETableSchema.STR_HEAD];

            return DBData;
        }

        /// <summary>
        /// Copies the key, boundary set, node and head from aDBdata[0]; nObjectType has no column
        /// in this tab. Returns null when the entry is not a T_DRAN_CS.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_DRAN_CS pData = aDBdata[0] as T_DRAN_CS;
            if (pData == null)
            {
                return null;
            }
            
            DataRow dr = _dt.NewRow();
            dr[DrainingFETableSchema.STR_KEY] = Key;
            dr[DrainingFETableSchema.STR_BOUNDARY_SET] = pData.BsetK;
            dr[DrainingFETableSchema.STR_NODE] = pData.nGeomID;
            dr[DrainingFETableSchema.STR_HEAD] = pData.dTotalHead;
            
            return dr;
        }
    }

    /// <summary>
    /// Geom tab control: drains on geometry, where the object type has its own column.
    /// </summary>
    public class DrainingTableGeomCtrl : TabbedPreTableCtrl
    {
        public DrainingTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table) : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Unlike the FE tab, the object type is read from the row as an int, so the record's type
        /// comes from the grid instead of being fixed.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_DRAN_CS DBData = new T_DRAN_CS();
            DBData.BsetK = (uint)dr[DrainingGeomTableSchema.STR_BOUNDARY_SET];
            DBData.nObjectType = (int)dr[DrainingGeomTableSchema.STR_OBJECT_TYPE];
            DBData.nGeomID = (uint)dr[DrainingGeomTableSchema.STR_ID];
            DBData.dTotalHead = (double)dr[DrainingGeomTableSchema.STR_HEAD];

            return DBData;
        }

        /// <summary>
        /// Fills the key, boundary set, geometry ID and total head from aDBdata[0], returning null
        /// when that entry is not a T_DRAN_CS.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_DRAN_CS pData = aDBdata[0] as T_DRAN_CS;
            if (pData == null)
            {
                return null;
            }
            
            DataRow dr = _dt.NewRow();
            dr[DrainingGeomTableSchema.STR_KEY] = Key;
            dr[DrainingGeomTableSchema.STR_BOUNDARY_SET] = pData.BsetK;
            dr[DrainingGeomTableSchema.STR_ID] = pData.nGeomID;
            dr[DrainingGeomTableSchema.STR_HEAD] = pData.dTotalHead; ;

            return dr;
        }
    }
}
