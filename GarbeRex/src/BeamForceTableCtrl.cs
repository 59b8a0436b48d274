/*
 * Fills the beam force table from the active dialog's selection. For each selected load step it
 * reads the step's time and the force results of the selected beam elements. It then adds one row
 * per element and selected part, placed at a point interpolated between the element's first two
 * nodes. The schema's part column supplies both the selected-part mask and the part ID that drives
 * interpolation and value lookup.
 */
#nullable disable
namespace GarbeRex;

using gdbAdapter;
using GTS2D_adp;

using MAF.UI.Forms.Grid;

using System;
using System.Collections.Generic;

public class BeamForceTableCtrl(
    PostTableSchema schema,
    NORBEVIAGridPostComponent table)
    : PostElemTableCtrl(schema, table) {
    protected override void GetTableData() {
        var poKey = _activeDialog.SelectedPOKey;
        var plKeys = _activeDialog.SelectedPLKeys;
        var partNumbers = _activeDialog.SelectedPartNumbers;
        var selectedIDs = _activeDialog.SelectedIDKeys;
        var partColumn = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;

        // Both arrays are indexed by part slot k. The loop below reads slots 0 through nDataCount,
        // so each must hold at least nDataCount + 1 entries.
        bool[] selectedParts = partColumn.GetSelectedPartArray(partNumbers);
        var intPolParts = partColumn.GetPartIDArray();

        var db = DBAdapter.GetDocPoint();
        var selectedEntities = new List<uint>();
        var forceResult = new List<T_BEAM_FORC_CS>();
        var plsif = new T_PLSIF_CS();
        var elem = new T_ELEM_CS();
        var point = new T_NODE_CS();
        var nodeI = new T_NODE_CS();
        var nodeJ = new T_NODE_CS();

        foreach (uint plKey in plKeys) {
            db.postAdapter.GetPLsif(plKey, plsif);
            // Rounding to 8 decimals strips float noise from the time, so 0.30000000000000004
            // becomes 0.3.
            plsif.dSetValue = System.Math.Round(plsif.dSetValue, 8);
            int cnt
                = db.postAdapter.GetBeamForcByEntityK(
                    plKey,
                    selectedIDs,
                    selectedEntities,
                    forceResult);

            if (cnt != 0) {
                int nDataCount = T_BEAM_FORC_CS.nDataCount;
                for (int i = 0; i < cnt; i++) {
                    var force = forceResult[i];
                    db.meshAdapter.GetElem(selectedEntities[i], elem);
                    db.meshAdapter.GetNode(elem.aNodeK[0], nodeI);
                    db.meshAdapter.GetNode(elem.aNodeK[1], nodeJ);
                    // The loop runs nDataCount + 1 times, one pass per part slot.
                    for (int k = 0; k < nDataCount + 1; k++) {
                        if (!selectedParts[k]) {
                            continue;
                        }

                        uint position = intPolParts[k];
                        partColumn.GetInterpolatedValue(
                            nodeI.x, nodeI.z, nodeJ.x, nodeJ.z,
                            ref point.x, ref point.z,
                            position);
                        // A part ID of 5 reads Nx, Qz and My from row 3 at columns 6, 8 and 10,
                        // the usual columns shifted by 6. Any other ID reads row k at columns 0, 2
                        // and 4, so k = 2 reads [2,0], [2,2] and [2,4].
                        if (position != 5) {
                            AddRow(selectedEntities[i],//0
                                point.x,//1
                                point.z,//2
                                position,//3
                                plKey,//4
                                plsif.dSetValue,//5
                                force.aValue[k, 0], //nx;
                                force.aValue[k, 2], //qz
                                force.aValue[k, 4]); //my
                        } else {
                            AddRow(selectedEntities[i],//0
                                point.x,//1
                                point.z,//2
                                position,//3
                                plKey,//4
                                plsif.dSetValue,//5
                                force.aValue[3, 6], //nx;
                                force.aValue[3, 8], //qz
                                force.aValue[3, 10] //my
                            );
                        }
                    }
                }
            }
        }
    }
}
