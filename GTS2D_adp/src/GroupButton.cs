/*
 * Makes radio buttons exclusive across every button that shares a GroupControl, instead of across
 * buttons that share a parent. At run time a null GroupControl resolves to the owning form. A
 * static dictionary maps each group control to its buttons. Buttons join it on creation and leave
 * it on dispose, and change groups when GroupMode or GroupControl changes. Checking a button
 * unchecks every other button in its list. Each member also forwards the group control's
 * VisibleChanged as GroupControlVisibleChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GTS2D_adp
{
	public class GroupButton : RadioButton
	{
		#region SubData
		public delegate void GroupControlVisibleChangedEventHandler(object sender, EventArgs e);
		#endregion

		#region Data
		private bool groupMode = true;
		private Control groupControl;

		/// <summary>
		/// Shared by all GroupButton instances. An entry is created on the first add and removed
		/// when its last button leaves.
		/// </summary>
		private static Dictionary<Control, List<GroupButton>> dicGroupButtons = new Dictionary<Control, List<GroupButton>>();
		#endregion

		#region Event

		public event GroupControlVisibleChangedEventHandler GroupControlVisibleChanged;

		#endregion

		[System.ComponentModel.Description("RadioButton이 Parent가 같은 Button끼리 한 그룹으로 동작하듯이 GroupButton은 같은 GroupControl에 속한 Button끼리 한 그룹으로 동작한다. false로 두면 그냥 RadioButton처럼 동작한다.")]
		[System.ComponentModel.Category("Group")]
		public bool GroupMode
		{
			get
			{
				return groupMode;
			}
			set
			{
				if (groupMode == value) return;

				groupMode = value;
				// In design time only the flag is stored; membership is not touched.
				if (ProgramGlobal.InDesignTime)
					return;

				if (groupMode)
				{
					AddToGroup();
				}
				else
				{
					RemoveFromGroup();
				}
			}
		}

		[System.ComponentModel.Description("RadioButton이 Parent가 같은 Button끼리 한 그룹으로 동작하듯이 GroupButton은 같은 GroupControl에 속한 Button끼리 한 그룹으로 동작한다. null로 두면 해당 GroupButton을 소유한 Form이 GroupControl이 된다.")]
		[System.ComponentModel.Category("Group")]
		public Control GroupControl
		{
			get
			{
				// Designer에서는 Fomr을 확인하면 안된다.
				if (ProgramGlobal.InRunTime && groupControl == null)
					groupControl = FindForm();
				
				// A null group resolves to the owning form, which is then cached. The result can
				// still be null while the button has no form.
				return groupControl;
			}
			set
			{
				if (groupControl == value) return;

				Control lastControl = groupControl;
				groupControl = value;
				if (ProgramGlobal.InDesignTime)
					return;

				// Designer에서는 Fomr을 확인하면 안된다.
				if (groupControl == null)
					groupControl = FindForm();

				if (groupMode)
				{
					// Membership moves from the previous group to the newly resolved one; a
					// previous group of null is skipped by RemoveFromGroup.
					RemoveFromGroup(lastControl);
					AddToGroup();
				}
			}
		}

		#region Implementation
		private void AddToGroup(Control group)
		{
			if (group == null) return;
			if (!dicGroupButtons.ContainsKey(group))
				dicGroupButtons.Add(group, new List<GroupButton>());
			// Group에 'this'를 등록하여 Check기능을 수행하도록 한다.
			if (dicGroupButtons[group].Contains(this)) return;
			// The Contains check above makes repeated adds harmless, so the VisibleChanged handler
			// is attached once per membership.
			dicGroupButtons[group].Add(this);

			// Visible값이 바뀔때마다 PnlGroup이 Focus를 가지지 않으면 언체크상태로 만든다.
			GroupControl.VisibleChanged += new EventHandler(OnGroupVisibleChanged);
		}

		private void AddToGroup()
		{
			AddToGroup(GroupControl);
		}

		private void RemoveFromGroup(Control group)
		{
			if (group == null) return;
			if (!dicGroupButtons.ContainsKey(group)) return;
			if (!dicGroupButtons[group].Contains(this))  return;
			dicGroupButtons[group].Remove(this);

			// A new delegate for the same method and instance compares equal, so this detaches the
			// handler that AddToGroup attached.
			group.VisibleChanged -= new EventHandler(OnGroupVisibleChanged);

			if (dicGroupButtons[group].Count == 0)
				dicGroupButtons.Remove(group);
		}

		private void RemoveFromGroup()
		{
			RemoveFromGroup(GroupControl);
		}

		private void UncheckOtherButtons()
		{
			if (GroupControl == null) return;
			// Nothing to uncheck while the control has no entry, e.g. before any button of the
			// group is created.
			List<GroupButton> buttons;
			if (!dicGroupButtons.TryGetValue(GroupControl, out buttons)) return;
			// Unchecking the others raises their OnCheckedChanged, but because they are now
			// unchecked they do not recurse.
			foreach (GroupButton button in buttons)
				if (button != this)
					button.Checked = false;
		}

		public List<GroupButton> GetGroupButtonsInGroup()
		{
			// Returns a copy, so callers cannot change the shared list.
			List<GroupButton> ret = new List<GroupButton>();
			Control tem = GroupControl;
			if (tem != null && dicGroupButtons.ContainsKey(tem))
				ret.AddRange(dicGroupButtons[tem]);
			return ret;
		}
		#endregion

		#region Overrided Method

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (ProgramGlobal.InDesignTime)
				return;

			if (GroupMode)
			{
				AddToGroup();
				// A button that is already checked when created clears its peers here, because its
				// CheckedChanged fired before it joined the group.
				if(Checked)
					UncheckOtherButtons();
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (ProgramGlobal.InDesignTime)
				return;

			if (GroupMode)
			{
				// Without this, the static dictionary would keep holding disposed buttons.
				RemoveFromGroup();
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (ProgramGlobal.InDesignTime)
				return;

			// Group 모드인데 자신이 Checked 되어있으면...
			if (GroupMode && Checked)
			{
				UncheckOtherButtons();
			}
		}

		/// <summary>
		/// Forwards the group control's VisibleChanged, with the group control as sender.
		/// </summary>
		protected virtual void OnGroupVisibleChanged(object sender, EventArgs e)
		{
			// Event Call
			if (GroupControlVisibleChanged != null)
				GroupControlVisibleChanged(sender, e);
		}
		#endregion
	}
}
