/*
 * Defines the tabbed grid tables that show and edit initial stress records (T_LINS_CS), plus a
 * separate draining-condition table schema. InitStressTableSchema is a single shared instance
 * whose four inner schemas are listed in the same order as its ID_* constants. The DB helper
 * relies on that order twice: it picks each tab control by index, and it sends every record to the
 * tab whose index equals the record's nType. The tab controls turn grid rows into T_LINS_CS
 * objects and back, and the helper's Add, Modify and Del methods hand those objects to
 * loadAdapter. Each helper method first checks the document's DB connection: key queries throw
 * when it is down, while data calls return null or false.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;
#region InitStress

namespace GarbeRex
{
    /// <summary>
    /// Describes the read-only grid of 2D ground stresses from Soilworks results: key, load set,
    /// element and four stress components. It is built only as a child of InitStressTableSchema.
    /// </summary>
    public class InitStressImportedLins2DTableSchema : PreTableSchema
    {
        public const string NAME = "ImportedLins2D";
        public static readonly String STR_KEY = "Key";
        /// <summary>
        /// TM._LS is evaluated once, when the type is initialized, so this column name keeps the
        /// language that was active then, even after a later LangUpdate.
        /// </summary>
        public static readonly String STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly String STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly String STR_SIG_X = "Sig-X'";
        public static readonly String STR_SIG_Z = "Sig-Z'";
        public static readonly String STR_SIG_XZ = "Sig-XZ'";
        public static readonly String STR_SIG_Y = "Sig-Y'";

        /// <summary>
        /// CommandName is empty, so this inner schema has no command of its own. It is reached only
        /// through the parent schema passed in.
        /// </summary>
        public InitStressImportedLins2DTableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = String.Empty;
            this.DisplayName = TM._LS("Soilworks 결과로 부터 추출된 지반요소 초기응력", "IDS_SWX_LIQCA_GEOM_INST_FROM_SWX");
            this.Parent = parent;
            // Every column has CanModify false. The load-set column gets
            // CTCtrlLoadSet.CreateInstance as its cell delegate, and the four stress columns carry
            // D_UNITSYS._STRESS as their unit.
            this.Columns = new PreColumnSchema[7] {
                //                                STR_NAME,            System.Type,    Key,    PKey,  CanModify,  Default,                delegate,   unit
                    new PreColumnSchema(STR_KEY,      typeof(UInt32), true,   true,   false,     null),
                    new PreColumnSchema(STR_LOAD_SET, typeof(UInt32), true,   false,  false,     0,     CTCtrlLoadSet.CreateInstance),
                    new PreColumnSchema(STR_ELEMENT,  typeof(UInt32), true,   false,  false,     0),
                    new PreColumnSchema(STR_SIG_X,    typeof(double), true,   false,  false,     0.0,               D_UNITSYS._STRESS),
                    new PreColumnSchema(STR_SIG_Z,    typeof(double), true,   false,  false,     0.0,               D_UNITSYS._STRESS),
                    new PreColumnSchema(STR_SIG_XZ,   typeof(double), true,   false,  false,     0.0,               D_UNITSYS._STRESS),
                    new PreColumnSchema(STR_SIG_Y,    typeof(double), true,   false,  false,     0.0,               D_UNITSYS._STRESS)
                };
            // The Key column is the primary key. It has a null default because its value comes
            // from the DB key, not from user entry.
            this.PrimaryKeyColumn = this.Columns[0];
        }
    }

    /// <summary>
    /// Beam variant of the imported initial stress grid. N and S are given in force units and M in
    /// moment units, matching the dN, dS and dBeam_M fields that
    /// InitStressTableImportedLinsBeamCtrl maps.
    /// </summary>
    public class InitStressImportedLinsBeamTableSchema : PreTableSchema
    {
        public const string NAME = "ImportedLinsBeam";
        public static readonly String STR_KEY = "Key";
        public static readonly String STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly String STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly String STR_N = "N";
        public static readonly String STR_S = "S";
        public static readonly String STR_M = "M";

        public InitStressImportedLinsBeamTableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = String.Empty;
            this.DisplayName = TM._LS("Soilworks 결과로 부터 추출된 Beam 초기응력", "IDS_SWX_LIQCA_BEAM_INST_FROM_SWX");
            this.Parent = parent;
            // The six columns follow the same layout as the 2D table up to Element. After that
            // come N and S (D_UNITSYS._FORCE) and M (D_UNITSYS._MOMENT).
            this.Columns = new PreColumnSchema[6] {
                //                                STR_NAME,            System.Type,    Key,    PKey,  CanModify,  Default,                delegate,   unit
                    new PreColumnSchema(STR_KEY,      typeof(UInt32), true,   true,   false,     null),
                    new PreColumnSchema(STR_LOAD_SET, typeof(UInt32), true,   false,  false,     0,     CTCtrlLoadSet.CreateInstance),
                    new PreColumnSchema(STR_ELEMENT,  typeof(UInt32), true,   false,  false,     0),
                    new PreColumnSchema(STR_N,        typeof(double), true,   false,  false,     0.0,               D_UNITSYS._FORCE),
                    new PreColumnSchema(STR_S,        typeof(double), true,   false,  false,     0.0,               D_UNITSYS._FORCE),
                    new PreColumnSchema(STR_M,        typeof(double), true,   false,  false,     0.0,              D_UNITSYS._MOMENT)
                };
            this.PrimaryKeyColumn = this.Columns[0];
        }
    }

    /// <summary>
    /// Joint variant of the imported initial stress grid. τ and σ are stresses and M is a moment,
    /// mapped to dTau, dSig and dJoint_M by InitStressTableImportedLinsJointCtrl.
    /// </summary>
    public class InitStressImportedLinsJointTableSchema : PreTableSchema
    {
        public const string NAME = "ImportedLinsJoint";
        public static readonly String STR_KEY = "Key";
        public static readonly String STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly String STR_ELEMENT = TM._LS("IDS_ELEMENT");
        public static readonly String STR_TAU = "τ";
        public static readonly String STR_SIG = "σ";
        public static readonly String STR_M = "M";

        public InitStressImportedLinsJointTableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = String.Empty;
            this.DisplayName = TM._LS("Soilworks 결과로 부터 추출된 Joint 초기응력", "IDS_SWX_LIQCA_JOINT_INST_FORM_SWX");
            this.Parent = parent;
            this.Columns = new PreColumnSchema[6] {
                //                                STR_NAME,            System.Type,    Key,    PKey,  CanModify,  Default,                delegate,   unit
                    new PreColumnSchema(STR_KEY,      typeof(UInt32), true,   true,   false,     null),
                    new PreColumnSchema(STR_LOAD_SET, typeof(UInt32), true,   false,  false,     0,     CTCtrlLoadSet.CreateInstance),
                    new PreColumnSchema(STR_ELEMENT,  typeof(UInt32), true,   false,  false,     0),
                    new PreColumnSchema(STR_TAU,      typeof(double), true,   false,  false,     0.0,               D_UNITSYS._STRESS),
                    new PreColumnSchema(STR_SIG,      typeof(double), true,   false,  false,     0.0,               D_UNITSYS._STRESS),
                    new PreColumnSchema(STR_M,        typeof(double), true,   false,  false,     0.0,              D_UNITSYS._MOMENT)
                };
            this.PrimaryKeyColumn = this.Columns[0];
        }
    }

    /// <summary>
    /// Top-level initial stress table. It owns the four tab schemas, and its ID_* constants double
    /// as tab indices and as T_LINS_CS.nType values.
    /// </summary>
    public class InitStressTableSchema : PreTableSchema
    {
        public const string NAME = "InitStressTable";
        /// <summary>
        /// These values must stay equal to the positions in InnerTableSchema and to the nType
        /// codes. InitStressTableDBHelper indexes the tab control array with them and compares
        /// nType against them.
        /// </summary>
        public static readonly int ID_CUSTOMLINS2D = 0;
        public static readonly int ID_IMPORTEDLINS2D = 1;
        public static readonly int ID_IMPORTEDLINSBEAM = 2;
        public static readonly int ID_IMPORTEDLINSJOINT = 3;

        private static InitStressTableSchema _instance;
        /// <summary>
        /// The instance is created on the first call and the same object is returned afterwards.
        /// The private constructor makes this the only way to get one.
        /// </summary>
        public static InitStressTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new InitStressTableSchema();
            }
            return _instance;
        }
        private InitStressTableSchema()
        {
            #region MAIN
            this.Name = NAME;
            // For example, NAME "InitStressTable" gives the command name "INITSTRESSTABLE".
            this.CommandName = Name.ToUpper();
            this.DisplayName = TM._LS("IDS_TB_INITSTRESS_TABLE");
            #endregion

            #region INNER SCHEMA
            // Array order defines the tab indices 0 to 3, which must match ID_CUSTOMLINS2D,
            // ID_IMPORTEDLINS2D, ID_IMPORTEDLINSBEAM and ID_IMPORTEDLINSJOINT.
            this.InnerTableSchema = new PreTableSchema[]{
                            new InitStressCustomLins2DTableSchema(this),                    /* 2D Ground     */
                            new InitStressImportedLins2DTableSchema(this),                  /* 2D Ground     */
                            new InitStressImportedLinsBeamTableSchema(this),                /* Beam          */
                            new InitStressImportedLinsJointTableSchema(this)                /* Joint         */
            };
            #endregion

            #region ICON
            this.Icon = global::GarbeRex.Properties.Resources.nodetable_16;
            #endregion
        }

        /// <summary>
        /// The base update runs first, then the display name is looked up again in the current
        /// language. The static column-name strings of the tab schemas are not re-read here.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            #region MAIN
            this.DisplayName = TM._LS("IDS_TB_INITSTRESS_TABLE");
            #endregion
        }
    }

    /// <summary>
    /// Bridges the four initial stress tabs and loadAdapter's LINS calls. Records share one key
    /// space, and each record is shown in exactly the tab selected by its nType.
    /// </summary>
    public class InitStressTableDBHelper : PreTableDBHelper
    {
        #region OBJECT VARIABLES
        ITabbedTableCtrl _Custom2DLinsTable;
        ITabbedTableCtrl _ImportedLins2DTable;
        ITabbedTableCtrl _ImportedLinsBeamTable;
        ITabbedTableCtrl _ImportedLinsJointTable;
        #endregion

        #region OVERRIDE METHODS
        /// <summary>
        /// aTabbedCtrl must hold at least four controls, in the InnerTableSchema order. Any shorter
        /// array throws IndexOutOfRangeException here.
        /// </summary>
        public InitStressTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl) : base(tableCtrl, aTabbedCtrl)
        {
            this._Custom2DLinsTable = aTabbedCtrl[InitStressTableSchema.ID_CUSTOMLINS2D];
            this._ImportedLins2DTable = aTabbedCtrl[InitStressTableSchema.ID_IMPORTEDLINS2D];
            this._ImportedLinsBeamTable = aTabbedCtrl[InitStressTableSchema.ID_IMPORTEDLINSBEAM];
            this._ImportedLinsJointTable = aTabbedCtrl[InitStressTableSchema.ID_IMPORTEDLINSJOINT];
        }

        /// <summary>
        /// Sets the base class's four command slots to the LINS command values, so this table
        /// answers to the initial stress add, modify and delete commands.
        /// </summary>
        protected override void InitializeD_CMD()
        {
            _D_CMD_ADD = D_CMD.LINS_ADD;
            _D_CMD_MFD = D_CMD.LINS_MFD;
            _D_CMD_MFS = D_CMD.LINS_MFS;
            _D_CMD_DEL = D_CMD.LINS_DEL;
        }

		/// <summary>
		/// Returns every initial stress key in the document, across all four types. A lost DB
		/// connection throws rather than returning an empty array.
		/// </summary>
		protected override uint[] GetKeyList()
		{
			DBAdapter adapter = DBAdapter.GetDocPoint();
			if (!adapter.isConnectDB())
			{
				throw new Exception("DB is not connected");
			}

			uint[] KeyArray;
			adapter.loadAdapter.GetLinsKeyList(out KeyArray);
			return KeyArray;
		}

		/// <summary>
		/// Builds, from the current element selection, the list of initial stress keys to show in
		/// each tab.
		/// </summary>
		protected override List<uint[]> GetSelectedKeyList()
		{
			DBAdapter adapter = DBAdapter.GetDocPoint();
			if (!adapter.isConnectDB())
			{
				throw new Exception("DB is not connected");
			}

			// Each selected element is asked for the initial stress records attached to it. A key
			// with no records adds nothing.
			uint[] KeyArray = adapter.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);
			uint[] selectKey;
			// There is one bucket per tab, indexed by nType. For example, say elements 10 and 11
			// are selected, element 10 holds key 5 (nType 2) and key 6 (nType 0), and element 11
			// holds none. The result is then [[6], [], [5], []].
			List<uint>[] Temp = { new List<uint>(), new List<uint>(), new List<uint>(), new List<uint>() };
			// A single T_LINS_CS is reused for every GetLins call in the loop. Only its nType is
			// read after each call.
			T_LINS_CS LinsData = new T_LINS_CS();
			foreach (uint key in KeyArray)
			{
				adapter.loadAdapter.GetLinsKeyListOnElem(key, out selectKey);
				// selectKey is assumed non-null after the call; a null array would make the loop
				// throw NullReferenceException.
				foreach (uint linsKey in selectKey)
				{
					// A record goes to the tab of its nType, as UpdateTable sends it; other types
					// go nowhere.
					adapter.loadAdapter.GetLins(linsKey, LinsData);
					if (LinsData.nType >= 0 && LinsData.nType < Temp.Length)
						Temp[LinsData.nType].Add(linsKey);
				}
			}
			// The base class takes one key array per tab, in tab order.
			List<uint[]> RetList = new List<uint[]>(Temp.Length);
			foreach (List<uint> tabKeys in Temp)
				RetList.Add(tabKeys.ToArray());
			return RetList;
		}

        /// <summary>
        /// Reloads one record from the DB and forwards the row and command to the tab that matches
        /// its nType. A record whose nType is outside 0 to 3 updates no tab and raises no error.
        /// </summary>
        protected override void UpdateTable(uint key, DBHelperCMD cmd)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                throw new Exception("DB is not connected");
            }

            T_LINS_CS LinsData = new T_LINS_CS();
            // The boolean result of GetLins is not checked here, so the branch below is chosen
            // from whatever nType LinsData holds afterwards.
            adapter.loadAdapter.GetLins(key, LinsData);

            DataRow dr;
            // Each branch builds the row with the target tab's own DBDataToDataRow, because the
            // four tabs lay out different columns from the same T_LINS_CS.
            if (LinsData.nType == InitStressTableSchema.ID_CUSTOMLINS2D)
            {
                dr = _Custom2DLinsTable.DBDataToDataRow(key, LinsData);
                _Custom2DLinsTable.Update(key, cmd, dr);
                return;
            }
            else if (LinsData.nType == InitStressTableSchema.ID_IMPORTEDLINS2D)
            {
                dr = _ImportedLins2DTable.DBDataToDataRow(key, LinsData);
                _ImportedLins2DTable.Update(key, cmd, dr);
                return;
            }
            else if (LinsData.nType == InitStressTableSchema.ID_IMPORTEDLINSBEAM)
            {
                dr = _ImportedLinsBeamTable.DBDataToDataRow(key, LinsData);
                _ImportedLinsBeamTable.Update(key, cmd, dr);
                return;
            }
            else if (LinsData.nType == InitStressTableSchema.ID_IMPORTEDLINSJOINT)
            {
                dr = _ImportedLinsJointTable.DBDataToDataRow(key, LinsData);
                _ImportedLinsJointTable.Update(key, cmd, dr);
                return;
            }
        }

        /// <summary>
        /// The caller chooses the tab. The record is read fresh from the DB and converted with that
        /// tab's column layout.
        /// </summary>
        public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                return null;
            }

            T_LINS_CS LinsData = new T_LINS_CS();
            // Returns null both when the record cannot be read and when the DB is disconnected, so
            // callers cannot tell the two cases apart.
            if (!adapter.loadAdapter.GetLins(Key, LinsData))
            {
                return null;
            }
            return table.DBDataToDataRow(Key, LinsData);
        }

        /// <summary>
        /// Key is ref for the base signature, but AddLins writes it as an out value, so any value
        /// passed in is replaced by the key the adapter assigns.
        /// </summary>
        public override bool AddDBDataToDB(ref uint Key, object DBData)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                return false;
            }
            T_LINS_CS LinsData = DBData as T_LINS_CS;
            if (LinsData == null)
            {
                return false;
            }

            // Non-T_LINS_CS input was already rejected above. The result here is whatever AddLins
            // reports.
            bool ret = adapter.loadAdapter.AddLins(LinsData, out Key);
            return ret;
        }

        /// <summary>
        /// Adds a batch of records in one adapter call. aKey receives the assigned keys through
        /// ref.
        /// </summary>
        public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
        {
            // Keys and data must pair one to one. A length mismatch rejects the batch before any
            // cast or DB access.
            if (aKey.Length != aDBdata.Length)
            {
                return false;
            }

            // Every element is cast before anything is written, so one element of the wrong type
            // (or null) rejects the whole batch and no record is added.
            T_LINS_CS[] LinsDataArray = new T_LINS_CS[aDBdata.Length];
            for (int i = 0; i < aDBdata.Length; ++i)
            {
                LinsDataArray[i] = aDBdata[i] as T_LINS_CS;
                if (LinsDataArray[i] == null)
                {
                    return false;
                }
            }

            // The connection is checked only after validation, so invalid input returns false even
            // when the DB is disconnected.
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                return false;
            }
            bool ret = adapter.loadAdapter.AddLins(LinsDataArray, ref aKey);

            return ret;
        }

        /// <summary>
        /// Overwrites the record at Key with DBData. Returns false if the DB is disconnected or
        /// DBData is not a T_LINS_CS.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                return false;
            }
            T_LINS_CS LinsData = DBData as T_LINS_CS;
            if (LinsData == null)
            {
                return false;
            }

            bool ret = adapter.loadAdapter.ModifyLins(Key, LinsData);
            return ret;
        }

        /// <summary>
        /// Batch form of modify. As with the batch add, every element is cast before the DB is
        /// touched, so one bad element rejects the whole batch.
        /// </summary>
        public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
        {
            // The array is sized from aDBData, and aKey is passed to ModifyLins as is.
            T_LINS_CS[] LinsDataArray = new T_LINS_CS[aDBData.Length];
            for (int i = 0; i < aDBData.Length; ++i)
            {
                LinsDataArray[i] = aDBData[i] as T_LINS_CS;
                if (LinsDataArray[i] == null)
                {
                    return false;
                }
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                return false;
            }

            bool ret = adapter.loadAdapter.ModifyLins(aKey, LinsDataArray);
            return ret;
        }

        /// <summary>
        /// Deletes a single record by key. The adapter's result is returned, and false is also
        /// returned when the DB is disconnected.
        /// </summary>
        public override bool DelDBDataFromDB(uint Key)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                return false;
            }

            bool ret = adapter.loadAdapter.DelLins(Key);
            return ret;
        }

        /// <summary>
        /// Deletes all given keys in one adapter call rather than one call per key.
        /// </summary>
        public override bool DelDBDataFromDB(uint[] aKey)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB())
            {
                return false;
            }

            bool ret = adapter.loadAdapter.DelLins(aKey);
            return ret;
        }

		#endregion
    }

	/// <summary>
	/// Tab control for user-entered 2D initial stresses (tab index 0). Besides the load set,
	/// element and stresses, it also carries BaseFuncK through the STR_FUNCTION column.
	/// </summary>
	public class InitStressTableCustomLins2DCtrl : TabbedPreTableCtrl
	{
		public InitStressTableCustomLins2DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		/// <summary>
		/// After the base styling, the load-set column is widened to 300. NameToModelColIndex
		/// converts the column name to its grid-model index.
		/// </summary>
		protected override void InitializeStyle()
		{
			base.InitializeStyle();
			// LOAD_SET
			this.GridManager.GetGridModel().ColWidths[NameToModelColIndex(InitStressCustomLins2DTableSchema.STR_LOAD_SET)] = 300;
		}

		/// <summary>
		/// Builds a new T_LINS_CS from the row's cells. The Key cell is not read, because the DB
		/// methods receive the key as a separate argument.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_LINS_CS lins = new T_LINS_CS();    
			
			// The casts unbox, so each cell must hold exactly a UInt32 or a double, as the schema
			// column types declare. A DBNull or any other boxed type throws InvalidCastException.
			lins.LsetK = (uint)dr[InitStressCustomLins2DTableSchema.STR_LOAD_SET];
			lins.ElemK = (uint)dr[InitStressCustomLins2DTableSchema.STR_ELEMENT];
			lins.dSigX = (double)dr[InitStressCustomLins2DTableSchema.STR_SIG_X];
			lins.dSigZ = (double)dr[InitStressCustomLins2DTableSchema.STR_SIG_Z];
			lins.dSigXZ = (double)dr[InitStressCustomLins2DTableSchema.STR_SIG_XZ];
			lins.dSigY = (double)dr[InitStressCustomLins2DTableSchema.STR_SIG_Y];
			lins.BaseFuncK = (uint)dr[InitStressCustomLins2DTableSchema.STR_FUNCTION];
			return lins;
		}

		/// <summary>
		/// Only aDBdata[0] is used. If it is not a T_LINS_CS, the method returns null instead of a
		/// row.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			T_LINS_CS Lins = aDBdata[0] as T_LINS_CS;
			if (Lins == null)
			{
				return null;
			}

			// NewRow gives a row shaped by this tab's DataTable columns but does not add it to the
			// table. The caller passes it on, for example to Update.
			DataRow dr = _dt.NewRow();
            
            dr[InitStressCustomLins2DTableSchema.STR_KEY] = Key;
			dr[InitStressCustomLins2DTableSchema.STR_LOAD_SET] = Lins.LsetK;
			dr[InitStressCustomLins2DTableSchema.STR_ELEMENT] = Lins.ElemK;
			dr[InitStressCustomLins2DTableSchema.STR_SIG_X] = Lins.dSigX;
			dr[InitStressCustomLins2DTableSchema.STR_SIG_Z] = Lins.dSigZ;
			dr[InitStressCustomLins2DTableSchema.STR_SIG_XZ] = Lins.dSigXZ;
			dr[InitStressCustomLins2DTableSchema.STR_SIG_Y] = Lins.dSigY;
			dr[InitStressCustomLins2DTableSchema.STR_FUNCTION] = Lins.BaseFuncK;
			return dr;
		}

		/// <summary>
		/// Empty on purpose for this tab: a cell edit triggers no follow-up changes to other cells.
		/// </summary>
		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
		}
	}

	/// <summary>
	/// Tab control for imported 2D stresses (tab index 1). It converts the load set, element and
	/// four stress components, and does not include BaseFuncK.
	/// </summary>
	public class InitStressTableImportedLins2DCtrl : TabbedPreTableCtrl
	{
		public InitStressTableImportedLins2DCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		protected override void InitializeStyle()
		{
			base.InitializeStyle();
			// LOAD_SET
			this.GridManager.GetGridModel().ColWidths[NameToModelColIndex(InitStressImportedLins2DTableSchema.STR_LOAD_SET)] = 300;
		}

        /// <summary>
        /// Same mapping as the custom 2D tab, minus the function column. BaseFuncK is not assigned
        /// here.
        /// </summary>
        protected override object DataRowToDBdata(DataRow dr)
        {
            T_LINS_CS lins = new T_LINS_CS();

            lins.LsetK = (uint)dr[InitStressImportedLins2DTableSchema.STR_LOAD_SET];
            lins.ElemK = (uint)dr[InitStressImportedLins2DTableSchema.STR_ELEMENT];
            lins.dSigX = (double)dr[InitStressImportedLins2DTableSchema.STR_SIG_X];
            lins.dSigZ = (double)dr[InitStressImportedLins2DTableSchema.STR_SIG_Z];
            lins.dSigXZ = (double)dr[InitStressImportedLins2DTableSchema.STR_SIG_XZ];
            lins.dSigY = (double)dr[InitStressImportedLins2DTableSchema.STR_SIG_Y];
            return lins;
        }

        /// <summary>
        /// Fills the Key cell from the argument and the remaining cells from the record's 2D stress
        /// fields. It returns null if aDBdata[0] is not a T_LINS_CS.
        /// </summary>
        public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
        {
            T_LINS_CS Lins = aDBdata[0] as T_LINS_CS;
            if (Lins == null)
            {
                return null;
            }

            DataRow dr = _dt.NewRow();

            dr[InitStressImportedLins2DTableSchema.STR_KEY] = Key;
            dr[InitStressImportedLins2DTableSchema.STR_LOAD_SET] = Lins.LsetK;
            dr[InitStressImportedLins2DTableSchema.STR_ELEMENT] = Lins.ElemK;
            dr[InitStressImportedLins2DTableSchema.STR_SIG_X] = Lins.dSigX;
            dr[InitStressImportedLins2DTableSchema.STR_SIG_Z] = Lins.dSigZ;
            dr[InitStressImportedLins2DTableSchema.STR_SIG_XZ] = Lins.dSigXZ;
            dr[InitStressImportedLins2DTableSchema.STR_SIG_Y] = Lins.dSigY;
            return dr;
        }

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
		}
	}

	/// <summary>
	/// Tab control for imported beam forces (tab index 2). The beam columns N, S and M map to dN,
	/// dS and dBeam_M.
	/// </summary>
	public class InitStressTableImportedLinsBeamCtrl : TabbedPreTableCtrl
	{
		public InitStressTableImportedLinsBeamCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		protected override void InitializeStyle()
		{
			base.InitializeStyle();
			// LOAD_SET
			this.GridManager.GetGridModel().ColWidths[NameToModelColIndex(InitStressImportedLinsBeamTableSchema.STR_LOAD_SET)] = 300;
		}

		/// <summary>
		/// Only the load set, element and the three beam fields are taken from the row. The 2D
		/// stress and joint fields are not assigned.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_LINS_CS lins = new T_LINS_CS();    
			
			lins.LsetK = (uint)dr[InitStressImportedLinsBeamTableSchema.STR_LOAD_SET];
			lins.ElemK = (uint)dr[InitStressImportedLinsBeamTableSchema.STR_ELEMENT];
			lins.dN = (double)dr[InitStressImportedLinsBeamTableSchema.STR_N];
			lins.dS = (double)dr[InitStressImportedLinsBeamTableSchema.STR_S];
			lins.dBeam_M = (double)dr[InitStressImportedLinsBeamTableSchema.STR_M];
			return lins;
		}

		/// <summary>
		/// Reads the beam fields of the record into the N, S and M cells. A non-T_LINS_CS argument
		/// yields null.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			T_LINS_CS Lins = aDBdata[0] as T_LINS_CS;
			if (Lins == null)
			{
				return null;
			}

			DataRow dr = _dt.NewRow();

            dr[InitStressImportedLinsBeamTableSchema.STR_KEY] = Key;
			dr[InitStressImportedLinsBeamTableSchema.STR_LOAD_SET] = Lins.LsetK;
			dr[InitStressImportedLinsBeamTableSchema.STR_ELEMENT] = Lins.ElemK;
			dr[InitStressImportedLinsBeamTableSchema.STR_N] = Lins.dN;
			dr[InitStressImportedLinsBeamTableSchema.STR_S] = Lins.dS;
			dr[InitStressImportedLinsBeamTableSchema.STR_M] = Lins.dBeam_M;
			return dr;
		}

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
		}
	}

	/// <summary>
	/// Tab control for imported joint values (tab index 3). The τ, σ and M columns map to dTau,
	/// dSig and dJoint_M.
	/// </summary>
	public class InitStressTableImportedLinsJointCtrl : TabbedPreTableCtrl
	{
		public InitStressTableImportedLinsJointCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPreComponent table)
			: base(tableCtrl, schema, table)
		{
		}

		protected override void InitializeStyle()
		{
			base.InitializeStyle();
			// LOAD_SET
			this.GridManager.GetGridModel().ColWidths[NameToModelColIndex(InitStressImportedLinsBeamTableSchema.STR_LOAD_SET)] = 300;
		}

		/// <summary>
		/// M on this tab maps to dJoint_M, not to dBeam_M. The two moments are separate fields of
		/// T_LINS_CS.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_LINS_CS lins = new T_LINS_CS();    
			
			lins.LsetK = (uint)dr[InitStressImportedLinsJointTableSchema.STR_LOAD_SET];
			lins.ElemK = (uint)dr[InitStressImportedLinsJointTableSchema.STR_ELEMENT];
			lins.dTau = (double)dr[InitStressImportedLinsJointTableSchema.STR_TAU];
			lins.dSig = (double)dr[InitStressImportedLinsJointTableSchema.STR_SIG];
			lins.dJoint_M = (double)dr[InitStressImportedLinsJointTableSchema.STR_M];
			return lins;
		}

		/// <summary>
		/// Writes the joint fields into the τ, σ and M cells, keyed by the argument Key. It returns
		/// null when aDBdata[0] is not a T_LINS_CS.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			T_LINS_CS Lins = aDBdata[0] as T_LINS_CS;
			if (Lins == null)
			{
				return null;
			}

			DataRow dr = _dt.NewRow();
            
            dr[InitStressImportedLinsJointTableSchema.STR_KEY] = Key;
			dr[InitStressImportedLinsJointTableSchema.STR_LOAD_SET] = Lins.LsetK;
			dr[InitStressImportedLinsJointTableSchema.STR_ELEMENT] = Lins.ElemK;
			dr[InitStressImportedLinsJointTableSchema.STR_TAU] = Lins.dTau;
			dr[InitStressImportedLinsJointTableSchema.STR_SIG] = Lins.dSig;
			dr[InitStressImportedLinsJointTableSchema.STR_M] = Lins.dJoint_M;
			return dr;
		}

		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
		}
	}
    #endregion

    #region LDRAINING
    /// <summary>
    /// Column layout of the FE draining-condition grid: key, boundary set, 2D element, element
    /// edge, draining condition type and GMW.
    /// </summary>
    public class LDrainingFETableSchema : PreTableSchema
    {
        public const string NAME = "FE";
        public static readonly String STR_KEY = "Key";
        public static readonly String STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
        public static readonly String STR_ELEM = "2D ELement";
        public static readonly String STR_SIDE = "Edge of Element";
        /// <summary>
        /// This column and the boundary-set column get cell delegates (CTCtrlDrnlType and
        /// CTCtrlBndrSet), while the element and edge columns are plain UInt32 cells.
        /// </summary>
        public static readonly String STR_TYPE = "Draining Condition";
        public static readonly String STR_GMW = "GMW";

        public LDrainingFETableSchema(PreTableSchema parent)
        {
            this.Name = NAME;
            this.CommandName = String.Empty;
            this.DisplayName = TM._LS("IDS_CMD_FE");
            this.Parent = parent;
            // Unlike the initial stress tables, every column here has Key set to false. GMW is the
            // only double column and carries D_UNITSYS._DENSITY as its unit.
            this.Columns = new PreColumnSchema[6] {
                //                                STR_NAME,            System.Type,    Key,    PKey,  CanModify,  Default,                delegate,   unit
                    new PreColumnSchema(STR_KEY,      typeof(UInt32), false,   true,   false,     null),
                    new PreColumnSchema(STR_BOUNDARY_SET, typeof(UInt32), false,   false,  false,     0,     CTCtrlBndrSet.CreateInstance),
                    new PreColumnSchema(STR_ELEM,  typeof(UInt32), false,   false,  false,     0),
		            new PreColumnSchema(STR_SIDE,    typeof(UInt32), false,   false,  false,     0),
		            new PreColumnSchema(STR_TYPE,    typeof(UInt32), false,   false,  false,     0, CTCtrlDrnlType.CreateInstance),
		            new PreColumnSchema(STR_GMW,      typeof(double), false,   false,  false,     0.0,               D_UNITSYS._DENSITY)
                };
            this.PrimaryKeyColumn = this.Columns[0];
        }
    }

    /// <summary>
    /// Top-level draining table, built the same way as InitStressTableSchema: a single shared
    /// instance holding one inner FE schema.
    /// </summary>
    public class LDrainingTableSchema : PreTableSchema
    {
        public const string NAME = "LDrainingTable";
        /// <summary>
        /// Must match the position of LDrainingFETableSchema in InnerTableSchema, which is 0
        /// because that is the only entry.
        /// </summary>
        public static readonly int ID_FE = 0;

        private static LDrainingTableSchema _instance;
        /// <summary>
        /// Created on the first call and reused afterwards. For example, CommandName is set from
        /// NAME as "LDRAININGTABLE".
        /// </summary>
        public static LDrainingTableSchema GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LDrainingTableSchema();
            }
            return _instance;
        }
        private LDrainingTableSchema()
        {
            #region MAIN
            this.Name = NAME;
            this.CommandName = Name.ToUpper();
            this.DisplayName = TM._LS("IDS_TB_DRAINING_TABLE");
            #endregion

            #region INNER SCHEMA
            this.InnerTableSchema = new PreTableSchema[]{
                            new LDrainingFETableSchema(this)			          /* FE */
            };
            #endregion

            #region ICON
            this.Icon = global::GarbeRex.Properties.Resources.nodetable_16;
            #endregion
        }

        public override void LangUpdate()
        {
            base.LangUpdate();
            #region MAIN
            this.DisplayName = TM._LS("IDS_TB_DRAINING_TABLE");
            #endregion
        }
    }
    #endregion
}
