/*
 * Fills a result table with high-order plane strain stress values, element by element, for each
 * selected key. A flag of 0 in SelectedNodeFlags enables a center row per element, and a flag of 1
 * enables rows for each node and info entry. The center row sits at the mean x and z of the
 * element's nodes. Each row's values come from the row of data.aValue at the same index.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class PlaneStrainStressTableHighCtrl : PostInnerElemTableCtrl
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="schema">테이블 스키마</param>
        /// <param name="table">테이블 컨트롤</param>
        public PlaneStrainStressTableHighCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// 테이블 데이터 가져오고 추가함
        /// </summary>
        protected override void GetTableData()
        {
            uint uPOKey = this.ActiveDialog.SelectedPOKey;
            uint[] uPLKeys = this.ActiveDialog.SelectedPLKeys;
            uint[] uFlags = this.ActiveDialog.SelectedNodeFlags;
            List<uint> uIDKeys = this.ActiveDialog.SelectedIDKeys;

            // Both kinds of row can be on; with neither flag present, every element adds nothing.
            bool bAver = Array.Exists(uFlags, element => element == 0u);
            bool bNode = Array.Exists(uFlags, element => element == 1u);

            DBAdapter dba = DBAdapter.GetDocPoint();
            List<uint> listElemK = new List<uint>();
            List<T_PLSTRN_STRS_HO_CS> listData = new List<T_PLSTRN_STRS_HO_CS>();

            T_PLSIF_CS plsif = new T_PLSIF_CS();
            T_ELEM_CS sElem = new T_ELEM_CS();
            T_NODE_CS sNode = new T_NODE_CS();

            foreach (uint uPLKey in uPLKeys)
            {
                dba.postAdapter.GetPLsif(uPLKey, plsif);
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

                int nDataCount = dba.postAdapter.GetPlstrnStrsByEntityK(uPLKey, uIDKeys, listElemK, listData);

                if (nDataCount == 0)
                    continue;

                // This record-level count is overwritten per element below, so the element's own
                // node counts decide the rows.
                int nAverRow = T_PLSTRN_STRS_HO_CS.nDataCount;
                int nNodeCount = 0;

                for (int i = 0; i < nDataCount; ++i)
                {
                    T_PLSTRN_STRS_HO_CS data = listData[i];

                    dba.meshAdapter.GetElem(listElemK[i], sElem);

                    // Elements with no aInfoK entries are skipped entirely, including their center
                    // and node rows.
                    if (sElem.aInfoK.Count < 1)
                        continue;

                    nNodeCount = sElem.aNodeK.Count;
                    // Row 0 is the center, rows 1 to nNodeCount are aNodeK nodes, and the rest are
                    // aInfoK entries; 6 nodes and 3 info entries give 10 rows, with j=7 mapping to
                    // aInfoK[0].
                    nAverRow = nNodeCount + sElem.aInfoK.Count + 1;

                    for (int j = 0; j < nAverRow; ++j)
                    {
                        if (j == 0 && !bAver)
                            continue;

                        if (j > 0 && !bNode)
                            continue;

                        string strNode = string.Empty;

                        if (j == 0)
                        {
                            strNode = "Center";
                            // Plain mean of node coordinates: nodes at x 0, 2, 2 and 0 give a
                            // center x of 1.
                            double xPos = 0;
                            double zPos = 0;
                            foreach (uint uNodeK in sElem.aNodeK)
                            {
                                dba.meshAdapter.GetNode(uNodeK, sNode);
                                xPos += sNode.x;
                                zPos += sNode.z;
                            }
                            // With an empty aNodeK this divides 0.0 by zero and yields NaN.
                            sNode.x = xPos / sElem.aNodeK.Count;
                            sNode.z = zPos / sElem.aNodeK.Count;
                        }
                        else if (j <= nNodeCount)
                        {
                            dba.meshAdapter.GetNode(sElem.aNodeK[j - 1], sNode);
                            // The label is the node key as text, while the center row reads
                            // "Center".
                            strNode = (sElem.aNodeK[j - 1]).ToString();
                        }
                        else
                        {
                            dba.meshAdapter.GetNode(sElem.aInfoK[j - nNodeCount - 1], sNode);
                            strNode = (sElem.aInfoK[j - nNodeCount - 1]).ToString();
                        }

                        // Only value components 0 to 2, 4 to 6 and 16 to 25 of row j are written;
                        // the other components of that row do not appear in the table.
                        AddRow(
                            listElemK[i],
                            sNode.x,
                            sNode.z,
                            strNode,
                            uPLKey,
                            plsif.dSetValue,
                            data.aValue[j, 0],
                            data.aValue[j, 1],
                            data.aValue[j, 2],
                            data.aValue[j, 4],
                            data.aValue[j, 5],
                            data.aValue[j, 6],
                            data.aValue[j, 16],
                            data.aValue[j, 17],
                            data.aValue[j, 18],
                            data.aValue[j, 19],
                            data.aValue[j, 20],
                            data.aValue[j, 21],
                            data.aValue[j, 22],
                            data.aValue[j, 23],
                            data.aValue[j, 24],
                            data.aValue[j, 25]);
                    }
                }
            }
        }
    }
}
