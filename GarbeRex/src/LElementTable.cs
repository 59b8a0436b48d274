/*
 * Describes the columns of a tabbed element table and moves element data between those grid tabs
 * and the mesh database. LElementTableSchema is a single shared schema that holds five sub-schemas
 * in a fixed order, and the ID_ constants name those positions. LElementTableDBHelper uses the
 * same indices to pick each tab control. It sorts every element key into a tab: first a 2D test on
 * node count, info count and type, then the element type of its section property. The tab controls
 * convert DataRow to T_ELEM_CS and back. Each database method first gets DBAdapter.GetDocPoint()
 * and checks the connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using gdbAdapter;
using GTS2D_adp;

namespace GarbeRex
{
    /// <summary>
    /// Schema for the 2D tab. Its Attribute column holds a material key (GmatK) rather than a
    /// section property key. Its Type column is typed int, unlike the uint Type columns of the
    /// other tabs, because LElementTable2DCtrl unboxes that cell with (int).
    /// </summary>
    public class LElement2DTableSchema : PreTableSchema
    {
        public const string NAME = "2D";
        /// <summary>
        /// Header texts are read from the localization table once, when the type is first used.
        /// </summary>
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
        public static readonly string STR_NODE3 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3");
        public static readonly string STR_NODE4 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4");

        public LElement2DTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;
            // Column order matters: the ID column must come first because it becomes the primary
            // key. The sixth argument is given as a value of each column's own type (0 for the
            // node columns), while ID and Type pass null.
            Columns = new PreColumnSchema[] {new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null),
                                             new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0, CTCtrlLElem2DAttribute.CreateInstance),
                                             new PreColumnSchema(STR_TYPE, typeof(int), false, false, false, null, CTCtrlLElem2DType.CreateInstance),
                                             new PreColumnSchema(STR_NODE1, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE2, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE3, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE4, typeof(uint), false, false, false, 0) };

            PrimaryKeyColumn = Columns[0];
        }
    }
    /// <summary>
    /// Schema for joint elements. It has four node columns and a Direct column, whose cell control
    /// comes from CTCtrlLElemJointDirect.
    /// </summary>
    public class LElementJointTableSchema : PreTableSchema
    {
        public const string NAME = "Joint";
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
        public static readonly string STR_NODE3 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3");
        public static readonly string STR_NODE4 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4");
        /// <summary>
        /// Unlike the other headers, "Direct" is a literal and is not looked up through TM._LS.
        /// </summary>
        public static readonly string STR_DIRECT = "Direct";

        public LElementJointTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;
            // ID is the first entry so that Columns[0] below is the key column. The Attribute and
            // Direct columns each get their own cell control factory.
            Columns = new PreColumnSchema[] {new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null),
                                             new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0, CTCtrlLElemJointAttribute.CreateInstance),
                                             new PreColumnSchema(STR_NODE1, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE2, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE3, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE4, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_DIRECT, typeof(uint), false, false, false, 0, CTCtrlLElemJointDirect.CreateInstance) };

            PrimaryKeyColumn = Columns[0];
        }
    }
    /// <summary>
    /// Same column layout as the joint schema, but wired to the joint-nodal-spring attribute and
    /// Direct cell controls.
    /// </summary>
    public class LElementJointNodalSpringTableSchema : PreTableSchema
    {
        public const string NAME = "JointNodalSpring";
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_NODE1 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE2 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");
        public static readonly string STR_NODE3 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE3");
        public static readonly string STR_NODE4 = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE4");
        public static readonly string STR_DIRECT = "Direct";

        public LElementJointNodalSpringTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;
            // The ID column stays at index 0 so it can serve as the primary key below.
            Columns = new PreColumnSchema[] {new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null),
                                             new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0, CTCtrlLElemJointNodalSpringAttribute.CreateInstance),
                                             new PreColumnSchema(STR_NODE1, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE2, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE3, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE4, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_DIRECT, typeof(uint), false, false, false, 0, CTCtrlLElemJointNodalSpringDirect.CreateInstance) };

            PrimaryKeyColumn = Columns[0];
        }
    }
    /// <summary>
    /// Schema for MPC elements: a single node plus a node list that is stored as text.
    /// </summary>
    public class LElementMPCTableSchema : PreTableSchema
    {
        public const string NAME = "MPC";
        public static readonly string STR_ID = TM._LS("IDS_CMD_ID");
        public static readonly string STR_ATTRIBUTE = TM._LS("IDS_ATTRIBUTE");
        public static readonly string STR_TYPE = TM._LS("IDS_TYPE");
        /// <summary>
        /// Both MPC node headers reuse the Node1 and Node2 resource keys, so their captions match
        /// those columns in the other tabs.
        /// </summary>
        public static readonly string STR_NODE = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE1");
        public static readonly string STR_NODE_LIST = TM._LS("IDS_DYNA_THRESULT_ELEM_NODE2");

        public LElementMPCTableSchema(PreTableSchema parent)
        {
            Name = NAME;
            CommandName = string.Empty;
            DisplayName = NAME;
            Parent = parent;
            // STR_NODE_LIST is the only string column in this file, and it is given "0" where the
            // uint columns are given 0. Type is the only column here whose third argument is true.
            Columns = new PreColumnSchema[] {new PreColumnSchema(STR_ID, typeof(uint), false, false, false, null),
                                             new PreColumnSchema(STR_ATTRIBUTE, typeof(uint), false, false, false, 0, CTCtrlLElemMPCAttribute.CreateInstance),
                                             new PreColumnSchema(STR_TYPE, typeof(uint), true, false, false, null, CTCtrlLElemMPCType.CreateInstance),
                                             new PreColumnSchema(STR_NODE, typeof(uint), false, false, false, 0),
                                             new PreColumnSchema(STR_NODE_LIST, typeof(string), false, false, false, "0") };

            PrimaryKeyColumn = Columns[0];
        }
    }

    /// <summary>
    /// Top-level element table. It owns the five tab schemas, and its command name is the
    /// upper-cased table name.
    /// </summary>
    public class LElementTableSchema : PreTableSchema
    {
        public const string NAME = "LElementTable";

        /// <summary>
        /// Tab indices. They must match the order of InnerTableSchema, the order of the tab
        /// controls handed to LElementTableDBHelper, and the order of the lists returned by
        /// GetSelectedKeyList.
        /// </summary>
        public static readonly int ID_1D = 0;
        public static readonly int ID_2D = 1;
        public static readonly int ID_JOINT = 2;
        public static readonly int ID_MPC = 3;
        public static readonly int ID_JNSPR = 4;

        private static LElementTableSchema _instance;
        /// <summary>
        /// Creates the schema on the first call and returns the same object afterwards, so the
        /// sub-schemas are built only once.
        /// </summary>
        public static LElementTableSchema GetInstance()
        {
            if (_instance == null) { _instance = new LElementTableSchema(); }
            return _instance;
        }

        private LElementTableSchema()
        {
            Name = NAME;
            DisplayName = TM._LS("IDS_TB_ELEMENT_TABLE");
            CommandName = Name.ToUpper();

            // This order (1D, 2D, Joint, MPC, JointNodalSpring) must stay in step with ID_1D
            // through ID_JNSPR. Reordering it would send rows to the wrong tab.
            InnerTableSchema = new PreTableSchema[]
                                         {
                                             new LElement1DTableSchema(this), 
                                             new LElement2DTableSchema(this),
                                             new LElementJointTableSchema(this),
                                             new LElementMPCTableSchema(this),
                                             new LElementJointNodalSpringTableSchema(this)
                                         };

            Icon = Properties.Resources.elementtable_16;
        }

        /// <summary>
        /// Lets the base class refresh first, then reloads this table's localized display name.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName = TM._LS("IDS_TB_ELEMENT_TABLE");
        }

    }


    /// <summary>
    /// Routes element keys to the right tab and maps add, modify and delete requests onto
    /// meshAdapter element calls.
    /// </summary>
    public class LElementTableDBHelper : PreTableDBHelper
    {
        private ITabbedTableCtrl _1DTable;
        private ITabbedTableCtrl _2DTable;
        private ITabbedTableCtrl _JOINTTable;
        private ITabbedTableCtrl _MPCTable;
        private ITabbedTableCtrl _JNSPRTable;

        /// <summary>
        /// aTabbedCtrl must hold at least five controls, indexed by the ID_ constants. A shorter
        /// array throws IndexOutOfRangeException here.
        /// </summary>
        public LElementTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
            : base(tableCtrl, aTabbedCtrl)
        {
            _1DTable = aTabbedCtrl[LElementTableSchema.ID_1D];
            _2DTable = aTabbedCtrl[LElementTableSchema.ID_2D];
            _JOINTTable = aTabbedCtrl[LElementTableSchema.ID_JOINT];
            _MPCTable = aTabbedCtrl[LElementTableSchema.ID_MPC];
            _JNSPRTable = aTabbedCtrl[LElementTableSchema.ID_JNSPR];
        }

        /// <summary>
        /// Supplies the four element command codes the base class uses for add, modify and delete
        /// operations.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = gdbAdapter.D_CMD.ELEM_ADD;
            _D_CMD_MFS = gdbAdapter.D_CMD.ELEM_MFS;
            _D_CMD_MFD = gdbAdapter.D_CMD.ELEM_MFD;
            _D_CMD_DEL = gdbAdapter.D_CMD.ELEM_DEL;
        }

        /// <summary>
        /// Lists the element keys the table shows, and throws if there is no database connection.
        /// </summary>
        protected override uint[] GetKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { throw new System.Exception("DB is not connected"); }            
                        
            // A positive value is used as a mesh key, so only that mesh's elements are listed. For
            // example, with mesh 3 holding element keys [12, 5, 9], the method returns [5, 9, 12].
            int iActiveMeshK = TableManager.nKey_CurCallShowPreTable;
            if (iActiveMeshK > 0)
            {
                T_MESH_CS mesh = new T_MESH_CS();
                db.meshAdapter.GetMesh((uint)iActiveMeshK, mesh);                
                // Sorts the freshly fetched local copy in place before converting it to an array.
                mesh.aElemK.Sort();
                return mesh.aElemK.ToArray();
            }
            else
            {
                uint[] elemArr;
                // With no active mesh, every element key is returned in the order GetElemKeyList
                // gives, without sorting here.
                db.meshAdapter.GetElemKeyList(out elemArr);
                return elemArr;
            }
        }

        /// <summary>
        /// Splits the current element selection into five key arrays, one per tab. Tabs with no
        /// selected elements get empty arrays.
        /// </summary>
        protected override List<uint[]> GetSelectedKeyList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { throw new System.Exception("DB is not connected"); }
            uint[] aSelectedElemArr = db.SelectControl.GetCurSelectKeyArray(GTS2D_adp.SelectType._ELEMENT);
            List<uint> a1DList = new List<uint>();
            List<uint> a2DList = new List<uint>();
            List<uint> aJointList = new List<uint>();
            List<uint> aMPCList = new List<uint>();
            List<uint> aJNSPRList = new List<uint>();
            foreach (uint key in aSelectedElemArr)
            {
                T_ELEM_CS Elem = new T_ELEM_CS();
                db.meshAdapter.GetElem(key, Elem);
                // The 2D test runs first and needs only the element itself. Every other kind is
                // decided by the element type of the section property attached to the element.
                if (CTCtrlLElem2DType.Is2DType(Elem.aNodeK.Count, Elem.aInfoK.Count, Elem.nType)) { a2DList.Add(key); continue; }
                else
                {
                    // The section property key comes from GetSproKOnElem here, not from
                    // Elem.SproK.
                    uint nSproKOnElem = db.attrAdapter.GetSproKOnElem(key);
                    T_SPRO_D_CS SproD = new T_SPRO_D_CS();
                    db.attrAdapter.GetSpro(nSproKOnElem, SproD);
                    // The first matching test wins, checked in the order 1D, MPC, joint, joint
                    // nodal spring. A key that matches none of them is left out of every list.
                    if (CTCtrlLElem1DType.Is1DType(SproD.nElemType)) { a1DList.Add(key); continue; }
                    if (CTCtrlLElemMPCType.IsMPCType(SproD.nElemType)) { aMPCList.Add(key); continue; }
                    if (CTCtrlLElemJointType.IsJointType(SproD.nElemType)) { aJointList.Add(key); continue; }
                    if (CTCtrlLElemJointNodalSpringType.IsType(SproD.nElemType)) { aJNSPRList.Add(key); continue; }
                }
            }            
            // The list positions follow ID_1D through ID_JNSPR, not the order in which the tests
            // above are made.
            return new List<uint[]>(5) { a1DList.ToArray(), a2DList.ToArray(), aJointList.ToArray(), aMPCList.ToArray(), aJNSPRList.ToArray() };
        }

        /// <summary>
        /// Refreshes one element's row in whichever tab its kind belongs to. If the element no
        /// longer exists, the method returns without doing anything.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmdOb)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { throw new System.Exception("DB is not connected"); }

            T_ELEM_CS Elem = new T_ELEM_CS();
            if (!db.meshAdapter.GetElem(key, Elem)) { return; }
            if (CTCtrlLElem2DType.Is2DType(Elem.aNodeK.Count, Elem.aInfoK.Count, Elem.nType))
            {
                // 2D rows show material data, so the base material is loaded from GmatK and passed
                // as the second item to DBDataToDataRow.
                T_GMAT_BASE_CS GmatBase = new T_GMAT_BASE_CS(); 
                db.attrAdapter.GetGmatBase(Elem.GmatK, GmatBase);                
                DataRow dr = _2DTable.DBDataToDataRow(key, Elem, GmatBase);
                _2DTable.Update(key, cmdOb, dr);
            }
            else
            {
                // Non-2D rows are classified by the element type of the section property at
                // Elem.SproK, using the same test order as GetSelectedKeyList.
                T_SPRO_D_CS SproD = new T_SPRO_D_CS();
                db.attrAdapter.GetSpro(Elem.SproK, SproD);
                if (CTCtrlLElem1DType.Is1DType(SproD.nElemType))
                {
                    DataRow dr = _1DTable.DBDataToDataRow(key, Elem, SproD);
                    _1DTable.Update(key, cmdOb, dr);
                }
                else if (CTCtrlLElemMPCType.IsMPCType(SproD.nElemType))
                {
                    DataRow dr = _MPCTable.DBDataToDataRow(key, Elem, SproD);
                    _MPCTable.Update(key, cmdOb, dr);
                }
                else if (CTCtrlLElemJointType.IsJointType(SproD.nElemType))
                {
                    DataRow dr = _JOINTTable.DBDataToDataRow(key, Elem, SproD);
                    _JOINTTable.Update(key, cmdOb, dr);
                }
                else if (CTCtrlLElemJointNodalSpringType.IsType(SproD.nElemType))
                {
                    // If none of the type tests match, no tab is updated for this key.
                    DataRow dr = _JNSPRTable.DBDataToDataRow(key, Elem, SproD);
                    _JNSPRTable.Update(key, cmdOb, dr);
                }
            }
        }

        #region DB 관련 메서드
        /// <summary>
        /// Returns 0 when there is no connection, instead of throwing as the listing methods do.
        /// </summary>
        public override uint GetNewKey()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return 0; }
            return db.meshAdapter.GetNewKeyElem();
        }

        /// <summary>
        /// Returns null when there is no connection or the key is unknown.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return null; }                        
            T_ELEM_CS Elem = new T_ELEM_CS();
            if (!db.meshAdapter.GetElem(Key, Elem)) { return null; }            

            // Picks the data set by comparing the control reference with the 2D tab: that tab gets
            // the base material, and every other tab gets the section property.
            if (table == _2DTable)
            {
                T_GMAT_BASE_CS GmatBase = new T_GMAT_BASE_CS();
                db.attrAdapter.GetGmatBase(Elem.GmatK, GmatBase);
                return table.DBDataToDataRow(Key, Elem, GmatBase);
            }
            else
            {
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                db.attrAdapter.GetSpro(Elem.SproK, spro);
                return table.DBDataToDataRow(Key, Elem, spro);
            }
        }

        /// <summary>
        /// Rejects anything that is not a T_ELEM_CS before the database is touched. Otherwise the
        /// adapter's result is returned unchanged.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, Object DBData)
        {
            T_ELEM_CS Elem = DBData as T_ELEM_CS;
            if (Elem == null) { return false; }            
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return false; }
            bool bRun = db.meshAdapter.AddElem(Key, Elem);
            return bRun;
        }

        /// <summary>
        /// The key and data arrays must be the same length, and every item must be a T_ELEM_CS. One
        /// bad item rejects the whole batch before any element is added.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, Object[] aDBdata)
        {
            if (aKey.Length != aDBdata.Length) { return false; }
            T_ELEM_CS[] aElem = new T_ELEM_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; i++)
            {
                aElem[i] = aDBdata[i] as T_ELEM_CS;
                if (aElem[i] == null) { return false; }
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return false; }
            bool bRun = db.meshAdapter.AddElem(aKey, aElem);
            return bRun;
        }

        /// <summary>
        /// A PreKey of 0 means the key did not change. For example, PreKey 0 with Key 7 calls
        /// ModifyElem(7, 7, Elem), while PreKey 5 with Key 7 calls ModifyElem(5, 7, Elem).
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, Object DBData)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return false; }
            T_ELEM_CS Elem = DBData as T_ELEM_CS;
            if (Elem == null) { return false; }
            uint PreKeyTemp = PreKey != 0 ? PreKey : Key;
            bool bRun = db.meshAdapter.ModifyElem(PreKeyTemp, Key, Elem);
            return bRun;
        }

        /// <summary>
        /// Every item must convert to T_ELEM_CS or nothing is modified. Unlike the single form,
        /// aPreKey entries are passed on as given, without replacing zeros.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, Object[] aDBData)
        {
            T_ELEM_CS[] aElem = new T_ELEM_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; i++)
            {
                aElem[i] = aDBData[i] as T_ELEM_CS;
                if (aElem[i] == null) { return false; }
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return false; }
            bool bRun = db.meshAdapter.ModifyElem(aPreKey, aKey, aElem);
            return bRun;
        }

        /// <summary>
        /// Returns false when there is no connection. Otherwise it returns the result of DelElem.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return false; }
            bool bRun = db.meshAdapter.DelElem(Key);
            return bRun;
        }

        /// <summary>
        /// Deletes every key in one adapter call, and returns false when there is no connection.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) { return false; }
            bool bRun = db.meshAdapter.DelElem(aKey);
            return bRun;
        }
        #endregion
    }

    /// <summary>
    /// Grid tab for 1D elements. It converts rows to and from T_ELEM_CS using the section property
    /// key and two nodes.
    /// </summary>
    public class LElementTable1DCtrl : TabbedPreTableCtrl
    {
        public LElementTable1DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Builds an element from an edited row. Both cells are unboxed as uint, so a DBNull or
        /// differently typed cell throws here.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_ELEM_CS ElemCs = new T_ELEM_CS();
            ElemCs.SproK = (uint)dr[LElement1DTableSchema.STR_ATTRIBUTE];
            uint type = (uint)dr[LElement1DTableSchema.STR_TYPE];            
            // Only 32 and 33, 34, 41 are mapped. Any other value leaves nType as set by new
            // T_ELEM_CS().
            switch (type)
            {
                case 32: ElemCs.nType = T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_BEAM; break;
                case 33:
                case 34:
                case 41: ElemCs.nType = T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF; break;
            }
            // Exactly two node keys are always added, in Node1, Node2 order.
            ElemCs.aNodeK.Add((uint)dr[LElement1DTableSchema.STR_NODE1]);
            ElemCs.aNodeK.Add((uint)dr[LElement1DTableSchema.STR_NODE2]);
            return ElemCs;
        }

        /// <summary>
        /// Expects the element first and the section property second, the same order UpdateTable
        /// and GetDataRow pass them in. The row comes from NewRow, so it is not yet part of the
        /// table.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            int iDBDataLen = aDBdata.Length;
            T_ELEM_CS Elem = aDBdata[0] as T_ELEM_CS;
            if (Elem == null) { return null; }            
            T_SPRO_D_CS SproD = aDBdata[1] as T_SPRO_D_CS;
            if (SproD == null) { return null; }
            DataRow dr = _dt.NewRow();            
            int count = Elem.aNodeK.Count;            
            dr[LElement1DTableSchema.STR_ID] = Key;
            dr[LElement1DTableSchema.STR_ATTRIBUTE] = Elem.SproK;
            // Type is filled from the section property's element type, not from Elem.nType.
            dr[LElement1DTableSchema.STR_TYPE] = SproD.nElemType;
            // The element must have at least two nodes, otherwise indexing aNodeK throws.
            dr[LElement1DTableSchema.STR_NODE1] = Elem.aNodeK[0];
            dr[LElement1DTableSchema.STR_NODE2] = Elem.aNodeK[1];
            return dr;
        }

        /// <summary>
        /// When the Attribute cell changes, the Type cell is reset to the element type of the
        /// chosen section property.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(LElement1DTableSchema.STR_ATTRIBUTE))
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if (!db.isConnectDB()) { return; }
                // Empty values, non-uint values and unknown section property keys are ignored,
                // leaving Type unchanged.
                if (dataValue == null || dataValue == System.DBNull.Value) { return; }
                if (dataValue.GetType() != typeof(uint)) { return; }
                uint SproK = (uint)dataValue;
                T_SPRO_D_CS Spro = new T_SPRO_D_CS();
                if (!db.attrAdapter.GetSpro(SproK, Spro)) { return; }
                GridManager.SetDataValue(rowIndex, LElement1DTableSchema.STR_TYPE, Spro.nElemType);
                GridManager.Refresh();
            }
        }
    }

    /// <summary>
    /// Grid tab for 2D elements. Triangles use three node columns and quadrilaterals use four.
    /// </summary>
    public class LElementTable2DCtrl : TabbedPreTableCtrl
    {
        public LElementTable2DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
            : base(tableCtrl, schema, table)
        {
        }

        /// <summary>
        /// Builds an element from a row. Attribute becomes the material key, and Type decides how
        /// many node cells are read.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_ELEM_CS ElemCs = new T_ELEM_CS();
            ElemCs.GmatK = (uint)dr[LElement2DTableSchema.STR_ATTRIBUTE];

            int iType = (int)dr[LElement2DTableSchema.STR_TYPE];
            // A triangle reads Node1 to Node3 and ignores Node4. Both shapes set nType to the
            // single 2D type, so the shape is carried only by the node count.
            if (iType == CTCtrlLElem2DType.V_TRI)
            {
                ElemCs.aNodeK.Add((uint)dr[LElement2DTableSchema.STR_NODE1]);
                ElemCs.aNodeK.Add((uint)dr[LElement2DTableSchema.STR_NODE2]);
                ElemCs.aNodeK.Add((uint)dr[LElement2DTableSchema.STR_NODE3]);
                ElemCs.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
            }
            else if (iType == CTCtrlLElem2DType.V_QUAD)
            {
                ElemCs.aNodeK.Add((uint)dr[LElement2DTableSchema.STR_NODE1]);
                ElemCs.aNodeK.Add((uint)dr[LElement2DTableSchema.STR_NODE2]);
                ElemCs.aNodeK.Add((uint)dr[LElement2DTableSchema.STR_NODE3]);
                ElemCs.aNodeK.Add((uint)dr[LElement2DTableSchema.STR_NODE4]);
                ElemCs.nType = T_ELEM_CS._D_ELEM_TYPE_2D;
            }
            // For a Type other than V_TRI or V_QUAD, no nodes are added and nType keeps its
            // default.
            return ElemCs;
        }

        /// <summary>
        /// Expects the element and its base material. The material is only checked for null, and
        /// Attribute is filled from Elem.GmatK.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            int iDBDataLen = aDBdata.Length;
            T_ELEM_CS Elem = aDBdata[0] as T_ELEM_CS;
            if (Elem == null) { return null; }
            T_GMAT_BASE_CS GMatBase = aDBdata[1] as T_GMAT_BASE_CS;            
            if (GMatBase == null) { return null; }            
            DataRow dr = _dt.NewRow();            
            dr[LElement2DTableSchema.STR_ID] = Key;
            dr[LElement2DTableSchema.STR_ATTRIBUTE] = Elem.GmatK;
            // The shape is worked out from the same counts and type that Is2DType uses in the
            // helper.
            int iType = CTCtrlLElem2DType.Get2DType(Elem.aNodeK.Count, Elem.aInfoK.Count, Elem.nType);            
            dr[LElement2DTableSchema.STR_TYPE] = iType;
            // For a triangle, Node4 is left unset in the new row.
            if (iType == CTCtrlLElem2DType.V_TRI)
            {
                int count = Elem.aNodeK.Count;
                dr[LElement2DTableSchema.STR_NODE1] = Elem.aNodeK[0];
                dr[LElement2DTableSchema.STR_NODE2] = Elem.aNodeK[1];
                dr[LElement2DTableSchema.STR_NODE3] = Elem.aNodeK[2];
            }
            else if (iType == CTCtrlLElem2DType.V_QUAD)
            {
                int count = Elem.aNodeK.Count;
                dr[LElement2DTableSchema.STR_NODE1] = Elem.aNodeK[0];
                dr[LElement2DTableSchema.STR_NODE2] = Elem.aNodeK[1];
                dr[LElement2DTableSchema.STR_NODE3] = Elem.aNodeK[2];
                dr[LElement2DTableSchema.STR_NODE4] = Elem.aNodeK[3];
            }
            return dr;
        }

        /// <summary>
        /// After Type changes, a refresh re-runs OnPrepareViewStyleInfo, so Node4 is enabled or
        /// disabled to match the new shape.
        /// </summary>
        protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (colIndex == NameToModelColIndex(LElement2DTableSchema.STR_TYPE)) { GridManager.Refresh(); }
        }

        /// <summary>
        /// Greys out Node4 on rows whose Type is triangle. Hidden columns return before even the
        /// base styling runs.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventArgs e)
        {
            if (GridManager.GetGridModel().HideCols[e.ColIndex]) { return; }
            base.OnPrepareViewStyleInfo(e);

            int iHeaderCount = GridManager.GetRowHeaderCount();

            // Rows at indices below the header count are header rows and keep the base style.
            if (e.RowIndex >= iHeaderCount)
            {
                // The ID, Attribute and Type columns keep the base style for every shape.
                if (e.ColIndex == NameToModelColIndex(LElement2DTableSchema.STR_ID)
                    || e.ColIndex == NameToModelColIndex(LElement2DTableSchema.STR_ATTRIBUTE)
                    || e.ColIndex == NameToModelColIndex(LElement2DTableSchema.STR_TYPE))
                { return; }

                object objType = GridManager.GetDataValue(e.RowIndex, LElement2DTableSchema.STR_TYPE);
                // If Type is empty or not an int, the row gets no extra styling.
                if (objType == System.DBNull.Value || objType.GetType() != typeof(int)) { return; }
                int nType = (int)objType;
                // For example, a row whose Type is V_TRI has its Node4 cell disabled, while a
                // V_QUAD row keeps all four node cells editable.
                if (e.ColIndex == NameToModelColIndex(LElement2DTableSchema.STR_NODE4)
                    && nType == CTCtrlLElem2DType.V_TRI)
                {
                    SetStyleDisable(e.Style);
                }
            }
        }
    }
}
