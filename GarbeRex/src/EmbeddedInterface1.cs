/*
 * Defines the schema and the controller for a result table of one-dimensional embedded interface
 * elements. The schema is a lazily created singleton. Its frozen columns are the first three base
 * columns plus a node column. Its scrollable columns are step, time, and four data columns bound
 * to output components. For each selected PL key, the controller fetches interface results for the
 * selected elements. It then adds one row per element node, but only when flag 1 is among the
 * selected node flags.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;

using GTS2D_adp;

namespace GarbeRex
{
	public class EmbeddedInterface1DTableSchema : PostElemTableSchema
	{
		#region Field
		#region Singleton
		public const string NAME = "EmbeddedInterface1DTable";
		/// <summary>
		/// Created on the first GetInstance call and reused after that.
		/// </summary>
		private static EmbeddedInterface1DTableSchema _instance = null;
		#endregion
		#endregion

		#region Instance
		/// <summary>
		/// EmbeddedInterface1DTableSchema 인스턴스를 반환한다.
		/// </summary>
		public static EmbeddedInterface1DTableSchema GetInstance()
		{
			if (_instance == null)
				_instance = new EmbeddedInterface1DTableSchema();

			return _instance;
		}

		/// <summary>
		/// EmbeddedInterface1DTableSchema 클래스의 생성자
		/// </summary>
		private EmbeddedInterface1DTableSchema()
		{

			this.ElemType = gdbAdapter.T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
			this.DisplayName = GTS2D_adp.TM._LS("IDS_TB_EMBEDDEDINTERFACE_1TABLE");
			
			this.Name = NAME;
			// Upper-cased NAME, giving "EMBEDDEDINTERFACE1DTABLE".
			this.CommandName = this.Name.ToUpper();
			this.Icon = null;

			ResultGroup = gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_EMBEDDED_LINE_INTERFACE;
		}
		#endregion

		#region Method
		/// <summary>
		/// 복사본을 생성하여 반환한다.
		/// </summary>
		public override object Clone()
		{
			// Builds a new instance through the private constructor rather than returning the
			// singleton, so the copy holds only constructor-set state.
			EmbeddedInterface1DTableSchema schema = new EmbeddedInterface1DTableSchema();
			return schema;
		}

		public override void LangUpdate()
		{
			base.LangUpdate();
			// Re-reads the localized title after the base update so the display name follows the
			// current language.
			this.DisplayName = GTS2D_adp.TM._LS("IDS_TB_EMBEDDEDINTERFACE_1TABLE");
		}

		/// <summary>
		/// Freeze Column 스키마를 반환한다.
		/// </summary>
		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			PostColumnSchema[] cols = base.GetColumnsInFreeze();

			// Needs the base to return at least three frozen columns; only those first three are
			// kept, and a node column is appended.
			PostColumnSchema[] tmp = new PostColumnSchema[]
			{
				cols[0],
				cols[1],
				cols[2],
				new PostNodeColumnSchema(false, true),
			};
			return tmp;
		}
		/// <summary>
		/// Scrollable Column 스키마를 반환한다.
		/// </summary>
		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			PostColumnSchema[] cols = new PostColumnSchema[]
			{
				new PostStepColumnSchema(),
				new PostColumnSchema("Time", TM._LS("IDS_TIME"), typeof(double), ".00000"),
				new PostDataColumnSchema("Tx", typeof(double), gdbAdapter.UPFOutputComp._OC_SIGXX),
				new PostDataColumnSchema("Tz", typeof(double), gdbAdapter.UPFOutputComp._OC_SIGYY),
				new PostDataColumnSchema("dDx", typeof(double), gdbAdapter.UPFOutputComp._OC_EPSXX),
				new PostDataColumnSchema("dDz", typeof(double), gdbAdapter.UPFOutputComp._OC_EPSYY),
			};
			return cols;
		}
		#endregion
	}

	
	public class EmbeddedInterface1DTableCtrl : PostElemTableCtrl
	{
		#region Constructor
		public EmbeddedInterface1DTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table) :
			base(schema, table)
		{

		}
		#endregion
		#region Method
		protected override void GetTableData()
		{
			uint poKey = this.ActiveDialog.SelectedPOKey;
			uint[] plKeys = this.ActiveDialog.SelectedPLKeys;
			uint[] nodeFlags = this.ActiveDialog.SelectedNodeFlags;
			List<uint> elemKeys = this.ActiveDialog.SelectedIDKeys;
			
			// Rows are added only when flag 1 is among the selected node flags; otherwise the
			// loops still query results but add nothing.
			bool CheckVert = nodeFlags.Contains<uint>(1); //꼭지점 선택 가정: 1차 요소
			
			GTS2D_adp.DBAdapter dba = GTS2D_adp.DBAdapter.GetDocPoint();
			
			List<uint> selectElemKeys = new List<uint>();
			List<gdbAdapter.T_EINTF1D_CS> cs1ds = new List<gdbAdapter.T_EINTF1D_CS>();

			gdbAdapter.T_PLSIF_CS plsif = new gdbAdapter.T_PLSIF_CS();
			gdbAdapter.T_ELEM_CS elem = new gdbAdapter.T_ELEM_CS();
			gdbAdapter.T_NODE_CS node = new gdbAdapter.T_NODE_CS();
			string nodeNum;

			foreach (uint plKey in plKeys)
			{
				dba.postAdapter.GetPLsif(plKey, plsif);
				// Rounds to 8 decimals, e.g. 0.123456789 becomes 0.12345679.
				plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

				// The return value is the number of matched elements; index i pairs selectElemKeys
				// with cs1ds.
				int ret = dba.postAdapter.GetEintf1dByEntityK(plKey, elemKeys, selectElemKeys, cs1ds);

				if (ret != 0)
				{
					// Used as the node index into aNodeK, so each element needs at least this many
					// node keys.
					int valDataCnt = gdbAdapter.T_EINTF1D_CS.nDataCount;
				    
					for (int i = 0; i < ret; i++)
					{
						gdbAdapter.T_EINTF1D_CS cs1d = cs1ds[i];
						dba.meshAdapter.GetElem(selectElemKeys[i], elem);

						for (int nodeIndex = 0; nodeIndex < valDataCnt; nodeIndex++)
						{
							if (CheckVert)
							{
								nodeNum = string.Empty;
								dba.meshAdapter.GetNode(elem.aNodeK[nodeIndex], node);
								
								nodeNum = elem.aNodeK[nodeIndex].ToString();

								

								// Of each node's row in aValue, only columns 0, 2, 3 and 5 are
								// passed.
								AddRow(
									selectElemKeys[i],
									node.x ,
									node.z ,
									nodeNum,
									plKey,
									plsif.dSetValue,
									cs1d.aValue[nodeIndex, 0],
									cs1d.aValue[nodeIndex, 2],
									cs1d.aValue[nodeIndex, 3],
									cs1d.aValue[nodeIndex, 5]
									);
							}
						}
					}
				}
			}
		}
		#endregion
	}
}
