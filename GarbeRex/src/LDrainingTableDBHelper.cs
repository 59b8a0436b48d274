/*
 * Connects the Drnl records in the model database with the FE tab of the LDraining table. Reads go
 * through doc.bndrAdapter and feed rows into the tab picked in the constructor; adds, modifies and
 * deletes hand T_DRNL_CS records straight to the same adapter. The key-list and update methods
 * throw when the database is not connected, while the row and write methods return null or false
 * instead, so callers must handle both styles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_cmd;

namespace GarbeRex
{
   public class LDrainingTableDBHelper : PreTableDBHelper
   {
      private ITabbedTableCtrl _FETable;

      public LDrainingTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
         : base(tableCtrl,  aTabbedCtrl)
      {
         // The FE tab is taken by index LDrainingTableSchema.ID_FE, so aTabbedCtrl must be long
         // enough to contain it; UpdateTable writes into this tab.
         this._FETable = aTabbedCtrl[LDrainingTableSchema.ID_FE];
      }
      /// <summary>
      /// Fills the four base command fields with the Drnl command ids.
      /// </summary>
      protected override void InitializeD_CMD()
      {
         _D_CMD_ADD = D_CMD.DRNL_ADD;
         _D_CMD_MFD = D_CMD.DRNL_MFD;
         _D_CMD_MFS = D_CMD.DRNL_MFS;
         _D_CMD_DEL = D_CMD.DRNL_DEL;
      }
      protected override uint[] GetKeyList()
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            throw new Exception("DB is not connected");
         }

         uint[] aDrnlK;
         doc.bndrAdapter.GetDrnlKeyList(out aDrnlK);
         return aDrnlK;
      }
      protected override List<uint[]> GetSelectedKeyList()
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            throw new Exception("DB is not connected");
         }

         // Gathers the Drnl keys on each selected element into one array inside a one-item list;
         // elements holding keys {1,2} and {3} give [[1,2,3]].
         uint[] arrElemSelected = doc.SelectControl.GetCurSelectKeyArray(SelectType._ELEMENT);

         List<uint> lstDrnlSelected = new List<uint>();
         uint[] arrDrnlofElem;
         foreach (uint elemK in arrElemSelected)
         {
            doc.bndrAdapter.GetDrnlKeyListOnElem(elemK, 
                                                 out arrDrnlofElem);
            lstDrnlSelected.AddRange(arrDrnlofElem);
         }

         List<uint[]> result = new List<uint[]>(1);
         result.Add(lstDrnlSelected.ToArray());
         return result;
      }
      protected override void UpdateTable(uint key, DBHelperCMD cmd)
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            throw new Exception("DB is not connected");
         }

         T_DRNL_CS drnlDBData = new T_DRNL_CS();

         // A key the adapter cannot read is skipped silently, leaving the tab unchanged.
         if (!doc.bndrAdapter.GetDrnl(key, drnlDBData))
            return;

         this._FETable.Update(key, cmd, this._FETable.DBDataToDataRow(key, drnlDBData));
      }

      /// <summary>
      /// Builds the row with the table passed in, not the FE tab, and returns null when
      /// disconnected or when the key cannot be read.
      /// </summary>
      public override System.Data.DataRow GetDataRow(uint Key, ITabbedTableCtrl table)
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            return null;
         }

         T_DRNL_CS DBData = new T_DRNL_CS();
         if (!doc.bndrAdapter.GetDrnl(Key, DBData))
            return null;

         return table.DBDataToDataRow(Key, DBData);
      }

      public override bool AddDBDataToDB(ref uint Key, object DBData)
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            return false;
         }

         T_DRNL_CS drnlCS = DBData as T_DRNL_CS;
         if (drnlCS == null)
            return false;

         // The adapter writes the new key into Key; a record of any other type, or null, returns
         // false with no add call.
         bool bResult = doc.bndrAdapter.AddDrnl(drnlCS, out Key);
         return bResult;
      }
      public override bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata)
      {
         // Lengths must match, then every item is type-checked before anything is written, so one
         // wrong-typed item rejects the whole batch with no add call.
         if (aKey.Length != aDBdata.Length)
            return false;
         T_DRNL_CS[] acDrnl = new T_DRNL_CS[aDBdata.Length];
         for (int i = 0; i < aDBdata.Length; ++i)
         {
            acDrnl[i] = aDBdata[i] as T_DRNL_CS;
            if (acDrnl[i] == null)
               return false;
         }

         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            return false;
         }
         
         bool bResult = doc.bndrAdapter.AddDrnl(acDrnl, ref aKey);
         return bResult;
      }
      public override bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData)
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            return false;
         }

         T_DRNL_CS drnlCS = DBData as T_DRNL_CS;
         if (drnlCS == null)
            return false;

         bool bResult = doc.bndrAdapter.ModifyDrnl(Key, drnlCS);
         return bResult;
      }
      /// <summary>
      /// Same up-front type check as the batch add, so a wrong-typed item stops the call before
      /// ModifyDrnl.
      /// </summary>
      public override bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData)
      {
         T_DRNL_CS[] acDrnl = new T_DRNL_CS[aDBData.Length];
         for (int i = 0; i < aDBData.Length; ++i)
         {
            acDrnl[i] = aDBData[i] as T_DRNL_CS;
            if (acDrnl[i] == null)
               return false;
         }

         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            return false;
         }
         
         bool bResult = doc.bndrAdapter.ModifyDrnl(aKey, acDrnl);
         return bResult;
      }
      public override bool DelDBDataFromDB(uint Key)
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            return false;
         }
         
         bool bResult = doc.bndrAdapter.DelDrnl(Key);
         return bResult;
      }
      public override bool DelDBDataFromDB(uint[] aKey)
      {
         DBAdapter doc = DBAdapter.GetDocPoint();
         if (!doc.isConnectDB())
         {
            return false;
         }
         
         bool bResult = doc.bndrAdapter.DelDrnl(aKey);
         return bResult;
      }
   }
}
