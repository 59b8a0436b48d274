/*
 * Fills the link element force table. For each selected step it fetches link force records for the
 * chosen elements and walks each element's node slots. For each enabled slot it adds a row with
 * three force values at that node's coordinates. Part numbers 0 and 5 stand for the first and
 * second node.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GTS2D_cmd;


using gdbAdapter;

namespace GarbeRex
{
    public class LinkForceTableCtrl : PostElemTableCtrl
    {
        public LinkForceTableCtrl(
            PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            var poKey = _activeDialog.SelectedPOKey;
            var plKeys = _activeDialog.SelectedPLKeys;
            var partNumbers = _activeDialog.SelectedPartNumbers;
            var idKeys = _activeDialog.SelectedIDKeys;

            // Flags are built here rather than taken from the part column: part number 0 enables
            // slot 0 and part number 5 enables slot 1. For example, a selection of {5} yields rows
            // only for each element's second node.
            var partEnableFlags = new bool[2];  // Both 1st and 2nd node
            partEnableFlags[0] = partNumbers.Contains(0u);
            partEnableFlags[1] = partNumbers.Contains(5u);


            var dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            var aryElemK = new List<uint>();
            var elem_strn = new List<T_LINK_FORC_CS>();
            var plsif = new T_PLSIF_CS();
            var elem = new T_ELEM_CS();
            var node = new T_NODE_CS();
            foreach(var plKey in plKeys)
            {
                dbAdapter.postAdapter.GetPLsif(plKey, plsif);
                // Rounded to eight decimals so floating noise in the step value does not reach the
                // rows.
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);
                
                var retCount = dbAdapter.postAdapter
                    .GetLinkForcByEntityK(plKey, idKeys, aryElemK, elem_strn);

                if (retCount == 0)
                    continue;

                // nDataCount gives the slot count per record, and j indexes partEnableFlags, which
                // has two entries, and elem.aNodeK.
                var nodeCount = T_LINK_FORC_CS.nDataCount;
                for(var i = 0; i < retCount; ++i)
                {
                    var pStrn = elem_strn[i];

                    dbAdapter.meshAdapter.GetElem(aryElemK[i], elem);

                    for(var j = 0; j < nodeCount; ++j)
                    {
                        if (!partEnableFlags[j])
                            continue;

                        // Maps the slot back to the part number shown in the row: slot 0 gives 0
                        // and slot 1 gives 5.
                        uint partID = 0;
                        if(j == 0) { partID = 0; }
                        else if(j == 1) { partID = 5; }

                        dbAdapter.meshAdapter.GetNode(elem.aNodeK[j], node);
                        // Values at indexes 0, 2 and 4 of slot j fill the Nx, Qz and My columns in
                        // that order.
                        AddRow(aryElemK[i], node.x, node.z, partID, plKey, plsif.dSetValue,
                         pStrn.aValue[j, 0], pStrn.aValue[j, 2], pStrn.aValue[j, 4]);
                    }
                }
            }
        }
    }
}
