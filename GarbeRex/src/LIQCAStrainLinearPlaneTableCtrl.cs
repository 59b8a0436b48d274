/*
 * Fills the LIQCA plane strain table for 2D elements from the active dialog's selection. For each
 * selected load step it reads the rounded step time and the strain results of the selected
 * elements. It then adds one row per element at the element's center, labelled Center, holding six
 * strain values. Rows are produced only when node flag 0 is among the selected flags.
 */
#nullable disable
namespace GarbeRex;

using gdbAdapter;

using GTS2D_adp;

using MAF.UI.Forms.Grid;

using System;
using System.Collections.Generic;
using System.Linq;

public class LIQCAStrainLinearPlaneTableCtrl
    : PostElemTableCtrl {
    public LIQCAStrainLinearPlaneTableCtrl(
        PostTableSchema schema,
        NORBEVIAGridPostComponent table)
        : base(schema, table) { }

    protected override void GetTableData() {
        var poKey = ActiveDialog.SelectedPOKey;
        uint[] plKeys = ActiveDialog.SelectedPLKeys;
        uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
        var aSelectedID = ActiveDialog.SelectedIDKeys;
        // bCenter is true only when node flag 0 is selected. When it is false, no rows are added
        // for any element.
        bool bCenter = nodeFlags.Contains(0u);
        var db = DBAdapter.GetDocPoint();
        var selectedEntities = new List<uint>();
        var resultList = new List<T_LIQCA_STRN_PLAN_CS>();
        var plsif = new T_PLSIF_CS();
        var elem = new T_ELEM_CS();
        var point = new T_NODE_CS();

        foreach (uint plKey in plKeys) {
            db.postAdapter.GetPLsif(plKey, plsif);
            plsif.dSetValue = Math.Round(plsif.dSetValue, 8);
            int cnt
                = db.postAdapter.GetLiqcaStrnPlanByEntityK(
                    plKey,
                    aSelectedID,
                    selectedEntities,
                    resultList);
            if (cnt != 0) {
                for (int i = 0; i < cnt; i++) {
                    var result = resultList[i];
                    db.meshAdapter.GetElem(selectedEntities[i], elem);

                    // The center is the plain mean of the node coordinates, so nodes at x 0, 4, 4,
                    // 0 give x = 2. Each GetNode call overwrites point, so the sums go into locals
                    // first. An element with no nodes yields NaN coordinates from 0/0.
                    if (bCenter) {
                        string strPoint = string.Empty;
                        strPoint = "Center";
                        double x = 0d;
                        double z = 0d;
                        foreach (uint t2 in elem.aNodeK) {
                            db.meshAdapter.GetNode(t2, point);

                            x += point.x;
                            z += point.z;
                        }

                        point.x = x / elem.aNodeK.Count;
                        point.z = z / elem.aNodeK.Count;
                        AddRow(
                            selectedEntities[i],   //0
                            point.x,               //1
                            point.z,               //2
                            strPoint,              //3
                            plKey,                 //4
                            plsif.dSetValue,       //5
                            result.aValue[0],      //ex;
                            result.aValue[1],      //ey;
                            result.aValue[2],      //gxy;
                            result.aValue[3],      //gyx;
                            result.aValue[4],      //g;
                            result.aValue[5]       //evol;
                        );
                    }
                }
            }
        }
    }
}
