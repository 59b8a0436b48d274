/*
 * Fills the beam stress table from the active dialog's selection, following the same flow as the
 * force table. For each selected load step it reads the rounded step time and the stress results
 * of the selected beam elements. For every element and selected part it adds one row at a point
 * interpolated between the element's first two nodes. Each row carries seven stress values picked
 * from the result matrix.
 */
#nullable disable
namespace GarbeRex;

using gdbAdapter;
using GTS2D_adp;

using MAF.UI.Forms.Grid;

using System;
using System.Collections.Generic;

public class BeamStressTableCtrl(
    PostTableSchema schema,
    NORBEVIAGridPostComponent table)
    : PostElemTableCtrl(schema, table) {
    protected override void GetTableData() {
        var poKey = _activeDialog.SelectedPOKey;
        var plKeys = _activeDialog.SelectedPLKeys;
        var partNumbers = _activeDialog.SelectedPartNumbers;
        var selectedIDs = _activeDialog.SelectedIDKeys;
        var partColumn = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;

        // Both arrays are indexed by part slot. The loop reads slots 0 through
        // T_BEAM_STRS_CS.nDataCount, so each needs nDataCount + 1 entries.
        bool[] selectedParts
            = partColumn.GetSelectedPartArray(partNumbers);
        var intPolParts = partColumn.GetPartIDArray();

        var db = DBAdapter.GetDocPoint();
        var selectedEntities = new List<uint>();
        var stressResult = new List<T_BEAM_STRS_CS>();
        var plsif = new T_PLSIF_CS();
        var elem = new T_ELEM_CS();
        var point = new T_NODE_CS();
        var nodeI = new T_NODE_CS();
        var nodeJ = new T_NODE_CS();

        foreach (uint plKey in plKeys) {
            db.postAdapter.GetPLsif(plKey, plsif);
            // Rounds the time to 8 decimals, so 1.9999999999 becomes 2.
            plsif.dSetValue = System.Math.Round(plsif.dSetValue, 8);
            int cnt
                = db.postAdapter.GetBeamStrsByEntityK(
                    plKey,
                    selectedIDs,
                    selectedEntities,
                    stressResult);

            if (cnt != 0) {
                int nDataCount = T_BEAM_STRS_CS.nDataCount;

                // Only the first cnt entries of the result lists are read for this load step, even
                // though the lists are reused across steps.
                for (int i = 0; i < cnt; i++) {
                    var stress = stressResult[i];
                    db.meshAdapter.GetElem(selectedEntities[i], elem);
                    db.meshAdapter.GetNode(elem.aNodeK[0], nodeI);
                    db.meshAdapter.GetNode(elem.aNodeK[1], nodeJ);
                    for (int k = 0; k < nDataCount + 1; k++) {
                        if (!selectedParts[k]) {
                            continue;
                        }
                        uint position = intPolParts[k];
                        // Writes the row's x and z into point from the I-J segment in the x-z
                        // plane, given the part ID.
                        partColumn.GetInterpolatedValue(
                            nodeI.x,
                            nodeI.z,
                            nodeJ.x,
                            nodeJ.z,
                            ref point.x,
                            ref point.z,
                            position);
                        // Part ID 5 reads row 3 at columns 12, 14, 17, 18, 19, 20 and 22. Every
                        // other ID reads row k at columns 0, 2, 5, 6, 7, 8 and 10, which are the
                        // same columns shifted by 12.
                        if (position != 5) {
                            AddRow(selectedEntities[i],//0
                                point.x,//1
                                point.z,//2
                                position,//3
                                plKey,//4
                                plsif.dSetValue,//5
                                stress.aValue[k, 0],
                                stress.aValue[k, 2],
                                stress.aValue[k, 5],
                                stress.aValue[k, 6],
                                stress.aValue[k, 7],
                                stress.aValue[k, 8],
                                stress.aValue[k, 10]
                                );
                        } else {
                            AddRow(selectedEntities[i],//0
                                point.x,//1
                                point.z,//2
                                position,//3
                                plKey,//4
                                plsif.dSetValue,//5
                                stress.aValue[3, 12],
                                stress.aValue[3, 14],
                                stress.aValue[3, 17],
                                stress.aValue[3, 18],
                                stress.aValue[3, 19],
                                stress.aValue[3, 20],
                                stress.aValue[3, 22]
                                );
                        }
                    }
                }
            }
        }
    }

    private delegate void AddRowDelegate(
        int nCnt,
        int dataCount,
        List<T_BEAM_STRS_CS> aResult,
        List<uint> aEntityKey,
        bool[] abSelectedPart,
        uint[] aPartID,
        PostPartColumnSchema partColumn,
        ref T_ELEM_CS ElemD,
        ref T_NODE_CS NodeD,
        ref T_NODE_CS NodeDi,
        ref T_NODE_CS NodeDj,
        uint PLKey,
        ref T_PLSIF_CS PLsifD);
}
