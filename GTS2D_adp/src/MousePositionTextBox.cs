/*
 * A text box that shows the mouse position in the CAD or post view as two invariant-culture
 * numbers, and can require that typed text parse back to such a pair. The constructor hooks
 * MouseMove on the view forms found through the document adapter, and Dispose unhooks them. Each
 * move writes the formatted position. OnValidating uses GetPosition when ValidatingText is on.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace GTS2D_adp {
	public class MousePositionTextBox : TextBox {
		private bool m_bValidatingText;
		public bool ValidatingText {
			get { return m_bValidatingText; }
			set { m_bValidatingText = value; }
		}

		public MousePositionTextBox() {
			// Hooks are made only at run time, not in the designer.
			if(!this.DesignMode) {
				DBAdapter docAdapter = DBAdapter.GetDocPoint();
				if(docAdapter != null
					&&	docAdapter.CtrlManager != null
					&&	docAdapter.CtrlManager.FormMain != null) {
					Form CadViewForm = docAdapter.CtrlManager.FormMain.GetCadViewForm();
					CadViewForm.MouseMove += new MouseEventHandler(CadViewForm_MouseMove);
					Form PostViewForm = docAdapter.CtrlManager.FormMain.GetPostViewForm();
					if(PostViewForm != null) {
						PostViewForm.MouseMove += new MouseEventHandler(PostViewForm_MouseMove);
					}
				}
			}
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);

			DBAdapter adp = DBAdapter.GetDocPoint();
			if(adp == null || adp.CtrlManager == null || adp.CtrlManager.FormMain == null) {
				return;
			}
			Form CadViewForm = adp.CtrlManager.FormMain.GetCadViewForm();
			// Removing a new delegate with the same target and method detaches the one added in
			// the constructor.
			CadViewForm.MouseMove -= new MouseEventHandler(CadViewForm_MouseMove);
			Form PostViewForm = adp.CtrlManager.FormMain.GetPostViewForm();
			if(PostViewForm != null) {
				PostViewForm.MouseMove -= new MouseEventHandler(PostViewForm_MouseMove);
			}
		}

		private void SetPosition(double x, double z) {
			// Invariant formatting, so the decimal separator never clashes with the comma between
			// the coordinates.
			this.Text = (string.Format(CultureInfo.InvariantCulture, "{0:F4},{1:F4}", x, z));
		}

		public bool GetPosition(out double x, out double z) {
			x = 0; z = 0;
			string s = this.Text.Trim();
			// Exactly two comma-separated parts are required. "1.5,2" gives 1.5 and 2, while "1.5"
			// or "1,2,3" fails with both outputs left at zero.
			string[] arr = s.Split(new char[] { ',' });
			if(arr.Length != 2) {
				return false;
			}
			if(!double.TryParse(arr[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)) {
				return false;
			}
			if(!double.TryParse(arr[1], NumberStyles.Float, CultureInfo.InvariantCulture, out z)) {
				return false;
			}
			return true;
		}

		private void CadViewForm_MouseMove(object sender, MouseEventArgs e) {
			DBAdapter adp = DBAdapter.GetDocPoint();
			if(!adp.isConnectDB()) {
				return;
			}

			double x = 0, y = 0, z = 0;
			adp.mainAdapter.GetCurMousePos_Real(ref x, ref y, ref z);
			// The CAD view reports the plane as x and y, and y is shown in the second slot.
			SetPosition(x, y);
		}

		private void PostViewForm_MouseMove(object sender, MouseEventArgs e) {
			DBAdapter adp = DBAdapter.GetDocPoint();
			if(!adp.isConnectDB()) {
				return;
			}
			double x = 0, y = 0, z = 0;
			adp.postViewAdapter.GetMouseRealCoordinate(ref x, ref y, ref z);
			// The post view uses x and z for the same two slots.
			SetPosition(x, z);
		}

		protected override void OnValidating(CancelEventArgs e) {
			base.OnValidating(e);
			if(!m_bValidatingText) {
				return;
			}
			double x, z;
			// Cancelling keeps focus in the box until the text parses as two numbers.
			e.Cancel = !GetPosition(out x, out z);
		}
	}
}
