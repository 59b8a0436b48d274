/*
 * Fills the velocity post table: for each selected plot step it reads the step record, queries
 * velocity results for the selected IDs, looks up each result's node and adds one row per result.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;

using MAF.UI.Forms.Grid;

namespace GarbeRex
{
   public class VelocityTableCtrl : PostNodeTableCtrl
   {
      public VelocityTableCtrl(PostTableSchema schema, NORBEVIAGridPostComponent table)
         : base(schema, table)
      {
      }

      protected override void GetTableData()
      {
         uint currentPOKey = _activeDialog.SelectedPOKey;
         uint[] arrOfSelectedPSKey = _activeDialog.SelectedPLKeys;
         List<uint> lstSelectedID = _activeDialog.SelectedIDKeys;
         
         DBAdapter doc = DBAdapter.GetDocPoint();
         List<uint> foundNodeK = new List<uint>();//節点k用の配列
         List<T_VELO_CS> foundVeloCs = new List<T_VELO_CS>();
         T_PLSIF_CS foundPlsifCS = new T_PLSIF_CS();

         T_NODE_CS nodeCs = new T_NODE_CS();
         foreach (uint selectedPlotStepK in arrOfSelectedPSKey)
         {
            doc.postAdapter.GetPLsif(selectedPlotStepK, foundPlsifCS);
            // Rounded to eight decimals, e.g. 2.000000004 becomes 2, and written back into the
            // reused record before it goes into the rows.
            foundPlsifCS.dSetValue = Math.Round(foundPlsifCS.dSetValue, 8);

            // The loop reads foundNodeK and foundVeloCs from index 0 up to this count, so both
            // must line up index for index for this step.
            int FoundCountofLink = doc.postAdapter.GetVeloByEntityK(selectedPlotStepK, lstSelectedID, foundNodeK, foundVeloCs);
            if (FoundCountofLink != 0)
            {
               for (int i = 0; i < FoundCountofLink; ++i)
               {
                  T_VELO_CS veloCs = foundVeloCs[i];

                  doc.meshAdapter.GetNode(foundNodeK[i], nodeCs);

                  // After node key, x, z, step key and step value come eight aValue entries, at
                  // indices 0, 2, 3, 5, 7, 9, 10 and 12; the other indices are not read.
                  AddRow(
                     foundNodeK[i],//節点番号
                     nodeCs.x,
                     nodeCs.z,
                     selectedPlotStepK,
                     foundPlsifCS.dSetValue,//時刻         
                     veloCs.aValue[0],
                     veloCs.aValue[2],
                     veloCs.aValue[3],
                     veloCs.aValue[5],
                     veloCs.aValue[7],
                     veloCs.aValue[9],
                     veloCs.aValue[10],
                     veloCs.aValue[12]
                     );
               }
            }
         }
      }
   }
}
