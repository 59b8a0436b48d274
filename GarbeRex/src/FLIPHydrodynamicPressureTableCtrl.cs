/*
 * Fills the hydrodynamic pressure post table: for each selected plot step it reads the step
 * record, queries pressure results for the selected IDs at that step, looks up each result's node
 * and adds one row per result.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

using MAF.UI.Forms.Grid;

namespace GarbeRex
{
   public class FLIPHydrodynamicPressureTableCtrl : PostElemTableCtrl
   {
      public FLIPHydrodynamicPressureTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
         : base(schema, table)
      {
      }
      protected override void GetTableData()
      {
         uint currentPOKey = ActiveDialog.SelectedPOKey;
         uint[] arrOfSelectedPSKey = ActiveDialog.SelectedPLKeys;
         List<uint> lstSelectedID = ActiveDialog.SelectedIDKeys;
         
         DBAdapter doc = DBAdapter.GetDocPoint();
         List<uint> foundNodeK = new List<uint>();
         List<T_FLIP_HPRES_CS> foundHpresCs = new List<T_FLIP_HPRES_CS>();
         T_PLSIF_CS foundPlsifCS = new T_PLSIF_CS();

         T_NODE_CS nodeCs = new T_NODE_CS();
         foreach (uint selectedPlotStepK in arrOfSelectedPSKey)
         {
            doc.postAdapter.GetPLsif(selectedPlotStepK, foundPlsifCS);
            // Rounded to eight decimals before use, e.g. 0.123456789 becomes 0.12345679.
            foundPlsifCS.dSetValue = Math.Round(foundPlsifCS.dSetValue, 8);

            // The loop reads foundNodeK and foundHpresCs from index 0 up to this count, so the two
            // lists must line up index for index for this step.
            int FoundCountofLink = doc.postAdapter.GetFlipHpresByEntityK(selectedPlotStepK, lstSelectedID, foundNodeK, foundHpresCs);
            if (FoundCountofLink != 0)
            {
               for (int i = 0; i < FoundCountofLink; ++i)
               {
                  T_FLIP_HPRES_CS hpresCs = foundHpresCs[i];

                  doc.meshAdapter.GetNode(foundNodeK[i], nodeCs);

                  // Row values are the node key, node x and z, the step key, the rounded step
                  // value and the first aValue entry.
                  AddRow(
                     foundNodeK[i],
                     nodeCs.x,
                     nodeCs.z,
                     selectedPlotStepK,
                     foundPlsifCS.dSetValue,
                     hpresCs.aValue[0]
                     );
               }
            }
         }
      }
   }
}
