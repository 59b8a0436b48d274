/*
 * Two controllers fill plane-strain seepage tables for inner elements, one row per element, per
 * selected point and per step. The low controller handles only elements with no extra node keys in
 * aInfoK; the high controller handles only elements with at least one. Both read the selected node
 * flags: 0 selects the centre row and 1 selects the node rows. Row index j also picks the matching
 * record slot: 0 is the centre, found by averaging the element's corner nodes, and each later
 * index is one node. Each row shows nine of the slot's values, taking components 0, 2 to 4, 6 to
 * 8, 10 and 11.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using NorbeviaComp;
using System.Linq;

namespace GarbeRex
{
    public class PlaneStrainSeepageTableLowCtrl : PostInnerElemTableCtrl
    {
        public PlaneStrainSeepageTableLowCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint poKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;

            // Flag 0 selects the centre row and flag 1 selects every node row. If neither is
            // selected, no rows are added.
            bool chkCenter = nodeFlags.Contains(0u);
            bool chkVertex = nodeFlags.Contains(1u);

            DBAdapter poker = DBAdapter.GetDocPoint();

            List<uint> ElemIDKeys = new List<uint>();
            List<T_PLSTRN_SEPG_CS> v = new List<T_PLSTRN_SEPG_CS>();
            T_PLSIF_CS post = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            foreach (uint plKey in plKeys)
            {
                poker.postAdapter.GetPLsif(plKey, post);
                // Rounds the step value to 8 decimals before it is shown; 1.23456789012 becomes
                // 1.23456789.
                post.dSetValue = Math.Round(post.dSetValue, 8);

                // Fills ElemIDKeys and v so that index i matches in both lists; only the first
                // count entries are read.
                int count = poker.postAdapter.GetPlstrnSepgByEntityK(plKey, idKeys, ElemIDKeys, v);
                if (count == 0)
                    continue;

                for (int i = 0; i < count; i++)
                {
                    T_PLSTRN_SEPG_CS plStrn = v[i];
                    poker.meshAdapter.GetElem(ElemIDKeys[i], elem);
                    // Elements with any aInfoK entries are skipped here and handled by the high
                    // controller instead.
                    if (elem.aInfoK.Count > 0) continue;

                    // One slot more than there are nodes: slot 0 is the centre and slots 1 to n
                    // are the nodes. A 4-node element gives j = 0 to 4, or 5 rows when both flags
                    // are selected.
                    int nNode = elem.aNodeK.Count + 1;
                    for (int j = 0; j < nNode; j++)
                    {
                        if (j == 0 && !chkCenter) continue;
                        if (j > 0 && !chkVertex) continue;

                        string strNodeType = string.Empty;

                        if (j == 0)
                        {
                            strNodeType = "Center";
                            // Averages the corner node coordinates into the shared node object.
                            // Corners (0,0), (4,0) and (2,3) give (2,1).
                            double sumX = 0.0, sumY = 0.0;
                            foreach (uint nodeK in elem.aNodeK)
                            {
                                poker.meshAdapter.GetNode(nodeK, node);
                                sumX += node.x;
                                sumY += node.z;
                            }
                            node.x = sumX / elem.aNodeK.Count;
                            node.z = sumY / elem.aNodeK.Count;
                        }
                        else
                        {
                            // Slot j is node j-1. The node key itself, as text, labels the row
                            // instead of a type name.
                            poker.meshAdapter.GetNode(elem.aNodeK[j - 1], node);
                            strNodeType = elem.aNodeK[j - 1].ToString();
                        }

                        // Components 1, 5 and 9 of each slot are not shown; the nine remaining
                        // values fill the data columns in order.
                        AddRow(ElemIDKeys[i],
                                node.x, node.z,
                                strNodeType,
                                plKey, post.dSetValue,
                                plStrn.aValue[j, 0],
                                plStrn.aValue[j, 2], plStrn.aValue[j, 3], plStrn.aValue[j, 4],
                                plStrn.aValue[j, 6], plStrn.aValue[j, 7], plStrn.aValue[j, 8],
                                plStrn.aValue[j, 10], plStrn.aValue[j, 11]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles elements with extra node keys in aInfoK. These rows come after the corner nodes, and
    /// the vertex flag covers them as well.
    /// </summary>
    public class PlaneStrainSeepageTableHighCtrl : PostInnerElemTableCtrl
    {
        public PlaneStrainSeepageTableHighCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint poKey = ActiveDialog.SelectedPOKey;
            uint[] plKeys = ActiveDialog.SelectedPLKeys;
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;

            bool chkCenter = nodeFlags.Contains(0u);
            bool chkVertex = nodeFlags.Contains(1u);

            DBAdapter poker = DBAdapter.GetDocPoint();

            List<uint> ElemIDKeys = new List<uint>();
            List<T_PLSTRN_SEPG_HO_CS> v = new List<T_PLSTRN_SEPG_HO_CS>();
            T_PLSIF_CS post = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            foreach (uint plKey in plKeys)
            {
                poker.postAdapter.GetPLsif(plKey, post);
                post.dSetValue = Math.Round(post.dSetValue, 8);

                int count = poker.postAdapter.GetPlstrnSepgByEntityK(plKey, idKeys, ElemIDKeys, v);
                if (count == 0)
                    continue;

                for (int i = 0; i < count; i++)
                {
                    T_PLSTRN_SEPG_HO_CS plStrn = v[i];
                    poker.meshAdapter.GetElem(ElemIDKeys[i], elem);
                    // Elements without aInfoK entries are left to the low controller.
                    if (elem.aInfoK.Count < 1) continue;

                    int hoNode = elem.aNodeK.Count;
                    // Slots are the centre, then the corner nodes, then the aInfoK nodes. Four
                    // corners plus four extra nodes give nNode = 9: j = 1 to 4 read aNodeK[0..3]
                    // and j = 5 to 8 read aInfoK[0..3].
                    int nNode = hoNode + elem.aInfoK.Count + 1;
                    for (int j = 0; j < nNode; j++)
                    {
                        if (j == 0 && !chkCenter) continue;
                        if (j > 0 && !chkVertex) continue;

                        string strNodeType = string.Empty;

                        if (j == 0)
                        {
                            strNodeType = "Center";
                            // The centre averages only the corner nodes in aNodeK; the aInfoK
                            // nodes are not included.
                            double sumX = 0.0, sumY = 0.0;
                            foreach (uint nodeK in elem.aNodeK)
                            {
                                poker.meshAdapter.GetNode(nodeK, node);
                                sumX += node.x;
                                sumY += node.z;
                            }
                            node.x = sumX / elem.aNodeK.Count;
                            node.z = sumY / elem.aNodeK.Count;
                        }
                        else if (j <= hoNode)
                        {
                            poker.meshAdapter.GetNode(elem.aNodeK[j - 1], node);
                            strNodeType = elem.aNodeK[j - 1].ToString();
                        }
                        else
                        {
                            // Once past the corners, j - hoNode - 1 counts from 0 within aInfoK;
                            // with hoNode = 4, j = 5 reads aInfoK[0].
                            poker.meshAdapter.GetNode(elem.aInfoK[j - hoNode - 1], node);
                            strNodeType = elem.aInfoK[j - hoNode - 1].ToString();
                        }

                        // Uses the same nine components per slot as the low controller, so both
                        // tables share one column layout.
                        AddRow(ElemIDKeys[i],
                                node.x, node.z,
                                strNodeType,
                                plKey, post.dSetValue,
                                plStrn.aValue[j, 0],
                                plStrn.aValue[j, 2], plStrn.aValue[j, 3], plStrn.aValue[j, 4],
                                plStrn.aValue[j, 6], plStrn.aValue[j, 7], plStrn.aValue[j, 8],
                                plStrn.aValue[j, 10], plStrn.aValue[j, 11]);
                    }
                }
            }
        }
    }
}
