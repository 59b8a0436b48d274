/*
 * Fills the beam stress grid. For each selected step and each returned beam element, it walks the
 * element's data slots and skips any slot whose part is not selected. For each kept slot it adds a
 * row with the element key, that slot's node coordinates, the part number, step, time and three
 * values from the slot's row of the value array.
 */
using System;
using System.Collections.Generic;

using gdbAdapter;
using MAF.UI.Forms.Grid;
using GTS2D_adp;

namespace GarbeRex
{
	public class LIQCAStressBeamTableCtrl : PostElemTableCtrl
	{
		#region Constructor / Destructor
		public LIQCAStressBeamTableCtrl(
			PostTableSchema schema, NORBEVIAGridPostComponent table)
			: base( schema, table)
		{

		}
		#endregion

		#region Overrided
		protected override void GetTableData()
		{
			uint  poKey = ActiveDialog.SelectedPOKey;
			uint[] plKeys = ActiveDialog.SelectedPLKeys;
			uint[] partNumberKeys = ActiveDialog.SelectedPartNumbers;
			List<uint> idKeys = ActiveDialog.SelectedIDKeys;

			// The schema's part column turns the chosen part numbers into a per-slot selection
			// mask and a per-slot part ID. Both are indexed by the same j used below.
			PostPartColumnSchema selected = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
			bool[] partSelected = selected.GetSelectedPartArray(partNumberKeys);
			uint[] partID = selected.GetPartIDArray();
			DBAdapter dba = DBAdapter.GetDocPoint();
			List<uint> elemKeys = new List<uint>();
			List<T_LIQCA_STRS_BEAM_CS> outCs = new List<T_LIQCA_STRS_BEAM_CS>();
			
			T_PLSIF_CS plsif = new T_PLSIF_CS();
			T_ELEM_CS elem = new T_ELEM_CS();
			T_NODE_CS node = new T_NODE_CS();
			foreach (uint plKey in plKeys)
			{
				dba.postAdapter.GetPLsif(plKey, plsif);
				//10^-8
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

				// The count bounds the paired reads of elemKeys and outCs, and zero skips the
				// step.
				int returnValue = dba.postAdapter.GetLiqcaStrsBeamByEntityK(plKey, idKeys, elemKeys, outCs);
				if (returnValue != 0)
				{
					// This is the number of slots per record. j indexes the mask, the part IDs,
					// the element's node keys and the first dimension of aValue alike. For
					// example, with 2 slots and only the second part selected, each element yields
					// one row, placed at its second node.
					int nData = T_LIQCA_STRS_BEAM_CS.nDataCount;
					for (var i = 0; i < returnValue; i++)
					{
						var cs = outCs[i];
						dba.meshAdapter.GetElem(elemKeys[i], elem);

						for (int j = 0; j < nData; ++j)
						{
							if (!partSelected[j]) continue;

							uint partNumber = partID[j];
							dba.meshAdapter.GetNode(elem.aNodeK[j], node);

							object[] rowData =
							{
								elemKeys[i],
								node.x,
								node.z,
								partNumber,
								plKey,
								plsif.dSetValue,
								cs.aValue[j, 0],
								cs.aValue[j, 1],
								cs.aValue[j, 2],
							};

							AddRow(rowData);
						}
					}
				}
			}
		}
		#endregion
	}
}
