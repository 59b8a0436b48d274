/*
 * Shows boundary review records in a two-tab grid, one tab for records on nodes and one for
 * records on curves, backed by the boundary adapter. The schema singleton creates both tab schemas
 * in a fixed order that matches ID_FE and ID_GEOM, and the DB helper uses those indices to pick
 * its tab controls. The helper fetches a record by key and routes it by object type to the tab
 * that builds its row. Add, modify and delete requests go straight to the adapter after the
 * payload is type-checked.
 */
using System;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	/// <summary>
	/// Schema of FE review boundary conditions.
	/// </summary>
	public class ReviewBoundaryFETableSchema: PreTableSchema
	{
		#region Constructor
        public const string NAME = "FE";
		public ReviewBoundaryFETableSchema(PreTableSchema parent)
		{
			Name = NAME;
			CommandName = String.Empty;
			DisplayName = TM._LS("IDS_CMD_FE");
			Parent = parent;

			// Columns[0] must remain the key column, because PrimaryKeyColumn is taken by
			// position.
			PreColumnSchema[] aColumns = new PreColumnSchema[] 
			{
				new PreColumnSchema(STR_KEY,typeof(uint),false,true,false,null),
				new PreColumnSchema(STR_BOUNDARY_SET,typeof(uint),false,false,false, 0, CTCtrlBndrSet.CreateInstance),
				new PreColumnSchema(STR_NODE,typeof(uint),false,false,false,0),
			};
			Columns = aColumns;
			PrimaryKeyColumn = Columns[0];
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Column names are localized once, when the type is first used, and they serve as this
		/// schema's column identifiers.
		/// </summary>
		static public readonly string STR_KEY = "Key";
		static public readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
		static public readonly string STR_NODE = TM._LS("IDS_NODE");
		#endregion
	}

	/// <summary>
	/// Schema of Geom Review Boundary Conditions.
	/// </summary>
	public class ReviewBoundaryGeomTableSchema: PreTableSchema
	{
		#region Constructor
		public const string NAME="Geom";

		public ReviewBoundaryGeomTableSchema(PreTableSchema parent)
		{
			Name = NAME;
			CommandName = String.Empty;
			DisplayName = TM._LS("IDS_CMD_GEOM");
			Parent = parent;

			PreColumnSchema[] aColumns = new PreColumnSchema[] 
			{
				new PreColumnSchema(STR_KEY,typeof(uint),false,true,false,null),
				new PreColumnSchema(STR_BOUNDARY_SET,typeof(uint),false,false,false, 0, CTCtrlBndrSet.CreateInstance),
                new PreColumnSchema(STR_OBJECT_TYPE, typeof(int), true, false, false, CTCtrlNodeCurvObjectType.V_CURV, CTCtrlNodeCurvObjectType.CreateInstance),
 				new PreColumnSchema(STR_ID,typeof(uint),false,false,false,0),
		   };
			Columns = aColumns;
			PrimaryKeyColumn = Columns[0];
			// Rows cannot be added directly in the curve tab.
			AllowAddNewRow = false;
		}
		#endregion

		#region Public Properties
		static public readonly string STR_KEY = "Key";
		static public readonly string STR_BOUNDARY_SET = TM._LS("IDS_BOUNDARY_SET");
		static public readonly string STR_OBJECT_TYPE = TM._LS("IDS_TB_DYNNODALLOAD_OBJTYPE");
		static public readonly string STR_ID = TM._LS("IDS_CMD_ID");
	    #endregion
	}

	/// <summary>
	/// Schema of review boundary conditions table.
	/// </summary>
	public class ReviewBoundaryTableSchema: PreTableSchema
	{
		#region Singleton
		public const string NAME="ReviewBoundaryTable";

		/// <summary>
		/// Created on the first GetInstance call and reused by every later call.
		/// </summary>
		private static ReviewBoundaryTableSchema _instance = null;
		public static ReviewBoundaryTableSchema GetInstance()
		{
			if (_instance == null)
			{
				_instance = new ReviewBoundaryTableSchema();
			}
			return _instance;
		}
		#endregion

		#region Constructor
		private ReviewBoundaryTableSchema()
		{
			Name = NAME;
			CommandName = Name.ToUpper();
			DisplayName = TM._LS("IDS_TB_REVIEW_BOUNDARY_TABLE");

			// This order fixes ID_FE (0) as the node schema and ID_GEOM (1) as the curve schema,
			// and the DB helper relies on both indices.
			PreTableSchema[] aInnerTableSchema = new PreTableSchema[]
				{
					new ReviewBoundaryFETableSchema(this),
					new ReviewBoundaryGeomTableSchema(this),
				};
			InnerTableSchema = aInnerTableSchema;

			Icon = Properties.Resources.nodetable_16;			
		}
		#endregion

        #region Public Methods
        #region Override Methods

        /// <summary>
        /// DisplayName was localized at construction, so it is fetched again when the language
        /// changes.
        /// </summary>
        public override void LangUpdate()
        {
            base.LangUpdate();
            DisplayName =TM._LS("IDS_TB_REVIEW_BOUNDARY_TABLE");
        }
        #endregion
        #endregion

        #region Public Properties
        public static readonly int ID_FE = 0;
        public static readonly int ID_GEOM = 1;
        #endregion
	}
	
	/// <summary>
	/// Database helper of review boundary condition table schema.
	/// </summary>
	public class ReviewBoundaryTableDBHelper: PreTableDBHelper
	{
		private ITabbedTableCtrl _FETable;
		private ITabbedTableCtrl _GeomTable;
		#region Constructor
		public ReviewBoundaryTableDBHelper
			(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl):base(tableCtrl, aTabbedCtrl)
		{
			// aTabbedCtrl must hold at least two controls in schema order, or this indexing
			// throws.
			_FETable = aTabbedCtrl[ReviewBoundaryTableSchema.ID_FE];
			_GeomTable = aTabbedCtrl[ReviewBoundaryTableSchema.ID_GEOM];
		}
		#endregion
		
		#region Override Methods
		/// <summary>
		/// Assigns the REBN command codes to the base class fields for add, both modify kinds and
		/// delete.
		/// </summary>
		protected override void InitializeD_CMD()
		{
			#region Rebn
			_D_CMD_ADD = D_CMD.REBN_ADD;
			_D_CMD_MFD = D_CMD.REBN_MFD;
			_D_CMD_MFS = D_CMD.REBN_MFS;
			_D_CMD_DEL = D_CMD.REBN_DEL;
			#endregion
		}
		
		/// <summary>
		/// Returns every review boundary key, for nodes and curves alike. A lost connection throws
		/// instead of returning an empty array.
		/// </summary>
		protected override uint[] GetKeyList()
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) throw new Exception("DB is not connected");

			uint[] aKey;
			cDoc.bndrAdapter.GetRebnKeyList(out aKey);
			return aKey;
		}

		/// <summary>
		/// Returns two arrays, node records first and curve records second, matching the tab order.
		/// Node records come from GetRebnKeyListOnNode, while curve records come from
		/// GetRebnKeyListOnCurv. Keys reached from several selected entities are not deduplicated.
		/// </summary>
		protected override System.Collections.Generic.List<uint[]> GetSelectedKeyList()
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) throw new Exception("DB is not connected");

			uint[] nNodeKeys = cDoc.SelectControl.GetCurSelectKeyArray(SelectType._NODE);
			uint[] nCurvKeys = cDoc.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

			System.Collections.Generic.List<uint> nNodeReleaseKeyList = new System.Collections.Generic.List<uint>();
			uint[] nReleaseKeyArray;

			foreach(uint nodeKey in nNodeKeys)
			{
				// nReleaseKeyArray is reused for each lookup. AddRange copies its contents before
				// the next call replaces the array.
				cDoc.bndrAdapter.GetRebnKeyListOnNode(nodeKey, out nReleaseKeyArray);
				nNodeReleaseKeyList.AddRange(nReleaseKeyArray);
			}
			
			System.Collections.Generic.List<uint> nCurvReleaseKeyList = new System.Collections.Generic.List<uint>();
			foreach (uint curvKey in nCurvKeys)
			{
				cDoc.bndrAdapter.GetRebnKeyListOnCurv(curvKey, out nReleaseKeyArray);
				nCurvReleaseKeyList.AddRange(nReleaseKeyArray);
			}

			System.Collections.Generic.List<uint[]> nKeyArrayList =	new System.Collections.Generic.List<uint[]>(2);
			nKeyArrayList.Add(nNodeReleaseKeyList.ToArray());
			nKeyArrayList.Add(nCurvReleaseKeyList.ToArray());

			return nKeyArrayList;
		}
		
		/// <summary>
		/// Refreshes one tab row after a change to this key. Node records go to the FE tab and
		/// curve records to the Geom tab. Other object types, or a failed lookup, leave both tabs
		/// untouched. Unlike the pressure load table, no mesh entity is fetched here, because the
		/// record alone builds the row.
		/// </summary>
		protected override void UpdateTable(uint key, DBHelperCMD cmd)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) throw new Exception("DB is not connected");
			T_REBN_CS cRebn = new T_REBN_CS();
			if(!cDoc.bndrAdapter.GetRebn(key, cRebn)) return;
			
			if(cRebn.nObjectType == CTCtrlNodeCurvObjectType.V_NODE)
			{
				DataRow drFE = _FETable.DBDataToDataRow(key, cRebn);
				_FETable.Update(key,cmd, drFE);
			}
			else if(cRebn.nObjectType == CTCtrlNodeCurvObjectType.V_CURV)
			{
				DataRow drGeom = _GeomTable.DBDataToDataRow(key, cRebn);
				_GeomTable.Update(key, cmd, drGeom);
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Both tabs build their row from the record alone. Returns null when the database is
		/// disconnected or the key cannot be read.
		/// </summary>
		public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return null;

			T_REBN_CS cRebn = new T_REBN_CS();
			if(!cDoc.bndrAdapter.GetRebn(Key, cRebn)) return null;

			return table.DBDataToDataRow(Key, cRebn);
		}

		/// <summary>
		/// Key is overwritten with the key returned by the adapter. A payload of the wrong type
		/// returns false before any write.
		/// </summary>
		public override bool AddDBDataToDB(ref uint Key, object DBData)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			
			T_REBN_CS DBdata = DBData as T_REBN_CS;
			if (DBdata == null) return false;
			return cDoc.bndrAdapter.AddRebn(DBdata, out Key);
		}

		/// <summary>
		/// A length mismatch, or any entry that is not a review boundary record, rejects the whole
		/// batch before connecting, so nothing is written.
		/// </summary>
		public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
		{
			if (aKey.Length != aDBdata.Length)
				return false;
			T_REBN_CS[] T_REBN_CS_array =
				new T_REBN_CS[aDBdata.Length];
			for (int i=0; i<aDBdata.Length; i++)
			{
				T_REBN_CS_array[i] = aDBdata[i] as T_REBN_CS;
				if(T_REBN_CS_array[i] == null)
					return false;
			}
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			
			return cDoc.bndrAdapter.AddRebn(T_REBN_CS_array, ref aKey);
		}

		public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			
			T_REBN_CS DBdata = DBData as T_REBN_CS;
			if (DBdata == null) return false;
			return cDoc.bndrAdapter.ModifyRebn(Key, DBdata);
		}

		/// <summary>
		/// Every entry is converted first, so one entry of the wrong type rejects the whole batch
		/// before any write.
		/// </summary>
		public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
		{
			T_REBN_CS[] T_REBN_CS_array =
				new T_REBN_CS[aDBData.Length];
			for (int i=0; i<aDBData.Length; i++)
			{
				T_REBN_CS_array[i] = aDBData[i] as T_REBN_CS;
				if(T_REBN_CS_array[i] == null)
					return false;
			}
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			return cDoc.bndrAdapter.ModifyRebn(aKey, T_REBN_CS_array);
		}

		/// <summary>
		/// Single and batch delete differ only in the adapter overload they call. Both return false
		/// when the database is disconnected.
		/// </summary>
		public override bool DelDBDataFromDB(uint Key)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			return cDoc.bndrAdapter.DelRebn(Key);
		}		
		public override bool DelDBDataFromDB(uint[] aKey)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			return cDoc.bndrAdapter.DelRebn(aKey);
		}
		#endregion
	}
}
