/*
 * Fills the soil node table: for each selected plot key it reads the plot record, queries node
 * results for the selected keys, and adds one row per returned node with its key, its X and Z
 * coordinates, the plot key and the first component of the result record.
 */
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using MLib;

namespace GarbeRex 
{
	#region SoilNodeSFTable

	#region Ctrl
	public class SoilNodeSFTableCtrl : PostNodeTableCtrl
	{
		public SoilNodeSFTableCtrl( PostTableSchema schema, NORBEVIAGridPostComponent table )
			: base( schema, table )
		{
		}

		protected override void GetTableData()
		{
			uint nPOKey = _activeDialog.SelectedPOKey;
			uint[] nPlkeys = _activeDialog.SelectedPLKeys;
			List<uint> idKeys = _activeDialog.SelectedIDKeys;

			DBAdapter dbAdt = DBAdapter.GetDocPoint();

			List<uint> nodes = new List<uint>();
			List<T_SNSF_CS> tnsf_CS = new List<T_SNSF_CS>();

			T_PLSIF_CS tplsif_CS = new T_PLSIF_CS();
			T_NODE_CS tNode_CS = new T_NODE_CS();

			foreach( uint nPLKey in nPlkeys )
			{
				dbAdt.postAdapter.GetPLsif( nPLKey, tplsif_CS );

				int nRes = dbAdt.postAdapter.GetSnsfByEntityK( nPLKey,
					idKeys, nodes, tnsf_CS );

				if( nRes == 0 )
					continue;

				// nodes[i] and tnsf_CS[i] are paired entries, and only the first nRes of them are
				// read.
				for( int i = 0; i < nRes; i++ )
				{
					T_SNSF_CS tSNSF_CS = tnsf_CS[ i ];

					dbAdt.meshAdapter.GetNode( nodes[ i ], tNode_CS );

					this.AddRow( nodes[ i ], tNode_CS.x, tNode_CS.z, nPLKey, 
						tSNSF_CS.aValue[ 0 ] );
				}
			}
		}
	}
	#endregion
	#endregion
}
