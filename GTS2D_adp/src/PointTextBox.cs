/*
 * Coordinate box that also takes its value from points picked in the view. Entering the box turns
 * on PointMode, highlights the background and starts a point command. Leaving it cancels the
 * command. While PointMode is on, picked points from the ViewCtrl singleton are converted out of
 * CAD length units and set as the coordinates. If the CAD mode ends, the point command is started
 * again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GTS2D_adp
{
	public class PointTextBox : CoordinateTextBox
	{
		#region SubData
		public delegate void PointModeChangedEventHandler(object sender, EventArgs e);
		#endregion

		#region Data
		private Color _focusedColor = Color.PaleGreen;
		/// <summary>
		/// Set on enter and cleared on leave; picked points and CAD-mode restarts are handled only
		/// while it is true.
		/// </summary>
		private bool _bPointMode = false;
		#endregion

		#region Event

		public event PointModeChangedEventHandler PointModeChanged;

		#endregion

		#region Property

		public Color FocusedColor
		{
			get
			{
				return _focusedColor;
			}
			set
			{
				if (_focusedColor == value) return;
				_focusedColor = value;

				PrivateFocusedColorChanged();
			}
		}

		public bool PointMode
		{
			get
			{
				return _bPointMode;
			}
			private set
			{
				if (_bPointMode == value) return;
				_bPointMode = value;

				PrivatePointModeChanged();

			}
		}

		#endregion

		#region Implementation

		private void PrivateFocusedColorChanged()
		{
			// The new color is applied at once only while in point mode; otherwise it takes effect
			// on the next OnEnter.
			if (PointMode) this.BackColor = FocusedColor;
		}

		private void PrivatePointModeChanged()
		{
			if (PointModeChanged != null)
				PointModeChanged(this, new EventArgs());
		}
		#endregion

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ViewCtrl viewCtrl = ViewCtrl.Instance;
			// The handlers stay subscribed for the handle's lifetime; the matching removals below
			// use delegates that compare equal.
			viewCtrl.CadModeEnded += new ViewCtrl.DelegateCadModeEnded(OnCadModeEnded);
			viewCtrl.GetPoints += new ViewCtrl.DelegateGetPoints(OnGetPoints);
		}
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			ViewCtrl viewCtrl = ViewCtrl.Instance;
			viewCtrl.CadModeEnded -= new ViewCtrl.DelegateCadModeEnded(OnCadModeEnded);
			viewCtrl.GetPoints -= new ViewCtrl.DelegateGetPoints(OnGetPoints);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);


			PointMode = true;
			BackColor = FocusedColor;

			DBAdapter docPoint = DBAdapter.GetDocPoint();
			// The current CAD mode is cancelled before the point command starts, so the two never
			// run together.
			docPoint.CtrlManager.FormMain.CancelCadMode();
			docPoint.CtrlManager.FormMain.ExecuteCommand("1POINT");
		}

		protected override void OnLeave(EventArgs e)
		{
			PointMode = false;
			BackColor = SystemColors.Window;

			DBAdapter docPoint = DBAdapter.GetDocPoint();
			docPoint.CtrlManager.FormMain.CancelCadMode();
			base.OnLeave(e);
		}

		private void OnGetPoints(double[] aValueType)
		{
			if (!PointMode) return;
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			// Picked values arrive in CAD length units and are converted first. SetCoordinate
			// raises CoordinateChanged only when the values differ.
			double x = docPoint.mainAdapter.ConvertUnitLengthCADOut(aValueType[0]);
			double z = docPoint.mainAdapter.ConvertUnitLengthCADOut(aValueType[1]);
			SetCoordinate(x, z);
		}

		private void OnCadModeEnded()
		{
			if (!PointMode) return;
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			// Restarts the point command, so picking stays possible while the box keeps focus.
			docPoint.CtrlManager.FormMain.ExecuteCommand("1POINT");
		}
	}
}
