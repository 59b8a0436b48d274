using GTS2D_adp;
using gdbAdapter;
using System;
using System.Collections.Generic;

namespace GarbeRex
{
    /// <summary>
    /// Fills the nodal seepage table with one row per node per selected step.
    /// </summary>
    public class NodalSeepageTableCtrl : PostNodeTableCtrl
    {
        public NodalSeepageTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint POKey = _activeDialog.SelectedPOKey;
            uint[] plKeys = _activeDialog.SelectedPLKeys;
            List<uint> idKeys = _activeDialog.SelectedIDKeys;

            DBAdapter adapter = DBAdapter.GetDocPoint();

            List<uint> nodeKeys = new List<uint>();
            List<T_NODE_SEPG_CS> nodeDatas = new List<T_NODE_SEPG_CS>();

            T_PLSIF_CS interval = new T_PLSIF_CS();

            //loop selected time/freq
            foreach (uint plKey in plKeys)
            {
                adapter.postAdapter.GetPLsif(plKey, interval);

                // Rounding to eight decimals removes floating noise. For example,
                // 0.30000000000000004 is shown as 0.3.
                interval.dSetValue = Math.Round(interval.dSetValue, 8);

                // The node and data lists are filled by the adapter for each step and are read up
                // to nNodeCount only.
                int nNodeCount = adapter.postAdapter.GetNodeSepgByEntityK(plKey, idKeys, nodeKeys, nodeDatas);
                if (nNodeCount != 0)
                {
                    T_NODE_CS nodeData = new T_NODE_CS();
                    for (int i = 0; i < nNodeCount; i++)
                    {
                        T_NODE_SEPG_CS nodeDatum = nodeDatas[i];
                        adapter.meshAdapter.GetNode(nodeKeys[i], nodeData);
                        // The nine values must follow the schema's column order: ID, x, z, step,
                        // time, then four results.
                        AddRow(new object[9]{
                            nodeKeys[i], //Ref/ID
                            nodeData.x,
                            nodeData.z,
                            plKey, //Step/Freq
                            interval.dSetValue, //Time/Value
                            nodeDatum.aValue[0], //Total Head
                            nodeDatum.aValue[1], //Water Pressure
                            nodeDatum.aValue[2], //Pressure
                            nodeDatum.aValue[3]}); //Flux
                    }
                }
            }
        }
    }
}
