/*
 * Fills the plane strain stress result table. The parent control only wraps the tab control that
 * hosts the inner tables; the Low inner control does the data work. For each selected step it
 * reads the step's time and asks the post adapter for the stress records of the selected element
 * IDs. For each element with an empty aInfoK list, it adds a center row and one row per element
 * node, as the dialog's node flags allow. The center row's coordinates are the mean of the
 * element's node coordinates, and every row reads the result slot that matches its position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GTS2D_adp;
using gdbAdapter;
using BCGSoft.Controls.TabStrip;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class PlaneStrainStressTableCtrl : PostParentElemTableCtrl
    {
        public PlaneStrainStressTableCtrl(PostTableSchema schema, TabControlEx tabControl)
            : base(schema, tabControl)
        {
        }
    }

    public class PlaneStrainStressTableLowCtrl : PostInnerElemTableCtrl
    {
        public PlaneStrainStressTableLowCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint selectedPOKey = this.ActiveDialog.SelectedPOKey;
            uint[] selectedPLKeys = this.ActiveDialog.SelectedPLKeys;
            uint[] selectedNodeFlags = this.ActiveDialog.SelectedNodeFlags;
            var selectedIDKeys = this.ActiveDialog.SelectedIDKeys;

            // Node flag 0 turns on the center row and flag 1 turns on the rows at the element's
            // nodes; with neither flag, no rows are added.
            bool selectedCenter = selectedNodeFlags.Contains(0u);
            bool selectedOuter = selectedNodeFlags.Contains(1u);

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            System.Collections.Generic.List<uint> elemIDList = new System.Collections.Generic.List<uint>();
            System.Collections.Generic.List<T_PLSTRN_STRS_CS> strnStrsList = new System.Collections.Generic.List<T_PLSTRN_STRS_CS>();

            foreach (uint PLKey in selectedPLKeys)
            {
                T_PLSIF_CS plSIF = new T_PLSIF_CS();
                dbAdapter.postAdapter.GetPLsif(PLKey, plSIF);
                // Rounded to 8 decimals so tiny floating-point noise does not show in the Time
                // column.
                plSIF.dSetValue = Math.Round(plSIF.dSetValue, 8);// decimal point - including rounding 

                // Fills elemIDList and strnStrsList in parallel, so index m in both lists refers
                // to the same element.
                int dataCount = dbAdapter.postAdapter.GetPlstrnStrsByEntityK(PLKey, selectedIDKeys, elemIDList, strnStrsList);
                if (dataCount != 0)
                {
                    for (int m = 0; m < dataCount; m++)
                    {
                        T_PLSTRN_STRS_CS strnStrs = strnStrsList[m];

                        T_ELEM_CS elemData = new T_ELEM_CS();
                        dbAdapter.meshAdapter.GetElem(elemIDList[m], elemData);

                        // Only elements whose aInfoK list is empty produce rows in this table.
                        if (elemData.aInfoK.Count > 0)
                            continue;

                        // Result slot 0 holds the center and slots 1 to N hold the nodes in aNodeK
                        // order; e.g. a 4-node element gives 5 slots, with n = 0 for the center
                        // and n = 1 to 4 for its nodes.
                        int verCount = elemData.aNodeK.Count + 1;

                        for (int n = 0; n < verCount; n++)
                        {
                            string strNodeNo = string.Empty;

                            if ((n == 0 && !selectedCenter) || (n > 0 && !selectedOuter))
                                continue;

                            // For the center row this object serves as a buffer: each node is
                            // loaded into it in turn, then its x and z are overwritten with the
                            // averages.
                            T_NODE_CS nodeData = new T_NODE_CS();
                            if (n == 0)
                            {
                                strNodeNo = "Center";

                                //중간점 좌표 계산
                                double sumx = 0, sumz = 0;
                                foreach (uint nodeKey in elemData.aNodeK)
                                {
                                    dbAdapter.meshAdapter.GetNode(nodeKey, nodeData);
                                    sumx = sumx + nodeData.x;
                                    sumz = sumz + nodeData.z;
                                }

                                // E.g. nodes at (0,0), (2,0), (2,2) and (0,2) sum to (4,4), which
                                // gives a center of (1,1).
                                nodeData.x = sumx / elemData.aNodeK.Count;
                                nodeData.z = sumz / elemData.aNodeK.Count;
                            }
                            else
                            {
                                // Slot n maps back to node n - 1, and the node column shows that
                                // node's key instead of a label.
                                dbAdapter.meshAdapter.GetNode(elemData.aNodeK[n - 1], nodeData);
                                strNodeNo = elemData.aNodeK[n-1].ToString();
                            }

                            // Argument order must match the Low schema's columns; result
                            // components 3 and 7 to 15 are read by no column and are skipped.
                            AddRow(elemIDList[m],                       // ID
                                nodeData.x,                             // X
                                nodeData.z,                             // Z
                                strNodeNo,                              // 절점번호
                                PLKey,                                  // 단계
                                plSIF.dSetValue,                        // 시간
                                strnStrs.aValue[n, 0],                  // SXX'
                                strnStrs.aValue[n, 1],                  // SYY'
                                strnStrs.aValue[n, 2],                  // SZZ'
                                strnStrs.aValue[n, 4],                  // P1
                                strnStrs.aValue[n, 5],                  // P2
                                strnStrs.aValue[n, 6],                  // P3
                                strnStrs.aValue[n, 16],                 // SXX
                                strnStrs.aValue[n, 17],                 // SYY
                                strnStrs.aValue[n, 18],                 // SZZ
                                strnStrs.aValue[n, 19],                 // SXZ
                                strnStrs.aValue[n, 20],                 // Tresca
                                strnStrs.aValue[n, 21],                 // von Mises
                                strnStrs.aValue[n, 22],                 // 수압
                                strnStrs.aValue[n, 23],                 // 초과수압
                                strnStrs.aValue[n, 24],                 // 유효응력
                                strnStrs.aValue[n, 25]                  // 전단응력
                                );
                        }
                    }
                }
            }
        }         
    }
}
