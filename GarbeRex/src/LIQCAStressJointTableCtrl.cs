/*
 * Builds the rows of an element result table for 1D LIQCA joint stress results. For each selected
 * result-set key, it reads the rounded set value and fetches results for the selected element IDs.
 * For each returned element and each result slot j, it then reads node j of the element and adds a
 * row. Each row holds the element key, node x and z, part ID, key, set value and five components.
 * The schema's part column supplies both the per-slot selection flags and the part IDs, and the
 * index j links those flags and IDs to the element's node and to the row of aValue.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class LIQCAStressJointTableCtrl : PostElemTableCtrl
    {
        public LIQCAStressJointTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table) { }

        protected override void GetTableData()
        {
            uint nPOkey = ActiveDialog.SelectedPOKey;
            uint[] aActiveSelectedPLKeys = ActiveDialog.SelectedPLKeys;
            uint[] aSelectedPartNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> aSelectedElemIDKeys = ActiveDialog.SelectedIDKeys;
            // The part column is found by its shared name, and GetSelectedPartArray gives one flag
            // per slot from the dialog's selected part numbers.
            PostPartColumnSchema partColumn = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            bool[] aSelectedParts = partColumn.GetSelectedPartArray(aSelectedPartNumbers);
            // These are the part IDs in slot order, and each row's part number is read from here.
            uint[] aAllPartNumbers = partColumn.GetPartIDArray();

            DBAdapter adapter = DBAdapter.GetDocPoint();
            List<uint> aElemK = new List<uint>();
            List<T_LIQCA_STRS_JOIN_CS> aResult = new List<T_LIQCA_STRS_JOIN_CS>();
            T_PLSIF_CS postInfo = new T_PLSIF_CS();
            T_ELEM_CS elemCS = new T_ELEM_CS();
            T_NODE_CS nodeCS = new T_NODE_CS();
            foreach (uint activeKey in aActiveSelectedPLKeys)
            {
                adapter.postAdapter.GetPLsif(activeKey, postInfo);
                // This rounds to 8 decimal places, and the rounded value is written into every row
                // of this key.
                postInfo.dSetValue = Math.Round(postInfo.dSetValue, 8);

                T_LIQCA_STRS_JOIN_CS plnStrsJointCS;
                int cnt = adapter.postAdapter.GetLiqcaStrsJoinByEntityK(activeKey, aSelectedElemIDKeys, aElemK, aResult); //cnt의 개수만큼 값이 넘어옴.
                if (cnt != 0)
                {
                    // This is the count of slots per result, and at most one row is made per slot.
                    int nData = T_LIQCA_STRS_JOIN_CS.nDataCount;
                    for (int i = 0; i < cnt; i++)
                    {
                        plnStrsJointCS = aResult[i];

                        // elemCS is refilled for each element, so node keys always belong to
                        // element i.
                        adapter.meshAdapter.GetElem(aElemK[i], elemCS);
                        for (int j = 0; j < nData; j++) // 결과값의 개수 만큼 루프
                        {
                            if (!aSelectedParts[j]) continue;

                            uint PartNumber = aAllPartNumbers[j];
                            adapter.meshAdapter.GetNode(elemCS.aNodeK[j], nodeCS);
                            // Five values follow, components 0 to 4 of slot j in order.
                            AddRow(
                                aElemK[i],
                                nodeCS.x,
                                nodeCS.z,
                                PartNumber,
                                activeKey,
                                postInfo.dSetValue,
                                plnStrsJointCS.aValue[j, 0],
                                plnStrsJointCS.aValue[j, 1],
                                plnStrsJointCS.aValue[j, 2],
                                plnStrsJointCS.aValue[j, 3],
                                plnStrsJointCS.aValue[j, 4]);
                        }
                    }
                }
            }
        }
    }
}
