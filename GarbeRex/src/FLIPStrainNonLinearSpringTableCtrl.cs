/*
 * Builds the rows of an element result table for 1D FLIP nonlinear spring strain results. For each
 * selected result-set key, it reads the rounded set value and fetches results for the selected
 * element IDs. For every returned element and each result slot j, it then reads node j of the
 * element and adds one row. Each row carries the node position, part number, key, set value and
 * three components. Slot filtering and part labels come from the schema's part column, so the slot
 * index j ties together the part flag, the part ID, the element's node and the row of aValue.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStrainNonLinearSpringTableCtrl : PostElemTableCtrl
    {
        public FLIPStrainNonLinearSpringTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table) { }

        protected override void GetTableData()
        {
            uint nPOkey = ActiveDialog.SelectedPOKey;
            uint[] aActiveSelectedPLKeys = ActiveDialog.SelectedPLKeys;
            uint[] aSelectedPartNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> aSelectedElemIDKeys = ActiveDialog.SelectedIDKeys;
            // The part column is found by its shared name, so the schema must contain one, and it
            // converts the dialog's part numbers into one flag per slot.
            PostPartColumnSchema partColumn = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            bool[] aSelectedParts = partColumn.GetSelectedPartArray(aSelectedPartNumbers);
            // This array holds the part ID for each slot index, and a row's PartNumber is taken
            // from it.
            uint[] aAllPartNumbers = partColumn.GetPartIDArray();

            DBAdapter adapter = DBAdapter.GetDocPoint();
            List<uint> aElemK = new List<uint>();
            List<T_FLIP_STRN_NLSPR_CS> aResult = new List<T_FLIP_STRN_NLSPR_CS>();
            T_PLSIF_CS postInfo = new T_PLSIF_CS();
            T_ELEM_CS elemCS = new T_ELEM_CS();
            T_NODE_CS nodeCS = new T_NODE_CS();
            foreach (uint activeKey in aActiveSelectedPLKeys)
            {
                adapter.postAdapter.GetPLsif(activeKey, postInfo);
                // This rounds to 8 decimal places, and the rounded value is written into each row
                // of this key.
                postInfo.dSetValue = Math.Round(postInfo.dSetValue, 8);

                T_FLIP_STRN_NLSPR_CS plnStrsJointCS;
                int cnt = adapter.postAdapter.GetFlipStrnNLsprByEntityK(activeKey, aSelectedElemIDKeys, aElemK, aResult); //cnt의 개수만큼 값이 넘어옴.
                if (cnt != 0)
                {
                    // nDataCount is the number of slots per result, and each slot yields at most
                    // one row.
                    int nData = T_FLIP_STRN_NLSPR_CS.nDataCount;
                    for (int i = 0; i < cnt; i++)
                    {
                        plnStrsJointCS = aResult[i];

                        // elemCS is reused, so its node keys are valid only for the current
                        // element i.
                        adapter.meshAdapter.GetElem(aElemK[i], elemCS);
                        for (int j = 0; j < nData; j++) // 결과값의 개수 만큼 루프
                        {
                            if (!aSelectedParts[j]) continue;

                            uint PartNumber = aAllPartNumbers[j];
                            adapter.meshAdapter.GetNode(elemCS.aNodeK[j], nodeCS);
                            // The trailing values are components 0, 1 and 2 of slot j, in that
                            // order.
                            AddRow(
                                aElemK[i],
                                nodeCS.x,
                                nodeCS.z,
                                PartNumber,
                                activeKey,
                                postInfo.dSetValue,
                                plnStrsJointCS.aValue[j, 0],
                                plnStrsJointCS.aValue[j, 1],
                                plnStrsJointCS.aValue[j, 2]);
                        }
                    }
                }
            }
        }
    }
}
