// Stand-in for BCGSoft's visual framework: what a drawing routine needs to know about a control
// it paints (graphics, area, orientation, state).
using System.Drawing;
using System.Windows.Forms;

namespace BCGSoft.Visualization
{
    public class ControlVisualDef
    {
        private readonly Graphics _graphics;
        private readonly Rectangle _rectArea;
        private readonly Control _control;

        public ControlVisualDef(Graphics graphics, Rectangle rectArea, Control control)
        {
            _graphics = graphics;
            _rectArea = rectArea;
            _control = control;
            IsHorizontal = true;
        }

        public Graphics Graphics
        {
            get { return _graphics; }
        }

        public Rectangle RectArea
        {
            get { return _rectArea; }
        }

        public Control Control
        {
            get { return _control; }
        }

        public bool IsHorizontal { get; set; }

        /// <summary>The control sits on a dialog, so it is drawn with dialog (not window) colours.</summary>
        public bool IsDialogControl { get; set; }

        public bool IsDisabled { get; set; }
    }
}
