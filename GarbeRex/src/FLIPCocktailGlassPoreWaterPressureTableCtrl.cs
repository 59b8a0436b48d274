/*
 * Fills the FLIP pore-water-pressure grid. For each selected step it reads the step info and the
 * records of the selected entities, then adds one row per record with its key, coordinates, step
 * key, step time and first value.
 */
using gdbAdapter;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using System;
using System.Collections.Generic;

namespace GarbeRex
{
	public class FLIPCocktailGlassPoreWaterPressureTableCtrl : PostElemTableCtrl
	{
		#region Constructor / Destructor
		public FLIPCocktailGlassPoreWaterPressureTableCtrl(
			PostTableSchema schema, NORBEVIAGridPostComponent table)
			: base( schema, table)
		{

		}
		#endregion

		#region Overrided
		protected override void GetTableData()
		{
			uint poKey = ActiveDialog.SelectedPOKey;
			uint[] plKeys = ActiveDialog.SelectedPLKeys;
			List<uint> idKeys = ActiveDialog.SelectedIDKeys;

			DBAdapter dba = DBAdapter.GetDocPoint();
			List<uint> elemKeys = new List<uint>();
			List<T_FLIP_CTGS_CS> outCs = new List<T_FLIP_CTGS_CS>();
			T_PLSIF_CS plsif = new T_PLSIF_CS();
			T_NODE_CS node = new T_NODE_CS();
			foreach (uint plKey in plKeys)
			{
				// The step info is read into the reused plsif object. Its time is rounded to 8
				// decimals before it goes into every row of that step, so 0.123456789 becomes
				// 0.12345679.
				dba.postAdapter.GetPLsif(plKey, plsif);
				//10^-8
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

				// The returned count bounds the paired reads of elemKeys and outCs. Zero or a
				// negative count adds nothing.
				int returnValue = dba.postAdapter.GetFlipCtgsByEntityK(plKey, idKeys, elemKeys, outCs);
				if (returnValue != 0)
				{
					for (int i = 0; i < returnValue; i++)
					{
						T_FLIP_CTGS_CS cs = outCs[i];
						dba.meshAdapter.GetNode(elemKeys[i], node);
						
						object[] rowData = 
						{
							elemKeys[i],
							node.x,
							node.z,
							plKey,
							plsif.dSetValue,
							cs.aValue[0]
						};
						AddRow(rowData);
						
					}
				}
			}
		}
		#endregion
	}
}
