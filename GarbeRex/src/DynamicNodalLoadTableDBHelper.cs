using GTS2D_adp;
using GarbeRex;
using gdbAdapter;
using System;
using System.Collections.Generic;
using System.Data;
using static GTS2D_adp.TM;

namespace GarbeRex
{
    /// <summary>
    /// Bridges the two load tabs and the THNL records in the model database. Each record is routed
    /// to the FE or Geom tab by its object type.
    /// </summary>
    public class DynamicNodalLoadTableDBHelper : PreTableDBHelper
    {
        private ITabbedTableCtrl _FETable = null;
        private ITabbedTableCtrl _GeomTable = null;

        public DynamicNodalLoadTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl) 
        {
            // Assumes aTabbedCtrl has at least two entries, ordered as ID_FE and ID_GEOM.
            _FETable = aTabbedCtrl[DynamicNodalLoadTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[DynamicNodalLoadTableSchema.ID_GEOM];
        }
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.THNL_ADD;
            _D_CMD_MFD = D_CMD.THNL_MFD;
            _D_CMD_MFS = D_CMD.THNL_MFS;
            _D_CMD_DEL = D_CMD.THNL_DEL;
        }
        /// <summary>
        /// Lists every THNL key. Throws rather than returning empty when no database is connected.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                throw new Exception("DB is not connected");

            uint[] aKey;
            docPoint.dynaAdapter.GetThnlKeyList(out aKey);

            return aKey;
        }
        /// <summary>
        /// Returns two key arrays: index 0 holds loads on the selected nodes and index 1 holds
        /// loads on the selected curves. A selection with no loads yields empty arrays, not null.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                throw new Exception("DB is not connected");


            uint[] aNodeInfo = docPoint.SelectControl.GetCurSelectKeyArray(SelectType._NODE); ;
            uint[] aCurvInfo = docPoint.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

            List<uint> keyLstNodeInfo = new List<uint>();
            uint[] aKey;

            foreach (uint geomKey in aNodeInfo)
            {
                docPoint.dynaAdapter.GetThnlKeyListOnNode(geomKey, out aKey);
                // A key is added once per selected node it is found on, so duplicates are not
                // removed.
                keyLstNodeInfo.AddRange(aKey);
            }

            List<uint> keyLstCurvInfo = new List<uint>();
            foreach (uint geomKey in aCurvInfo)
            {
                docPoint.dynaAdapter.GetThnlKeyListOnCurv(geomKey, out aKey);
                keyLstCurvInfo.AddRange(aKey);
            }
            
            List<uint[]> aaResult = new List<uint[]>(2);

            aaResult.Add(keyLstNodeInfo.ToArray());
            aaResult.Add(keyLstCurvInfo.ToArray());

            return aaResult;
        }
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                throw new Exception("DB is not connected");

            T_THNL_CS data = new T_THNL_CS();
            docPoint.dynaAdapter.GetThnl(key, data);
            DataRow row;

            // Records whose object type is neither node nor curve update no tab and are silently
            // ignored.
            if (data.nObjectType == CTCtrlNodeCurvObjectType.V_NODE)
            {
                row = _FETable.DBDataToDataRow(key, data);
                _FETable.Update(key, cmd, row);
            }
            else if (data.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)
            {
                row = _GeomTable.DBDataToDataRow(key, data);
                _GeomTable.Update(key, cmd, row);
            }
        }
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                return null;

            T_THNL_CS data = new T_THNL_CS();

            // Returns null when the record cannot be read, as well as when no database is
            // connected.
            if (!docPoint.dynaAdapter.GetThnl(Key, data))
            {
                return null;
            }

            return table.DBDataToDataRow(Key, data);
        }
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                return false;

            // Rejects non-THNL data with false before touching the database. Key is then set by
            // AddThnl.
            T_THNL_CS dycaseData = DBData as T_THNL_CS;
            if (dycaseData == null)
                return false;

            bool result = docPoint.dynaAdapter.AddThnl(dycaseData, out Key);

            return result;
        }
        /// <summary>
        /// The key and data arrays must have the same length. A single wrong-typed element rejects
        /// the whole batch before the database is called.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;

            T_THNL_CS[] aDycaseData = new T_THNL_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aDycaseData[i] = aDBdata[i] as T_THNL_CS;
                if (aDycaseData[i] == null)
                    return false;
            }

            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                return false;
            
            bool result = docPoint.dynaAdapter.AddThnl(aDycaseData, ref aKey);

            return result;
        }
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                return false;

            T_THNL_CS dycaseData = DBData as T_THNL_CS;            
            if (dycaseData == null)
                return false;

            bool result = docPoint.dynaAdapter.ModifyThnl(Key, dycaseData);

            return result;
        }
        /// <summary>
        /// Unlike the batch add, this does not check that aKey and aDBData have the same length.
        /// aPreKey is ignored, as is PreKey in the single-key overload.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
          
            T_THNL_CS[] aDycaseData = new T_THNL_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aDycaseData[i] = aDBData[i] as T_THNL_CS;
                if (aDycaseData[i] == null)
                    return false;
            }

            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                return false;

            bool result = docPoint.dynaAdapter.ModifyThnl(aKey, aDycaseData);

            return result;
        }
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                return false;

            bool result = docPoint.dynaAdapter.DelThnl(Key);

            return result;
        }
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (!docPoint.isConnectDB())
                return false;

            bool result = docPoint.dynaAdapter.DelThnl(aKey);

            return result;
        }
    }
}
