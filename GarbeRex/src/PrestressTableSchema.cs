/*
 * Defines the prestress table, which has two tabs: one for loads on finite elements and one for
 * loads on curves or surfaces. It also defines the column schemas for the FE and Geom tabs of a
 * pressure load table. PrestressTableSchema is a single shared schema whose inner tab schemas sit
 * at ID_FE and ID_GEOM, and PrestressTableDBHelper uses the same indexes to pick the matching grid
 * control. The helper reads prestress records from the current document's load adapter, sends each
 * record to the tab its object type selects, and passes adds, edits and deletes back to the
 * adapter. The two grid controls convert between DataRows and T_PRST_CS records, disable cells or
 * swap choice lists by the row's element type, and draw those lists from CTCtrlPrstElemType and
 * CTCtrlPrstObjectType.
 */
using System.Collections.Generic;

namespace GarbeRex
{
    /// <summary>
    /// Schema for the whole prestress table. It owns the two tab schemas and is reached only
    /// through GetInstance, since its constructor is private.
    /// </summary>
    public class PrestressTableSchema : PreTableSchema
    {
        #region Final

        /// <summary>
        /// Table name. The constructor upper-cases it to form the command name, giving
        /// "PRESTRESSTABLE".
        /// </summary>
        public const string NAME = "PrestressTable";
        /// <summary>
        /// Index of the FE tab, both in InnerTableSchema and in the tabbed control array the DB
        /// helper receives. It must agree with the order in which the constructor builds the inner
        /// schemas.
        /// </summary>
        public static readonly int ID_FE = 0;
        /// <summary>
        /// Index of the curve/surface tab, which is second in the same two arrays.
        /// </summary>
        public static readonly int ID_GEOM = 1;

        #endregion Final

        #region Static and Instance

        /// <summary>
        /// Shared instance, created on the first GetInstance call and returned on every later call.
        /// </summary>
        private static PrestressTableSchema _instance;

        public static PrestressTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PrestressTableSchema();
            }

            return _instance;
        }
        #endregion Static and Instance

        private PrestressTableSchema()
        {
            Name = NAME;
            CommandName = Name.ToUpper();
            // The display name is looked up through the language table here and again in
            // LangUpdate, so a language switch refreshes it.
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_PRESTRESS_TABLE");
            // The order of this array is fixed: position 0 must be the FE schema and position 1
            // the Geom schema, because ID_FE and ID_GEOM index into it and into the helper's
            // control array. Each child receives this schema as its parent.
            InnerTableSchema = new PreTableSchema[] { new PrestressFETableSchema(this), //ID_FE
                                                      new PrestressGeomTableSchema(this)}; //ID_GEOM
            Icon = GarbeRex.Properties.Resources.nodetable_16;
        }

        public override void LangUpdate()
        {
            // The base update runs first, and the display name is reloaded afterwards, so the
            // current language's title is the one that remains.
            base.LangUpdate();
            DisplayName = GTS2D_adp.TM._LS("IDS_TB_PRESTRESS_TABLE");
        }
    }

    /// <summary>
    /// Links the prestress table to the document database. It lists keys, fills rows and writes
    /// edits through the current document's load adapter.
    /// </summary>
    public class PrestressTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Grid control for element loads, taken from the control array at ID_FE.
        /// </summary>
        private ITabbedTableCtrl _FETable;
        private ITabbedTableCtrl _GeomTable;

        /// <summary>
        /// aTabbedCtrl must hold at least two controls, ordered like the schema's inner tables;
        /// otherwise the indexing below throws.
        /// </summary>
        public PrestressTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _FETable = aTabbedCtrl[PrestressTableSchema.ID_FE];
            _GeomTable = aTabbedCtrl[PrestressTableSchema.ID_GEOM];
        }

        /// <summary>
        /// Fills the four command-code fields inherited from PreTableDBHelper with the prestress
        /// codes for add, MFD, MFS and delete.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.PRST_ADD;
            _D_CMD_MFD = gdbAdapter.D_CMD.PRST_MFD;
            _D_CMD_MFS = gdbAdapter.D_CMD.PRST_MFS;
            _D_CMD_DEL = gdbAdapter.D_CMD.PRST_DEL;
        }

        protected override uint[] GetKeyList()
        {
            // Unlike the add, modify, delete and row methods below, which return false or null
            // when no database is connected, key listing throws.
            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, throw
            if (DBAdapterData.isConnectDB() == false)
                throw new System.Exception("DB is not connected");

            uint[] arrKey;
            // Returns every prestress key in the document, for both element and geometry loads.
            // UpdateTable later sorts each key into its tab.
            DBAdapterData.loadAdapter.GetPrstKeyList(out arrKey);

            return arrKey;
        }

        /// <summary>
        /// Returns two key arrays in a fixed order. Index 0 holds prestress keys on the selected
        /// elements, and index 1 holds keys on the selected curves and then surfaces. This
        /// matches ID_FE and ID_GEOM, so the two lists must not be swapped. An empty selection
        /// gives two empty arrays. A load found through more than one selected object is added once
        /// for each.
        /// </summary>
        protected override System.Collections.Generic.List<uint[]> GetSelectedKeyList()
        {
            // Follows the same connection rule as GetKeyList: it throws rather than returning
            // empty lists.
            var db = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, throw
            if (db.isConnectDB() == false)
                throw new System.Exception("DB is not connected");

            // The three selections are read once. Keys are then gathered per selected object in
            // selection order, so the result keeps that order.
            var elems = db.SelectControl.GetCurSelectKeyArray(GTS2D_adp.SelectType._ELEMENT);
            var curves = db.SelectControl.GetCurSelectKeyArray(GTS2D_adp.SelectType._CURVE);
            var surfs = db.SelectControl.GetCurSelectKeyArray(GTS2D_adp.SelectType._SURFACE);

            //elems
            System.Collections.Generic.List<uint> listKeysOnElems = new List<uint>();
            uint[] arrKey;
            foreach (uint iElem in elems)
            {
                // arrKey is overwritten on each call, and AddRange copies its items into the list
                // before the next call.
                db.loadAdapter.GetPrstKeyListOnElem(iElem, out arrKey);
                listKeysOnElems.AddRange(arrKey);
            }

            //curves
            System.Collections.Generic.List<uint> listKeysOnCurvs = new List<uint>();
            uint[] arrKeyCurv;
            foreach (uint iCurve in curves)
            {
                db.loadAdapter.GetPrstKeyListOnCurv(iCurve, out arrKeyCurv);
                listKeysOnCurvs.AddRange(arrKeyCurv);
            }

            //surfs
            System.Collections.Generic.List<uint> listKeysOnSurfs = new List<uint>();
            uint[] arrKeySurf;
            foreach (uint iSurf in surfs)
            {
                db.loadAdapter.GetPrstKeyListOnSurf(iSurf, out arrKeySurf);
                listKeysOnSurfs.AddRange(arrKeySurf);
            }

            //Geom Keylist
            List<uint> listKeysGeoms = new List<uint>(listKeysOnCurvs.Count + listKeysOnSurfs.Count);
            listKeysGeoms.AddRange(listKeysOnCurvs);
            listKeysGeoms.AddRange(listKeysOnSurfs);

            //FEKeylist, GeomKeylist
            System.Collections.Generic.List<uint[]> selList = new List<uint[]>(2);
            selList.Add(listKeysOnElems.ToArray());
            selList.Add(listKeysGeoms.ToArray());

            return selList;
        }

        /// <summary>
        /// Refreshes the one row for key in whichever tab the record's stored object type selects.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, throw
            if (DBAdapterData.isConnectDB() == false)
                throw new System.Exception("DB is not connected");

            // GetPrst fills this object in place. If it reports failure, neither tab is touched.
            gdbAdapter.T_PRST_CS TPrestressForce = new gdbAdapter.T_PRST_CS();
            if (!DBAdapterData.loadAdapter.GetPrst(key, TPrestressForce))
                return;

            // Element loads go to the FE tab, and curve and surface loads go to the Geom tab. A
            // record with any other object type is left out of both.
            if (TPrestressForce.nObjectType == CTCtrlPrstObjectType.V_ELEM)
            {
                System.Data.DataRow newRow = _FETable.DBDataToDataRow(key, TPrestressForce);
                _FETable.Update(key, cmd, newRow);
            }
            else if (TPrestressForce.nObjectType == CTCtrlPrstObjectType.V_CURV
                || TPrestressForce.nObjectType == CTCtrlPrstObjectType.V_SURF)
            {
                System.Data.DataRow newRow = _GeomTable.DBDataToDataRow(key, TPrestressForce);
                _GeomTable.Update(key, cmd, newRow);
            }
        }

        /// <summary>
        /// Builds a row for Key in the layout of the given table. The caller chooses the tab, and
        /// the record's object type is not checked here. Returns null when disconnected or when the
        /// record cannot be read.
        /// </summary>
        public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, return
            if (DBAdapterData.isConnectDB() == false)
                return null;

            gdbAdapter.T_PRST_CS TPrestressForce = new gdbAdapter.T_PRST_CS();
            if (!DBAdapterData.loadAdapter.GetPrst(Key, TPrestressForce))
                return null;

            return table.DBDataToDataRow(Key, TPrestressForce);
        }

        /// <summary>
        /// The type check runs before the connection check, so wrong data returns false even with
        /// no database. On success, AddPrst writes the new key into Key.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            gdbAdapter.T_PRST_CS TPrestressForce = DBData as gdbAdapter.T_PRST_CS;
            if (TPrestressForce == null)
                return false;

            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, return
            if (DBAdapterData.isConnectDB() == false)
                return false;

            bool addOk = DBAdapterData.loadAdapter.AddPrst(TPrestressForce, out Key);

            return addOk;
        }

        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Keys and data must pair one to one; for example, 3 records with 2 keys returns false
            // and nothing is written.
            if (aKey.Length != aDBdata.Length)
                return false;

            gdbAdapter.T_PRST_CS[] aTPrestressForce = new gdbAdapter.T_PRST_CS[aDBdata.Length];
            // Every item must be a T_PRST_CS. The first item that is not ends the call with false
            // before the database is reached, so nothing is added.
            for (int i = 0; i < aDBdata.Length; ++i)
            {
                aTPrestressForce[i] = aDBdata[i] as gdbAdapter.T_PRST_CS;
                if (aTPrestressForce[i] == null)
                    return false;
            }

            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, return
            if (DBAdapterData.isConnectDB() == false)
                return false;

            // aKey is passed by reference so that AddPrst can fill in the keys of the new records.
            bool addOk = DBAdapterData.loadAdapter.AddPrst(aTPrestressForce, ref aKey);

            return addOk;
        }

        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            // Here the connection is checked before the data type, the reverse of the order in the
            // single-record AddDBDataToDB.
            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, return
            if (DBAdapterData.isConnectDB() == false)
                return false;

            gdbAdapter.T_PRST_CS TPrestressForce = DBData as gdbAdapter.T_PRST_CS;
            if (TPrestressForce == null)
                return false;

            // The record stored at Key is replaced by the converted data.
            bool modifyOk = DBAdapterData.loadAdapter.ModifyPrst(Key, TPrestressForce);

            return modifyOk;
        }

        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // All items are converted first, so a single item that is not a T_PRST_CS returns
            // false before any record is changed.
            gdbAdapter.T_PRST_CS[] aTPrestressForce = new gdbAdapter.T_PRST_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; ++i)
            {
                aTPrestressForce[i] = aDBData[i] as gdbAdapter.T_PRST_CS;
                if (aTPrestressForce[i] == null)
                    return false;
            }

            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, return
            if (DBAdapterData.isConnectDB() == false)
                return false;

            bool modifyOk = DBAdapterData.loadAdapter.ModifyPrst(aKey, aTPrestressForce);

            return modifyOk;
        }

        /// <summary>
        /// Returns the adapter's result. A disconnected database gives false without calling the
        /// adapter.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, return
            if (DBAdapterData.isConnectDB() == false)
                return false;

            bool delOk = DBAdapterData.loadAdapter.DelPrst(Key);

            return delOk;
        }

        /// <summary>
        /// Same as the single-key delete, but all keys are passed in one adapter call.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            GTS2D_adp.DBAdapter DBAdapterData = GTS2D_adp.DBAdapter.GetDocPoint();
            //If not connected, return
            if (DBAdapterData.isConnectDB() == false)
                return false;

            bool delOk = DBAdapterData.loadAdapter.DelPrst(aKey);

            return delOk;
        }
    }

    /// <summary>
    /// Grid control for the FE tab. It converts between its rows and element prestress records and
    /// disables cells that do not apply to the row's element type.
    /// </summary>
    public class PrestressTableFECtrl : TabbedPreTableCtrl
    {
        public PrestressTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        /// <summary>
        /// Each cast unboxes the cell directly, so every column read here must hold a value of
        /// exactly its type; a DBNull cell throws InvalidCastException. The Key column is not read.
        /// </summary>
        protected override object DataRowToDBdata(System.Data.DataRow dr)
        {
            gdbAdapter.T_PRST_CS outData = new gdbAdapter.T_PRST_CS();
            outData.LsetK = (uint)dr[PrestressFETableSchema.STR_LOAD_SET];
            // The FE tab has no object type column, so every record built here is an element load.
            outData.nObjectType = CTCtrlPrstObjectType.V_ELEM;
            outData.nElementType = (int)dr[PrestressFETableSchema.STR_ELEMENT_TYPE];
            outData.nGeomID = (uint)dr[PrestressFETableSchema.STR_ELEMENT];
            outData.dAxialForce = (double)dr[PrestressFETableSchema.STR_FORCE];
            outData.bPretension = (bool)dr[PrestressFETableSchema.STR_PRETENSION];
            outData.dSigxx = (double)dr[PrestressFETableSchema.STR_SIG_XX];
            outData.dSigyy = (double)dr[PrestressFETableSchema.STR_SIG_YY];
            outData.dSigzz = (double)dr[PrestressFETableSchema.STR_SIG_ZZ];
            outData.BaseFuncK = (uint)dr[PrestressFETableSchema.STR_FUNCTION];

            return outData;
        }

        /// <summary>
        /// Only aDBdata[0] is used, and it must exist. Anything other than a T_PRST_CS gives null
        /// instead of a row.
        /// </summary>
        public override System.Data.DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            gdbAdapter.T_PRST_CS TPrestressElem = aDBdata[0] as gdbAdapter.T_PRST_CS;
            if (TPrestressElem == null)
                return null;

            // The row comes from this control's DataTable, so it carries this tab's columns, but
            // NewRow does not add it to the table.
            System.Data.DataRow newRow = _dt.NewRow();
            newRow[PrestressFETableSchema.STR_KEY] = Key;
            newRow[PrestressFETableSchema.STR_LOAD_SET] = TPrestressElem.LsetK;
            newRow[PrestressFETableSchema.STR_ELEMENT_TYPE] = TPrestressElem.nElementType;
            newRow[PrestressFETableSchema.STR_ELEMENT] = TPrestressElem.nGeomID;
            newRow[PrestressFETableSchema.STR_FORCE] = TPrestressElem.dAxialForce;
            newRow[PrestressFETableSchema.STR_PRETENSION] = TPrestressElem.bPretension;
            newRow[PrestressFETableSchema.STR_SIG_XX] = TPrestressElem.dSigxx;
            newRow[PrestressFETableSchema.STR_SIG_YY] = TPrestressElem.dSigyy;
            newRow[PrestressFETableSchema.STR_SIG_ZZ] = TPrestressElem.dSigzz;
            newRow[PrestressFETableSchema.STR_FUNCTION] = TPrestressElem.BaseFuncK;

            return newRow;
        }

        /// <summary>
        /// Changing the element type redraws the grid, so that OnPrepareViewStyleInfo reapplies
        /// which columns are disabled for the new type. Edits to other columns do nothing here.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(PrestressFETableSchema.STR_ELEMENT_TYPE))
            {
                GridManager.Refresh();
            }
        }

        /// <summary>
        /// Runs for each cell as it is drawn. Hidden columns are skipped before the base styling
        /// and header rows after it, so the element type rules reach only data cells.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);

            int nRowCount = GridManager.GetRowHeaderCount();
            if (e.RowIndex < nRowCount)
                return;


            // Force and Pretension are disabled on plane strain rows. For example, a row whose
            // element type is 1 shows these two cells disabled while its stress cells stay
            // editable.
            if (e.ColIndex == NameToModelColIndex(PrestressFETableSchema.STR_FORCE) 
                || e.ColIndex == NameToModelColIndex(PrestressFETableSchema.STR_PRETENSION))
            {
                object objType = GridManager.GetDataValue(e.RowIndex, PrestressFETableSchema.STR_ELEMENT_TYPE);
                // An empty or non-integer element type leaves the base style unchanged.
                if (objType == System.DBNull.Value || !(objType is int))
                    return;

                int nElemType = (int)objType;
                if (nElemType == CTCtrlPrstElemType.V_PLANE_STRAIN)
                {
                    this.SetStyleDisable(e.Style);
                }
            }
            else if (e.ColIndex == NameToModelColIndex(PrestressFETableSchema.STR_SIG_XX)
                     || e.ColIndex == NameToModelColIndex(PrestressFETableSchema.STR_SIG_YY)
                     || e.ColIndex == NameToModelColIndex(PrestressFETableSchema.STR_SIG_ZZ))
            {
                // Stress components are disabled on truss rows (element type 0), the opposite of
                // the rule for the force columns.
                object objType = GridManager.GetDataValue(e.RowIndex, PrestressFETableSchema.STR_ELEMENT_TYPE);
                if (objType == System.DBNull.Value || !(objType is int))
                    return;

                int nElemType = (int)objType;
                if (nElemType == CTCtrlPrstElemType.V_TRUSS)
                {
                    this.SetStyleDisable(e.Style);
                }
            }
        }
    }

    /// <summary>
    /// Grid control for the Geom tab. It works like the FE control, but the object type has a
    /// column of its own whose choice list depends on the element type.
    /// </summary>
    public class PrestressTableGeomCtrl : TabbedPreTableCtrl
    {
        public PrestressTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        { }

        /// <summary>
        /// The object type is read from the row rather than fixed, and the FE tab's exact-type
        /// unboxing rule applies to every column read here.
        /// </summary>
        protected override object DataRowToDBdata(System.Data.DataRow dr)
        {
            gdbAdapter.T_PRST_CS outData = new gdbAdapter.T_PRST_CS();
            outData.LsetK = (uint)dr[PrestressGeomTableSchema.STR_LOAD_SET];
            outData.nElementType = (int)dr[PrestressGeomTableSchema.STR_ELEMENT_TYPE];
            outData.nObjectType = (int)dr[PrestressGeomTableSchema.STR_OBJECT_TYPE];
            outData.nGeomID = (uint)dr[PrestressGeomTableSchema.STR_ID];
            outData.dAxialForce = (double)dr[PrestressGeomTableSchema.STR_FORCE];
            outData.bPretension = (bool)dr[PrestressGeomTableSchema.STR_PRETENSION];
            outData.dSigxx = (double)dr[PrestressGeomTableSchema.STR_SIG_XX];
            outData.dSigyy = (double)dr[PrestressGeomTableSchema.STR_SIG_YY];
            outData.dSigzz = (double)dr[PrestressGeomTableSchema.STR_SIG_ZZ];
            outData.BaseFuncK = (uint)dr[PrestressGeomTableSchema.STR_FUNCTION];

            return outData;
        }

        /// <summary>
        /// Same contract as the FE version, with the object type and geometry ID columns in place
        /// of the element column.
        /// </summary>
        public override System.Data.DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            gdbAdapter.T_PRST_CS TPrestressGeom = aDBdata[0] as gdbAdapter.T_PRST_CS;
            if (TPrestressGeom == null)
                return null;

            System.Data.DataRow newRow = _dt.NewRow();
            newRow[PrestressGeomTableSchema.STR_KEY] = Key;
            newRow[PrestressGeomTableSchema.STR_LOAD_SET] = TPrestressGeom.LsetK;
            newRow[PrestressGeomTableSchema.STR_ELEMENT_TYPE] = TPrestressGeom.nElementType;
            newRow[PrestressGeomTableSchema.STR_OBJECT_TYPE] = TPrestressGeom.nObjectType;
            newRow[PrestressGeomTableSchema.STR_ID] = TPrestressGeom.nGeomID;
            newRow[PrestressGeomTableSchema.STR_FORCE] = TPrestressGeom.dAxialForce;
            newRow[PrestressGeomTableSchema.STR_PRETENSION] = TPrestressGeom.bPretension;
            newRow[PrestressGeomTableSchema.STR_SIG_XX] = TPrestressGeom.dSigxx;
            newRow[PrestressGeomTableSchema.STR_SIG_YY] = TPrestressGeom.dSigyy;
            newRow[PrestressGeomTableSchema.STR_SIG_ZZ] = TPrestressGeom.dSigzz;
            newRow[PrestressGeomTableSchema.STR_FUNCTION] = TPrestressGeom.BaseFuncK;

            return newRow;
        }

        /// <summary>
        /// Redrawing after an element type change also refreshes the object type choices set in
        /// OnPrepareViewStyleInfo.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(PrestressGeomTableSchema.STR_ELEMENT_TYPE))
            {
                GridManager.Refresh();
            }
        }

        /// <summary>
        /// Applies the same hidden-column, header-row and disable rules as the FE tab, and adds a
        /// per-row choice list for the object type column.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {
            if (GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            base.OnPrepareViewStyleInfo(e);

            int nRowCount = GridManager.GetRowHeaderCount();
            if (e.RowIndex < nRowCount)
                return;

            if (e.ColIndex == NameToModelColIndex(PrestressGeomTableSchema.STR_FORCE)
                || e.ColIndex == NameToModelColIndex(PrestressGeomTableSchema.STR_PRETENSION))
            {
                object objType = GridManager.GetDataValue(e.RowIndex, PrestressGeomTableSchema.STR_ELEMENT_TYPE);
                if (objType == System.DBNull.Value || !(objType is int))
                    return;

                int nElemType = (int)objType;
                if (nElemType == CTCtrlPrstElemType.V_PLANE_STRAIN)
                {
                    this.SetStyleDisable(e.Style);
                }
            }
            else if (e.ColIndex == NameToModelColIndex(PrestressGeomTableSchema.STR_SIG_XX)
                     || e.ColIndex == NameToModelColIndex(PrestressGeomTableSchema.STR_SIG_YY)
                     || e.ColIndex == NameToModelColIndex(PrestressGeomTableSchema.STR_SIG_ZZ))
            {
                object objType = GridManager.GetDataValue(e.RowIndex, PrestressGeomTableSchema.STR_ELEMENT_TYPE);
                if (objType == System.DBNull.Value || !(objType is int))
                    return;

                int nElemType = (int)objType;
                if (nElemType == CTCtrlPrstElemType.V_TRUSS)
                {
                    this.SetStyleDisable(e.Style);
                }
            }
            else if (e.ColIndex == NameToModelColIndex(PrestressGeomTableSchema.STR_OBJECT_TYPE))
            {
                // The object type combo receives its list per cell: truss rows offer element or
                // curve, and plane strain rows offer element or surface. Any other element type
                // keeps the base list.
                object objType = GridManager.GetDataValue(e.RowIndex, PrestressGeomTableSchema.STR_ELEMENT_TYPE);
                if (objType == System.DBNull.Value || !(objType is int))
                    return;

                int nElemType = (int)objType;
                // This lookup needs the object type column's cell type control to be a
                // CTCtrlPrstObjectType whose Initialize has already run, because its tables are
                // built there.
                CTCtrlPrstObjectType ctObjectType = _dicCTCtrl[PrestressGeomTableSchema.STR_OBJECT_TYPE] as CTCtrlPrstObjectType;
                if (nElemType == CTCtrlPrstElemType.V_TRUSS)
                {
                    e.Style.DataSource = ctObjectType.DtTruss;
                }
                else if (nElemType == CTCtrlPrstElemType.V_PLANE_STRAIN)
                {
                    e.Style.DataSource = ctObjectType.DtPlaneStrain;
                }
            }
        }
    }

    /// <summary>
    /// Combo cell type listing the two prestress element types, stored as int and shown by name.
    /// </summary>
    public class CTCtrlPrstElemType : CellTypeCtrl
    {
        #region Final

        /// <summary>
        /// Values stored in the element type column. The grid controls compare against them to
        /// decide which cells to disable.
        /// </summary>
        public static readonly int V_TRUSS = 0;
        public static readonly int V_PLANE_STRAIN = 1;

        public static readonly string D_TRUSS = "Truss/Embedded Truss";
        public static readonly string D_PLANE_STRAIN = "Plane Strain";

        #endregion Final

        public static CTCtrlPrstElemType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlPrstElemType(style);
        }

        public CTCtrlPrstElemType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            // The cell stores the value member (the int) and shows the display member (the name),
            // both taken from the table built below.
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            _style.DataSource = GetDataTable();
        }

        private System.Data.DataTable GetDataTable()
        {
            // A two-column table, int value then string name, with one row per element type.
            System.Data.DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            dt.Rows.Add(V_TRUSS, D_TRUSS);
            dt.Rows.Add(V_PLANE_STRAIN, D_PLANE_STRAIN);

            return dt;
        }
    }

    /// <summary>
    /// Combo cell type for the prestress object type. Unlike the element type combo, it sets no
    /// list in Initialize; the Geom grid picks one of its two tables for each row.
    /// </summary>
    public class CTCtrlPrstObjectType : CellTypeCtrl
    {
        #region Final

        /// <summary>
        /// Stored object type values. UpdateTable compares against them to route records between
        /// the FE and Geom tabs.
        /// </summary>
        public static readonly int V_ELEM = 0;
        public static readonly int V_CURV = 1;
        public static readonly int V_SURF = 1;

        /// <summary>
        /// Being static readonly, each label is looked up once when the type is first used and
        /// keeps that language afterwards.
        /// </summary>
        public static readonly string D_ELEM = GTS2D_adp.TM._LS("IDS_ELEMENT");
        public static readonly string D_CURV = GTS2D_adp.TM._LS("IDS_CURVE");
        public static readonly string D_SURF = GTS2D_adp.TM._LS("IDS_SURFACE");

        #endregion Final

        /// <summary>
        /// Choices for truss rows. This is null until Initialize runs.
        /// </summary>
        private System.Data.DataTable dtTruss;
        public System.Data.DataTable DtTruss
        {
            get { return dtTruss; }
        }

        /// <summary>
        /// Choices for plane strain rows. This is null until Initialize runs.
        /// </summary>
        private System.Data.DataTable dtPlaneStrain;
        public System.Data.DataTable DtPlaneStrain
        {
            get { return dtPlaneStrain; }
        }

        public static CTCtrlPrstObjectType CreateInstance(Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            return new CTCtrlPrstObjectType(style);
        }

        public CTCtrlPrstObjectType(Syncfusion.Windows.Forms.Grid.GridStyleInfo style) : base(style) { }

        /// <summary>
        /// Both tables are built here and kept. DataSource is left unset, so each cell receives its
        /// list when it is drawn.
        /// </summary>
        public override void Initialize()
        {
            _style.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;

            dtTruss = GetDataTableTruss();
            dtPlaneStrain = GetDataTablePlaneStrain();
        }

        private System.Data.DataTable GetDataTableTruss()
        {
            System.Data.DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            // Truss loads may sit on an element or a curve.
            dt.Rows.Add(V_ELEM, D_ELEM);
            dt.Rows.Add(V_CURV, D_CURV);

            return dt;
        }

        private System.Data.DataTable GetDataTablePlaneStrain()
        {
            System.Data.DataTable dt = GetEmptyDataTable(typeof(int), typeof(string));

            // Plane strain loads may sit on an element or a surface.
            dt.Rows.Add(V_ELEM, D_ELEM);
            dt.Rows.Add(V_SURF, D_SURF);

            return dt;
        }
    }

    /// <summary>
    /// Column layout for the FE tab of a pressure load table. The STR_ names double as DataRow
    /// column names, so rows must be read through these fields.
    /// </summary>
    public class FPressureLoadFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = "Load Set";
        public static readonly string STR_ELEMENT = "Element";
        public static readonly string STR_ELEM_2D_TYPE = "Element 2D Type";
        public static readonly string STR_SIDE = "Side";
        public static readonly string STR_UNIFORM = "Uniform";
        /// <summary>
        /// Pressure column names join a language-table prefix with "P1" or "P2". Being static
        /// readonly, they are fixed when the type is first used, so literal text may not match
        /// them.
        /// </summary>
        public static readonly string STR_P1 = GTS2D_adp.TM._LS("IDS_DIRECTION_NORMAL") + "P1";
        public static readonly string STR_P2 = GTS2D_adp.TM._LS("IDS_DIRECTION_NORMAL") + "P2";
        public static readonly string STR_TP1 = GTS2D_adp.TM._LS("IDS_CMD_TANGENTIAL_DIR") + "P1";
        public static readonly string STR_TP2 = GTS2D_adp.TM._LS("IDS_CMD_TANGENTIAL_DIR") + "P2";
        public static readonly string STR_FUNCTION = "Function";

        public FPressureLoadFETableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_FE");
            Parent = parent;
            

            // The pressure columns pass the pressure unit value as the last argument, and the
            // combo columns pass a CreateInstance factory.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_ELEMENT, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_ELEM_2D_TYPE, typeof(int), false, true, false, 0),
                new PreColumnSchema(STR_SIDE, typeof(int), false, false, false, 0, CTCtrlSide.CreateInstance),
                new PreColumnSchema(STR_UNIFORM, typeof(int), false, false, false, 0, CTCtrlUniform.CreateInstance),
                new PreColumnSchema(STR_P1, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_P2, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_TP1, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_TP2, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0, CTCtrlFunc.CreateInstance)
            };

            // The key must stay first in Columns, because the primary key is taken by position.
            PrimaryKeyColumn = Columns[0];
        }
    }

    /// <summary>
    /// Column layout for the Geom tab of a pressure load table. Here most column names come from
    /// the language table, so they depend on the language active when the type is first used.
    /// </summary>
    public class FPressureLoadGeomTableSchema : PreTableSchema
    {
        public const string NAME = "Geom";
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = GTS2D_adp.TM._LS("IDS_LOAD_SET");
        public static readonly string STR_OBJECT_TYPE = GTS2D_adp.TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
        public static readonly string STR_ID = GTS2D_adp.TM._LS("IDS_CMD_ID");
        public static readonly string STR_UNIFORM = GTS2D_adp.TM._LS("IDS_CMD_PRESLOAD_UNIFORM");
        public static readonly string STR_P1 = GTS2D_adp.TM._LS("IDS_DIRECTION_NORMAL") + "P1";
        public static readonly string STR_P2 = GTS2D_adp.TM._LS("IDS_DIRECTION_NORMAL") + "P2";
        public static readonly string STR_TP1 = GTS2D_adp.TM._LS("IDS_CMD_TANGENTIAL_DIR") + "P1";
        public static readonly string STR_TP2 = GTS2D_adp.TM._LS("IDS_CMD_TANGENTIAL_DIR") + "P2";
        public static readonly string STR_FUNCTION = GTS2D_adp.TM._LS("IDS_SWX_COMM_FUNCTION_BASE");

        public FPressureLoadGeomTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = GTS2D_adp.TM._LS("IDS_CMD_GEOM");
            Parent = parent;

            // The object type column defaults to the curve value.
            Columns = new PreColumnSchema[]
            {
                new PreColumnSchema(STR_KEY, typeof(uint), false, true, false, null),
                new PreColumnSchema(STR_LOAD_SET, typeof(uint), false, false, false, 0, CTCtrlLoadSet.CreateInstance),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlElemCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance),
                new PreColumnSchema(STR_ID, typeof(uint), false, false, false, 0),
                new PreColumnSchema(STR_UNIFORM, typeof(int), false, false, false, 0, CTCtrlUniform.CreateInstance),
                new PreColumnSchema(STR_P1, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_P2, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_TP1, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_TP2, typeof(double), false, false, false, 0, gdbAdapter.D_UNITSYS._PRESSURE),
                new PreColumnSchema(STR_FUNCTION, typeof(uint), false, false, false, 0, CTCtrlFunc.CreateInstance)
            };
            // The key must stay first here too, because the primary key is taken by position.
            // AllowAddNewRow is turned off for this tab only; the FE tab keeps the inherited
            // setting.
            PrimaryKeyColumn = Columns[0];
            AllowAddNewRow = false;
        }
    }
}
