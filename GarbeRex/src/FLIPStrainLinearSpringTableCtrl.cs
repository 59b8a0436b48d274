/*
 * For each key in the dialog's selected PL keys, this fills a post table with linear spring strain
 * results. It reads the key's T_PLSIF_CS record and rounds its set value. It then fetches the
 * result records and element keys stored for that key and adds one row per element per selected
 * column position. Each row pairs the node at that position with its part ID and three result
 * values.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class FLIPStrainLinearSpringTableCtrl : PostElemTableCtrl
    {
        public FLIPStrainLinearSpringTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
            // none
        }

        /// <summary>
        /// Column position j does three jobs: it indexes the part flags and IDs, the element's node
        /// slot and the first dimension of aValue. So each of those arrays must hold at least
        /// nDataCount entries.
        /// </summary>
        protected override void GetTableData()
        {
            _ = ActiveDialog.SelectedPOKey; //active post key not used anymore
            uint[] aPLSifKeys = ActiveDialog.SelectedPLKeys;
            uint[] aSelectedPartNumbers = ActiveDialog.SelectedPartNumbers;
            List<uint> aIdKeys = ActiveDialog.SelectedIDKeys;

            PostPartColumnSchema partSchema = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
            // Gives one flag per column position, true where that position's part is among the
            // selected part numbers; unselected positions produce no row.
            bool[] aSelectedPartArray = partSchema.GetSelectedPartArray(aSelectedPartNumbers);
            uint[] aPartIDArray = partSchema.GetPartIDArray();

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            List<uint> aElemKeys = new List<uint>();
            List<T_FLIP_STRN_LSPR_CS> aBeun = new List<T_FLIP_STRN_LSPR_CS>();
            
            // These three buffers are filled in place by the adapter calls and reused on every
            // pass, so each row reads their fields before the next fill.
            T_PLSIF_CS pPLsif = new T_PLSIF_CS();
            T_ELEM_CS pElem = new T_ELEM_CS();
            T_NODE_CS pNode = new T_NODE_CS();

            foreach (uint nPLSifKey in aPLSifKeys)
            {
                dbAdp.postAdapter.GetPLsif(nPLSifKey, pPLsif);
                // for rounding error
                pPLsif.dSetValue = Math.Round(pPLsif.dSetValue, 8);

                // The returned count is how many entries were filled, and it bounds the index i
                // used on both aElemKeys and aBeun below.
                int nElemSize = dbAdp.postAdapter.GetFlipStrnLsprByEntityK(
                    nPLSifKey, aIdKeys, aElemKeys, aBeun);
                // A key with no results adds nothing and moves on to the next key.
                if (nElemSize == 0) continue;

                int nColSize = T_FLIP_STRN_LSPR_CS.nDataCount;
                for (int i = 0; i < nElemSize; ++i)
                {
                    T_FLIP_STRN_LSPR_CS data = aBeun[i];
                    dbAdp.meshAdapter.GetElem(aElemKeys[i], pElem);

                    for (int j = 0; j < nColSize; ++j)
                    {
                        if (!aSelectedPartArray[j])
                            continue;

                        uint nPartIDAtColumn = aPartIDArray[j];
                        dbAdp.meshAdapter.GetNode(pElem.aNodeK[j], pNode);

                        // Row order is element key, node x, node z, part ID, PL key, rounded set
                        // value, then the three result values for position j.
                        AddRow(new object[] {
                            aElemKeys[i],
                            pNode.x,
                            pNode.z,
                            nPartIDAtColumn,
                            nPLSifKey,
                            pPLsif.dSetValue,
                            data.aValue[j, 0],
                            data.aValue[j, 1],
                            data.aValue[j, 2] });
                    }
                }
            }
        }
    }
}
