/*
 * Fills the High plane strain force table for elements that carry info node keys. For each
 * selected stage it reads and rounds the stage value and fetches force records for the selected
 * entities. For each element it may add a center row at the node average, then one row per node
 * key and one per info node key. The dialog's node flags pick the rows: 0 enables the center row
 * and 1 enables the node rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class PlaneStrainForceTableHighCtrl : PostInnerElemTableCtrl
    {
        public PlaneStrainForceTableHighCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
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
            List<gdbAdapter.T_PLSTRN_FORC_HO_CS> stru = new List<gdbAdapter.T_PLSTRN_FORC_HO_CS>();

            gdbAdapter.T_PLSTRN_FORC_HO_CS plstrn_stru;
            int i, j;
            int nPos, nPos2;
            string value;
            double centerX, centerZ;

            foreach (uint plkey in PLKeys)
            {
                db.postAdapter.GetPLsif(plkey, plsif);
                //단계값은 소수점 8자리셋팅
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

                int nRet = db.postAdapter.GetPlstrnForcByEntityK(plkey, IDKeys, retelem, stru);
                if (nRet == 0) continue;

                int len = gdbAdapter.T_PLSTRN_FORC_HO_CS.nDataCount;

                for (i = 0; i < nRet; i++)
                {
                    plstrn_stru = stru[i];

                    db.meshAdapter.GetElem(retelem[i], elem);
                    nPos = 0;
                    // Elements without info keys are left to the Low table, which keeps only
                    // those.
                    if (elem.aInfoK.Count < 1) continue;

                    nPos = elem.aNodeK.Count;
                    // The row count is the center plus both key lists; for example, 4 node keys
                    // and 4 info keys give 9 rows, j 0 to 8.
                    len = nPos + elem.aInfoK.Count + 1;

                    for (j = 0; j < len; j++)
                    {
                        // With both flags off, every j is skipped and the element adds nothing.
                        if (j == 0 && !centerFlags) continue;
                        if (j > 0 && !elemFlags) continue;

                        value = string.Empty;

                        if (j == 0)
                        {
                            value = "Center";

                            centerX = 0.0f;
                            centerZ = 0.0f;

                            foreach (Int32 Node in elem.aNodeK)
                            {
                                db.meshAdapter.GetNode((uint)Node, node);
                                centerX += node.x;
                                centerZ += node.z;
                            }

                            node.x = centerX / (float)elem.aNodeK.Count;
                            node.z = centerZ / (float)elem.aNodeK.Count;
                        }
                        else if (j <= nPos)
                        {
                            // j from 1 to nPos maps to aNodeK[j - 1], and that node's coordinates
                            // and key label the row.
                            db.meshAdapter.GetNode(elem.aNodeK[j - 1], node);
                            value = elem.aNodeK[j - 1].ToString();
                        }
                        else
                        {
                            // Maps the remaining rows to info keys: with nPos 4, j 5 gives nPos2 0
                            // and j 8 gives 3.
                            nPos2 = j - nPos - 1;
                            db.meshAdapter.GetNode(elem.aInfoK[nPos2], node);
                            value = elem.aInfoK[nPos2].ToString();
                        }

                        // Row j of aValue lines up with row j here, so the center uses data row 0.
                        // Components 0 and 2 fill FX and FZ.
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
