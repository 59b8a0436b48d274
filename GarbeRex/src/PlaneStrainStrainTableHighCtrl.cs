/*
 * Fills the high-order plane-strain strain grid for elements that carry extra nodes in their info
 * list. For every selected step and returned element, it can add a centroid row and one row per
 * corner node and per extra node. The node flags choose the rows: flag 0 allows the centroid row
 * and flag 1 allows the node rows. Result rows are indexed in that same order, and one set-info,
 * element and node object are reused as buffers.
 */
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class PlaneStrainStrainTableHighCtrl : PostInnerElemTableCtrl
    {
        public PlaneStrainStrainTableHighCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            double activeStep = ActiveDialog.SelectedPOKey;
            uint[] setKeys = ActiveDialog.SelectedPLKeys;
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
            List<uint> elemList = ActiveDialog.SelectedIDKeys;


            // Flag 0 allows the centroid row (index 0). Flag 1 allows every node row (index 1 and
            // up).
            bool has0 = nodeFlags.Contains(0u);
            bool has1 = nodeFlags.Contains(1u);

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();


            List<uint> returnElementIDList = new List<uint>();
            List<T_PLSTRN_STRN_HO_CS> returnResultData = new List<T_PLSTRN_STRN_HO_CS>();

            T_PLSIF_CS setInfo = new T_PLSIF_CS();
            T_ELEM_CS element = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            foreach (uint setKey in setKeys)
            {
                db.postAdapter.GetPLsif(setKey, setInfo);
                setInfo.dSetValue = System.Math.Round(setInfo.dSetValue, 8);

                // The returned count is the number of paired entries in the element-key list and
                // the result list.
                int nodeSize = db.postAdapter.GetPlstrnStrnByEntityK(setKey, elemList, returnElementIDList, returnResultData);

                if (nodeSize != 0)
                {
                    T_PLSTRN_STRN_HO_CS resultData;
                    // This starting value is replaced for each element below by that element's own
                    // point count.
                    int ndataSize = T_PLSTRN_STRN_HO_CS.nDataCount;
                    int ncornerNodeSize=0;


                    for (int i = 0; i < nodeSize; ++i)
                    {
                        resultData = returnResultData[i];
                        db.meshAdapter.GetElem(returnElementIDList[i], element);

                        // Elements with no extra nodes are skipped, so only high-order elements
                        // produce rows here.
                        if (element.aInfoK.Count < 1) continue;

                        ncornerNodeSize = element.aNodeK.Count;
                        // Index 0 is the centroid, then the corner nodes, then the extra nodes.
                        // For example, 4 corners and 4 extra nodes give 9 points: j=0 is the
                        // centroid, j=1..4 are aNodeK[0..3] and j=5..8 are aInfoK[0..3].
                        ndataSize = ncornerNodeSize + element.aInfoK.Count +1;


                        for (int j = 0; j < ndataSize; ++j)
                        {
                            if (j == 0 && !has0) continue;
                            if (j > 0 && !has1) continue;

                            string nodeID = string.Empty;

                            if (j == 0)
                            {
                                nodeID = "Center";
                                double temp_x =0;
                                double temp_z = 0;
                                // The centroid averages only the corner nodes. The shared node
                                // buffer is then overwritten with that mean x and z.
                                foreach (uint k in element.aNodeK)
                                {
                                    db.meshAdapter.GetNode(k, node);
                                    temp_x += node.x;
                                    temp_z += node.z;
                                }
                                node.x = temp_x / element.aNodeK.Count;
                                node.z = temp_z / element.aNodeK.Count;
                            }
                            else if (j <= ncornerNodeSize)
                            {
                                db.meshAdapter.GetNode(element.aNodeK[j - 1], node);
                                nodeID = element.aNodeK[j - 1].ToString();
                            }
                            else
                            {
                                // The offset maps j back to the extra-node list. For example, with
                                // 4 corners, j=5 reads aInfoK[0].
                                db.meshAdapter.GetNode(element.aInfoK[j - ncornerNodeSize - 1], node);
                                nodeID = element.aInfoK[j - ncornerNodeSize - 1].ToString();
                            }


                            // Nine of point j's result components are shown: indices 0, 2 to 6,
                            // and 16 to 18. These must match the data columns of the table's
                            // schema in order.
                            AddRow(new object[]
                                {
                                    returnElementIDList[i],
                                    node.x,
                                    node.z,
                                    nodeID,
                                    setKey,
                                    setInfo.dSetValue,
                                    resultData.aValue[j, 0],
                                    resultData.aValue[j, 2],
                                    resultData.aValue[j, 3],
                                    resultData.aValue[j, 4],
                                    resultData.aValue[j, 5],
                                    resultData.aValue[j, 6],
                                    resultData.aValue[j, 16],
                                    resultData.aValue[j, 17],
                                    resultData.aValue[j, 18],
                                });

                        }
                    }                   
                }
            }
        }
    }
}
