/*
 * Fills the plastic-property tables for 2D elements. A tab control holds the tables, and a
 * low-element controller and a high-element controller each read the current selection from
 * ActiveDialog. For each selected step key, each controller fetches property records from the post
 * adapter and adds one grid row per element point. The low controller keeps only elements with no
 * aInfoK entries and the high controller keeps only elements with at least one, so each fetched
 * element goes to just one of the two tables. Row j of a record's aValue belongs to point j: 0 is
 * the element center, then the corner nodes, then, in the high table, the aInfoK points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BCGSoft.Controls.TabStrip;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// 데이터테이블 TabControl
    /// </summary>
    public class PropertiesTableCtrl : PostParentElemTableCtrl
    {
        /// <summary>
        /// // ctor
        /// </summary>
        public PropertiesTableCtrl(PostTableSchema schema, TabControlEx tabControl)
            : base(schema, tabControl)
        {
        }
    }

    /// <summary>
    /// 데이터 테이블 컨트롤러
    /// </summary>
    public class PropertiesTableLowCtrl : PostInnerElemTableCtrl
    {
        public PropertiesTableLowCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// 테이블 데이타 가져오기
        /// </summary>
        protected override void GetTableData()
        {
            // The selection is read once, before any data is fetched, and is used for every step
            // key.
            uint zKey = ActiveDialog.SelectedPOKey;
            uint[] pKeys = ActiveDialog.SelectedPLKeys;
            uint[] uNodeFlag = ActiveDialog.SelectedNodeFlags;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;
            

            // A center row is added only when the center flag was selected, and corner-node rows
            // only when the nodes flag was selected.
            bool hasCenterFlag = uNodeFlag.Contains(PostNodeColumnSchema.ID_NODE_FLAG_CENTER);
            bool hasCornerFlag = uNodeFlag.Contains(PostNodeColumnSchema.ID_NODE_FLAG_NODES);
            
            // The same elemKeys and aPlstrnProperty lists and the same elem and node objects are
            // passed to every adapter call; their contents are read right after each call.
            DBAdapter db = DBAdapter.GetDocPoint();
            List<uint> elemKeys = new List<uint>();
            List<T_PLSTRN_PROP_CS> aPlstrnProperty = new List<T_PLSTRN_PROP_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            foreach (uint pKey in pKeys)
            {
                db.postAdapter.GetPLsif(pKey, plsif);
                // tLResult is used as the number of records, and the loop reads that many entries
                // from elemKeys and aPlstrnProperty; a result of zero skips this step key.
                int tLResult = db.postAdapter.GetPlstrnPropByEntityK(pKey, idKeys, elemKeys, aPlstrnProperty);
                
                if (tLResult != 0)
                {
                    T_PLSTRN_PROP_CS plstrnProperty;

                    for (int i = 0; i < tLResult; ++i)
                    {
                        plstrnProperty = aPlstrnProperty[i];
                        db.meshAdapter.GetElem(elemKeys[i], elem);

                        // Elements with any aInfoK entries belong to the high table, so they are
                        // skipped here.
                        if (elem.aInfoK.Count != 0)
                            continue;

                        // One point for each corner node plus one for the center. For example, 4
                        // corner nodes give nodeColCount 5: j = 0 is the center and j = 1 to 4 are
                        // aNodeK[0] to aNodeK[3].
                        int nodeColCount = elem.aNodeK.Count + 1;

                        for (int j = 0; j < nodeColCount; j++)
                        {
                            // Skips the center row or the node rows according to the flags
                            // selected above.
                            if ((j == 0 && !hasCenterFlag) ||
                                (j > 0 && !hasCornerFlag)) continue;
                            string nodeText = String.Empty;
                            if (j == 0)
                            {
                                nodeText = "Center";
                                // The center position is the plain mean of the corner coordinates.
                                // For example, corners at (0,0), (2,0), (2,2) and (0,2) give
                                // (1,1). If the element has no nodes, the sums are divided by zero
                                // and the result is NaN.
                                double x = 0, z = 0;
                                foreach (uint nodeK in elem.aNodeK)
                                {
                                    db.meshAdapter.GetNode(nodeK, node);
                                    x += node.x;
                                    z += node.z;
                                }
                                // The averaged position is written into the shared node object, so
                                // the AddRow call below reads node.x and node.z the same way in
                                // both branches.
                                node.x = x / elem.aNodeK.Count;
                                node.z = z / elem.aNodeK.Count;
                            }
                            else
                            {
                                db.meshAdapter.GetNode(elem.aNodeK[j - 1], node);
                                nodeText = elem.aNodeK[j - 1].ToString();
                            }

                            // Adds the element key, the point's x and z, its label, the step key,
                            // and the seven values in columns 0 to 6 of aValue row j.
                            AddRow(elemKeys[i], node.x, node.z, nodeText, pKey,
                                                plstrnProperty.aValue[j, 0],
                                                plstrnProperty.aValue[j, 1],
                                                plstrnProperty.aValue[j, 2],
                                                plstrnProperty.aValue[j, 3],
                                                plstrnProperty.aValue[j, 4],
                                                plstrnProperty.aValue[j, 5],
                                                plstrnProperty.aValue[j, 6]);
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// 데이터 테이블 컨트롤러
    /// </summary>
    public class PropertiesTableHighCtrl : PostInnerElemTableCtrl
    {
        public PropertiesTableHighCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
            : base(schema, table)
        {
        }

        /// <summary>
        /// 테이블 데이타 가져오기
        /// </summary>
        protected override void GetTableData()
        {
            uint zKey = ActiveDialog.SelectedPOKey;
            uint[] pKeys = ActiveDialog.SelectedPLKeys;
            uint[] uNodeFlag = ActiveDialog.SelectedNodeFlags;
            List<uint> idKeys = ActiveDialog.SelectedIDKeys;
            
            // Same flag rule as the low controller. Here the nodes flag also covers the aInfoK
            // points.
            bool hasCenterFlag = uNodeFlag.Contains(PostNodeColumnSchema.ID_NODE_FLAG_CENTER);
            bool hasCornerFlag = uNodeFlag.Contains(PostNodeColumnSchema.ID_NODE_FLAG_NODES);
            DBAdapter db = DBAdapter.GetDocPoint();
            List<uint> elemKeys = new List<uint>();
            List<T_PLSTRN_PROP_HO_CS> aPlstrnProperty = new List<T_PLSTRN_PROP_HO_CS>();
            T_PLSIF_CS plsif = new T_PLSIF_CS();
            T_ELEM_CS elem = new T_ELEM_CS();
            T_NODE_CS node = new T_NODE_CS();

            foreach (uint pKey in pKeys)
            {
                db.postAdapter.GetPLsif(pKey, plsif);
                int tLResult = db.postAdapter.GetPlstrnPropByEntityK(pKey, idKeys, elemKeys, aPlstrnProperty);
                
                if (tLResult != 0)
                {
                    T_PLSTRN_PROP_HO_CS plstrnProperty;

                    for (int i = 0; i < tLResult; ++i)
                    {
                        plstrnProperty = aPlstrnProperty[i];
                        db.meshAdapter.GetElem(elemKeys[i], elem);

                        // The high table takes only elements with at least one aInfoK entry; all
                        // other elements go to the low table.
                        if (elem.aInfoK.Count < 1)
                            continue;

                        int nodeColCount = elem.aNodeK.Count;
                        int infoColCount = elem.aInfoK.Count;
                        // For example, 4 corner nodes and 4 aInfoK points give colCount 9: j = 0
                        // is the center, j = 1 to 4 are the corner nodes and j = 5 to 8 are
                        // aInfoK[0] to aInfoK[3].
                        int colCount = nodeColCount + infoColCount + 1;

                        for (int j = 0; j < colCount; j++)
                        {
                            if ((j == 0 && !hasCenterFlag) ||
                                (j > 0 && !hasCornerFlag)) continue;
                            string nodeText = String.Empty;
                            if (j == 0)
                            {
                                nodeText = "Center";
                                double x = 0, z = 0;
                                foreach (uint nodeK in elem.aNodeK)
                                {
                                    db.meshAdapter.GetNode(nodeK, node);
                                    x += node.x;
                                    z += node.z;
                                }
                                // The center is averaged over the corner nodes in aNodeK only; the
                                // aInfoK points are not included.
                                node.x = x / elem.aNodeK.Count;
                                node.z = z / elem.aNodeK.Count;
                            }
                            else if(j <= nodeColCount)
                            {
                                db.meshAdapter.GetNode(elem.aNodeK[j - 1], node);
                                nodeText = elem.aNodeK[j - 1].ToString();
                            }
                            else
                            {
                                // The index j - nodeColCount - 1 maps j = 5 to aInfoK[0] when the
                                // element has 4 corner nodes.
                                db.meshAdapter.GetNode(elem.aInfoK[j - nodeColCount - 1], node);
                                nodeText = elem.aInfoK[j - nodeColCount - 1].ToString();
                            }

                            // Passes the same seven aValue columns as the low controller, taken
                            // from row j.
                            AddRow(elemKeys[i], node.x, node.z, nodeText, pKey,
                                                plstrnProperty.aValue[j, 0],
                                                plstrnProperty.aValue[j, 1],
                                                plstrnProperty.aValue[j, 2],
                                                plstrnProperty.aValue[j, 3],
                                                plstrnProperty.aValue[j, 4],
                                                plstrnProperty.aValue[j, 5],
                                                plstrnProperty.aValue[j, 6]);
                        }
                    }
                }
            }

        }
    }
}
