using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MLib
{
    /// <summary>
    /// Base of the program's dialogs and tool windows. Derived forms fill their controls in
    /// InitCtrls, move data into them with Data2Dlg and back with Dlg2Data (false when the input
    /// is not accepted). SetInitPos chooses where the form opens, NDlgType what kind of window it
    /// is, and FindFormByName finds an open form again by its Name.
    /// </summary>
    public class MFormBase : Form
    {
        private static readonly List<MFormBase> _openForms = new List<MFormBase>();
        private static readonly Dictionary<Type, Point> _lastLocations = new Dictionary<Type, Point>();

        private MFormBaseType _nDlgType = MFormBaseType.Modal;
        private MFormBaseInitPos _initPos = MFormBaseInitPos._DEFAULT;
        private Point _initPt = Point.Empty;
        private bool _bOffset = true;

        #region window kind
        /// <summary>
        /// Applies the window settings of the kind at once (designer code sets it after the other
        /// form properties); E_NDLG_CUSTOM changes nothing.
        /// </summary>
        public MFormBaseType NDlgType
        {
            get { return _nDlgType; }
            set
            {
                _nDlgType = value;
                switch (value)
                {
                    case MFormBaseType.Modal:
                        ShowInTaskbar = false;
                        MinimizeBox = false;
                        MaximizeBox = false;
                        break;
                    case MFormBaseType.Modeless:
                        ShowInTaskbar = false;
                        MinimizeBox = false;
                        break;
                    case MFormBaseType.FORM_RESIZING_MODE:
                        ShowInTaskbar = false;
                        FormBorderStyle = FormBorderStyle.Sizable;
                        MaximizeBox = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Escape closes the window (as Cancel when shown modally) unless the form has its own
        /// Cancel button or is of the custom kind.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape && CancelButton == null && _nDlgType != MFormBaseType.E_NDLG_CUSTOM)
            {
                if (Modal)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    Close();
                }
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region data exchange (overridden by the dialogs)
        public virtual void InitCtrls()
        {
        }

        public virtual void AlignCtrls()
        {
        }

        public virtual void Data2Dlg()
        {
        }

        public virtual bool Dlg2Data()
        {
            return true;
        }
        #endregion

        #region initial position
        public void SetInitPos(MFormBaseInitPos pos)
        {
            SetInitPos(pos, 0, 0, true);
        }

        public void SetInitPos(MFormBaseInitPos pos, int x, int y)
        {
            SetInitPos(pos, x, y, true);
        }

        /// <summary>
        /// Takes effect when the form loads. With bOffset, (x, y) shifts the position; without
        /// it, a non-zero (x, y) is the screen point the form's anchored corner goes to instead
        /// of the owner's. For example RIGHT_TOP, -4, 23, true puts the form in the owner's top
        /// right corner, 4 pixels further left and 23 lower; eLeftTop, 300, 200, false puts its
        /// top-left corner at screen point (300, 200). The form is kept on the screen.
        /// </summary>
        public void SetInitPos(MFormBaseInitPos pos, int x, int y, bool bOffset)
        {
            _initPos = pos;
            _initPt = new Point(x, y);
            _bOffset = bOffset;
            if (pos != MFormBaseInitPos._DEFAULT)
            {
                StartPosition = FormStartPosition.Manual;
            }
        }

        private void PlaceAtInitPos()
        {
            if (_initPos == MFormBaseInitPos._DEFAULT)
            {
                return;
            }
            Point location;
            if (_initPos == MFormBaseInitPos.Follow && _lastLocations.TryGetValue(GetType(), out location))
            {
                Location = KeepOnScreen(location);
                return;
            }

            Form owner = Owner;
            if (owner == null && Form.ActiveForm != this)
            {
                owner = Form.ActiveForm;
            }
            Rectangle outer = (owner != null) ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            Rectangle client = (owner != null) ? owner.RectangleToScreen(owner.ClientRectangle) : outer;

            // anchor: the point on the owner; handle: the matching point on this form.
            Point anchor;
            Point handle;
            switch (_initPos)
            {
                case MFormBaseInitPos.RIGHT_TOP:
                    anchor = new Point(client.Right, client.Top);
                    handle = new Point(Width, 0);
                    break;
                case MFormBaseInitPos.eLeftTop:
                    anchor = client.Location;
                    handle = Point.Empty;
                    break;
                case MFormBaseInitPos.RightMiddle:
                    anchor = new Point(outer.Right, outer.Top + outer.Height / 2);
                    handle = new Point(0, Height / 2);
                    break;
                case MFormBaseInitPos._BOTTOM_RIGHT:
                    anchor = new Point(client.Right, client.Bottom);
                    handle = new Point(Width, Height);
                    break;
                case MFormBaseInitPos.BottomCenter:
                    anchor = new Point(client.Left + client.Width / 2, client.Bottom);
                    handle = new Point(Width / 2, Height);
                    break;
                default:
                    anchor = new Point(outer.Left + outer.Width / 2, outer.Top + outer.Height / 2);
                    handle = new Point(Width / 2, Height / 2);
                    break;
            }
            if (_bOffset)
            {
                anchor.Offset(_initPt.X, _initPt.Y);
            }
            else if (_initPt != Point.Empty)
            {
                anchor = _initPt;
            }
            Location = KeepOnScreen(new Point(anchor.X - handle.X, anchor.Y - handle.Y));
        }

        private Point KeepOnScreen(Point location)
        {
            Rectangle area = Screen.FromPoint(location).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(location.X, area.Right - Width));
            int y = Math.Max(area.Top, Math.Min(location.Y, area.Bottom - Height));
            return new Point(x, y);
        }
        #endregion

        #region open forms
        /// <summary>
        /// The open (loaded and not yet closed) form with this Name, hidden ones included; null
        /// if there is none.
        /// </summary>
        public static MFormBase FindFormByName(string name)
        {
            foreach (MFormBase form in _openForms)
            {
                if (!form.IsDisposed && form.Name == name)
                {
                    return form;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the form's Load handlers first, so the position is worked out from the size they
        /// leave.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_nDlgType == MFormBaseType.FORM_RESIZING_MODE && MinimumSize.IsEmpty)
            {
                MinimumSize = Size;
            }
            PlaceAtInitPos();
            if (!_openForms.Contains(this))
            {
                _openForms.Add(this);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _openForms.Remove(this);
            if (WindowState == FormWindowState.Normal)
            {
                _lastLocations[GetType()] = Location;
            }
            base.OnFormClosed(e);
        }
        #endregion

        #region layout
        /// <summary>Suspends the layout of the form and of every control on it.</summary>
        public void SuspendLayoutAll()
        {
            SuspendLayoutTree(this);
        }

        /// <summary>Resumes what SuspendLayoutAll suspended, innermost controls first.</summary>
        public void ResumeLayoutAll(bool performLayout)
        {
            ResumeLayoutTree(this, performLayout);
        }

        private static void SuspendLayoutTree(Control control)
        {
            control.SuspendLayout();
            foreach (Control child in control.Controls)
            {
                SuspendLayoutTree(child);
            }
        }

        private static void ResumeLayoutTree(Control control, bool performLayout)
        {
            foreach (Control child in control.Controls)
            {
                ResumeLayoutTree(child, performLayout);
            }
            control.ResumeLayout(performLayout);
        }
        #endregion
    }
}
