/*
 * Fills the Low plane strain force table for elements without info node keys, the counterpart of
 * the High table. For each selected stage it rounds the stage value and fetches force records for
 * the selected entities. It then adds an optional center row at the average node position plus
 * optional rows for each node key. Node flag 0 enables the center row and 1 enables the node rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class PlaneStrainForceTableLowCtrl : PostInnerElemTableCtrl
    {
        public PlaneStrainForceTableLowCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint POKey = ActiveDialog.SelectedPOKey;                    //해석케이스선택
            uint[] PLKeys = ActiveDialog.SelectedPLKeys;                //단계선택
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;          //기준선택
            List<uint> IDKeys = ActiveDialog.SelectedIDKeys;            //객체리스트

            bool centerFlags = nodeFlags.Contains((uint)0);
            bool elemFlags = nodeFlags.Contains((uint)1);

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();

            gdbAdapter.T_PLSIF_CS plsif = new gdbAdapter.T_PLSIF_CS();
            gdbAdapter.T_ELEM_CS elem = new gdbAdapter.T_ELEM_CS();
            gdbAdapter.T_NODE_CS node = new gdbAdapter.T_NODE_CS();

            List<uint> retelem = new List<uint>();
            List<gdbAdapter.T_PLSTRN_FORC_CS> stru = new List<gdbAdapter.T_PLSTRN_FORC_CS>();

            gdbAdapter.T_PLSTRN_FORC_CS plstrn_stru;
            int i, j;
            string value;
            double centerX, centerZ;

            foreach (uint plkey in PLKeys)
            {
                db.postAdapter.GetPLsif(plkey, plsif);
                //단계값은 소수점 8자리셋팅
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

                int nRet = db.postAdapter.GetPlstrnForcByEntityK(plkey, IDKeys, retelem, stru);
                if (nRet == 0) continue;

                int len = gdbAdapter.T_PLSTRN_FORC_CS.nDataCount;

                for (i = 0; i < nRet; i++)
                {
                    plstrn_stru = stru[i];
                    db.meshAdapter.GetElem(retelem[i], elem);
                    // Elements with info keys belong to the High table and are skipped here.
                    if (elem.aInfoK.Count > 0) continue;

                    // One center row plus one row per node; for example, a 3-node element gives j
                    // 0 to 3.
                    len = elem.aNodeK.Count + 1;

                    for (j = 0; j < len; j++)
                    {
                        // j 0 is the center row, kept only with flag 0; any j above 0 is a node
                        // row, kept only with flag 1.
                        if (j == 0 && !centerFlags) continue;
                        if (j > 0 && !elemFlags) continue;

                        value = string.Empty;

                        if (j == 0)
                        {
                            value = "Center";

                            centerX = 0.0f;
                            centerZ = 0.0f;

                            // Averages the node positions; for example, x 0, 4, 4, 0 gives 2.0.
                            // The result is stored in the shared node object for AddRow.
                            foreach (Int32 Node in elem.aNodeK)
                            {
                                db.meshAdapter.GetNode((uint)Node, node);
                                centerX += node.x;
                                centerZ += node.z;
                            }

                            node.x = centerX / (float)elem.aNodeK.Count;
                            node.z = centerZ / (float)elem.aNodeK.Count;
                        }
                        else
                        {
                            // j is offset by one because row 0 is the center.
                            db.meshAdapter.GetNode(elem.aNodeK[j - 1], node);
                            value = elem.aNodeK[j - 1].ToString();
                        }

                        // Data row j pairs with table row j, and components 0 and 2 of that row
                        // are passed, skipping component 1.
                        AddRow(retelem[i],
                               node.x,
                               node.z,
                               value,
                               plkey,
                               plsif.dSetValue,
                               plstrn_stru.aValue[j, 0],
                               plstrn_stru.aValue[j, 2]);
                    }
                }
            }
        }
    }
}
