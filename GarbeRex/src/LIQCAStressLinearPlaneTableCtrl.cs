/*
 * Fills the linear-plane stress table from post-processing results for the stages and objects
 * selected in the active dialog. Each stage's info is read and its set value rounded, and the
 * stress records for the selected entity keys are fetched. Each returned element yields one row at
 * the average of its node coordinates, carrying nine stress values. Unlike the strain table, no
 * columns depend on the solver version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class LIQCAStressLinearPlaneTableCtrl : PostElemTableCtrl
    {
        public LIQCAStressLinearPlaneTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint POKey = ActiveDialog.SelectedPOKey;                    //해석케이스선택
            uint[] PLKeys = ActiveDialog.SelectedPLKeys;                //단계선택
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;          //기준선택
            List<uint> IDKeys = ActiveDialog.SelectedIDKeys;            //객체리스트

            // Rows are added only when the selection contains 0; other node flags add nothing
            // here.
            bool centerFlags = nodeFlags.Contains((uint)0);

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();

            gdbAdapter.T_PLSIF_CS plsif = new gdbAdapter.T_PLSIF_CS();
            gdbAdapter.T_ELEM_CS elem = new gdbAdapter.T_ELEM_CS();
            gdbAdapter.T_NODE_CS node = new gdbAdapter.T_NODE_CS();

            List<uint> retelem = new List<uint>();

            List<gdbAdapter.T_LIQCA_STRS_PLAN_CS> stru = new List<gdbAdapter.T_LIQCA_STRS_PLAN_CS>();
            gdbAdapter.T_LIQCA_STRS_PLAN_CS liqca_stru;
            int i;
            string value;
            double centerX, centerZ;

            foreach (uint plkey in PLKeys)
            {
                db.postAdapter.GetPLsif(plkey, plsif);
                //단계값은 소수점 8자리셋팅
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

                // A zero count skips the stage. Otherwise retelem[i] and stru[i] pair an element
                // key with its record for each i below nRet.
                int nRet = db.postAdapter.GetLiqcaStrsPlanByEntityK(plkey, IDKeys, retelem, stru);
                if (nRet == 0) continue;
    
                for (i = 0; i < nRet; i++)
                {
                    liqca_stru = stru[i];
                    db.meshAdapter.GetElem(retelem[i], elem);

                    if (centerFlags)
                    {
                        value = string.Empty;

                        value = "Center";

                        centerX = 0.0f;
                        centerZ = 0.0f;

                        // For example, a triangle with nodes at z 0, 0, 3 gives a center z of 1.0.
                        foreach (Int32 Node in elem.aNodeK)
                        {
                            db.meshAdapter.GetNode((uint)Node, node);
                            centerX += node.x;
                            centerZ += node.z;
                        }

                        node.x = centerX / (float)elem.aNodeK.Count;
                        node.z = centerZ / (float)elem.aNodeK.Count;

                        // The nine values match in count the nine data columns after Step and Time
                        // in the schema, SX through EHTA.
                        AddRow(retelem[i],
                               node.x,
                               node.z,
                               value,
                               plkey,
                               plsif.dSetValue,
                               liqca_stru.aValue[0],
                               liqca_stru.aValue[1],
                               liqca_stru.aValue[2],
                               liqca_stru.aValue[3],
                               liqca_stru.aValue[4],
                               liqca_stru.aValue[5],
                               liqca_stru.aValue[6],
                               liqca_stru.aValue[7],
                               liqca_stru.aValue[8]);
                    }
                }
            }
        }
    }
}
