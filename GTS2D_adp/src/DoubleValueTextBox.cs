/*
 * Edits a double through the text of a StateTextBox and keeps the text and Value in step in both
 * directions. Typing raises OnTextChanged, which parses the text into Value without rewriting it.
 * Setting Value in code reformats the text using Format, and two flags keep each direction from
 * echoing back into the other. Every Value change re-tests the value against the range options and
 * sets IsValidState, and the validating error message names the first range that fails. Escape
 * restores the value held when the control was entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MCommon.errMessage;

namespace GTS2D_adp
{
    public class DoubleValueTextBox : StateTextBox
    {
        public delegate void ValueChangedEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised after every Value assignment, including one that assigns the value already held,
        /// and so also after each parsed edit.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Range tests applied together: a value passes only if it satisfies every entry. An empty
        /// list accepts any value, and duplicate entries are kept.
        /// </summary>
        List<ValueRange> _lstRangeOption = new List<ValueRange>();

        double _value;
        public double Value
        {
            set
            {
                // Assigning the current value still revalidates, reformats the text and raises
                // ValueChanged; only the stored field is left untouched.
                if (_value == value)
                {
                    PrivateValueChanged(false);
                    return;
                }

                _value = value;
                PrivateValueChanged(true) ;
            }
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// Format spec placed inside a composite format item by Data2Ctrl; G8 shows 1.23456789012
        /// as 1.2345679.
        /// </summary>
        string _strFormat = "G8";
        [System.ComponentModel.DefaultValue("G8")]
        public string Format
        {
            set
            {
                _strFormat = value;
            }
            get
            {
                return _strFormat;
            }
        }

        /// <summary>
        /// Value captured when the control is entered, restored by Escape.
        /// </summary>
        double _old_value;
        /// <summary>
        /// True while Data2Ctrl writes Text, so the TextChanged it causes is not parsed back into
        /// Value.
        /// </summary>
        bool   _bData2Ctrl;
        /// <summary>
        /// Cleared while a text edit is being parsed, so PrivateValueChanged does not rewrite the
        /// text the user is typing.
        /// </summary>
        bool   _bNeedTextUpdate = true;
        public DoubleValueTextBox()
        {
            TextAlign   = System.Windows.Forms.HorizontalAlignment.Right;
        }
        void Data2Ctrl()
        {
            try
            {
                // Without this flag the formatted text would be parsed back into Value, and
                // 1.23456789012 shown with G8 would be stored as 1.2345679.
                _bData2Ctrl = true;

                this.Text   = String.Format("{0:" + this.Format + "}", this.Value); //수치 값에 대한 서식 지정 문자열
            }
            finally
            {
                // Reset in finally, so a FormatException from a bad Format string cannot leave
                // later text edits ignored.
                _bData2Ctrl = false;
            }
        }
        void Ctrl2Data()
        {
            // Skips text that Data2Ctrl itself is writing.
            if (_bData2Ctrl) return;

            double value;
            // Unparsable text marks the control invalid but leaves Value at its last parsed
            // number.
            if (!double.TryParse(this.Text, out value))
            {
                IsValidState = false;
                return;
            }

            // Goes through the setter, so range checks and ValueChanged follow; the text is not
            // reformatted because OnTextChanged has cleared _bNeedTextUpdate.
            Value = value;
        }
        override protected void ShowValidatingErrorMessage()
        {            
            double value;
            // A parse failure gets its own message before any range is tested.
            if (!double.TryParse(this.Text, out value))
            {
                MessageBox.Show(TM._LS("IDS_ADP_PARSE_ERR"), DBAdapter.GetProductName());
                return;
            }

            // Ranges are checked against the stored Value in list order, as in CheckRangeOption;
            // the first failing one shows its message with its bound and stops.
            foreach (ValueRange range in _lstRangeOption)
            {
                switch (range.Type)
                {
                    case ValueRangeType.EQ:
                        if (Value != range.Value)
                        {
                            MessageBox.Show(String.Format(TM._LS("IDS_ADP_VALUE_ERR_EQ"), range.Value), DBAdapter.GetProductName());
                            return;
                        }
                        break;
                    case ValueRangeType.NE:
                        if (Value == range.Value)
                        {
                            MessageBox.Show(String.Format(TM._LS("IDS_ADP_VALUE_ERR_NE"), range.Value), DBAdapter.GetProductName());
                            return;
                        }
                        break;
                    case ValueRangeType.LT:
                        if (Value >= range.Value)
                        {
                            MessageBox.Show(String.Format(TM._LS("IDS_ADP_VALUE_ERR_LT"), range.Value), DBAdapter.GetProductName());
                            return;
                        }
                        break;
                    case ValueRangeType.LE:
                        if (Value > range.Value)
                        {
                            MessageBox.Show(String.Format(TM._LS("IDS_ADP_VALUE_ERR_LE"), range.Value), DBAdapter.GetProductName());
                            return;
                        }
                        break;
                    case ValueRangeType.GT:
                        if (Value <= range.Value)
                        {
                            MessageBox.Show(String.Format(TM._LS("IDS_ADP_VALUE_ERR_GT"), range.Value), DBAdapter.GetProductName());
                            return;
                        }
                        break;
                    case ValueRangeType.GE:
                        if (Value < range.Value)
                        {
                            MessageBox.Show(String.Format(TM._LS("IDS_ADP_VALUE_ERR_GE"), range.Value), DBAdapter.GetProductName());
                            return;
                        }
                        break;
                }
            }

            // Reached only when the text parses and every range holds.
            base.ShowValidatingErrorMessage();
        }

        public void AddRangeOption(ValueRange opt)
        {
            _lstRangeOption.Add(opt);
            // The current Value is rechecked at once, so adding a range can change the valid state
            // without any edit.
            IsValidState = CheckRangeOption(Value);
        }

        public void ClearRangeOption()
        {
            _lstRangeOption.Clear();
            IsValidState = CheckRangeOption(Value);
        }

        /// <summary>
        /// Returns false at the first range the value breaks. With GE 0 and LT 10, the value 10
        /// passes GE but fails LT because 10 &gt;= 10.
        /// </summary>
        bool CheckRangeOption(double value)
        {
            foreach (ValueRange range in _lstRangeOption)
            {
                switch (range.Type)
                {
                    case ValueRangeType.EQ:
                        if (value != range.Value)
                            return false;
                        break;
                    case ValueRangeType.NE:
                        if (value == range.Value) return false;
                        break;
                    case ValueRangeType.LT:
                        if (value >= range.Value)
                            return false;
                        break;
                    case ValueRangeType.LE:
                        if (value > range.Value)
                            return false;
                        break;
                    case ValueRangeType.GT:
                        if (value <= range.Value)
                            return false;
                        break;
                    case ValueRangeType.GE:
                        if (value < range.Value)
                            return false;
                        break;
                }
            }

            return true;
        }
        void PrivateValueChanged(bool bNotify)
        {
            IsValidState = CheckRangeOption(this.Value);

            // False during a text edit, so the user's text is left exactly as typed.
            if (_bNeedTextUpdate)
                Data2Ctrl();

            if (ValueChanged != null)
                ValueChanged(this, new System.EventArgs());
        }

		protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged (e);

            try
            {
                // Parsing runs with text updates off; finally turns them back on even if a
                // ValueChanged handler throws.
                _bNeedTextUpdate = false;

                Ctrl2Data();
            }
            finally
            {
                _bNeedTextUpdate = true;

            }
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter (e);
            // Remembers the value at focus entry for Escape.
            _old_value = Value;

        }
		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated (e);
			// After validation the text is rewritten in the Format, so 1.50 becomes 1.5 under G8.
			Data2Ctrl();
		}
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown (e);
            if (e.KeyCode == Keys.Escape)
            {
                // The setter already reformats the text here, and the following Data2Ctrl rewrites
                // it once more.
                this.Value = _old_value;
                Data2Ctrl();
            }
        }
    }
}
