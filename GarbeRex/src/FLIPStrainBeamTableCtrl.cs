/*
 * Fills a post-processing grid with beam strain results, one row per data position of each record.
 * For each selected PL key it reads that PL's set value and loads the strain records of the
 * selected IDs. For each record it walks the element's data positions and calls AddRow only where
 * the part column marks that position as selected. Each row holds the element key, the x and z of
 * the node at that position, the part key, the PL key, the rounded set value and three strain
 * values.
 */
using System;
using System.Collections.Generic;

using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class FLIPStrainBeamTableCtrl : PostElemTableCtrl
    {
        public FLIPStrainBeamTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint POKey = ActiveDialog.SelectedPOKey;
            uint[] aPLKeys = ActiveDialog.SelectedPLKeys;
            uint[] aPartNumber = ActiveDialog.SelectedPartNumbers;
            List<uint> lstIDKey = ActiveDialog.SelectedIDKeys;

            // UpdateTable
            PostPartColumnSchema partCol = _schema[PostPartColumnSchema.NameSC]
                as PostPartColumnSchema;

            // Index k of both arrays is data position k of an element, so each needs at least
            // T_FLIP_STRN_BEAM_CS.nDataCount entries.
            bool[] aPartSelected = partCol.GetSelectedPartArray(aPartNumber);
            uint[] aPartKey = partCol.GetPartIDArray();

            // bind to database using adapter
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            // GetFlipStrnBeamByEntityK fills these side by side, so ElemKeyList[i] is the element
            // that EditDataList[i] belongs to.
            List<uint> ElemKeyList = new List<uint>();
            List<T_FLIP_STRN_BEAM_CS> EditDataList = new List<T_FLIP_STRN_BEAM_CS>();

            // These objects are created once and passed to every adapter call in the loops, rather
            // than made anew for each record.
            T_PLSIF_CS plSifData = new T_PLSIF_CS();
            T_ELEM_CS elemData = new T_ELEM_CS();
            T_NODE_CS nodeData = new T_NODE_CS();
            T_FLIP_STRN_BEAM_CS EditData;

            foreach (uint selectedPLKey in aPLKeys)
            {
                //Get Record Time and Position
                dbAdp.postAdapter.GetPLsif(selectedPLKey, plSifData);
                plSifData.dSetValue = Math.Round(plSifData.dSetValue, 8);                 // Digit 증가로 인하여 Grid Macro에서 8로 현재는 고정(해당 동일 코드 위치에서 Round 처리)


                //Get FLIP_STRNB DATA in DB
                int resCount = dbAdp.postAdapter.GetFlipStrnBeamByEntityK(selectedPLKey, lstIDKey, ElemKeyList, EditDataList);

                int nodeCount;
                int k;
                uint partKey;

                // If a PL key has no records, no rows are added and the loop moves on to the next
                // key.
                if (resCount != 0)
                {
                    nodeCount = T_FLIP_STRN_BEAM_CS.nDataCount;
                    for (int i = 0; i < resCount; i++)
                    {
                        EditData = EditDataList[i];
                        //메쉬 정보 얻기..
                        dbAdp.meshAdapter.GetElem(ElemKeyList[i], elemData);
                        for (k = 0; k < nodeCount; ++k)
                        {
                            if (aPartSelected[k])
                            {
                                partKey = aPartKey[k];

                                dbAdp.meshAdapter.GetNode(elemData.aNodeK[k], nodeData);
                                // The row takes the node's x and z; its y is not used.
                                AddRow(ElemKeyList[i],
                                       nodeData.x,
                                       nodeData.z,
                                       partKey,
                                       selectedPLKey,
                                       plSifData.dSetValue,
                                       EditData.aValue[k, 0],
                                       EditData.aValue[k, 1],
                                       EditData.aValue[k, 2]);
                            }
                        }
                    }
                }
            }

        }

    }


}
