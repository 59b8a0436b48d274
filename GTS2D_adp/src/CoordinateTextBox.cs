/*
 * Keeps a pair of doubles, X and Z, and shows them as text such as "1.5, -2". Typed text is parsed
 * on every change. A good parse updates the values and raises CoordinateChanged. A failed parse
 * only marks the box invalid. A value change rebuilds the text from X and Z using Format, and
 * guard flags stop that rewrite from being parsed again. OnEnter takes a snapshot that Escape
 * restores. When focus leaves, RestoreLeave decides whether the text falls back to the last valid
 * coordinates.
 */
using System;
using System.Windows.Forms;

namespace GTS2D_adp
{
	public class CoordinateTextBox : StateTextBox
	{
		#region SubData
		public delegate void CoordinateChangedEventHandler(object sender, EventArgs e);
		#endregion

		#region Data

		/// <summary>
		/// The last coordinates that parsed or were set; the text is always rebuilt from these,
		/// never from what was typed.
		/// </summary>
		private double _x = 0.0;
		private double _z = 0.0;

		/// <summary>
		/// Snapshot taken in OnEnter; Escape puts it back.
		/// </summary>
		private double _old_x = 0.0;
		private double _old_z = 0.0;

		private bool _bData2Ctrl = false;	// Data to Control여부

		private string _strFormat = "G8";
		/// <summary>
		/// Cleared while OnTextChanged runs, so a good parse of typed text does not overwrite the
		/// text the user is still editing.
		/// </summary>
		private bool _bNeedTextUpdate = true;

		private bool _bRestoreLeave = true;
		#endregion

		#region Event

		public event CoordinateChangedEventHandler CoordinateChanged;

		#endregion

		#region Property

		public CoordinateTextBox()
		{
			this.TextAlign = HorizontalAlignment.Right;
		}

		public double X
		{
			get
			{
				return _x;
			}
		}

		public double Z
		{
			get
			{
				return _z;
			}
		}

		[System.ComponentModel.DefaultValue("G8")]
		public string Format
		{
			get
			{
				return _strFormat;
			}
			set
			{
				_strFormat = value;
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Focus잃을때 마지막으로 Validate 했던 값으로 Text를 Update 할 것인가")]
		public bool RestoreLeave
		{
			get
			{
				return _bRestoreLeave;
			}
			set
			{
				if (_bRestoreLeave == value) return;
				_bRestoreLeave = value;
			}
		}

		#endregion

		#region Implementation

		public void SetCoordinate(double x, double z)
		{
			// Equal values still reset validity and rebuild the text, for example after an invalid
			// edit is reverted, but raise no CoordinateChanged.
			if (X == x && Z == z)
			{
				PrivateCoordinateChanged(false);
				return;
			}

			_x = x;
			_z = z;

			PrivateCoordinateChanged(true);
		}

		private void Data2Ctrl()
		{
			try
			{
				// With the flag set, the OnTextChanged raised by the assignment returns from
				// Ctrl2Data without parsing again.
				_bData2Ctrl = true;
				// With Format "G8", X 1.5 and Z -2 this gives "1.5, -2".
				Text = string.Format("{0:" + Format + "}, {1:" + Format + "}", X, Z);
			}
			finally
			{
				_bData2Ctrl = false;
			}
		}

		private void Ctrl2Data()
		{
			if (_bData2Ctrl)
				return;

			double x = 0.0;
			double z = 0.0;
			// 파싱실패
			if (!ParseText(Text, out x, out z))
			{
				IsValidState = false;
				return;
			}
			// 이제 문자열을 숫자 해석 가능
			SetCoordinate(x, z);
		}

		#endregion

		#region Overrided Method

		protected override void ShowValidatingErrorMessage()
		{
			double x, z;
			// Only text that fails to parse gets the parse message; text that parses falls back to
			// the base message.
			if (!ParseText(Text, out x, out z))
			{
				MessageBox.Show(TM._LS("IDS_ADP_PARSE_ERR"), DBAdapter.GetProductName());
				return;
			}

			base.ShowValidatingErrorMessage();
		}

		private static bool ParseText(string str, out double x, out double z)
		{
			x = 0.0;
			z = 0.0;

			string strValues = str.Trim();

			// Exactly one comma is required: "1.5, -2" splits into "1.5" and " -2", while "1,5, 2"
			// gives three parts and fails.
			string[] strSep = strValues.Split(new char[] { ',' });
			if (strSep.Length != 2)
				return false;

			if (!double.TryParse(strSep[0], out x))
				return false;

			if (!double.TryParse(strSep[1], out z))
				return false;

			return true;
		}

		private void PrivateCoordinateChanged(bool bNotify)
		{
			IsValidState = true;

			if (_bNeedTextUpdate)
				Data2Ctrl();

			if (bNotify && CoordinateChanged != null)
				CoordinateChanged(this, new EventArgs());
		}

		#endregion

		#region Overided Method
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Data2Ctrl();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			_bNeedTextUpdate = false;
			try
			{
				Ctrl2Data();
			}
			finally
			{
				_bNeedTextUpdate = true;
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			SelectAll();
			// Backup Value
			_old_x = X;
			_old_z = Z;
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// With RestoreLeave set, the base check is skipped, so invalid text never blocks
			// leaving; OnValidated then restores the last good value.
			if (!RestoreLeave)
				base.OnValidating(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			// If RestoreLeave is off and the text is invalid, the text is left as typed and stays
			// invalid.
			if (RestoreLeave || IsValidState)
			{
				IsValidState = true;
				Data2Ctrl();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// If the snapshot equals the current values, the text is rebuilt but no
			// CoordinateChanged is raised.
			if (e.KeyCode == Keys.Escape)
				SetCoordinate(_old_x, _old_z);
		}
		#endregion
	}
}
