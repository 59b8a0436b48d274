/*
 * Shows and edits finite elements in a tabbed grid table: a single shared schema lists five
 * sub-tables, a DB helper reads and writes elements through the GTS2D_adp DBAdapter, and three
 * grid controls convert between element records and DataRows. The helper sends each element to a
 * tab first by shape (Is2DType on its node count, info count and nType). Other elements are sent
 * by the element type of their property record, so 2D rows pair an element with its T_GMAT_BASE_CS
 * and the other tabs pair it with its T_SPRO_D_CS. The ID_ constants, the order of
 * InnerTableSchema, the tab controls passed to the helper and the lists from GetSelectedKeyList
 * share one index order: nodal mass, 1D, 2D, joint, MPC. Each control's DataRowToDBdata builds the
 * T_ELEM_CS used for add and modify, DBDataToDataRow does the reverse for display, and
 * OnCellChanged keeps dependent cells in step with edits.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;
using GTS2D_adp;
using GarbeRex;

namespace GarbeRex
{
    #region Element
    /// <summary>
    /// Top-level schema for the element table; it holds no columns itself and groups the five
    /// per-kind sub-schemas as tabs.
    /// </summary>
    public class FElementTableSchema : PreTableSchema
    {
        /// <summary>
        /// Tab indices shared by InnerTableSchema, the helper's aTabbedCtrl array and the list
        /// order of GetSelectedKeyList; changing one value means reordering all three.
        /// </summary>
        public static readonly int ID_NODALMASS = 0;
        public static readonly int ID_1D = 1;
        public static readonly int ID_2D = 2;
        public static readonly int ID_JOINT = 3;
        public static readonly int ID_MPC = 4;
        public const string NAME = "FElementTable";

        /// <summary>
        /// Created on the first GetInstance call and reused afterwards, so every caller shares the
        /// same schema object and its sub-schemas.
        /// </summary>
        private static FElementTableSchema _instance = null;
        public static FElementTableSchema GetInstance()
        {
            if (_instance == null)
                _instance = new FElementTableSchema();

            return _instance;
        }

        private FElementTableSchema()
        {
            Name = NAME;
            DisplayName = TM._LS("IDS_TB_ELEMENT_TABLE");
            // Derived from NAME, so the command name is "FELEMENTTABLE".
            CommandName = Name.ToUpper();
            // Each sub-schema gets this parent, and its position must equal its ID_ constant,
            // since the helper and the selection lists index by those constants.
            InnerTableSchema = new PreTableSchema[]
            {
                new FElementNodalMassTableSchema(this),
                new FElement1DTableSchema(this),
                new FElement2DTableSchema(this),
                new FElementJointTableSchema(this),
                new FElementMPCTableSchema(this)
            };
            Icon = GarbeRex.Properties.Resources.elementtable_16;
        }

        /// <summary>
        /// Calls the base first, then reloads the localized table name so the display name follows
        /// a language switch.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_ELEMENT_TABLE");
        }
    }

    /// <summary>
    /// Moves element data between the DBAdapter's mesh and attribute stores and the five tab
    /// controls, choosing the tab from the element's shape or its property's element type.
    /// </summary>
    public class FElementTableDBHelper : PreTableDBHelper
    {
        /// <summary>
        /// Cached tab controls, filled once in the constructor and used both to route updates and
        /// to recognise which tab GetDataRow is asked for.
        /// </summary>
        private ITabbedTableCtrl _NODALMASSTable = null;
        private ITabbedTableCtrl _1DTable = null;
        private ITabbedTableCtrl _2DTable = null;
        private ITabbedTableCtrl _JOINTTable = null;
        private ITabbedTableCtrl _MPCTable = null;
        
        public FElementTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            // aTabbedCtrl must hold at least five controls in ID_ order; a shorter array throws
            // IndexOutOfRangeException here.
            _NODALMASSTable = aTabbedCtrl[FElementTableSchema.ID_NODALMASS];
            _1DTable = aTabbedCtrl[FElementTableSchema.ID_1D];
            _2DTable = aTabbedCtrl[FElementTableSchema.ID_2D];
            _JOINTTable = aTabbedCtrl[FElementTableSchema.ID_JOINT];
            _MPCTable = aTabbedCtrl[FElementTableSchema.ID_MPC];
        }

        /// <summary>
        /// Assigns the ELEM_ command codes to the base class command fields for add, MFS, MFD and
        /// delete.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.ELEM_ADD;
            _D_CMD_MFS = gdbAdapter.D_CMD.ELEM_MFS;
            _D_CMD_MFD = gdbAdapter.D_CMD.ELEM_MFD;
            _D_CMD_DEL = gdbAdapter.D_CMD.ELEM_DEL;
        }

        /// <summary>
        /// Returns the element keys the table should list; unlike GetNewKey and the write methods,
        /// it throws when no database is connected.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                throw new Exception("DB is not connected");


            // A positive nKey_CurCallShowPreTable limits the table to the elements of that one
            // mesh; zero or a negative value falls through to every element in the model.
            int key = TableManager.nKey_CurCallShowPreTable;
            if (key > 0)
            {
                T_MESH_CS meshC = new T_MESH_CS();
                db.meshAdapter.GetMesh((uint)key, meshC);
                // Sorts the mesh's element key list in place so the rows appear in ascending key
                // order; the full-model branch below returns the adapter's order as is.
                meshC.aElemK.Sort();
                return meshC.aElemK.ToArray();
            }

            uint[] retValue;
            db.meshAdapter.GetElemKeyList(out retValue);

            return retValue;
        }

        /// <summary>
        /// Splits the current element selection into five key arrays, one per tab, in ID_ order.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                throw new Exception("DB is not connected");

            // Keys come from the live element selection, so an empty selection yields five empty
            // arrays.
            uint[] aKeys = db.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);

            List<uint> a0D = new List<uint>();
            List<uint> a1D = new List<uint>();
            List<uint> a2D = new List<uint>();
            List<uint> aJOINT = new List<uint>();
            List<uint> aMPC = new List<uint>();
            foreach (uint key in aKeys)
            {
                T_ELEM_CS elem = new T_ELEM_CS();
                db.meshAdapter.GetElem(key, elem);

                // The shape test comes first and needs no property lookup; a 2D element skips the
                // property checks entirely.
                if (CTCtrlFElem2DType.Is2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType))
                {
                    a2D.Add(key);
                    continue;
                }

                // The property key comes from GetSproKOnElem rather than from the element record's
                // SproK, which UpdateTable and GetDataRow read instead.
                uint sKey = db.attrAdapter.GetSproKOnElem(key);
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                db.attrAdapter.GetSpro(sKey, spro);

                // The first matching test wins, in the order 0D, 1D, MPC, joint; a key whose
                // property type matches none of them is left out of every list.
                if (CTCtrlFElem0DType.Is0DType(spro.nElemType))
                {
                    a0D.Add(key);
                }
                else if (CTCtrlFElem1DType.Is1DType(spro.nElemType))
                {
                    a1D.Add(key);
                }
                else if (CTCtrlFElemMPCType.IsMPCType(spro.nElemType))
                {
                    aMPC.Add(key);
                }
                else if(CTCtrlFElemJointType.IsJointType(spro.nElemType))
                {
                    aJOINT.Add(key);
                }
            }

            // The add order must stay 0D, 1D, 2D, joint, MPC so that index i matches the tab with
            // ID_ value i.
            List<uint[]> retValue = new List<uint[]>(5);
            retValue.Add(a0D.ToArray());
            retValue.Add(a1D.ToArray());
            retValue.Add(a2D.ToArray());
            retValue.Add(aJOINT.ToArray());
            retValue.Add(aMPC.ToArray());

            return retValue;
        }

        /// <summary>
        /// Rebuilds the row for one element and hands it to the matching tab's Update with the
        /// command object; a key the mesh store can't read is skipped silently.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmdOb) 
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                throw new Exception("DB is not connected");

            T_ELEM_CS elem = new T_ELEM_CS();
            if (!db.meshAdapter.GetElem(key, elem))
                return;
            
            // 2D rows are built from the element plus its material record (GmatK); every other tab
            // uses the element plus its property record (SproK).
            if (CTCtrlFElem2DType.Is2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType))
            {
                T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                db.attrAdapter.GetGmatBase(elem.GmatK, gmat);
                DataRow dr = _2DTable.DBDataToDataRow(key, elem, gmat);
                _2DTable.Update(key, cmdOb, dr);
                return;
            }
            else
            {
                T_SPRO_D_CS sdata = new T_SPRO_D_CS();
                db.attrAdapter.GetSpro(elem.SproK, sdata);

                // Same check order as GetSelectedKeyList; an element whose property type matches
                // no test updates no tab.
                if (CTCtrlFElem0DType.Is0DType(sdata.nElemType))
                {
                    DataRow dr = _NODALMASSTable.DBDataToDataRow(key, elem, sdata);
                    _NODALMASSTable.Update(key, cmdOb, dr);
                }
                else if (CTCtrlFElem1DType.Is1DType(sdata.nElemType))
                {
                    DataRow dr = _1DTable.DBDataToDataRow(key, elem, sdata);
                    _1DTable.Update(key, cmdOb, dr);
                }
                else if (CTCtrlFElemMPCType.IsMPCType(sdata.nElemType))
                {
                    DataRow dr = _MPCTable.DBDataToDataRow(key, elem, sdata);
                    _MPCTable.Update(key, cmdOb, dr);
                }
                else if (CTCtrlFElemJointType.IsJointType(sdata.nElemType))
                {
                    DataRow dr = _JOINTTable.DBDataToDataRow(key, elem, sdata);
                    _JOINTTable.Update(key, cmdOb, dr);
                }
            }
        }

        /// <summary>
        /// Returns 0 instead of throwing when no database is connected; otherwise the adapter
        /// supplies the next element key.
        /// </summary>
        public override uint GetNewKey()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return 0;

            return db.meshAdapter.GetNewKeyElem();
        }

        /// <summary>
        /// Builds the row for one key for a given tab and returns null when the database is
        /// disconnected or the key is unknown.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return null;

            T_ELEM_CS elem = new T_ELEM_CS();
            if (!db.meshAdapter.GetElem(Key, elem))
                return null;

            // Routing here is by the table reference, not by element type, so the caller must pass
            // the tab that actually owns the key; any tab other than the 2D one is given the
            // property record.
            if (table == _2DTable)
            {
                T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                db.attrAdapter.GetGmatBase(elem.GmatK, gmat);

                return table.DBDataToDataRow(Key, elem, gmat);
            }
            else
            {
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                db.attrAdapter.GetSpro(elem.SproK, spro);

                return table.DBDataToDataRow(Key, elem, spro);
            }

        }

        

        /// <summary>
        /// Adds one element under Key; returns false without touching the database if DBData is not
        /// a T_ELEM_CS.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            T_ELEM_CS begElem = DBData as T_ELEM_CS;
            if (begElem == null)
                return false;

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            bool ret = db.meshAdapter.AddElem(Key, begElem);

            return ret;
        }
        /// <summary>
        /// Bulk add: every item is checked before the database is used, so a single wrong-typed
        /// item or a key and data array length mismatch rejects the whole batch.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length)
                return false;
            T_ELEM_CS[] args = new T_ELEM_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                args[i] = aDBdata[i] as T_ELEM_CS;
                if (args[i] == null)
                    return false;
            }
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            bool ret = db.meshAdapter.AddElem(aKey, args);
            return ret;
        }
        /// <summary>
        /// Writes an edited element; a PreKey of 0 means the key did not change.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            T_ELEM_CS begElem = DBData as T_ELEM_CS;
            if (begElem == null)
                return false;

            // With PreKey 0 and Key 12, ModifyElem receives 12 and 12; with PreKey 7 and Key 12 it
            // receives 7 as the old key and 12 as the new one.
            uint oldKey = (PreKey == 0) ? Key : PreKey;

            bool ret = db.meshAdapter.ModifyElem(oldKey, Key, begElem);

            return ret;
        }
        /// <summary>
        /// Bulk form: every data item must be a T_ELEM_CS, and the arrays are passed straight to
        /// the adapter with the previous keys first.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            T_ELEM_CS[] args = new T_ELEM_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                args[i] = aDBData[i] as T_ELEM_CS;
                if (args[i] == null)
                    return false;
            }
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            bool ret = db.meshAdapter.ModifyElem(aPreKey, aKey, args);
            return ret;
        }

        /// <summary>
        /// Deletes by key; returns false when no database is connected, otherwise whatever DelElem
        /// reports.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            bool ret = db.meshAdapter.DelElem(Key);

            return ret;
        }
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            bool ret = db.meshAdapter.DelElem(aKey);

            return ret;
        }
    }


    /// <summary>
    /// Grid control for the nodal mass tab: one attribute (property key), a type column mirrored
    /// from the property, and a single node.
    /// </summary>
    public class FElementTableNodalMassCtrl : TabbedPreTableCtrl
    {
        public FElementTableNodalMassCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
            
        }

        /// <summary>
        /// Every column read here must hold a boxed uint; an empty cell (DBNull) or another type
        /// makes the unboxing cast throw InvalidCastException.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_ELEM_CS elem = new T_ELEM_CS();

            elem.SproK = (uint)dr[FElementNodalMassTableSchema.STR_ATTRIBUTE];

            uint type = (uint)dr[FElementNodalMassTableSchema.STR_TYPE];

            // Only a type value of 31 sets nType; any other value leaves nType at whatever new
            // T_ELEM_CS set.
            if (type == 31u)
                elem.nType = T_ELEM_CS._D_ELEM_TYPE_0D_FLIP_NODALMASS;

            elem.aNodeK.Add((uint)dr[FElementNodalMassTableSchema.STR_NODE]);
            
            return elem;
        }

        /// <summary>
        /// Expects aDBdata[0] to be the element and aDBdata[1] its property record, the order
        /// UpdateTable and GetDataRow use; a wrong type at either position returns null.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            int nLength = aDBdata.Length;

            T_ELEM_CS elem = aDBdata[0] as T_ELEM_CS;
            if (elem == null)
                return null;
            T_SPRO_D_CS spro = aDBdata[1] as T_SPRO_D_CS;
            if (spro == null) return null;
            

            DataRow dr = _dt.NewRow();
            dr[FElementNodalMassTableSchema.STR_ID] = Key;
            dr[FElementNodalMassTableSchema.STR_ATTRIBUTE] = elem.SproK;
            // The type cell shows the property's element type, not the element's nType, which is
            // why OnCellChanged refreshes it from the property.
            dr[FElementNodalMassTableSchema.STR_TYPE] = spro.nElemType;
            // Only the first node is shown, so the element needs at least one entry in aNodeK.
            dr[FElementNodalMassTableSchema.STR_NODE] = elem.aNodeK[0];

            return dr;
        }

        /// <summary>
        /// When the attribute cell changes to a property key that exists, copies that property's
        /// element type into the Type cell of the same row, so DataRowToDBdata later reads a type
        /// that matches the chosen property.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == this.NameToModelColIndex(FElementNodalMassTableSchema.STR_ATTRIBUTE))
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (!db.isConnectDB())
                    return;

                if (dataValue == null || dataValue == DBNull.Value)
                    return;
                // Values that are not uint, such as half-typed text, leave the Type cell
                // unchanged.
                if (!(dataValue is uint))
                    return;

                uint value = (uint)dataValue;
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                if (!db.attrAdapter.GetSpro(value, spro))
                    return;

                GridManager.SetDataValue(rowIndex, FElementNodalMassTableSchema.STR_TYPE, spro.nElemType);
                GridManager.Refresh();
            }
        }
    }

    /// <summary>
    /// Grid control for the 1D tab: an attribute (property key), a type mirrored from the property,
    /// and two end nodes.
    /// </summary>
    public class FElementTable1DCtrl : TabbedPreTableCtrl
    {
        public FElementTable1DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {

        }

        /// <summary>
        /// Every column read here must hold a boxed uint, or the unboxing cast throws
        /// InvalidCastException.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_ELEM_CS elem = new T_ELEM_CS();

            elem.SproK = (uint)dr[FElement1DTableSchema.STR_ATTRIBUTE];

            uint type = (uint)dr[FElement1DTableSchema.STR_TYPE];

            // Maps the property's element type to the element's nType constant: 22, 23, 24, 26,
            // 27, 29 and 30 each get their own constant, and 25, 28 and 31 all get
            // _D_ELEM_TYPE_1D_UNDEF. Any other value leaves nType at its constructed value.
            switch (type)
            {
                case 22u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_BEAM;
                    break;
                case 23u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_LSPRING;
                    break;
                case 24u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_NSPRING;
                    break;
                case 25u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
                    break;
                case 26u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_DAMP;
                    break;
                case 27u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_GPILE;
                    break;
                case 28u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
                    break;
                case 29u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_VBOUND;
                    break;
                case 30u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_FSTRUCT;
                    break;
                case 31u:
                    elem.nType = T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
                    break;
            }
            // NODE1 then NODE2, so aNodeK[0] and aNodeK[1] come back into the same columns in
            // DBDataToDataRow.
            elem.aNodeK.Add((uint)dr[FElement1DTableSchema.STR_NODE1]);
            elem.aNodeK.Add((uint)dr[FElement1DTableSchema.STR_NODE2]);
            return elem;
        }

        /// <summary>
        /// Same argument order as the nodal mass control (element, then property); the element
        /// needs at least two nodes or the index read throws.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            int nLength = aDBdata.Length;

            T_ELEM_CS elem = aDBdata[0] as T_ELEM_CS;
            if (elem == null)
                return null;
            T_SPRO_D_CS spro = aDBdata[1] as T_SPRO_D_CS;
            if (spro == null) return null;

            DataRow dr = _dt.NewRow();
            int count = elem.aNodeK.Count;

            dr[FElement1DTableSchema.STR_ID] = Key;
            dr[FElement1DTableSchema.STR_ATTRIBUTE] = elem.SproK;
            dr[FElement1DTableSchema.STR_TYPE] = spro.nElemType;
            dr[FElement1DTableSchema.STR_NODE1] = elem.aNodeK[0];
            dr[FElement1DTableSchema.STR_NODE2] = elem.aNodeK[1];

            return dr;
        }

        /// <summary>
        /// Same rule as the nodal mass tab: picking an existing property key copies its element
        /// type into the Type cell and redraws the grid.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == this.NameToModelColIndex(FElement1DTableSchema.STR_ATTRIBUTE))
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (!db.isConnectDB())
                    return;

                if (dataValue == null || dataValue == DBNull.Value)
                    return;
                if (!(dataValue is uint))
                    return;

                uint value = (uint)dataValue;
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                if (!db.attrAdapter.GetSpro(value, spro))
                    return;

                GridManager.SetDataValue(rowIndex, FElement1DTableSchema.STR_TYPE, spro.nElemType);
                GridManager.Refresh();
            }
        }
    }

    /// <summary>
    /// Grid control for the 2D tab: the attribute column holds the element's material key (GmatK),
    /// and the type is a 2D shape code computed from node counts rather than taken from a property.
    /// </summary>
    public class FElementTable2DCtrl : TabbedPreTableCtrl
    {
        public FElementTable2DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {

        }

        protected override object DataRowToDBdata(DataRow dr)
        {
            T_ELEM_CS elem = new T_ELEM_CS();

            // GmatK rather than SproK, matching GetDataRow and UpdateTable, which pass the
            // material record for this tab.
            elem.GmatK = (uint)dr[FElement2DTableSchema.STR_ATTRIBUTE];

            // This Type cell holds a boxed int (from Get2DType), unlike the uint Type cells of the
            // other tabs.
            int type = (int)dr[FElement2DTableSchema.STR_TYPE];
            // Each shape fills aNodeK with its first three or four nodes and puts the rest in
            // aInfoK: V_TRI 3+0, V_QUAD 4+0, V_Q_TRI 3+3, V_Q_QUAD 4+4. A type matching none of
            // these returns an element with only GmatK set and no nodes.
            if (type == CTCtrlFElem2DType.V_TRI)
            {
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE1]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE2]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE3]);
                elem.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
            }
            else if (type == CTCtrlFElem2DType.V_QUAD)
            {
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE1]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE2]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE3]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE4]);
                elem.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
            }
            else if (type == CTCtrlFElem2DType.V_Q_TRI)
            {
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE1]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE2]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE3]);
                elem.aInfoK.Add((uint)dr[FElement2DTableSchema.STR_NODE4]);
                elem.aInfoK.Add((uint)dr[FElement2DTableSchema.STR_NODE5]);
                elem.aInfoK.Add((uint)dr[FElement2DTableSchema.STR_NODE6]);
                elem.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
            }
            else if (type == CTCtrlFElem2DType.V_Q_QUAD)
            {
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE1]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE2]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE3]);
                elem.aNodeK.Add((uint)dr[FElement2DTableSchema.STR_NODE4]);
                elem.aInfoK.Add((uint)dr[FElement2DTableSchema.STR_NODE5]);
                elem.aInfoK.Add((uint)dr[FElement2DTableSchema.STR_NODE6]);
                elem.aInfoK.Add((uint)dr[FElement2DTableSchema.STR_NODE7]);
                elem.aInfoK.Add((uint)dr[FElement2DTableSchema.STR_NODE8]);
                elem.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
            }

            return elem;
        }

        /// <summary>
        /// Expects the element and then its T_GMAT_BASE_CS; a wrong type at either position returns
        /// null.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            int nLength = aDBdata.Length;

            T_ELEM_CS elem = aDBdata[0] as T_ELEM_CS;
            if (elem == null)
                return null;
            T_GMAT_BASE_CS gmat = aDBdata[1] as T_GMAT_BASE_CS;
            if (gmat == null) return null;

            DataRow dr = _dt.NewRow();

            dr[FElement2DTableSchema.STR_ID] = Key;
            dr[FElement2DTableSchema.STR_ATTRIBUTE] = elem.GmatK;

            // The shape is worked out from the aNodeK and aInfoK counts plus nType, and each
            // branch below reads exactly the entries DataRowToDBdata wrote for that shape; for
            // example V_Q_QUAD reads four from aNodeK into NODE1 to NODE4 and four from aInfoK
            // into NODE5 to NODE8.
            int type = CTCtrlFElem2DType.Get2DType(elem.aNodeK.Count, elem.aInfoK.Count, elem.nType);

            dr[FElement2DTableSchema.STR_TYPE] = type;

            // A type matching no branch leaves every node column unset in the new row.
            if (type == CTCtrlFElem2DType.V_TRI)
            {
                int count = elem.aNodeK.Count;

                dr[FElement2DTableSchema.STR_NODE1] = elem.aNodeK[0];
                dr[FElement2DTableSchema.STR_NODE2] = elem.aNodeK[1];
                dr[FElement2DTableSchema.STR_NODE3] = elem.aNodeK[2];
            }
            else if (type == CTCtrlFElem2DType.V_QUAD)
            {
                int count = elem.aNodeK.Count;

                dr[FElement2DTableSchema.STR_NODE1] = elem.aNodeK[0];
                dr[FElement2DTableSchema.STR_NODE2] = elem.aNodeK[1];
                dr[FElement2DTableSchema.STR_NODE3] = elem.aNodeK[2];
                dr[FElement2DTableSchema.STR_NODE4] = elem.aNodeK[3];
            }
            else if (type == CTCtrlFElem2DType.V_Q_TRI)
            {
                int count1 = elem.aNodeK.Count;
                int count2 = elem.aInfoK.Count;
                dr[FElement2DTableSchema.STR_NODE1] = elem.aNodeK[0];
                dr[FElement2DTableSchema.STR_NODE2] = elem.aNodeK[1];
                dr[FElement2DTableSchema.STR_NODE3] = elem.aNodeK[2];
                dr[FElement2DTableSchema.STR_NODE4] = elem.aInfoK[0];
                dr[FElement2DTableSchema.STR_NODE5] = elem.aInfoK[1];
                dr[FElement2DTableSchema.STR_NODE6] = elem.aInfoK[2];
            }
            else if (type == CTCtrlFElem2DType.V_Q_QUAD)
            {
                int count1 = elem.aNodeK.Count;
                int count2 = elem.aInfoK.Count;

                dr[FElement2DTableSchema.STR_NODE1] = elem.aNodeK[0];
                dr[FElement2DTableSchema.STR_NODE2] = elem.aNodeK[1];
                dr[FElement2DTableSchema.STR_NODE3] = elem.aNodeK[2];
                dr[FElement2DTableSchema.STR_NODE4] = elem.aNodeK[3];
                dr[FElement2DTableSchema.STR_NODE5] = elem.aInfoK[0];
                dr[FElement2DTableSchema.STR_NODE6] = elem.aInfoK[1];
                dr[FElement2DTableSchema.STR_NODE7] = elem.aInfoK[2];
                dr[FElement2DTableSchema.STR_NODE8] = elem.aInfoK[3];
            }

            return dr;
        }

        /// <summary>
        /// Changing the shape only triggers a redraw, so OnPrepareViewStyleInfo re-evaluates which
        /// node columns are disabled for that row.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_TYPE))
            {
                GridManager.Refresh();
            }
        }

        /// <summary>
        /// Greys out node cells that the row's shape does not use, so the columns enabled match
        /// those DataRowToDBdata reads.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Hidden columns skip all styling, including the base styling.
            if (this.GridManager.GetGridModel().HideCols[e.ColIndex])
                return;

            // Base styling runs first so that SetStyleDisable is applied on top of it.
            base.OnPrepareViewStyleInfo(e);

            int hdCount = this.GridManager.GetRowHeaderCount();

            // Header rows are left alone; only data rows get shape-based disabling.
            if (e.RowIndex >= hdCount)
            {
                // ID, attribute and type stay editable for every shape.
                if (e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_ID)
                    || e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_ATTRIBUTE)
                    || e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_TYPE))
                    return;

                // Without a boxed int shape value (an empty new row, for instance) no node column
                // is disabled.
                object value = this.GridManager.GetDataValue(e.RowIndex, FElement2DTableSchema.STR_TYPE);
                if (value == DBNull.Value || value.GetType() != typeof(int))
                    return;

                int enumType = (int)value;

                // NODE1 to NODE3 are never disabled. NODE4 is off only for V_TRI, and NODE5 and
                // NODE6 are off for V_TRI and V_QUAD. For a V_Q_TRI row, NODE1 to NODE6 stay
                // enabled and NODE7 and NODE8 are greyed.
                if (e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_NODE4))
                {
                    if (enumType == CTCtrlFElem2DType.V_TRI)
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }
                }
                else if (e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_NODE5))
                {
                    if (enumType == CTCtrlFElem2DType.V_TRI ||
                        enumType == CTCtrlFElem2DType.V_QUAD)
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }
                }
                else if (e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_NODE6))
                {
                    if (enumType == CTCtrlFElem2DType.V_TRI ||
                        enumType == CTCtrlFElem2DType.V_QUAD)
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }
                }
                else if (e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_NODE7))
                {
                    // NODE7 is disabled for V_TRI, V_QUAD, V_Q_TRI and for the value -1.
                    if (enumType == CTCtrlFElem2DType.V_TRI ||
                        enumType == CTCtrlFElem2DType.V_QUAD ||
                        enumType == CTCtrlFElem2DType.V_Q_TRI ||
                        enumType == -1)
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }
                }
                else if (e.ColIndex == this.NameToModelColIndex(FElement2DTableSchema.STR_NODE8))
                {
                    // NODE8 stays enabled only for V_Q_QUAD and for the value -1, so for -1 NODE7
                    // is disabled while NODE8 is not.
                    if (enumType != CTCtrlFElem2DType.V_Q_QUAD && enumType != -1)
                    {
                        SetStyleDisable(e.Style);
                        return;
                    }
                }
            }
        }
    }
    #endregion

}
