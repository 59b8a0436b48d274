using System.ComponentModel;
using System.Windows.Forms;

namespace MLib.MControl
{
    /// <summary>
    /// Common part of the number boxes: only characters that can make up a number are typed in,
    /// and the text is taken (parsed, range-checked, reformatted) when Enter is pressed or the box
    /// is validated on leaving. Escape puts back the text of the current value.
    /// </summary>
    public abstract class MValueBox : TextBox
    {
        /// <summary>Parses the text and takes it as the value, or shows the current value again.</summary>
        protected abstract void CommitText(string text);

        /// <summary>Shows the current value in the box's format.</summary>
        protected abstract void ShowValue();

        protected abstract bool IsNumberChar(char c);

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !IsNumberChar(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                CommitText(Text.Trim());
            }
            else if (keyData == Keys.Escape && Modified)
            {
                ShowValue();
                Modified = false;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            CommitText(Text.Trim());
            base.OnValidating(e);
        }
    }
}
