/*
 * Fills the 1D interface seepage result tables, with a parent tab control over low-order and
 * high-order element tabs. Each inner control reads the selected plsif keys, ID keys and node
 * flags from ActiveDialog. For each key it fetches parallel lists of element keys and seepage
 * records, then adds one row per data point with node coordinates, a node key as the location and
 * three values. Low keeps only elements with no aInfoK entries and High only those with at least
 * one, so an element fits only one of the two tabs.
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
  /// Interface1DSeepageTableCtrl
  /// </summary>
  public class Interface1DSeepageTableCtrl : PostParentElemTableCtrl
  {
    /// <summary>
    /// constructor
    /// </summary>
    public Interface1DSeepageTableCtrl(PostTableSchema schema, TabControlEx tabControl)
      : base(schema, tabControl)
    {
    }
  }

  /// <summary>
  /// Interface1DSeepageTableLowCtrl
  /// </summary>
  public class Interface1DSeepageTableLowCtrl : PostInnerElemTableCtrl
  {
    /// <summary>
    /// constructor
    /// </summary>
    public Interface1DSeepageTableLowCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
      : base(schema, table)
    {
    }

    protected override void GetTableData()
    {
      uint poKey = ActiveDialog.SelectedPOKey;
      uint[] plKeys = ActiveDialog.SelectedPLKeys;
      uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
      List<uint> idKeys = ActiveDialog.SelectedIDKeys;

      // Node flag 1 selects nodal rows. Without it the records are still fetched, but no rows are
      // added.
      bool bNode = nodeFlags.Contains(1u);

      DBAdapter db = DBAdapter.GetDocPoint();

      List<uint> aElemK = new List<uint>();
      List<T_INTF1D_SEPG_CS> aData
        = new List<T_INTF1D_SEPG_CS>();

      T_PLSIF_CS plsif = new T_PLSIF_CS();
      T_ELEM_CS elem = new T_ELEM_CS();
      T_NODE_CS node = new T_NODE_CS();

      foreach (uint plsifK in plKeys)
      {
        db.postAdapter.GetPLsif(plsifK, plsif);

        // aElemK and aData are indexed together: entry i of each describes the same element for i
        // below resCount.
        int resCount = db.postAdapter.GetIntf1dSepgByEntityK(plsifK, idKeys, aElemK, aData);
        if (0 >= resCount)
          continue;

        // Each record has nDataCount points, and point j uses aNodeK[j], so an element needs at
        // least that many node keys.
        int count = T_INTF1D_SEPG_CS.nDataCount;
        for (int i = 0; i < resCount; ++i)
        {
          T_INTF1D_SEPG_CS data = aData[i];

          db.meshAdapter.GetElem(aElemK[i], elem);
          // Elements that have info keys are left to the High table.
          if (0 < elem.aInfoK.Count)
            continue;

          for (int j = 0; j < count; ++j)
          {
            if (bNode)
            {
              string loc = string.Empty;
              db.meshAdapter.GetNode(elem.aNodeK[j], node);
              loc = elem.aNodeK[j].ToString();

              // Each row holds the element key, the node's x and z, the node key as text, the
              // plsif key, and columns 0 to 2 of point j's values.
              AddRow(aElemK[i], node.x, node.z, loc, 
                plsifK, data.aValue[j, 0], data.aValue[j, 1], data.aValue[j, 2]);
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Interface1DSeepageTableHighCtrl
  /// </summary>
  public class Interface1DSeepageTableHighCtrl : PostInnerElemTableCtrl
  {
    /// <summary>
    /// constructor
    /// </summary>
    public Interface1DSeepageTableHighCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
      : base(schema, table)
    {
    }

    protected override void GetTableData()
    {
      uint poKey = ActiveDialog.SelectedPOKey;
      uint[] plKeys = ActiveDialog.SelectedPLKeys;
      uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
      List<uint> idKeys = ActiveDialog.SelectedIDKeys;

      bool bNode = nodeFlags.Contains(1u);

      DBAdapter db = DBAdapter.GetDocPoint();

      List<uint> aElemK = new List<uint>();
      List<T_INTF1D_SEPG_HO_CS> aData
        = new List<T_INTF1D_SEPG_HO_CS>();

      T_PLSIF_CS plsif = new T_PLSIF_CS();
      T_ELEM_CS elem = new T_ELEM_CS();
      T_NODE_CS node = new T_NODE_CS();

      foreach (uint plsifK in plKeys)
      {
        db.postAdapter.GetPLsif(plsifK, plsif);

        int resCount = db.postAdapter.GetIntf1dSepgByEntityK(plsifK, idKeys, aElemK, aData);
        if (0 >= resCount)
          continue;

        int count = T_INTF1D_SEPG_HO_CS.nDataCount;
        // The first two points are the element's end nodes from aNodeK. Later points come from
        // aInfoK shifted back by two, so j = 2 reads aInfoK[0] and j = 3 reads aInfoK[1].
        int nodeCount = 2;
        for (int i = 0; i < resCount; ++i)
        {
          T_INTF1D_SEPG_HO_CS data = aData[i];

          db.meshAdapter.GetElem(aElemK[i], elem);
          // Only elements with at least one aInfoK entry are kept, which is the opposite test from
          // the Low table.
          if (1 > elem.aInfoK.Count)
            continue;

          for (int j = 0; j < count; ++j)
          {
            if (bNode)
            {
              string loc = string.Empty;
              if (j < nodeCount)
              {
                db.meshAdapter.GetNode(elem.aNodeK[j], node);
                loc = elem.aNodeK[j].ToString();
              }
              else
              {
                db.meshAdapter.GetNode(elem.aInfoK[j-nodeCount], node);
                loc = elem.aInfoK[j - nodeCount].ToString();
              }

              AddRow(aElemK[i], node.x, node.z, loc, 
                plsifK, data.aValue[j, 0], data.aValue[j, 1], data.aValue[j, 2]);
            }
          }
        }
      }
    }
  }
}
