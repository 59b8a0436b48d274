/*
 * Text box that tracks a valid or invalid state and shows it by foreground color: ControlText when
 * valid, InvalidColor when invalid. ValidStateChanged is raised only on a real change of state.
 * With LeaveInvalidState off, validation cancels the focus change while the box is invalid and
 * shows a message through the overridable ShowValidatingErrorMessage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GTS2D_adp
{
	public class StateTextBox : TextBox
	{
		#region SubData
		public delegate void ValidStateChangedEventHandler(object sender, EventArgs e);
		#endregion

		#region Data

		private System.ComponentModel.IContainer components = null;

		private bool _isValidState = true;
		private Color _invalidColor = Color.Red;

		/// <summary>
		/// When false, Validating keeps focus in the box while it is invalid.
		/// </summary>
		private bool _bLeaveInvalidState = true;
		#endregion

		#region Event

		public event ValidStateChangedEventHandler ValidStateChanged;

		#endregion

		#region Property

		[System.ComponentModel.DefaultValue(true)]
		public bool IsValidState
		{
			get
			{
				return _isValidState;
			}
			set
			{
				// Setting the same value does nothing: there is no recolor and no event.
				if (_isValidState == value) return;
				_isValidState = value;

				PrivateValidStateChanged();
			}
		}

		public Color InvalidColor
		{
			get
			{
				return _invalidColor;
			}
			set
			{
				if (_invalidColor == value) return;
				_invalidColor = value;

				PrivateInvalidColorChanged();
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Focus잃을때 Invalid한 상태여도 Focus 바뀌도록 허용할 것인가")]
		public bool LeaveInvalidState
		{
			get
			{
				return _bLeaveInvalidState;
			}
			set
			{
				_bLeaveInvalidState = value;
			}
		}

		#endregion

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

		public StateTextBox()
		{
			InitializeComponent();
		}

		#region Implementation

		private void PrivateValidStateChanged()
		{
			// 설정
			if (IsValidState)
				ForeColor = SystemColors.ControlText;
			else
				ForeColor = InvalidColor;
			// 통지
			if (ValidStateChanged != null)
				ValidStateChanged(this, new EventArgs());
		}

		private void PrivateInvalidColorChanged()
		{
			// Recolors only while invalid; valid text keeps ControlText.
			if (!IsValidState)
				ForeColor = InvalidColor;
		}

		#endregion

		#region Virtual Method
		/// <summary>
		/// Overridable hook, called only when validation cancels a focus change.
		/// </summary>
		protected virtual void ShowValidatingErrorMessage()
		{
			MessageBox.Show(TM._LS("IDS_ADP_VALIDATING_ERR"), DBAdapter.GetProductName());
		}
		#endregion

		#region Overrided Method
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			base.OnValidating(e);
			// Both conditions are needed; with the default LeaveInvalidState of true, focus is
			// never blocked.
			if (!LeaveInvalidState && !IsValidState)
			{
				e.Cancel = true;
				ShowValidatingErrorMessage();
			}
		}
		#endregion
	}
}
