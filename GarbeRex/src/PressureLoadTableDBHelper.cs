/*
 * Moves pressure load records between the database adapter and the two tabs of the pressure load
 * table. A pressure record goes to the FE tab when its object type is an element and to the Geom
 * tab when it is a curve; the FE tab also needs the element record. The add, modify and delete
 * overrides check the connection and the record type, then forward to loadAdapter and return its
 * result. The key-list and update methods throw instead when the database is not connected.
 */
using System;
using System.Data;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class PressureLoadTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// These tab controls come from the constructor array; UpdateTable writes through them and
        /// GetDataRow compares against them.
        /// </summary>
        ITabbedTableCtrl _FETable;
        ITabbedTableCtrl _GeomTable;

        public PressureLoadTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl) 
            : base(tableCtrl, aTabbedCtrl)
        {
            // ID_FE 0 and ID_GEOM 1 follow the order of InnerTableSchema in
            // PressureLoadTableSchema, FE first and Geom second, so the array must be built in
            // that order and hold both tabs.
            this._FETable = aTabbedCtrl[PressureLoadTableSchema.ID_FE];
            this._GeomTable = aTabbedCtrl[PressureLoadTableSchema.ID_GEOM];
        }

        /// <summary>
        /// Fills the base class's four command slots with the pressure load commands.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.PRES_ADD;
            _D_CMD_MFD = D_CMD.PRES_MFD;
            _D_CMD_MFS = D_CMD.PRES_MFS;
            _D_CMD_DEL = D_CMD.PRES_DEL;
        }

        /// <summary>
        /// Returns every pressure key in the database, whereas GetSelectedKeyList limits the keys
        /// to the current selection.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            // bind to database using adapter
            uint[] aKey;
            dbAdp.loadAdapter.GetPresKeyList(out aKey);

            return aKey;
        }

        /// <summary>
        /// The result always has two entries: index 0 holds the pressure keys on selected elements
        /// and index 1 those on selected curves, matching ID_FE and ID_GEOM. Keys are appended in
        /// selection order and duplicates are not removed. Example: elements with pressures {5} and
        /// {7, 8} and no selected curves give [[5, 7, 8], []].
        /// </summary>
        protected override System.Collections.Generic.List<uint[]> GetSelectedKeyList()
        {
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            uint[] aElemKeys = dbAdp.SelectControl.GetCurSelectKeyArray(
                GTS2D_adp.SelectType._ELEMENT);
            uint[] aCurvKeys = dbAdp.SelectControl.GetCurSelectKeyArray(
                GTS2D_adp.SelectType._CURVE);

            // Elem
            System.Collections.Generic.List<uint> lstElemPresKeys = 
                new System.Collections.Generic.List<uint>();
            uint[] aElemPreKeys;
            foreach (uint elemKey in aElemKeys)
            {
                dbAdp.loadAdapter.GetPresKeyListOnElem(elemKey, out aElemPreKeys);
                lstElemPresKeys.AddRange(aElemPreKeys);
            }

            // Curve
            System.Collections.Generic.List<uint> lstCurvPresKeys = 
                new System.Collections.Generic.List<uint>();
            uint[] aCurvPreKeys;
            foreach(uint curvKey in aCurvKeys)
            {
                dbAdp.loadAdapter.GetPresKeyListOnCurv(curvKey, out aCurvPreKeys);
                lstCurvPresKeys.AddRange(aCurvPreKeys);
            }

            System.Collections.Generic.List<uint[]> aResult = 
                new System.Collections.Generic.List<uint[]>(2);

            aResult.Add(lstElemPresKeys.ToArray());
            aResult.Add(lstCurvPresKeys.ToArray());

            return aResult;
        }

        /// <summary>
        /// A missing pressure, a missing element for an element pressure, or an object type other
        /// than element or curve leaves both tabs unchanged.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            T_PRES_CS presData = new T_PRES_CS();
            if (!dbAdp.loadAdapter.GetPres(key, presData))
                return;   // no data on key

            if (presData.nObjectType == CTCtrlElemCurvObjectType.V_ELEM)
            {
                T_ELEM_CS elemData = new T_ELEM_CS();
                if(!dbAdp.meshAdapter.GetElem(presData.nGeomID, elemData))
                    return;
                // FE rows are built from the pressure and its element, found through nGeomID.
                DataRow DBData = this._FETable.DBDataToDataRow(key, new object[] { presData, elemData });

                this._FETable.Update(key, cmd, DBData);
            }
            else if (presData.nObjectType == CTCtrlElemCurvObjectType.V_CURV)
            {
                // Geom rows need only the pressure record.
                DataRow DBData = this._GeomTable.DBDataToDataRow(key, new object[] { presData });

                this._GeomTable.Update(key, cmd, DBData);
            }

        }

        /// <summary>
        /// Returns null instead of throwing when the database is disconnected or a record is
        /// missing. For any tab other than the FE tab, elemData stays null and is passed as the
        /// second object.
        /// </summary>
        public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return null;
            }

            T_PRES_CS presData = new T_PRES_CS();
            if (!dbAdp.loadAdapter.GetPres(Key, presData))
                return null;

            T_ELEM_CS elemData = null;
            if (table == this._FETable)
            {
                elemData = new T_ELEM_CS();
                if(!dbAdp.meshAdapter.GetElem(presData.nGeomID, elemData))
                    return null;
            }
            

            return table.DBDataToDataRow(Key, new object[] { presData, elemData });
        }

        public override bool AddDBDataToDB(ref uint Key, Object DBData)
        {
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            // bind to database using adapter
            T_PRES_CS DBPresData = DBData as T_PRES_CS;

            if (DBPresData == null)
                return false;

            // AddPres sets Key through its out parameter, and its result is returned unchanged.
            return dbAdp.loadAdapter.AddPres(DBPresData, out Key);
        }


        /// <summary>
        /// Rejects the whole batch if the key and data counts differ or any item is not a
        /// T_PRES_CS, before the database is touched.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, Object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;

            T_PRES_CS[] DBData = new T_PRES_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                DBData[i] = aDBdata[i] as T_PRES_CS;
                if (DBData[i] == null)
                    return false;
            }

            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            // aKey is passed by ref, so the adapter can write keys back into the caller's array.
            return dbAdp.loadAdapter.AddPres(DBData, ref aKey);
        }


        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, Object DBData)
        {
            // PreKey 는 DB와 무관하므로
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            // bind to database using adapter
            T_PRES_CS DBPresData = DBData as T_PRES_CS;

            if (DBPresData == null)
                return false;

            return dbAdp.loadAdapter.ModifyPres(Key, DBPresData);
        }

    

        /// <summary>
        /// aPreKey is not used. Each item must be a T_PRES_CS, or the call returns false before the
        /// connection is checked.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, Object[] aDBData)
        {
            T_PRES_CS[] DBData = new T_PRES_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                DBData[i] = aDBData[i] as T_PRES_CS;
                if (DBData[i] == null)
                    return false;
            }

            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            return dbAdp.loadAdapter.ModifyPres(aKey, DBData);
        }

        /// <summary>
        /// Both delete overloads return false when the database is disconnected and otherwise
        /// return the adapter's result.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            return dbAdp.loadAdapter.DelPres(Key);
        }

        public override bool DelDBDataFromDB(uint[] aKey)
        {
            //DB and AP related
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
            {
                return false;
            }

            return dbAdp.loadAdapter.DelPres(aKey);
        }
    }


}
