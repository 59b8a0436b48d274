/*
 * Fills the multi-spring strain table from post-processing results for the stages and objects
 * chosen in the active dialog. For each stage it reads the stage info, fetches the strain records
 * for the selected entity keys, and adds one row per returned element, placed at the element's
 * node-averaged center and carrying nine result values. After all rows are added, the three
 * columns tied to the 7.30 solver are removed from the schema when another solver version produced
 * the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    public class FLIPStrainMultiSpringTableCtrl : PostElemTableCtrl
    {
        public FLIPStrainMultiSpringTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        protected override void GetTableData()
        {
            uint POKey = ActiveDialog.SelectedPOKey;                    //해석케이스선택
            uint[] PLKeys = ActiveDialog.SelectedPLKeys;                //단계선택
            uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;          //기준선택
            List<uint> IDKeys = ActiveDialog.SelectedIDKeys;            //객체리스트

            // Rows are added only when the node flag list contains 0, the center option; without
            // it this table stays empty.
            bool centerFlags = nodeFlags.Contains((uint)0);

            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();

            gdbAdapter.T_PLSIF_CS plsif = new gdbAdapter.T_PLSIF_CS();
            gdbAdapter.T_ELEM_CS elem = new gdbAdapter.T_ELEM_CS();
            gdbAdapter.T_NODE_CS node = new gdbAdapter.T_NODE_CS();

            List<uint> retelem = new List<uint>();

            List<gdbAdapter.T_FLIP_STRN_MSPR_CTGS_CS> stru = new List<gdbAdapter.T_FLIP_STRN_MSPR_CTGS_CS>();
            gdbAdapter.T_FLIP_STRN_MSPR_CTGS_CS liqca_stru;
            uint nVersion = db.postAdapter.GetFlipSolverVersion();

            int i;
            string value;
            double centerX, centerZ;

            foreach (uint plkey in PLKeys)
            {
                db.postAdapter.GetPLsif(plkey, plsif);
                //단계값은 소수점 8자리셋팅
                plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

                // Fills retelem and stru in parallel and returns the count. Only the first nRet
                // entries of each are read, and index i pairs an element key with its record.
                int nRet = db.postAdapter.GetFlipStrnMsprByEntityK(plkey, IDKeys, retelem, stru);
                if (nRet == 0) continue;

                for (i = 0; i < nRet; i++)
                {
                    liqca_stru = stru[i];
                    db.meshAdapter.GetElem(retelem[i], elem);

                    if (centerFlags)
                    {
                        value = string.Empty;

                        value = "Center";

                        centerX = 0.0f;
                        centerZ = 0.0f;

                        // Sums the node x and z values and divides by the node count; for example,
                        // nodes at x 0, 2, 2, 0 give 1.0. The reused node object then carries the
                        // centroid into AddRow.
                        foreach (Int32 Node in elem.aNodeK)
                        {
                            db.meshAdapter.GetNode((uint)Node, node);
                            centerX += node.x;
                            centerZ += node.z;
                        }

                        node.x = centerX / (float)elem.aNodeK.Count;
                        node.z = centerZ / (float)elem.aNodeK.Count;

                        AddRow(retelem[i],
                               node.x,
                               node.z,
                               value,
                               plkey,
                               plsif.dSetValue,
                               liqca_stru.aValue[0],
                               liqca_stru.aValue[1],
                               liqca_stru.aValue[2],
                               liqca_stru.aValue[3],
                               liqca_stru.aValue[4],
                               liqca_stru.aValue[5],
                               liqca_stru.aValue[6],
                               liqca_stru.aValue[7],
                               liqca_stru.aValue[8]);
                    }
                }
            }

            // Runs once after all stages, and these names must match the column names the schema
            // declares.
            if( nVersion != (uint)gdbAdapter.UPFSolverCode.SC_FLIP3D_730 )  //해석버전에 맞지 않는 경우 ( 7.30이 아닌 경우 )
            {
                this._schema.RemoveColumn( this._schema[ "Deg" ] );
                this._schema.RemoveColumn( this._schema[ "EPS1" ] );
                this._schema.RemoveColumn( this._schema[ "EPS3" ] );
            }
        }
    }
}
