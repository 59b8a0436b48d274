// Stand-in for Syncfusion's Windows Forms library: a handler of mouse actions on a control,
// picked by the MouseControllerDispatcher when its HitTest answers highest.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public interface IMouseController
    {
        string Name { get; }
        Cursor Cursor { get; }

        /// <summary>0 when the controller does not want the mouse here, else its priority.</summary>
        int HitTest(MouseEventArgs e, IMouseController controller);

        void MouseHover(MouseEventArgs e);
        void MouseHoverEnter();
        void MouseHoverLeave(System.EventArgs e);
        void MouseDown(MouseEventArgs e);
        void MouseMove(MouseEventArgs e);
        void MouseUp(MouseEventArgs e);
        void CancelMode();
    }
}
