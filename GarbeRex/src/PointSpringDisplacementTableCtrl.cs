/*
 * Fills the point-spring displacement result grid. For every key in the dialog's SelectedPLKeys,
 * it reads the T_PLSIF_CS record and that key's displacement records for the selected ID keys. It
 * then adds one row per returned record, with the node's x and z coordinates and three of the
 * record's values.
 */
namespace GarbeRex
{
    using System;
    using System.Collections.Generic;

    using gdbAdapter;
    using GTS2D_adp;
    using MAF.UI.Forms.Grid;

    public class PointSpringDisplacementTableCtrl : PostNodeTableCtrl
    {
        public PointSpringDisplacementTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            var postID = _activeDialog.SelectedPOKey;
            uint[] pKey = _activeDialog.SelectedPLKeys;
            List<uint> selectedIDKeys = _activeDialog.SelectedIDKeys;
            DBAdapter docpoint = DBAdapter.GetDocPoint();

            List<uint> nodeKeyList = new List<uint>();
            List<T_PSPR_DISP_CS> aData = new List<T_PSPR_DISP_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();
            T_PSPR_DISP_CS DBData;
            int nDataCount;
            T_NODE_CS node = new T_NODE_CS();
            foreach (uint plsifKey in pKey)
            {
                docpoint.postAdapter.GetPLsif(plsifKey, plsif);
                // Rounded to 8 decimal places before display, so 0.123456789 becomes 0.12345679.
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

                // The returned count bounds the loop below, and nodeKeyList[i] pairs with
                // aData[i].
                nDataCount = docpoint.postAdapter.GetPsprDispByEntityK(plsifKey, selectedIDKeys, nodeKeyList, aData);
                if(nDataCount == 0)
                {
                    // A key with no matching records adds no rows.
                    continue;
                }

                for (int i = 0; i < nDataCount; i++)
                {
                    DBData = aData[i];
                    docpoint.meshAdapter.GetNode(nodeKeyList[i], node);
                    // Of the record's values, only aValue[0], aValue[2] and aValue[4] are passed
                    // on.
                    AddRow(nodeKeyList[i],
                        node.x, node.z,
                        plsifKey,
                        plsif.dSetValue,
                        DBData.aValue[0],
                        DBData.aValue[2],
                        DBData.aValue[4]
                        );
                }
            }
        }
    }
}
