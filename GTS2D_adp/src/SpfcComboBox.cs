/*
 * Drop-down list of SPFC entries keyed by uint, filled from the database adapter and kept in step
 * with later database edits. Initialize loads every key and name. Once the window handle exists,
 * the box is registered with NotifyCtrl, and each _BUFFER_AFTER notification runs UpdateBuffer to
 * apply add, modify and delete commands from the pending update buffer. One _data object is reused
 * as the buffer that GetSpfc fills for each key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MLib;
using gdbAdapter;

namespace GTS2D_adp
{
	//========================================================================
	/// <summary>
	/// <b>Purpose</b> :
	///		SPFC를 정의하기 위한 ComboBox
	/// </summary>
	//-------------------------------------------------------------------------
	public class SpfcComboBox : MComboBoxStrNData, DBUpdateConnector
	{
		private System.ComponentModel.IContainer components = null;
        private gdbAdapter.T_SPFC_CS _data;//DB에서 넘겨받을 데이터가 있는 구조체
        
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    
		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DropDownHeight = 200;
		}
		#endregion

		public SpfcComboBox()
		{

			InitializeComponent();

			if(DesignMode)
				return;

			_data = new T_SPFC_CS();
		}
		public SpfcComboBox(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();

			if(DesignMode)
				return;

			_data = new T_SPFC_CS();
		}

		~SpfcComboBox()
		{
		}

		public void Initialize()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			// Existing items are cleared first, so calling Initialize again reloads the list
			// rather than appending to it. Keys for which GetSpfc returns false are left out.
			ResetItem();
			DropDownStyle = ComboBoxStyle.DropDownList;

			uint[] sKey;

			if(dba.dynaAdapter.GetSpfcKeyList(out sKey) > 0)
			{
				foreach(uint key in sKey)
				{
					if( dba.dynaAdapter.GetSpfc(key, _data) == true )
					{
				    	AddItem(key, _data.strName);
					}
				}
			}

			DropDownStyle  = ComboBoxStyle.DropDownList;
			SetCurrentSelByKey(0);
		}

		public uint GetCurKey()
		{
			return GetCurSelKey();
		}
		
		public void UpdateBuffer()
		{
			DBAdapter dba = DBAdapter.GetDocPoint();

			// nCount indexes UpdateCommand and UpdateKey in parallel, so both must hold at least
			// nCount entries. An empty buffer returns at once with no refresh.
			int nCount = dba.NCurrentBufferSize;
			if(nCount < 1)
				return;

			int bCount = nCount;
			int kCount = dba.UpdateCommand.Count;
	
			int bCount2 = nCount;
			int kCount2 = dba.UpdateKey.Count;
	
			// Remembers the shown text so that the same entry can be reselected after
			// RefreshItems. If nothing was shown, the first added name becomes the target; for
			// example, empty text followed by adds of key 5 "A" and key 7 "B" reselects "A".
			string strPrevText = Text;
			string strDefText = String.Empty;

			int nUpdateCmd = 0;
			uint uKey = 0;
			bool bModified = false;

			for(int i=0; i<nCount; i++)
			{
				nUpdateCmd = dba.UpdateCommand[i];
				uKey = (uint)dba.UpdateKey[i];

				if(nUpdateCmd == D_CMD.SPFC_ADD)
				{
					if(dba.dynaAdapter.GetSpfc(uKey, _data) == true)
					{
						AddItem(uKey, _data.strName);
						strDefText = _data.strName.Length > strDefText.Length ? _data.strName : strDefText;
						if(strPrevText == String.Empty)
							strPrevText = _data.strName;

						bModified = true;
					}
				}
				else if(nUpdateCmd == D_CMD.SPFC_MFD)
				{
					if(dba.dynaAdapter.GetSpfc(uKey, _data) == true)
					{
						SetItemStrByKey(uKey, _data.strName);
						strDefText = _data.strName.Length > strDefText.Length ? _data.strName : strDefText;
						bModified = true;
					}
				}
				else if(nUpdateCmd == D_CMD.SPFC_DEL)
				{
					//샘플 화일용만 키 리포트가 요청됨.
					DelItemByKey(uKey);
					bModified = true;
				}
			}

			// Refresh and reselection happen only when at least one SPFC command was applied.
			// Commands of other types are skipped.
			if(bModified == true)
			{
				RefreshItems();
				SetCurrentSelByStr(strPrevText);
			}
		}

		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only the _BUFFER_AFTER hint triggers any work. nDBID, nCMD and bDirectDrawLabel are
			// ignored.
			if(lHint == D_UPDATE._BUFFER_AFTER)
			{
				UpdateBuffer();
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// The box connects here and disconnects in OnHandleDestroyed, so only boxes with a
			// live handle receive notifications.
			NotifyCtrl.connect(this);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);

			NotifyCtrl.disconnect(this);
		}
	}
	//================================================
}
