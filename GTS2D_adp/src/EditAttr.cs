/*
 * Text box that shows a record key as a right-aligned number and can be linked to a combo box.
 * UpdateKey sets the key from code, and typing a number moves the linked combo's selection; both
 * paths raise KeyChanged.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;
using gdbDriver;
using MLib;
using MAF;

namespace GTS2D_adp
{
    public class EditAttr : TextBox
    {
        #region handler
        public delegate void KeyChangedEventHandler(uint key);
        event KeyChangedEventHandler _keyChanged;
        public event KeyChangedEventHandler KeyChanged
        {
            add
            {
                _keyChanged += value;
            }
            remove
            {
                _keyChanged -= value;
            }
        }
        #endregion

        #region Member
        MComboBoxStrNData _cmbAttr = null;
        bool _isUpdate = true;
        uint _key = 1;
        #endregion

        #region constructor
        public EditAttr() : base()
        {
            this.TextAlign = HorizontalAlignment.Right;
            this.TextChanged += new EventHandler(EditAttr_TextChanged);
        }
        #endregion

        public void SetCombo(MComboBoxStrNData cmb)
        {
            _cmbAttr = cmb;
        }

        public void UpdateKey(uint key)
        {
            _isUpdate = false;
            // Zero is stored and shown as 1; for example, UpdateKey(0) sets _key to 1 and the text
            // to "1".
            _key = key == 0 ? 1 : key;
            this.Text = string.Format("{0}", _key);
            this.Update();
            _isUpdate = true;
        }

        public uint GetKey()
        {
            return _key;
        }

        #region event
        void EditAttr_TextChanged(object sender, System.EventArgs e)
        {
            uint nKey;
            // Text that is not a valid uint, such as empty, negative or non-numeric input, leaves
            // _key unchanged and raises no event.
            if (!uint.TryParse(this.Text, out nKey))
                return;
            _key = nKey;

            // _isUpdate is false during UpdateKey, so text set from code does not move the combo
            // back.
            if (_cmbAttr != null && _isUpdate == true)            
                _cmbAttr.SetCurrentSelByKey(_key);

            if (_keyChanged != null)
                _keyChanged(nKey);
        }
        #endregion
    }
}
