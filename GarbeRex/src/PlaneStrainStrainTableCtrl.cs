/*
 * Fills the low-order plane-strain strain result table. For each selected plsif key it reads the
 * set value rounded to 8 decimals and fetches per-element strain records. It skips elements that
 * have info keys, then adds a center row and/or one row per node, depending on node flags 0 and 1.
 * Each row carries the element key, coordinates, location, plsif key, set value and nine strain
 * values taken from fixed value columns.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using BCGSoft.Controls.TabStrip;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;

using GTS2D_adp;
using MAF.UI.Forms.Grid;

using gdbAdapter;

namespace GarbeRex
{
  /// <summary>
  /// PlaneStrainStrainTableCtrl
  /// </summary>
  public class PlaneStrainStrainTableCtrl : PostParentElemTableCtrl
  {
    /// <summary>
    /// constructor
    /// </summary>
    public PlaneStrainStrainTableCtrl(PostTableSchema schema, TabControlEx tabControl)
      : base(schema, tabControl)
    {
    }
  }
  
  /// <summary>
  /// PlaneStrainStrainTableLowCtrl
  /// </summary>
  public class PlaneStrainStrainTableLowCtrl : PostInnerElemTableCtrl
  {
    /// <summary>
    /// constructor
    /// </summary>
    public PlaneStrainStrainTableLowCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
      : base(schema, table)
    {
    }

    protected override void GetTableData()
    {
      uint poKey = ActiveDialog.SelectedPOKey;
      uint[] plKeys = ActiveDialog.SelectedPLKeys;
      uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
      List<uint> idKeys = ActiveDialog.SelectedIDKeys;

      // Flag 0 selects the center row and flag 1 selects the node rows. With both selected, each
      // element gives its center row followed by all its nodes.
      bool bCenter = nodeFlags.Contains(0u);
      bool bNode = nodeFlags.Contains(1u);

      DBAdapter db = DBAdapter.GetDocPoint();

      List<uint> aElemK = new List<uint>();
      List<T_PLSTRN_STRN_CS> aData
        = new List<T_PLSTRN_STRN_CS>();

      T_PLSIF_CS plsif = new T_PLSIF_CS();
      T_ELEM_CS elem = new T_ELEM_CS();
      T_NODE_CS node = new T_NODE_CS();

      foreach (uint plsifK in plKeys)
      {
        db.postAdapter.GetPLsif(plsifK, plsif);

        // Rounding to 8 decimals removes floating noise from the shown set value. For example,
        // 0.1000000000004 becomes 0.1.
        plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

        int resCount = db.postAdapter.GetPlstrnStrnByEntityK(plsifK, idKeys, aElemK, aData);
        if (0 >= resCount)
          continue;

        int count = T_PLSTRN_STRN_CS.nDataCount;
        for (int i = 0; i < resCount; ++i)
        {
          T_PLSTRN_STRN_CS data = aData[i];

          db.meshAdapter.GetElem(aElemK[i], elem);
          // Elements with info keys are skipped, so only elements without them appear here.
          if (0 < elem.aInfoK.Count)
            continue;

          // A 4-node element gives count 5: j = 0 is the center and j = 1 to 4 read aNodeK[0] to
          // aNodeK[3]. The value array must have at least that many rows.
          count = elem.aNodeK.Count + 1; // 1st row - center, next rows - nodes

          for (int j = 0; j < count; ++j)
          {
            if ((0 == j && bCenter) || (0 < j && bNode))
            {
              string loc = string.Empty;
              if (0 == j)
              {
                loc = "Center";

                // The center is the mean of the node coordinates. Nodes at x 0, 2, 2 and 0 give a
                // center x of 1. The node object only carries these coordinates into the row.
                double x = 0, z = 0;
                foreach (uint nodek in elem.aNodeK)
                {
                  db.meshAdapter.GetNode(nodek, node);
                  x += node.x;
                  z += node.z;
                }

                node.x = x / elem.aNodeK.Count;
                node.z = z / elem.aNodeK.Count;
              }
              else
              {
                db.meshAdapter.GetNode(elem.aNodeK[j - 1], node);
                loc = elem.aNodeK[j - 1].ToString();
              }

              // The strain values come from columns 0, 2 to 6 and 16 to 18 of point j. All other
              // columns are left out.
              AddRow(aElemK[i], node.x, node.z, loc, 
                plsifK, plsif.dSetValue,
                data.aValue[j, 0], data.aValue[j, 2], data.aValue[j, 3],
                data.aValue[j, 4], data.aValue[j, 5], data.aValue[j, 6],
                data.aValue[j, 16], data.aValue[j, 17], data.aValue[j, 18]);
            }
          }
        }
      }
    }
  }
}
