/*
 * Lists load set names keyed by uint keys and fills itself from the load adapter when its handle
 * is created at run time. The edit text is then set to the name from GetNewLoadSet. The base class
 * colors that text as a new item when it matches no entry. Buffered add, modify and delete
 * commands arrive through NotifyCtrl as notifyUpdate with the after-buffer hint. They are applied
 * in order, and then the previously shown text is selected again.
 */
using System;
using MLib;
using gdbAdapter;

namespace GTS2D_adp
{
	public class LoadSetComboBox : MComboBoxStrNDataEx, DBUpdateConnector
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created in Initialize and reused as the GetLset output buffer; UpdateBuffer relies on
		/// Initialize having run first.
		/// </summary>
		private T_LSET_CS _lsetD;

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

		public LoadSetComboBox()
		{
			InitializeComponent();
		}

		public LoadSetComboBox(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();
		}

		~LoadSetComboBox()
		{
		}

		public void Initialize()
		{
			if (_lsetD == null)
				_lsetD = new T_LSET_CS();
			DBAdapter docPoint = DBAdapter.GetDocPoint();

			ResetItem();

			uint[] pLSetKeyList;
			int nResult = docPoint.loadAdapter.GetLsetKeyList(out pLSetKeyList);
			if (nResult < 1)
			{
				// Even with no load sets, the text is set to a new load set name, so the box never
				// starts blank.
				Text = docPoint.loadAdapter.GetNewLoadSet();
				return;
			}
			foreach (uint ulKey in pLSetKeyList)
				if (docPoint.loadAdapter.GetLset(ulKey, _lsetD))
					AddItem(ulKey, _lsetD.strName);
			Text = docPoint.loadAdapter.GetNewLoadSet();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			NotifyCtrl.connect(this);
			// Registration with NotifyCtrl happens in design time too; only the filling is limited
			// to run time.
			if (ProgramGlobal.InDesignTime) return;
			Initialize();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);
		}


		public void UpdateBuffer()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			int nBufferSize = docPoint.NCurrentBufferSize;
			if (nBufferSize < 1) return;
			int listCmdSize = docPoint.UpdateCommand.Count;
			int listKeySize = docPoint.UpdateKey.Count;
			int nCMD = 0;
			uint ulKey = 0;
			bool bDataUpdated = false;
			string strText = Text;
			string strMaxWidthLabel = string.Empty;
			for (int i = 0; i < nBufferSize; ++i)
			{
				nCMD = docPoint.UpdateCommand[i];
				// The key is read before the command is checked, so every buffer entry up to
				// NCurrentBufferSize needs a matching key.
				ulKey = (uint)docPoint.UpdateKey[i];
				if (nCMD == D_CMD.LSET_ADD)
				{
					if (docPoint.loadAdapter.GetLset(ulKey, _lsetD))
					{
						AddItem(ulKey, _lsetD.strName);
						strMaxWidthLabel = _lsetD.strName.Length > strMaxWidthLabel.Length ? _lsetD.strName : strMaxWidthLabel;
						bDataUpdated = true;
					}
				}
				else if (nCMD == D_CMD.LSET_MFD)
				{
					if (docPoint.loadAdapter.GetLset(ulKey, _lsetD))
					{
						SetItemStrByKey(ulKey, _lsetD.strName);
						strMaxWidthLabel = _lsetD.strName.Length > strMaxWidthLabel.Length ? _lsetD.strName : strMaxWidthLabel;
						bDataUpdated = true;
					}
				}
				else if (nCMD == D_CMD.LSET_DEL)
				{
					DelItemByKey(ulKey);
					bDataUpdated = true;
				}
			}
			if (bDataUpdated)
			{
				RefreshItems();
				// Selects by the text captured before the loop, which may be the new-load-set name
				// rather than an existing entry.
				SetCurrentSelByStr(strText);
			}
		}

		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only the after-buffer hint triggers work; other hints are ignored.
			if (lHint == D_UPDATE._BUFFER_AFTER)
				UpdateBuffer();
		}
	}
}
