/*
 * Builds a table of every mesh node with its x and z position and two result values. It takes the
 * current result-set key, gets its list of result-view keys, and extracts one value per node from
 * the first and third of them. It then adds a row per node, pairing values by position.
 */
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class SOLIFLUKResultTableCtrl : PostElemTableCtrl
    {
        public SOLIFLUKResultTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table) { }

        protected override void GetTableData()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            uint PVTIFKey = 0;
            T_PVTIF_CS objPVTIFCS = new T_PVTIF_CS();
            T_NODE_CS objNodeCs = new T_NODE_CS();

            // The current key is written into PVTIFKey through ref.
            adapter.postViewAdapter.GetCurrentPLsif(ref PVTIFKey);

            uint[] aSelPVTIFK;
            // Only entries 0 and 2 of this list are used, so it needs at least three keys.
            adapter.postAdapter.GetPVtifKeyListByPLsifK(PVTIFKey, true, out aSelPVTIFK);
            uint[] aAllNodeK;
            int nNodeCnt = adapter.meshAdapter.GetNodeKeyList(out aAllNodeK);
            // Every node key is copied in, so the extraction covers the whole mesh and not just a
            // selection.
            List<uint> aSelNodeIDs = new List<uint>();
            for (int i = 0; i < nNodeCnt; i++)
            {
                aSelNodeIDs.Add(aAllNodeK[i]);
            }

            List<double> values = new List<double>();
            List<double> values2 = new List<double>();

            values.Clear();
            values2.Clear();

            // Only the first extraction's count bounds the loop, so values2 and aAllNodeK are read
            // at the same indices i and must be at least that long.
            int cnt = adapter.postAdapter.GetExtractResultBySelectedEntityListByPVtifK(aSelPVTIFK[0], 0, aSelNodeIDs, values);
            adapter.postAdapter.GetExtractResultBySelectedEntityListByPVtifK(aSelPVTIFK[2], 0, aSelNodeIDs, values2);

            for (int i = 0; i < cnt; i++)
            {
                adapter.meshAdapter.GetNode(aAllNodeK[i], objNodeCs);
                object[] param = new object[]
                    {
                        aAllNodeK[i],
                        objNodeCs.x,
                        objNodeCs.z,
                        values[i],
                        values2[i]
                    };
                // The row holds five values: node key, x, z, and the two extracted values.
                AddRow(param);
            }
        }
    }
}
