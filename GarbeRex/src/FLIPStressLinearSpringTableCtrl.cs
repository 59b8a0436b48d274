/*
 * Fills the stress table for 1D FLIP linear spring elements. For each selected step it fetches
 * spring records for the chosen elements. For each element node slot whose part is selected, it
 * looks up the node's coordinates and adds a row with three force values. Part selection and part
 * IDs come from the part column of the schema.
 */
using System;
using System.Collections.Generic;

using GTS2D_cmd;


using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStressLinearSpringTableCtrl : PostElemTableCtrl
    {
        public FLIPStressLinearSpringTableCtrl(
            PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            var poKey = ActiveDialog.SelectedPOKey;
            var plKeys = ActiveDialog.SelectedPLKeys;
            var partNumbers = ActiveDialog.SelectedPartNumbers;
            var idKeys = ActiveDialog.SelectedIDKeys;

            // The part column is found by name in the schema. GetSelectedPartArray turns the
            // dialog's part numbers into one flag per node slot, and GetPartIDArray gives the ID
            // shown for each slot.
            var partSchema = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            var partEnableFlags = partSchema.GetSelectedPartArray(partNumbers);
            var partIDs = partSchema.GetPartIDArray();

            var dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            var aryElemK = new List<uint>();
            var elem_strn = new List<T_FLIP_STRS_LSPR_CS>();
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
                    .GetFlipStrsLsprByEntityK(plKey, idKeys, aryElemK, elem_strn);

                if (retCount == 0)
                    continue;

                // nDataCount is the number of node slots per record, and j indexes both the part
                // arrays and elem.aNodeK.
                var nodeCount = T_FLIP_STRS_LSPR_CS.nDataCount;
                for (var i = 0; i < retCount; ++i)
                {
                    var pStrn = elem_strn[i];

                    // elem is a reused holder filled in place, and its node keys are read in the
                    // inner loop.
                    dbAdapter.meshAdapter.GetElem(aryElemK[i], elem);

                    for (var j = 0; j < nodeCount; ++j)
                    {
                        if (!partEnableFlags[j])
                            continue;

                        var partID = partIDs[j];

                        // Each row takes the coordinates of the element's j-th node and the three
                        // values of slot j, which fill Force-X, Force-Z and Force-RY in that
                        // order.
                        dbAdapter.meshAdapter.GetNode(elem.aNodeK[j], node);
                        AddRow(aryElemK[i], node.x, node.z,
                               partID, plKey, plsif.dSetValue,
                               pStrn.aValue[j, 0], pStrn.aValue[j, 1], pStrn.aValue[j, 2]);
                    }
                }
            }
        }
    }
}
