/*
 * Moves element data between the DB adapter of the open document and the four element tabs. The
 * constructor picks each tab by the ElementTableSchema index constants. Reads sort each element
 * into a tab by its shape and its property's element type, then build that tab's row through the
 * tab's own DBDataToDataRow. Writes unpack T_ELEM_CS records and hand them to the mesh adapter.
 * Key listing and row updates throw when no DB is connected, whereas add, modify and delete report
 * false, GetNewKey returns 0 and GetDataRow returns null.
 */
using gdbAdapter;
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GarbeRex
{
	public class ElementTableDBHelper : PreTableDBHelper
	{
		private ITabbedTableCtrl _1DTable, _2DTable, _IntfTable, _ETCTable;

		public ElementTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
			:
			base(tableCtrl, aTabbedCtrl)
		{
			// aTabbedCtrl must be ordered like ElementTableSchema's inner schemas: 1D, 2D,
			// interface, ETC.
			_1DTable = aTabbedCtrl[ElementTableSchema.ID_1D];
			_2DTable = aTabbedCtrl[ElementTableSchema.ID_2D];
			_IntfTable = aTabbedCtrl[ElementTableSchema.ID_INTF];
			_ETCTable = aTabbedCtrl[ElementTableSchema.ID_ETC];
		}

		protected override void InitializeD_CMD()
		{
			// These element commands replace the base class's generic command ids for add, modify
			// and delete.
			_D_CMD_ADD = gdbAdapter.D_CMD.ELEM_ADD;
			_D_CMD_MFS = gdbAdapter.D_CMD.ELEM_MFS;
			_D_CMD_MFD = gdbAdapter.D_CMD.ELEM_MFD;
			_D_CMD_DEL = gdbAdapter.D_CMD.ELEM_DEL;
		}

		protected override uint[] GetKeyList()
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				throw (new Exception("DB is not connected"));

			int nCallShowPreTableKey = TableManager.nKey_CurCallShowPreTable;
			// A positive key restricts the table to one mesh, and that mesh's element keys are
			// returned in ascending order; otherwise every element key is listed.
			if(nCallShowPreTableKey > 0)
			{
				T_MESH_CS xMeshData = new T_MESH_CS();
				aDBAdapter.meshAdapter.GetMesh((uint)nCallShowPreTableKey, xMeshData);
				xMeshData.aElemK.Sort();
				return xMeshData.aElemK.ToArray();
			}

			uint[] auKeyList;
			aDBAdapter.meshAdapter.GetElemKeyList(out auKeyList);
			return auKeyList;
		}

		protected override List<uint[]> GetSelectedKeyList()
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				throw (new Exception("DB is not connected"));

			uint[] aKeys = aDBAdapter.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);
			List<uint> xListElem1D = new List<uint>(), xListElem2D = new List<uint>(), xListElemIntf = new List<uint>(), xListElemETC = new List<uint>();
			foreach(uint key in aKeys)
			{
				T_ELEM_CS xElemData = new T_ELEM_CS();
				aDBAdapter.meshAdapter.GetElem(key, xElemData);
				// The 2D test by node counts and nType comes first; only then is the property's
				// element type tested for 1D, ETC and interface, in that order. A key matching
				// none of these is left out of every list.
				if(CTCtrlElem2DType.Is2DType(xElemData.aNodeK.Count, xElemData.aInfoK.Count, xElemData.nType))
					xListElem2D.Add(key);
				else
				{
					uint uSproK = aDBAdapter.attrAdapter.GetSproKOnElem(key);
					T_SPRO_D_CS xSproPropertyData = new T_SPRO_D_CS();
					aDBAdapter.attrAdapter.GetSpro(uSproK, xSproPropertyData);
					if (CTCtrlElem1DType.Is1DType(xSproPropertyData.nElemType))
						xListElem1D.Add(key);
					else if (CTCtrlElemETCType.IsETCType(xSproPropertyData.nElemType))
						xListElemETC.Add(key);
					else if (CTCtrlElemInterfaceType.IsIntfType(xSproPropertyData.nElemType))
						xListElemIntf.Add(key);
				}
			}
			// List positions follow ID_1D, ID_2D, ID_INTF and ID_ETC (0 to 3), so the order of
			// these Add calls must not change.
			List<uint[]> ResultList = new List<uint[]>(4);
			ResultList.Add(xListElem1D.ToArray());
			ResultList.Add(xListElem2D.ToArray());
			ResultList.Add(xListElemIntf.ToArray());
			ResultList.Add(xListElemETC.ToArray());
			return ResultList;
		}

		protected override void UpdateTable(uint key, DBHelperCMD cmdOb)
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				throw (new Exception("DB is not connected"));

			T_ELEM_CS xElemData = new T_ELEM_CS();
			if (!aDBAdapter.meshAdapter.GetElem(key, xElemData)) return;
			// 2D rows get the material base record as their second input and the other tabs get
			// the property record, as each tab's DBDataToDataRow expects.
			if (CTCtrlElem2DType.Is2DType(xElemData.aNodeK.Count, xElemData.aInfoK.Count, xElemData.nType))
			{
				T_GMAT_BASE_CS xGmatCoreData = new T_GMAT_BASE_CS();
				aDBAdapter.attrAdapter.GetGmatBase(xElemData.GmatK, xGmatCoreData);
				DataRow row = _2DTable.DBDataToDataRow(key, xElemData, xGmatCoreData);
				_2DTable.Update(key, cmdOb, row);
			}
			else
			{
				T_SPRO_D_CS xSproPropertyData = new T_SPRO_D_CS();
				aDBAdapter.attrAdapter.GetSpro(xElemData.SproK, xSproPropertyData);

				// if elem type in Spro is 1D
				if (CTCtrlElem1DType.Is1DType(xSproPropertyData.nElemType))
				{
					DataRow row = _1DTable.DBDataToDataRow(key, xElemData, xSproPropertyData);
					_1DTable.Update(key, cmdOb, row);
				}

				else if (CTCtrlElemETCType.IsETCType(xSproPropertyData.nElemType))
				{
					DataRow row = _ETCTable.DBDataToDataRow(key, xElemData, xSproPropertyData);
					_ETCTable.Update(key, cmdOb, row);
				}
						

				// if elem type in Spro is interface
				else if (CTCtrlElemInterfaceType.IsIntfType(xSproPropertyData.nElemType))
				{
					DataRow row = _IntfTable.DBDataToDataRow(key, xElemData, xSproPropertyData);
					_IntfTable.Update(key, cmdOb, row);
				}
			}
		}


		public override uint GetNewKey()
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return 0;
			return aDBAdapter.meshAdapter.GetNewKeyElem();
		}


		public override DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return null;

			T_ELEM_CS xElemData = new T_ELEM_CS();
			if (!aDBAdapter.meshAdapter.GetElem(Key, xElemData)) return null;
			// Routing is by table identity: only the 2D tab gets the material base record, and
			// every other tab, including ETC, gets the property record.
			if (table == _2DTable)
			{
				T_GMAT_BASE_CS xGmatCoreData = new T_GMAT_BASE_CS();
				aDBAdapter.attrAdapter.GetGmatBase(xElemData.GmatK, xGmatCoreData);
				return table.DBDataToDataRow(Key, xElemData, xGmatCoreData);
			}
			else
			{
				T_SPRO_D_CS xSproPropertyData = new T_SPRO_D_CS();
				aDBAdapter.attrAdapter.GetSpro(xElemData.SproK, xSproPropertyData);
				return table.DBDataToDataRow(Key, xElemData, xSproPropertyData);
			}
		}

		public override bool AddDBDataToDB(ref uint Key, object DBData)
		{
			T_ELEM_CS xElemData = DBData as T_ELEM_CS;
			if (xElemData == null) return false;

			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return false;

			bool result = aDBAdapter.meshAdapter.AddElem(Key, xElemData);
			return result;
		}

		public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
		{
			// Keys and records are paired by index, so the arrays must be the same length.
			if (aKey.Length != aDBdata.Length)
				return false;
			T_ELEM_CS[] aElemData = new T_ELEM_CS[aDBdata.Length];

			//잦은 형변환은 성능저하가 발생할 수 있으니 반복문으로 개별처리
			for (int i = 0; i < aDBdata.Length; i++)
			{
				// One entry that is not a T_ELEM_CS rejects the whole batch before the DB is
				// touched.
				aElemData[i] = aDBdata[i] as T_ELEM_CS;
				if (aElemData[i] == null)
					return false;
			}


			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return false;

			bool result = aDBAdapter.meshAdapter.AddElem(aKey, aElemData);
			return result;
		}

		public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return false;

			T_ELEM_CS xElemData = DBData as T_ELEM_CS;
			if (xElemData == null) return false;

			// A PreKey of 0 means the key is unchanged. Key 12 with PreKey 0 looks up element 12,
			// while Key 12 with PreKey 7 looks up element 7 and passes 12 as its key.
			uint findKey = PreKey == 0 ? Key : PreKey;

			bool bResult = aDBAdapter.meshAdapter.ModifyElem(findKey, Key, xElemData);
			return bResult;
		}

		public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey ,object[] aDBData)
		{
			T_ELEM_CS[] aElemData = new T_ELEM_CS[aDBData.Length];

			//잦은 형변환은 성능저하가 발생할 수 있으니 반복문으로 개별처리
			for (int i = 0; i < aDBData.Length; i++)
			{
				// As in the batch add, any entry that is not a T_ELEM_CS rejects the whole batch
				// before the DB is touched.
				aElemData[i] = aDBData[i] as T_ELEM_CS;
				if (aElemData[i] == null)
					return false;
			}

			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return false;

			bool bResult = aDBAdapter.meshAdapter.ModifyElem(aPreKey, aKey, aElemData);
			return bResult;
		}


		public override bool DelDBDataFromDB(uint Key)
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return false;

			bool bResult = aDBAdapter.meshAdapter.DelElem(Key);
			return bResult;
		}

		public override bool DelDBDataFromDB(uint[] aKey)
		{
			DBAdapter aDBAdapter = DBAdapter.GetDocPoint();
			if (!aDBAdapter.isConnectDB())
				return false;

			// The whole key array goes to the adapter in one call, so the result covers the batch
			// as a whole.
			bool bResult = aDBAdapter.meshAdapter.DelElem(aKey);
			return bResult;
		}
	}

}
