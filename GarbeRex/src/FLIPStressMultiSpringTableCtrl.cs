/*
 * Fills the FLIP multi-spring stress result grid. GetTableData loops over each selected step key
 * and fetches stress records for the selected entity keys. For each record it loads the element,
 * averages the element's node coordinates, and adds one row at that centroid. Rows are added only
 * when the Center node flag is selected. After the rows are built, it removes from the schema the
 * columns that the current solver version does not use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BCGSoft.Controls.TabStrip;

using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
	#region FLIPStressMultiSpringTableCtrl
	public class FLIPStressMultiSpringTableCtrl : PostElemTableCtrl
	{
		public FLIPStressMultiSpringTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table) : base(schema, table)
		{
		}

		protected override void GetTableData()
		{
			uint nSelPOKey = ActiveDialog.SelectedPOKey;

			uint[] aSelPLsifK = ActiveDialog.SelectedPLKeys;
			uint[] aNodeFlags = ActiveDialog.SelectedNodeFlags;
			List<uint> aSelEntityK = ActiveDialog.SelectedIDKeys;

			// Only the Center choice produces rows. If only other flags are selected, the loop
			// still queries the data but adds no rows.
			bool centerFlag		= aNodeFlags.Contains(PostNodeColumnSchema.ID_NODE_FLAG_CENTER);

			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			List<uint>	outputPLsif = new List<uint>();
			List<T_FLIP_STRS_MSPR_CTGS_CS>	pSTRS = new List<T_FLIP_STRS_MSPR_CTGS_CS>();
			T_PLSIF_CS	currPL = new T_PLSIF_CS();
			T_ELEM_CS	pELEM = new T_ELEM_CS();
			T_NODE_CS	pNode = new T_NODE_CS();
			T_FLIP_STRS_MSPR_CTGS_CS outputData;

			// The solver version is read once, before the loop. It decides which columns are
			// dropped at the end.
			uint solver_version = db.postAdapter.GetFlipSolverVersion() ;
			foreach (uint nCurPLsifK in aSelPLsifK)
			{
				db.postAdapter.GetPLsif(nCurPLsifK, currPL);
				// Rounding to 8 decimals turns, for example, 0.30000000000000004 into 0.3 before
				// the value is written into the row.
				currPL.dSetValue		= Math.Round(currPL.dSetValue, 8); // setValue 오차 문제로 round 처리 

				// outputPLsif[i] is later passed to GetElem, so it holds element keys that pair
				// with pSTRS at the same index. The loop runs up to the returned count.
				int nRetVal = db.postAdapter.GetFlipStrsMsprByEntityK(nCurPLsifK, aSelEntityK, outputPLsif, pSTRS);
				if (nRetVal != 0)
				{
					for (int i = 0; i < nRetVal; i++)
					{
						outputData = pSTRS[i];
						db.meshAdapter.GetElem(outputPLsif[i], pELEM);

						if (centerFlag)
						{
							string nodePostion			= string.Empty;
							nodePostion = "Center";
							double avg_x = 0;
							double avg_z = 0;
							// pNode is reused: each GetNode call overwrites it, and the average is
							// then written back into it. For corners (0,0), (2,0), (2,4) and
							// (0,4), the row position is (1,2).
							foreach (uint eNode in pELEM.aNodeK)
							{
								db.meshAdapter.GetNode(eNode, pNode);
								avg_x += pNode.x;
								avg_z += pNode.z;
							}
							pNode.x = avg_x / pELEM.aNodeK.Count;
							pNode.z = avg_z / pELEM.aNodeK.Count;
							
							// The row holds the element key, the centroid x and z, the "Center"
							// label, the step key, the rounded set value, and then the thirteen
							// values aValue[0] through aValue[12].
							AddRow(	outputPLsif[i], pNode.x, pNode.z
									, nodePostion
									, nCurPLsifK, currPL.dSetValue
									, outputData.aValue[0]
									, outputData.aValue[1]
									, outputData.aValue[2]
									, outputData.aValue[3]
									, outputData.aValue[4]
									, outputData.aValue[5]
									, outputData.aValue[6]
									, outputData.aValue[7]
									, outputData.aValue[8]
									, outputData.aValue[9]
									, outputData.aValue[10]
									, outputData.aValue[11]
									, outputData.aValue[12]
									);
						}
					}
				}
			}
			// This runs after the rows are added and edits the control's _schema by column name.
			// The LTE solver loses PWP, and any other solver loses Deg, P1 and P3.
			if(solver_version == (uint)UPFSolverCode.SC_FLIP_LTE)
			{
				this._schema.RemoveColumn(this._schema["PWP"]);
			}
			else
			{
				this._schema.RemoveColumn(this._schema["Deg"]);
				this._schema.RemoveColumn(this._schema["P1"]);
				this._schema.RemoveColumn(this._schema["P3"]);
			}
		}
	}
	#endregion
}
