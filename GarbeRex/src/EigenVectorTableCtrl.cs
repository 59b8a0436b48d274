/*
 * Fills the eigenvector result grid. For each selected load step it reads the eigenvector records
 * of the selected entities, looks up each node's coordinates and adds one row per record through
 * the base table control.
 */
using gdbAdapter;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using System.Collections.Generic;

namespace GarbeRex
{
	public class EigenVectorTableCtrl : PostNodeTableCtrl
	{
		#region Constructor / Destructor
		public EigenVectorTableCtrl(
			PostTableSchema schema, NORBEVIAGridPostComponent table)
			: base( schema, table)
		{

		}
		#endregion

		#region Overrided
		protected override void GetTableData()
		{
			uint poKey = _activeDialog.SelectedPOKey;
			uint[] plKeys = _activeDialog.SelectedPLKeys;
			List<uint> idKeys = _activeDialog.SelectedIDKeys;

			DBAdapter dba = DBAdapter.GetDocPoint();
			List<uint> nodeKeys = new List<uint>();
			List<T_EGVC_CS> outCs = new List<T_EGVC_CS>();
			T_PLSIF_CS plsif = new T_PLSIF_CS();
			T_NODE_CS node = new T_NODE_CS();
			foreach (uint plKey in plKeys)
			{
				dba.postAdapter.GetPLsif(plKey, plsif);

				// The return value is the record count, and entries 0 to count-1 of nodeKeys and
				// outCs are read as parallel lists. A zero or negative count adds no rows for that
				// step.
				int returnValue = dba.postAdapter.GetEgvcByEntityK(plKey, idKeys, nodeKeys, outCs);
				if (returnValue != 0)
				{
					for (int i = 0; i < returnValue; i++)
					{
						T_EGVC_CS cs = outCs[i];
						dba.meshAdapter.GetNode(nodeKeys[i], node);

						// The row holds the node key, x, z and the step key, then components 0, 2,
						// 3 and 5 of the record's value array.
						object[] rowData = 
						{
							nodeKeys[i],
							node.x,
							node.z,
							plKey,
						    cs.aValue[0],
							cs.aValue[2],
							cs.aValue[3],
							cs.aValue[5],
						};
						base.AddRow(rowData);
					}
				}
			}
		}
		#endregion
	}
}
