/*
 * Builds the rows of an element result table for 1D FLIP nonlinear spring stress results. For each
 * selected result-set key, it reads the rounded set value and fetches results for the selected
 * element IDs. For each returned element and each result slot j, it then reads node j and adds one
 * row. Each row holds the element key, node x and z, part ID, key, set value and three components.
 * The schema's part column decides which slots are kept and which part number each gets, and the
 * same j indexes the part flags, the part IDs, the element's node keys and aValue.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class FLIPStressNonLinearSpringTableCtrl : PostElemTableCtrl
    {
        public FLIPStressNonLinearSpringTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table) { }

        protected override void GetTableData()
        {
            uint nPOkey = ActiveDialog.SelectedPOKey;
            uint[] aActiveSelectedPLKeys = ActiveDialog.SelectedPLKeys;
            uint[] aSelectedPartNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> aSelectedElemIDKeys = ActiveDialog.SelectedIDKeys;
            // The part column is looked up by its shared name, and GetSelectedPartArray returns
            // one flag per slot from the dialog's chosen part numbers.
            PostPartColumnSchema partColumn = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            bool[] aSelectedParts = partColumn.GetSelectedPartArray(aSelectedPartNumbers);
            // These are the part IDs in slot order, used to label each row.
            uint[] aAllPartNumbers = partColumn.GetPartIDArray();

            DBAdapter adapter = DBAdapter.GetDocPoint();
            List<uint> aElemK = new List<uint>();
            List<T_FLIP_STRS_NLSPR_CS> aResult = new List<T_FLIP_STRS_NLSPR_CS>();
            T_PLSIF_CS postInfo = new T_PLSIF_CS();
            T_ELEM_CS elemCS = new T_ELEM_CS();
            T_NODE_CS nodeCS = new T_NODE_CS();
            foreach (uint activeKey in aActiveSelectedPLKeys)
            {
                adapter.postAdapter.GetPLsif(activeKey, postInfo);
                // The set value is rounded to 8 decimal places and written into every row of this
                // key.
                postInfo.dSetValue = Math.Round(postInfo.dSetValue, 8);

                T_FLIP_STRS_NLSPR_CS plnStrsJointCS;
                int cnt = adapter.postAdapter.GetFlipStrsNLsprByEntityK(activeKey, aSelectedElemIDKeys, aElemK, aResult); //cnt의 개수만큼 값이 넘어옴.
                if (cnt != 0)
                {
                    // This is the number of slots per result, and at most one row is made per
                    // slot.
                    int nData = T_FLIP_STRS_NLSPR_CS.nDataCount;
                    for (int i = 0; i < cnt; i++)
                    {
                        plnStrsJointCS = aResult[i];

                        // The element buffer is refilled for each element, so node lookups always
                        // use the current element.
                        adapter.meshAdapter.GetElem(aElemK[i], elemCS);
                        for (int j = 0; j < nData; j++) // 결과값의 개수 만큼 루프
                        {
                            if (!aSelectedParts[j]) continue;

                            uint PartNumber = aAllPartNumbers[j];
                            adapter.meshAdapter.GetNode(elemCS.aNodeK[j], nodeCS);
                            // The trailing values are components 0, 1 and 2 of slot j.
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
