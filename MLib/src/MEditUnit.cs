using System.Windows.Forms;

namespace MLib
{
    /// <summary>
    /// Base of the input boxes that take picked objects or positions as text. The whole text is
    /// selected when the box gets focus, so what is picked or typed next replaces it.
    /// </summary>
    public class MEditUnit : TextBox
    {
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            SelectAll();
        }
    }
}
