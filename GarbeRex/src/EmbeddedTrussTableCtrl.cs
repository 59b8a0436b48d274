/*
 * Builds the rows of an element result table for embedded truss elements. For each selected
 * result-set key, it reads that key's set value and fetches results for the selected element IDs.
 * Then, for each returned element and each of its result slots j, it looks up node j of the
 * element and adds one row. Each row holds the element key, the node's x and z, a part number, the
 * key, the set value and three result components. Part filtering is fixed in code: slot 0 is kept
 * when part number 0 is selected, and slot 1 when part number 5 is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    public class EmbeddedTrussTableCtrl : PostElemTableCtrl
    {
        public EmbeddedTrussTableCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
            : base(schema, table) { }

        protected override void GetTableData()
        {
            uint poKey = _activeDialog.SelectedPOKey;
            uint[] aSelectedPLKey = _activeDialog.SelectedPLKeys;
            uint[] aSelectedPartNumber = _activeDialog.SelectedPartNumbers;
            List<uint> aSelectedElemIDKey = _activeDialog.SelectedIDKeys;

            // The flag index is the result slot, and the same j later picks the element's node and
            // the row of aValue, so slot 0 pairs with part 0 and slot 1 with part 5.
            bool[] aSelectedPart = new bool[2];
            aSelectedPart[0] = aSelectedPartNumber.Contains(0u);
            aSelectedPart[1] = aSelectedPartNumber.Contains(5u);

            DBAdapter adapter = DBAdapter.GetDocPoint();
            List<uint> aElemK = new List<uint>();
            List<T_ETRS_CS> aResult = new List<T_ETRS_CS>();

            T_PLSIF_CS info = new T_PLSIF_CS();
            T_ELEM_CS elemCS = new T_ELEM_CS();
            T_NODE_CS nodeCS = new T_NODE_CS();
            foreach (uint plKey in aSelectedPLKey)
            {
                adapter.postAdapter.GetPLsif(plKey, info);
                // The rounded value, to 8 decimal places, is what goes into every row of this key.
                info.dSetValue = Math.Round(info.dSetValue, 8);

                T_ETRS_CS result;
                // The call reports in cnt how many entries it returned, and entry i of aElemK is
                // the element whose results are entry i of aResult; a count of 0 adds no rows for
                // this key.
                int cnt = adapter.postAdapter.GetEtrsByEntityK(plKey, aSelectedElemIDKey, aElemK, aResult);
                if (cnt != 0)
                {
                    int nData = T_ETRS_CS.nDataCount;
                    for (int i = 0; i < cnt; i++)
                    {
                        result = aResult[i];

                        // elemCS is one reused buffer that is filled again for each element before
                        // its node keys are read.
                        adapter.meshAdapter.GetElem(aElemK[i], elemCS);
                        for (int j = 0; j < nData; j++)
                        {
                            if (!aSelectedPart[j]) continue;

                            uint PartNumber = 0;
                            // This maps the slot back to the part number used in the filter above,
                            // so a row for slot 1 is labelled 5.
                            if (j == 0)
                                PartNumber = 0;
                            else if (j == 1)
                                PartNumber = 5;

                            adapter.meshAdapter.GetNode(elemCS.aNodeK[j], nodeCS);
                            // The three value arguments take components 0, 1 and 3 of slot j, so
                            // component 2 is not placed in the row.
                            AddRow(
                                aElemK[i],
                                nodeCS.x,
                                nodeCS.z,
                                PartNumber,
                                plKey,
                                info.dSetValue,
                                result.aValue[j, 0],
                                result.aValue[j, 1],
                                result.aValue[j, 3]);
                        }
                    }
                }
            }
        }
    }
}
