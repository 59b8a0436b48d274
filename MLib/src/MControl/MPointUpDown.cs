/*
 * Spin box that edits a float point size followed by a unit suffix, built on a DomainUpDown
 * holding three blank items. Item 1 is the resting position. An arrow press moves the selection to
 * item 0 or 2, the handler snaps Point to the step grid, and the selection is returned to item 1.
 * Typed text leaves no item selected and is parsed back into Point. Every change to Point goes
 * through a setter that clamps the value to the range, rewrites the text and raises PointChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MLib.MControl
{
    public class MPointUpDown : DomainUpDown
    {
        private System.ComponentModel.IContainer components = null;

        private float m_fStep = 0.25f;
        private float m_fPoint = 1;
        private float m_fMinPoint = 0;
        private float m_fMaxPoint = 1000;
        private string m_strUnit = "pt";
        /// <summary>
        /// Set while UpdateText writes Text, so OnTextChanged does not parse the control's own
        /// output.
        /// </summary>
        private bool m_bIgnoreTextChanged = false;
        /// <summary>
        /// Cleared by ParseText while it assigns Point, so the text the user is typing is not
        /// replaced mid-edit.
        /// </summary>
        private bool m_bUpdateText = true;

        public delegate void PointChangedDelegate(object sender, EventArgs e);
        public event PointChangedDelegate PointChanged;

        public MPointUpDown()
        {
            InitializeComponent();

            this.Items.Add(string.Empty);
            this.Items.Add(string.Empty);
            this.Items.Add(string.Empty);
            // Index 1 is the neutral item; an arrow press is detected as a move away from it.
            this.SelectedIndex = 1;

            this.SelectedItemChanged += new EventHandler(PointUpDown_SelectedItemChanged);
        }

        ~MPointUpDown()
        {
            this.SelectedItemChanged -= new EventHandler(PointUpDown_SelectedItemChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        private void UpdateText()
        {
            m_bIgnoreTextChanged = true;
            // Produces text such as "12.5 pt" from Point and the unit string.
            this.Text = string.Format("{0} {1}", Point.ToString(), m_strUnit);
            m_bIgnoreTextChanged = false;
        }
        private void ParseText()
        {
            string strValue = this.Text.Trim().ToLower();
            // Unit matching ignores case: " 12.5 PT" is trimmed and lowered to "12.5 pt", which
            // becomes "12.5 ". float.TryParse accepts that trailing space and returns 12.5.
            if (strValue.EndsWith(m_strUnit.ToLower()))
            {
                strValue = strValue.Substring(0, strValue.Length - m_strUnit.Length);
            }

            float fValue;
            // Text that does not parse leaves Point unchanged; the text is rewritten when focus is
            // lost.
            if (float.TryParse(strValue, out fValue))
            {
                m_bUpdateText = false;
                Point = fValue;
                m_bUpdateText = true;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            UpdateText();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Restores the canonical "value unit" text after typing, because ParseText held back
            // the rewrite.
            UpdateText();
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (m_bIgnoreTextChanged)
            {
                return;
            }

            // Text changes caused by returning the selection to the neutral item are not parsed.
            if (this.SelectedIndex == 1)
            {
                return;
            }

            // No selected item means the text was typed, so it is parsed.
            if (this.SelectedIndex == -1)
            {
                ParseText();
            }
        }

        private void PointUpDown_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.SelectedIndex == 1)
            {
                return;
            }

            // 上下矢印が押された
            if (this.SelectedIndex > -1)
            {
                // Snaps Point down to the step grid. With step 0.25 and Point 1.1, nCount is 4 and
                // fCalcPoint is 1.0, so up gives 1.25 and down gives 1.0. With Point 1.0 the
                // values are the same, so down subtracts a step and gives 0.75.
                int nCount = (int)(Point / m_fStep);
                float fCalcPoint = nCount * m_fStep;
                bool bSame = (fCalcPoint == Point);
                
                if (this.SelectedIndex == 0)
                {
                    // 増加
                    fCalcPoint += m_fStep;
                }
                else if (this.SelectedIndex == 2)
                {
                    // 減少
                    fCalcPoint = bSame ? fCalcPoint - m_fStep : fCalcPoint;
                }
                else
                {
                    return;
                }
                // Reset before assigning Point; the SelectedItemChanged this raises sees index 1
                // and returns.
                this.SelectedIndex = 1;
                Point = fCalcPoint;
            }
        }

        public float Step
        {
            get { return m_fStep; }
            // Used as both the grid size and the divisor in arrow handling.
            set { m_fStep = value; }
        }
        public float Point
        {
            get { return m_fPoint; }
            set
            {
                // Assigning the current value rewrites no text and raises no PointChanged.
                if (m_fPoint == value)
                {
                    return;
                }
                
                // With the default range of 0 to 1000, 1200 becomes 1000 and -3 becomes 0.
                if (value < m_fMinPoint)
                {
                    value = m_fMinPoint;
                }
                if (value > m_fMaxPoint)
                {
                    value = m_fMaxPoint;
                }

                m_fPoint = value;
                if (m_bUpdateText)
                {
                    UpdateText();
                }

                // Raised after the text has been updated, so handlers see matching Text and Point.
                if (PointChanged != null)
                {
                    PointChanged(this, new EventArgs());
                }
            }
        }
        public float MinPoint
        {
            get { return m_fMinPoint; }
            // Changing a bound does not re-clamp the current Point; only the next assignment is
            // clamped.
            set { m_fMinPoint = value; }
        }
        public float MaxPoint
        {
            get { return m_fMaxPoint; }
            set { m_fMaxPoint = value; }
        }
        public string UnitString
        {
            get { return m_strUnit; }
            set { m_strUnit = value; }
        }
    }
}
