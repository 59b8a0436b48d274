/*
 * Shows records from the dynamics adapter, one list item each. An item has an empty main text, the
 * name in sub item 1, the uint key in Tag, and starts checked. Initialize rebuilds all items.
 * UpdateBuffer applies buffered add, modify and delete commands when NotifyCtrl reports the
 * after-buffer hint during the handle's lifetime. The selection is saved by key before the update
 * and restored afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
	public class ThrdListView : ListView, DBUpdateConnector
	{
		#region Data
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Stays null when the control is constructed in design mode.
		/// </summary>
		private T_THRD_CS _data;	// 자주 쓰이는 Data이므로 _data에 두고 재활용
		#endregion

		#region UI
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

		public ThrdListView() : base()
		{
			InitializeComponent();
			if (DesignMode) return;
			_data = new T_THRD_CS();
		}

		public ThrdListView(System.ComponentModel.IContainer container)
			: base()
		{
			container.Add(this);
			InitializeComponent();
			if (DesignMode) return;
			_data = new T_THRD_CS();
		}

		~ThrdListView()
		{
		}

		public void Initialize()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();

			this.Items.Clear();
			uint[] pThrdKeyList;
			if (docPoint.dynaAdapter.GetThrdKeyList(out pThrdKeyList) > 0)
			{
				ListViewItem newItem;
				foreach (uint ulKey in pThrdKeyList)
					if (docPoint.dynaAdapter.GetThrd(ulKey, _data))
					{
						newItem = new ListViewItem();
						// The main item text stays empty and the name goes to sub item 1, which
						// the rename step addresses by index.
						newItem.SubItems.Add(_data.strName);
						// Every lookup casts Tag to uint, so items must carry a uint key like the
						// ones added here.
						newItem.Tag = ulKey;
						newItem.Checked = true;
						Items.Add(newItem);
					}
			}
		}

		public void UpdateBuffer()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			int nBufferSize = docPoint.NCurrentBufferSize;
			if (nBufferSize < 1) return;
			int listCmdSize = docPoint.UpdateCommand.Count;
			int listKeySize = docPoint.UpdateKey.Count;
			List<uint> selected = new List<uint>();
			// The selection is saved by key before the update, because items are added, renamed
			// and removed in place.
			foreach (ListViewItem item in SelectedItems)
				selected.Add((uint)item.Tag);


			string strText = this.Text;
			string strMaxWidthLabel = string.Empty;

			int nCMD;
			uint ulKey;
			bool bDataUpdated = false;

			#region Loop
			// UpdateCommand and UpdateKey are parallel lists; an entry is read at the same index
			// from each, up to NCurrentBufferSize.
			for (int i = 0; i < nBufferSize; ++i)
			{
				nCMD = docPoint.UpdateCommand[i];
				ulKey = (uint)docPoint.UpdateKey[i];
				if (nCMD == D_CMD.THRD_ADD)
				{
					if (docPoint.dynaAdapter.GetThrd(ulKey, _data))
					{
						ListViewItem newItem = new ListViewItem();
						newItem.SubItems.Add(_data.strName);
						newItem.Tag = ulKey;
						newItem.Checked = true;
						Items.Add(newItem);

						bDataUpdated = true;
					}
				}
				else if (nCMD == D_CMD.THRD_MFD)
				{
					if (docPoint.dynaAdapter.GetThrd(ulKey, _data))
					{
						// Every item whose Tag equals the key is renamed, not only the first.
						for (int j = 0; j < Items.Count; ++j)
							if ((uint)Items[j].Tag == ulKey)
								Items[j].SubItems[1].Text = _data.strName;
						bDataUpdated = true;
					}
				}
				else if (nCMD == D_CMD.THRD_DEL)
				{
					for (int j = 0; j < Items.Count; ++j)
						if ((uint)Items[j].Tag == ulKey)
							Items[j].Remove();
					bDataUpdated = true;
				}
			}
			#endregion

			// 데이터가 업데이트 되었으면 선택 상태를 복원하고 다시 그림
			if (bDataUpdated)
			{
				// For example, if the item with Tag 7 was selected and renamed by THRD_MFD, it is
				// selected again here.
				for (int z = 0; z < Items.Count; ++z)
					if(selected.Contains((uint)Items[z].Tag))
						Items[z].Selected = true;
				this.Refresh();
			}
		}

		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only the after-buffer hint triggers an update.
			if (lHint == D_UPDATE._BUFFER_AFTER)
				UpdateBuffer();
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			NotifyCtrl.connect(this);
		}
		protected override void OnHandleDestroyed(System.EventArgs e)
		{
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);
		}
		#endregion
	}
}
