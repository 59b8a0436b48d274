// Stand-in for Syncfusion's Windows Forms library: hands the mouse actions of a control to the
// mouse controller whose HitTest answers highest.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class MouseControllerDispatcher
    {
        private readonly Control _owner;
        private readonly List<IMouseController> _controllers = new List<IMouseController>();
        private IMouseController _active;
        private IMouseController _hover;

        public MouseControllerDispatcher(Control owner)
        {
            _owner = owner;
        }

        public void Add(IMouseController controller)
        {
            if (controller != null && !_controllers.Contains(controller))
                _controllers.Add(controller);
        }

        public void Remove(IMouseController controller)
        {
            if (controller == null)
                return;
            _controllers.Remove(controller);
            if (_active == controller) _active = null;
            if (_hover == controller) _hover = null;
        }

        /// <summary>The controller with this name, or null.</summary>
        public IMouseController Find(string name)
        {
            foreach (IMouseController c in _controllers)
            {
                if (c.Name == name)
                    return c;
            }
            return null;
        }

        private IMouseController Pick(MouseEventArgs e)
        {
            IMouseController best = null;
            int bestHit = 0;
            foreach (IMouseController c in _controllers)
            {
                int hit = c.HitTest(e, best);
                if (hit > bestHit)
                {
                    best = c;
                    bestHit = hit;
                }
            }
            return best;
        }

        public void ProcessMouseDown(MouseEventArgs e)
        {
            _active = Pick(e);
            if (_active != null)
            {
                _owner.Capture = true;
                _active.MouseDown(e);
            }
        }

        public void ProcessMouseMove(MouseEventArgs e)
        {
            if (_active != null)
            {
                _active.MouseMove(e);
                return;
            }
            IMouseController hover = Pick(e);
            if (hover != _hover)
            {
                if (_hover != null) _hover.MouseHoverLeave(System.EventArgs.Empty);
                _hover = hover;
                if (_hover != null) _hover.MouseHoverEnter();
            }
            if (_hover != null)
                _hover.MouseHover(e);
            _owner.Cursor = _hover != null && _hover.Cursor != null ? _hover.Cursor : Cursors.Default;
        }

        public void ProcessMouseUp(MouseEventArgs e)
        {
            IMouseController active = _active;
            _active = null;
            _owner.Capture = false;
            if (active != null)
                active.MouseUp(e);
        }

        public void CancelMode()
        {
            if (_active != null)
                _active.CancelMode();
            _active = null;
        }
    }
}
