using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GTS2D_adp
{
    /// <summary>
    /// Completion list of an IntelliSenseTextBox: a borderless window under the word being typed
    /// that lists the keywords matching it ("SIN()  Sine"). It opens without taking the focus, so
    /// typing goes on in the text box; Enter, Tab or a double click in the list puts the selected
    /// keyword in place of the word, Escape closes it.
    /// </summary>
    public class IntelliSenseListForm : Form
    {
        private const int MaxVisibleItems = 8;

        private IntelliSenseTextBox textBox;
        private IntelliSense intelliSense;
        private ListBox listBox;

        public IntelliSenseListForm(IntelliSenseTextBox textBox, IntelliSense intelliSense)
        {
            this.textBox = textBox;
            this.intelliSense = intelliSense;

            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(240, 120);

            listBox = new ListBox();
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            listBox.FormattingEnabled = true;
            listBox.Format += new ListControlConvertEventHandler(listBox_Format);
            listBox.DoubleClick += new System.EventHandler(listBox_DoubleClick);
            Controls.Add(listBox);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Lists the keywords that match text by the IntelliSense's find method and selects the
        /// nearest one; the window is sized to at most MaxVisibleItems rows.
        /// </summary>
        public void UpdateList(string text)
        {
            int nearest = -1;
            List<KeyWord> found = intelliSense.FindKeyWords_ByMethod(text, ref nearest) ?? new List<KeyWord>();

            listBox.BeginUpdate();
            listBox.Items.Clear();
            foreach (KeyWord keyWord in found)
            {
                listBox.Items.Add(keyWord);
            }
            listBox.EndUpdate();

            if (found.Count > 0)
            {
                listBox.SelectedIndex = (nearest >= 0 && nearest < found.Count) ? nearest : 0;
                int rows = System.Math.Min(found.Count, MaxVisibleItems);
                Height = rows * listBox.ItemHeight + 4;
            }
        }

        public bool IsListEmpty()
        {
            return listBox.Items.Count == 0;
        }

        /// <summary>
        /// The keyword selected in the list, or null.
        /// </summary>
        public KeyWord GetSelectedKeyWord()
        {
            return listBox.SelectedItem as KeyWord;
        }

        /// <summary>
        /// Keys that reach the list while it has the focus (after Up/Down in the text box).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Return:
                case Keys.Tab:
                    AcceptSelected();
                    return true;
                case Keys.Escape:
                    Hide();
                    textBox.Focus();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void listBox_DoubleClick(object sender, System.EventArgs e)
        {
            AcceptSelected();
        }

        private void listBox_Format(object sender, ListControlConvertEventArgs e)
        {
            KeyWord keyWord = e.ListItem as KeyWord;
            if (keyWord != null && !string.IsNullOrEmpty(keyWord.Description) && keyWord.Description != keyWord.KWord)
            {
                e.Value = string.Format("{0}  {1}", keyWord, keyWord.Description);
            }
        }

        /// <summary>
        /// Replaces the word before the caret with the selected keyword, as the text box does for
        /// Enter and Tab, and gives the focus back to the text box.
        /// </summary>
        private void AcceptSelected()
        {
            KeyWord keyWord = GetSelectedKeyWord();
            if (keyWord != null)
            {
                int newCaret = 0;
                textBox.Text = intelliSense.IntellisenseText(textBox.Text, textBox.SelectionStart, keyWord, ref newCaret);
                textBox.SelectionStart = newCaret;
            }
            Hide();
            textBox.Focus();
        }
    }
}
