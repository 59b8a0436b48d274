/*
 * Lists layer names keyed by their uint keys. Initialize rebuilds the whole list from the geometry
 * adapter. UpdateBuffer applies the document's buffered add, modify and delete commands one by
 * one. While the control has a handle, it is registered with NotifyCtrl, whose notifyUpdate runs
 * UpdateBuffer on the after-buffer hint. After any change the items are refreshed, and the entry
 * matching the text from before the update is selected again.
 */
using System;
using System.ComponentModel;
using gdbAdapter;
using MLib;

namespace GTS2D_adp
{
	public class LayrSetComboBox : MComboBoxStrNData, DBUpdateConnector
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Reused output buffer that GetLayr fills for each key; it stays null when the control is
		/// built in design mode.
		/// </summary>
		private T_LAYR_CS _layrD;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion

		public LayrSetComboBox()
		{
			InitializeComponent();
			if (DesignMode) return;
			_layrD = new T_LAYR_CS();
		}

		public LayrSetComboBox(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();
			if (DesignMode) return;
			_layrD = new T_LAYR_CS();
		}

		~LayrSetComboBox()
		{
			if (DesignMode) return;
		}

		public void Initialize()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();

			// The old entries are cleared first, so a second call rebuilds the list instead of
			// duplicating it. A key count below one leaves the list empty.
			ResetItem();

			uint[] pLSetKeyList;
			int nResult = docPoint.geomAdapter.GetLayrKeyList(out pLSetKeyList);
			if (nResult < 1) return;
			foreach (uint ulKey in pLSetKeyList)
				if (docPoint.geomAdapter.GetLayr(ulKey, _layrD))
					AddItem(ulKey, _layrD.strName);
		}

		public void UpdateBuffer()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			int nBufferSize = docPoint.NCurrentBufferSize;
			if (nBufferSize < 1) return;
			int listCmdSize = docPoint.UpdateCommand.Count;
			int listKeySize = docPoint.UpdateKey.Count;
			string strText = Text;
			string strMaxWidthLabel = string.Empty;
			uint ulKey = 0;
			bool bDataUpdated = false;
			int i;
			// UpdateCommand and UpdateKey are parallel lists. Only their first NCurrentBufferSize
			// entries are read, so both must hold at least that many.
			for (i = 0; i < nBufferSize; ++i)
			{
				int nCMD = docPoint.UpdateCommand[i];
				if (nCMD == D_CMD.LAYR_ADD)
				{
					ulKey = (uint)docPoint.UpdateKey[i];
					if (docPoint.geomAdapter.GetLayr(ulKey, _layrD))
					{
						AddItem((uint)docPoint.UpdateKey[i], _layrD.strName);
						strMaxWidthLabel = _layrD.strName.Length > strMaxWidthLabel.Length ? _layrD.strName : strMaxWidthLabel;
						bDataUpdated = true;
					}
				}
				else if (nCMD == D_CMD.LAYR_MFD)
				{
					ulKey = (uint)docPoint.UpdateKey[i];
					if (docPoint.geomAdapter.GetLayr(ulKey, _layrD))
					{
						SetItemStrByKey((uint)docPoint.UpdateKey[i], _layrD.strName);
						strMaxWidthLabel = _layrD.strName.Length > strMaxWidthLabel.Length ? _layrD.strName : strMaxWidthLabel;
						bDataUpdated = true;
					}
				}
				else if (nCMD == D_CMD.LAYR_DEL)
				{
					// Deletion uses only the key and does not read the layer record.
					DelItemByKey((uint)docPoint.UpdateKey[i]);
					bDataUpdated = true;
				}
			}
			if (bDataUpdated)
			{
				// Reselection uses the text saved before the loop, so a selected layer that was
				// renamed is looked up by its old name.
				RefreshItems();
				SetCurrentSelByStr(strText);
			}
		}



		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only the after-buffer hint does any work; all other hints are ignored.
			if (lHint == D_UPDATE._BUFFER_AFTER)
				UpdateBuffer();
		}
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Registration lasts from handle creation to handle destruction, so a recreated handle
			// registers again.
			NotifyCtrl.connect(this);
		}
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);
		}
		
	}
}
