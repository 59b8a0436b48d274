/*
 * Presents pressure load records in a two-tab grid, one tab for loads on mesh elements and one for
 * loads on curves, and writes edits back through the load adapter. The schema singleton builds
 * both tab schemas in a fixed order, and the DB helper uses the ID_FE and ID_GEOM indices from
 * that order to pick its tab controls. The helper reads a record by key and routes it by object
 * type to the matching tab control, which turns it into a DataRow. Edits flow back through each
 * control's DataRowToDBdata into the Add, Modify and Del methods. The element tab also looks up
 * each row's element to decide which side choices to offer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	/// <summary>
	/// Schema of pressure load table.
	/// </summary>
	public class FPressureLoadTableSchema: PreTableSchema
	{
		#region Singleton
		public const string NAME = "FPressureLoadTable";

		/// <summary>
		/// Built on the first GetInstance call and returned on every later call, so both tab
		/// schemas are constructed only once.
		/// </summary>
		private static FPressureLoadTableSchema _instance = null;
		public static FPressureLoadTableSchema GetInstance()
		{
			if (_instance == null)
			{
				_instance = new FPressureLoadTableSchema();
			}
			return _instance;
		}
		#endregion

		#region Constructor
		private FPressureLoadTableSchema()
		{
			Name = NAME;
			CommandName = Name.ToUpper();
			DisplayName = TM._LS("IDS_TB_PRESSURELOAD_TABLE");

			// The order of this array fixes the tab indices. ID_FE (0) must name the element
			// schema and ID_GEOM (1) the curve schema, because the DB helper indexes its tab
			// controls with those values.
			PreTableSchema[] aInnerTableSchema = new PreTableSchema[]
			{
				new FPressureLoadFETableSchema(this),
				new FPressureLoadGeomTableSchema(this),
			};
			InnerTableSchema = aInnerTableSchema;

			Icon = Properties.Resources.nodetable_16;			
		}
		#endregion

		#region Methods

		/// <summary>
		/// DisplayName is a localized string fetched at construction, so it is fetched again here
		/// when the language changes.
		/// </summary>
		public override void LangUpdate()
		{
			base.LangUpdate();
			DisplayName = TM._LS("IDS_TB_PRESSURELOAD_TABLE");
		}
		#endregion

		#region Public Properties
		public static readonly int ID_FE = 0;
		public static readonly int ID_GEOM = 1;
		#endregion
	}

	/// <summary>
	/// Database helper of pressure load table schema.
	/// </summary>
	public class FPressureLoadTableDBHelper: PreTableDBHelper
	{
		/// <summary>
		/// Tab controls taken from the constructor array by tab index. UpdateTable and GetDataRow
		/// compare against them to decide which record shape to build.
		/// </summary>
		private ITabbedTableCtrl _FETable;
		private ITabbedTableCtrl _GeomTable;
		#region Constructor
		public FPressureLoadTableDBHelper
			(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl):base(tableCtrl, aTabbedCtrl)
		{
			// aTabbedCtrl must hold at least two controls in schema order, or this indexing throws
			// IndexOutOfRangeException.
			_FETable = aTabbedCtrl[FPressureLoadTableSchema.ID_FE];
			_GeomTable = aTabbedCtrl[FPressureLoadTableSchema.ID_GEOM];
		}
		#endregion
		
		#region Override Methods
		/// <summary>
		/// Assigns the FPRS command codes to the base class fields for add, both modify kinds and
		/// delete.
		/// </summary>
		protected override void InitializeD_CMD()
		{
			#region FPRS
				_D_CMD_ADD = D_CMD.FPRS_ADD;
				_D_CMD_MFD = D_CMD.FPRS_MFD;
				_D_CMD_MFS = D_CMD.FPRS_MFS;
				_D_CMD_DEL = D_CMD.FPRS_DEL;
			#endregion
		}
		
		/// <summary>
		/// Returns every pressure load key in the document, whether the load sits on an element or
		/// on a curve. A lost connection throws instead of returning an empty array.
		/// </summary>
		protected override uint[] GetKeyList()
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) throw new Exception("DB is not connected");

			uint[] aKey;
			cDoc.loadAdapter.GetFprsKeyList(out aKey);
			return aKey;
		}

		/// <summary>
		/// Collects the loads attached to the current selection as two arrays: element loads first
		/// and curve loads second, matching ID_FE and ID_GEOM. For example, selecting elements
		/// carrying loads {10} and {11, 12}, plus a curve carrying {20}, yields [{10, 11, 12},
		/// {20}]. A key reached from two selected entities appears twice.
		/// </summary>
		protected override System.Collections.Generic.List<uint[]> GetSelectedKeyList()
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) throw new Exception("DB is not connected");

			uint[] nElemKeys = cDoc.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);
			uint[] nCurvKeys = cDoc.SelectControl.GetCurSelectKeyArray(SelectType._CURVE);

			System.Collections.Generic.List<uint> nElemFprsKeyList = new System.Collections.Generic.List<uint>();
			uint[] nFprsKeyArray;

			foreach(uint elemKey in nElemKeys)
			{
				// nFprsKeyArray is reused for each lookup. AddRange copies its contents before the
				// next call replaces the array.
				cDoc.loadAdapter.GetFprsKeyListOnElem(elemKey, out nFprsKeyArray);
				nElemFprsKeyList.AddRange(nFprsKeyArray);
			}
			
			System.Collections.Generic.List<uint> nCurvFprsKeyList = new System.Collections.Generic.List<uint>();
			foreach (uint curvKey in nCurvKeys)
			{
				cDoc.loadAdapter.GetFprsKeyListOnCurv(curvKey, out nFprsKeyArray);
				nCurvFprsKeyList.AddRange(nFprsKeyArray);
			}

			System.Collections.Generic.List<uint[]> nKeyArrayList =	new System.Collections.Generic.List<uint[]>(2);
			nKeyArrayList.Add(nElemFprsKeyList.ToArray());
			nKeyArrayList.Add(nCurvFprsKeyList.ToArray());

			return nKeyArrayList;
		}
		
		/// <summary>
		/// Refreshes one tab row after a change to the record with this key. The record's object
		/// type picks the tab. Element loads also need their element fetched so the 2D type column
		/// can be filled, while curve loads need only the record. Any other object type, or a
		/// failed record or element lookup, leaves both tabs untouched.
		/// </summary>
		protected override void UpdateTable(uint key, DBHelperCMD cmd)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) throw new Exception("DB is not connected");

			T_FPRS_CS cFprs = new T_FPRS_CS();
			if(!cDoc.loadAdapter.GetFprs(key, cFprs)) return;

			if(cFprs.nObjectType == CTCtrlElemCurvObjectType.V_ELEM)
			{
 				T_ELEM_CS cElem = new T_ELEM_CS();
				if(!cDoc.meshAdapter.GetElem(cFprs.nGeomID, cElem)) return;

				DataRow drFE = _FETable.DBDataToDataRow(key, cFprs, cElem);
				_FETable.Update(key,cmd, drFE);
			}
			else if(cFprs.nObjectType == CTCtrlElemCurvObjectType.V_CURV)
			{
				DataRow drGeom = _GeomTable.DBDataToDataRow(key, cFprs);
				_GeomTable.Update(key, cmd, drGeom);
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Builds the row for Key in the given tab. Only the element tab receives an element
		/// object; the curve tab gets null in that slot and ignores it. Returns null when the
		/// database is disconnected or when the record or element cannot be read.
		/// </summary>
		public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return null;

			T_FPRS_CS cFprs = new T_FPRS_CS();
			if(!cDoc.loadAdapter.GetFprs(Key, cFprs)) return null;

			T_ELEM_CS cElem = null;
			if (table == _FETable)
			{
				cElem = new T_ELEM_CS();
				if(!cDoc.meshAdapter.GetElem(cFprs.nGeomID, cElem)) return null;
			}
			return table.DBDataToDataRow(Key, cFprs, cElem);
		}

		/// <summary>
		/// Key is overwritten with the key returned by the adapter. A payload of the wrong type
		/// returns false before the adapter is called.
		/// </summary>
		public override bool AddDBDataToDB(ref uint Key, object DBData)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;

			T_FPRS_CS DBdata = DBData as T_FPRS_CS;
			if (DBdata == null) return false;
			return cDoc.loadAdapter.AddFprs(DBdata, out Key);
		}

		/// <summary>
		/// Every entry is type-checked before connecting, so one entry that is not a pressure load
		/// rejects the whole batch and nothing is written. aKey must already have the same length
		/// as the data, and it is passed to the adapter by reference.
		/// </summary>
		public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
		{
			if (aKey.Length != aDBdata.Length)
				return false;
			T_FPRS_CS[] aFPRS_CS =
				new T_FPRS_CS[aDBdata.Length];
			for (int i=0; i<aDBdata.Length; i++)
			{
				aFPRS_CS[i] = aDBdata[i] as T_FPRS_CS;
				if(aFPRS_CS[i] == null)
                    return false;
			}
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			
			return cDoc.loadAdapter.AddFprs(aFPRS_CS, ref aKey);
		}

		public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			
			T_FPRS_CS DBdata = DBData as T_FPRS_CS;
			if (DBdata == null) return false;
			return cDoc.loadAdapter.ModifyFprs(Key, DBdata);
		}

		/// <summary>
		/// Converts every entry first, so one entry that is not a pressure load rejects the whole
		/// batch before any write.
		/// </summary>
		public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
		{
			T_FPRS_CS[] aFPRS_CS =
				new T_FPRS_CS[aDBData.Length];
			for (int i=0; i<aDBData.Length; i++)
			{
				aFPRS_CS[i] = aDBData[i] as T_FPRS_CS;
				if(aFPRS_CS[i] == null)
					return false;
			}
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			return cDoc.loadAdapter.ModifyFprs(aKey, aFPRS_CS);
		}

		public override bool DelDBDataFromDB(uint Key)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			return cDoc.loadAdapter.DelFprs(Key);
		}		
		public override bool DelDBDataFromDB(uint[] aKey)
		{
			DBAdapter cDoc = DBAdapter.GetDocPoint();
			if(!cDoc.isConnectDB()) return false;
			return cDoc.loadAdapter.DelFprs(aKey);
		}
		#endregion
	}

	/// <summary>
	/// Pressure load table control for FE.
	/// </summary>
	public class FPressureLoadTableFECtrl: TabbedPreTableCtrl
	{
		public FPressureLoadTableFECtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			:base(tableCtrl, schema, table)
		{
		}

		/// <summary>
		/// Rebuilds a load record from an element-tab row. The object type is fixed to element
		/// because this tab holds only element loads. Each cell is unboxed to its exact type, so an
		/// empty or differently typed cell throws InvalidCastException.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_FPRS_CS cFPRS = new T_FPRS_CS();
			
			cFPRS.LsetK = (uint)dr[FPressureLoadFETableSchema.STR_LOAD_SET];
			cFPRS.nObjectType = CTCtrlElemCurvObjectType.V_ELEM;
			cFPRS.nGeomID = (uint)dr[FPressureLoadFETableSchema.STR_ELEMENT];
			cFPRS.nSide = (int)dr[FPressureLoadFETableSchema.STR_SIDE];
			cFPRS.nLoadType = (int)dr[FPressureLoadFETableSchema.STR_UNIFORM];
			cFPRS.dNormalP1 = (double)dr[FPressureLoadFETableSchema.STR_P1];
			// For a uniform load, P2 and TP2 are not read, so the record keeps whatever a new
			// T_FPRS_CS holds for them. Values in the disabled cells therefore never reach the
			// database.
			if (cFPRS.nLoadType != CTCtrlUniform.V_UNIFORM)
				cFPRS.dNormalP2 = (double)dr[FPressureLoadFETableSchema.STR_P2];
			cFPRS.dTagentP1 = (double)dr[FPressureLoadFETableSchema.STR_TP1];
			if (cFPRS.nLoadType != CTCtrlUniform.V_UNIFORM)
				cFPRS.dTagentP2 = (double)dr[FPressureLoadFETableSchema.STR_TP2];
			cFPRS.BaseFuncK = (uint)dr[FPressureLoadFETableSchema.STR_FUNCTION];
			
			return cFPRS;
		}

		/// <summary>
		/// Expects aDBdata as (load record, element). A missing or wrong-typed element returns
		/// null, so callers must fetch the element first, as UpdateTable and GetDataRow do.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			T_FPRS_CS cFPRS = aDBdata[0] as T_FPRS_CS;
			
			if(cFPRS == null) return null;

			T_ELEM_CS cElem = aDBdata[1] as T_ELEM_CS;

			if(cElem == null) return null;

			DataRow dr = _dt.NewRow();
			dr[FPressureLoadFETableSchema.STR_KEY] = Key;		
			dr[FPressureLoadFETableSchema.STR_LOAD_SET] = cFPRS.LsetK;
			dr[FPressureLoadFETableSchema.STR_ELEMENT] = cFPRS.nGeomID;
			// The 2D type is derived from the element's node count, info count and type. A result
			// of -1 is stored as DBNull, which later disables the side column.
			int elem_2D_type = CTCtrlElem2DType.Get2DType(cElem.aNodeK.Count, cElem.aInfoK.Count, cElem.nType);
			if (elem_2D_type == -1)
				dr[FPressureLoadFETableSchema.STR_ELEM_2D_TYPE] = System.DBNull.Value;
			else
				dr[FPressureLoadFETableSchema.STR_ELEM_2D_TYPE] = elem_2D_type;
			dr[FPressureLoadFETableSchema.STR_SIDE] = cFPRS.nSide;
			dr[FPressureLoadFETableSchema.STR_UNIFORM] = cFPRS.nLoadType;
			dr[FPressureLoadFETableSchema.STR_P1] = cFPRS.dNormalP1;
			dr[FPressureLoadFETableSchema.STR_P2] = cFPRS.dNormalP2;
			dr[FPressureLoadFETableSchema.STR_TP1] = cFPRS.dTagentP1;
			dr[FPressureLoadFETableSchema.STR_TP2] = cFPRS.dTagentP2;
			dr[FPressureLoadFETableSchema.STR_FUNCTION] = cFPRS.BaseFuncK;
			
			return dr;
		}
		
		/// <summary>
		/// Changing the element cell recomputes the 2D type cell so the side column's choices
		/// follow the new element. The refresh repaints the grid, so OnPrepareViewStyleInfo runs
		/// again. Changing the uniform cell needs only the repaint, to enable or disable P2 and
		/// TP2.
		/// </summary>
		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
			if(colIndex == NameToModelColIndex(FPressureLoadFETableSchema.STR_ELEMENT))
			{
				if ( dataValue == System.DBNull.Value)
				{
					GridManager.SetDataValue(rowIndex, FPressureLoadFETableSchema.STR_ELEM_2D_TYPE, System.DBNull.Value);
				}
				else
				{
					uint elem_k = (uint)dataValue;
					DBAdapter cDoc = DBAdapter.GetDocPoint();
					T_ELEM_CS cElem = new T_ELEM_CS();
					// An element key that cannot be read clears the 2D type, which disables the
					// side column.
					if(!cDoc.meshAdapter.GetElem(elem_k, cElem)) 
						GridManager.SetDataValue(rowIndex, FPressureLoadFETableSchema.STR_ELEM_2D_TYPE, System.DBNull.Value);
					else
					{
						int elem_2D_type = CTCtrlElem2DType.Get2DType(cElem.aNodeK.Count, cElem.aInfoK.Count, cElem.nType);
						if (elem_2D_type == -1)
							GridManager.SetDataValue(rowIndex, FPressureLoadFETableSchema.STR_ELEM_2D_TYPE, System.DBNull.Value);
						else
							GridManager.SetDataValue(rowIndex, FPressureLoadFETableSchema.STR_ELEM_2D_TYPE, elem_2D_type);
					}
				}
				GridManager.Refresh();
				return;
			}
			if ( colIndex == NameToModelColIndex(FPressureLoadFETableSchema.STR_UNIFORM))
				GridManager.Refresh();
		}
		protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			// Hidden columns return before the base styling and before any rule below.
			if (GridManager.GetGridModel().HideCols[e.ColIndex]) return;
			
			base.OnPrepareViewStyleInfo (e);

			int nHeaderCnt = GridManager.GetRowHeaderCount();

			// Header rows keep the base style; only data rows get the per-row rules.
			if (e.RowIndex >= nHeaderCnt)
			{
				if (e.ColIndex == NameToModelColIndex(FPressureLoadFETableSchema.STR_SIDE))
				{
					object elem_2D_type = GridManager.GetDataValue(e.RowIndex, FPressureLoadFETableSchema.STR_ELEM_2D_TYPE);
					// Without a known integer 2D type no side list can be chosen, so the cell is
					// disabled.
					if ( elem_2D_type == System.DBNull.Value || !(elem_2D_type is int) )
					{
						SetStyleDisable(e.Style);
						return;
					}
					int type = (int)elem_2D_type;
					CTCtrlSide cSide = _dicCTCtrl[FPressureLoadFETableSchema.STR_SIDE] as CTCtrlSide;

					// V_TRI and V_Q_TRI use the triangle side table, and V_QUAD and V_Q_QUAD use
					// the quad table. Any other 2D type keeps the base style.
					if (type == CTCtrlElem2DType.V_TRI || type == CTCtrlElem2DType.V_Q_TRI)
					{
						e.Style.DataSource = cSide.DtTri;
						return;
					}
					else if (type == CTCtrlElem2DType.V_QUAD || type == CTCtrlElem2DType.V_Q_QUAD)
					{
						e.Style.DataSource = cSide.DtQuad;
						return;
					}

				}
				else if (e.ColIndex == NameToModelColIndex(FPressureLoadFETableSchema.STR_P2) || e.ColIndex == NameToModelColIndex(FPressureLoadFETableSchema.STR_TP2))
				{
					object uniform = GridManager.GetDataValue(e.RowIndex, FPressureLoadFETableSchema.STR_UNIFORM);
					// A blank or non-integer load type leaves P2 and TP2 editable.
					if ( uniform == System.DBNull.Value || !(uniform is int) )
					{
						return;
					}
					int loadType = (int)uniform;
					if (loadType == CTCtrlUniform.V_UNIFORM)
					{
						SetStyleDisable(e.Style);
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Pressure load table control for Geom.
	/// </summary>
	public class FPressureLoadTableGeomCtrl: TabbedPreTableCtrl
	{
		public FPressureLoadTableGeomCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, NORBEVIAGridPreComponent table)
			:base(tableCtrl, schema, table)
		{
		}

		/// <summary>
		/// Rebuilds a curve-tab record. Unlike the element tab, the object type is read from its
		/// own cell. The same unboxing and uniform rules apply: P2 and TP2 are skipped for uniform
		/// loads.
		/// </summary>
		protected override object DataRowToDBdata(DataRow dr)
		{
			T_FPRS_CS cFPRS = new T_FPRS_CS();
			
			cFPRS.LsetK = (uint)dr[FPressureLoadGeomTableSchema.STR_LOAD_SET];
			cFPRS.nObjectType = (int)dr[FPressureLoadGeomTableSchema.STR_OBJECT_TYPE];
			cFPRS.nGeomID = (uint)dr[FPressureLoadGeomTableSchema.STR_ID];
			cFPRS.nLoadType = (int)dr[FPressureLoadGeomTableSchema.STR_UNIFORM];
			cFPRS.dNormalP1 = (double)dr[FPressureLoadGeomTableSchema.STR_P1];
			if (cFPRS.nLoadType != CTCtrlUniform.V_UNIFORM)
				cFPRS.dNormalP2 = (double)dr[FPressureLoadGeomTableSchema.STR_P2];
			cFPRS.dTagentP1 = (double)dr[FPressureLoadGeomTableSchema.STR_TP1];
			if (cFPRS.nLoadType != CTCtrlUniform.V_UNIFORM)
				cFPRS.dTagentP2 = (double)dr[FPressureLoadGeomTableSchema.STR_TP2];
			cFPRS.BaseFuncK = (uint)dr[FPressureLoadGeomTableSchema.STR_FUNCTION];
			
			return cFPRS;
		}

		/// <summary>
		/// Only aDBdata[0] is used, so extra arguments, such as the null element passed by
		/// GetDataRow, are ignored.
		/// </summary>
		public override DataRow DBDataToDataRow(uint Key, params object[] aDBdata)
		{
			T_FPRS_CS cFPRS = aDBdata[0] as T_FPRS_CS;
			
			if(cFPRS == null) return null;

			DataRow dr = _dt.NewRow();
			dr[FPressureLoadGeomTableSchema.STR_KEY] = Key;		
			dr[FPressureLoadGeomTableSchema.STR_LOAD_SET] = cFPRS.LsetK;
			dr[FPressureLoadGeomTableSchema.STR_ID] = cFPRS.nGeomID;
			dr[FPressureLoadGeomTableSchema.STR_UNIFORM] = cFPRS.nLoadType;
			dr[FPressureLoadGeomTableSchema.STR_P1] = cFPRS.dNormalP1;
			dr[FPressureLoadGeomTableSchema.STR_P2] = cFPRS.dNormalP2;
			dr[FPressureLoadGeomTableSchema.STR_TP1] = cFPRS.dTagentP1;
			dr[FPressureLoadGeomTableSchema.STR_TP2] = cFPRS.dTagentP2;
			dr[FPressureLoadGeomTableSchema.STR_FUNCTION] = cFPRS.BaseFuncK;
			
			return dr;
		}
		
		/// <summary>
		/// Only the uniform column affects how other cells are styled in this tab, so only that
		/// column triggers a repaint.
		/// </summary>
		protected override void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
		{
			if ( colIndex == NameToModelColIndex(FPressureLoadGeomTableSchema.STR_UNIFORM))
				GridManager.Refresh();
		}
		
		/// <summary>
		/// Applies the same P2 and TP2 rule as the element tab. There is no side column to handle
		/// here.
		/// </summary>
		protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			if (GridManager.GetGridModel().HideCols[e.ColIndex]) return;
			
			base.OnPrepareViewStyleInfo (e);

			int nHeaderCnt = GridManager.GetRowHeaderCount();

			if (e.RowIndex >= nHeaderCnt)
			{
				if (e.ColIndex == NameToModelColIndex(FPressureLoadGeomTableSchema.STR_P2) || e.ColIndex == NameToModelColIndex(FPressureLoadGeomTableSchema.STR_TP2))
				{
					object uniform = GridManager.GetDataValue(e.RowIndex, FPressureLoadGeomTableSchema.STR_UNIFORM);
					if ( uniform == System.DBNull.Value || !(uniform is int) )
					{
						return;
					}
					int loadType = (int)uniform;
					if (loadType == CTCtrlUniform.V_UNIFORM)
					{
						SetStyleDisable(e.Style);
						return;
					}
				}
			}
		}
	}
}
