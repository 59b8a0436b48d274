/*
 * Fills a result table with pile-soil spring displacement differences. For each selected key it
 * reads a T_PLSIF_CS and rounds its dSetValue to 8 decimals. It then fetches element keys paired
 * with T_FLIP_STRN_PILE_CS records, limited to the selected ID keys. For every record row whose
 * part is selected, it adds a table row with the element's matching node coordinates, the part ID,
 * the key, the rounded value, and the normal and tangential components.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    /// <summary>
    /// Flip Soil Spring 결과 테이블 컨트롤
    /// </summary>
    public class FLIPStrainPileSoilSpringTableCtrl : PostElemTableCtrl
    {

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="schema">테이블 스키마</param>
        /// <param name="table">테이블 컨트롤</param>
        public FLIPStrainPileSoilSpringTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// 테이블 데이터를 받아옴
        /// </summary>
        protected override void GetTableData()
        {
            uint uPOKey = this.ActiveDialog.SelectedPOKey;
            uint[] uPLKeys = this.ActiveDialog.SelectedPLKeys;
            uint[] uPartNumbers = this.ActiveDialog.SelectedPartNumbers;
            List<uint> uIDKeys = this.ActiveDialog.SelectedIDKeys;

            // 00. 스키마에서 Part Column을 가져와 Part가 선택됐는지와 Part ID를 계산할 배열을 계산합니다.
            PostPartColumnSchema pcs = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            // Both arrays are indexed by row position j, the same index used for the element's
            // node and the data row, so the three must line up.
            bool[] bSelParts = pcs.GetSelectedPartArray(uPartNumbers);
            uint[] uPartIDs = pcs.GetPartIDArray();

            DBAdapter dba = DBAdapter.GetDocPoint();
            List<uint> listElemK = new List<uint>();
            List<T_FLIP_STRN_PILE_CS> listData = new List<T_FLIP_STRN_PILE_CS>();

            T_PLSIF_CS plsif = new T_PLSIF_CS();
            T_ELEM_CS sElem = new T_ELEM_CS();
            T_NODE_CS sNode = new T_NODE_CS();


            dba.postAdapter.GetFlipSolverVersion();

            foreach (uint uPLKey in uPLKeys)
            {
                dba.postAdapter.GetPLsif(uPLKey, plsif);
                // Rounding to 8 decimals turns, for example, 0.123456789 into 0.12345679.
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

                // The two lists are filled as a pair: listElemK[i] is the element whose data is
                // listData[i].
                int nDataCount = dba.postAdapter.GetFlipStrnPileByEntityK(uPLKey, uIDKeys, listElemK, listData);
                
                // A key with no matching data adds no rows.
                if (nDataCount == 0)
                    continue;

                // The row count is fixed by the record type, not by the element.
                int nAverRow = T_FLIP_STRN_PILE_CS.nDataCount;

                for (int i = 0; i < nDataCount; ++i)
                {
                    T_FLIP_STRN_PILE_CS data = listData[i];
                    dba.meshAdapter.GetElem(listElemK[i], sElem);

                    for (int j = 0; j < nAverRow; ++j)
                    {
                        // 02.2 선택 안된 Part이면 skip
                        if (!bSelParts[j])
                            continue;

                        uint uPartID = uPartIDs[j];

                        // Row j takes the j-th node of the element, so aNodeK needs at least
                        // nAverRow entries.
                        dba.meshAdapter.GetNode(sElem.aNodeK[j], sNode);

                        AddRow(listElemK[i],
                            sNode.x,
                            sNode.z,
                            uPartID,						//Add Part Number
                            uPLKey,
                            plsif.dSetValue,
                            data.aValue[j, (int)gdbAdapter.T_FLIP_STRN_PILE_CS.EFlipStrnPileComp.UPF_OUTPUT_COMP_PILE_SPRING_DISP_DIFF_NORM],
                            data.aValue[j, (int)gdbAdapter.T_FLIP_STRN_PILE_CS.EFlipStrnPileComp.UPF_OUTPUT_COMP_PILE_SPRING_DISP_DIFF_TAN]
                         );
                    }
                }
            }
            
        }
    }
}
