/*
 * Builds the rows of the truss result table. For each selected step key, it reads the step value,
 * rounds it, and fetches truss records together with their element keys. For each record it adds
 * one row per selected part index j, placed at the element's node j, carrying the part ID, the
 * step value and three of the record's result values. Part selection and part IDs come from the
 * part column of the table schema.
 */
using System;
using System.Collections.Generic;

using MAF.UI.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// 데이터 테이블 컨트롤러
    /// </summary>
    public class TrussTableCtrl : PostElemTableCtrl
    {
        public TrussTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }
        /// <summary>
        /// 테이블 데이타 가져오기
        /// </summary>
        protected override void GetTableData()
        {
            uint zKey = _activeDialog.SelectedPOKey;
            uint[] pKeys = _activeDialog.SelectedPLKeys;
            uint[] parts = _activeDialog.SelectedPartNumbers;
            List<uint> idKeys = _activeDialog.SelectedIDKeys;

            // The schema's part column gives which part indices are selected and what their IDs
            // are; partBool and partIds are both indexed by j below.
            PostPartColumnSchema partCol = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            bool[] partBool = partCol.GetSelectedPartArray(parts);
            uint[] partIds = partCol.GetPartIDArray();
            
            DBAdapter db = DBAdapter.GetDocPoint();
            List<uint> elemKeys = new List<uint>();
            List<T_TRSS_CS> aTrss = new List<T_TRSS_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();
            

            foreach (uint pKey in pKeys)
            {
                db.postAdapter.GetPLsif(pKey, plsif);
                // Rounds the step value to 8 decimal places before it is shown; for example
                // 0.123456789 becomes 0.12345679.
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);
                int tLResult = db.postAdapter.GetTrssByEntityK(pKey, idKeys, elemKeys, aTrss);
                if (tLResult != 0)
                {
                    T_TRSS_CS trss;
                    // The loop over j runs to T_TRSS_CS.nDataCount, and j indexes partBool,
                    // partIds, elem.aNodeK and the rows of aValue at the same time.
                    int trssCount = T_TRSS_CS.nDataCount;
                    for (int i = 0; i < tLResult; ++i)
                    {
                        trss = aTrss[i];
                        db.meshAdapter.GetElem(elemKeys[i], elem);

                        for (int j = 0; j < trssCount; j++)
                        {
                            if (partBool[j])
                            {
                                uint pSec = partIds[j];
                                db.meshAdapter.GetNode(elem.aNodeK[j], node);
                                // Passes the element key, the node's x and z, the part ID, the
                                // step key, the rounded step value, and aValue columns 0, 1 and 3;
                                // column 2 is not added to the row.
                                AddRow(elemKeys[i], node.x, node.z, pSec, pKey, plsif.dSetValue,
                                                    trss.aValue[j, 0],
                                                    trss.aValue[j, 1],
                                                    trss.aValue[j, 3]);
                            }
                        }
                    }
                }
            }

        }
    }
}
