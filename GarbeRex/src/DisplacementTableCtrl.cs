/*
 * Fills the node displacement result table. For each step picked in the active dialog, it reads
 * the step's value and fetches displacement records for the selected entities. It then looks up
 * each node's coordinates and adds one row per node. Row values follow the column order that
 * DisplacementTableSchema declares.
 */
using System;
using System.Collections.Generic;

using GTS2D_cmd;


using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// Node Displacement Table
    /// </summary>
    public class DisplacementTableCtrl : PostNodeTableCtrl
    {
        public DisplacementTableCtrl(
            PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            var poKey = _activeDialog.SelectedPOKey;
            var plKeys = _activeDialog.SelectedPLKeys;
            var idKeys = _activeDialog.SelectedIDKeys;

            var dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            List<uint> aryNodeK = new List<uint>();
            var node_disp = new List<T_DISP_CS>();
            
            // plsif and node are reused holders that the adapter calls fill in place on each call.
            var plsif = new T_PLSIF_CS();
            var node = new T_NODE_CS();
            foreach(var plKey in plKeys)
            {
                dbAdapter.postAdapter.GetPLsif(plKey, plsif);
                // Rounded to eight decimals so floating noise such as 0.30000000000000004 becomes
                // 0.3 before it is passed to each row as the step value.
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);
                
                // Only the first retCount entries of aryNodeK and node_disp are read below; the
                // two lists are shared across steps and paired by index.
                int retCount = dbAdapter.postAdapter
                    .GetDispByEntityK(plKey, idKeys, aryNodeK, node_disp);

                if (retCount == 0)
                    continue;

                for(var i = 0; i < retCount; ++i)
                {
                    var pDisp = node_disp[i];
                    dbAdapter.meshAdapter.GetNode(aryNodeK[i], node);
                    // Eight components are taken, at indexes 0, 2, 3, 5, 7, 9, 10 and 12, matching
                    // the eight data columns that follow Step and Time in DisplacementTableSchema.
                    AddRow(aryNodeK[i], node.x, node.z, plKey, plsif.dSetValue,
                    pDisp.aValue[0], pDisp.aValue[2], pDisp.aValue[3], pDisp.aValue[5], pDisp.aValue[7], pDisp.aValue[9], pDisp.aValue[10], pDisp.aValue[12]);
                }
            }

        }
    }
}
