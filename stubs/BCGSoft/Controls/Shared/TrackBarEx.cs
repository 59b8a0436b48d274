// Stand-in for BCGSoft's track bar: a slider with a thumb and optional step buttons at both ends.
// The thumb is dragged, the buttons step by SmallChange, a click on the channel pages by
// LargeChange, and the arrow / page / Home / End keys work. Derived classes may draw it
// themselves by overriding OnDraw.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BCGSoft.Shared;
using BCGSoft.Visualization;

namespace BCGSoft.Controls.Shared
{
    public class TrackBarEx : Control
    {
        public const int ThumbButtonID = 1;
        public const int LeftButtonID = 2;
        public const int RightButtonID = 3;
        public const int ChannelHeight = 4;
        private const int ThumbWidth = 11;

        private readonly List<CommandObject> _items = new List<CommandObject>();
        private readonly CommandObject _thumb = new CommandObject(ThumbButtonID);
        private readonly CommandObject _leftButton = new CommandObject(LeftButtonID);
        private readonly CommandObject _rightButton = new CommandObject(RightButtonID);
        private Orientation _orientation = Orientation.Horizontal;
        private int _minimum;
        private int _maximum = 10;
        private int _value;
        private bool _showButtons = true;
        private bool _isTransparent;
        private bool _dragging;

        public event EventHandler ValueChanged;
        public event EventHandler Scroll;

        public TrackBarEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable
                | ControlStyles.SupportsTransparentBackColor, true);
            _items.Add(_leftButton);
            _items.Add(_rightButton);
            _items.Add(_thumb);
            SmallChange = 1;
            LargeChange = 5;
        }

        protected override Size DefaultSize
        {
            get { return new Size(104, 24); }
        }

        #region properties
        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; RecalcLayout(); }
        }

        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                if (_maximum < value) _maximum = value;
                Value = _value;
                RecalcLayout();
            }
        }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                if (_minimum > value) _minimum = value;
                Value = _value;
                RecalcLayout();
            }
        }

        /// <summary>Clamped to Minimum..Maximum; a change raises ValueChanged.</summary>
        public int Value
        {
            get { return _value; }
            set
            {
                if (value < _minimum) value = _minimum;
                if (value > _maximum) value = _maximum;
                if (value == _value)
                {
                    return;
                }
                _value = value;
                RecalcLayout();
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        public int SmallChange { get; set; }

        public int LargeChange { get; set; }

        public bool ShowButtons
        {
            get { return _showButtons; }
            set { _showButtons = value; RecalcLayout(); }
        }

        /// <summary>When set, the parent shows through instead of the background being filled.</summary>
        public bool IsTransparent
        {
            get { return _isTransparent; }
            set
            {
                _isTransparent = value;
                BackColor = value ? Color.Transparent : SystemColors.Control;
            }
        }

        public bool IsDialogControl { get; set; }

        /// <summary>The step buttons and the thumb, in that order.</summary>
        public List<CommandObject> ItemCollection
        {
            get { return _items; }
        }
        #endregion

        #region layout
        /// <summary>
        /// A step button is as thick as the bar (square) when buttons are shown, and has no length
        /// otherwise.
        /// </summary>
        public Size GetButtonSize(bool bHorizontal)
        {
            Rectangle rect = DisplayRectangle;
            int thick = bHorizontal ? rect.Height : rect.Width;
            int length = _showButtons ? thick : 0;
            return bHorizontal ? new Size(length, thick) : new Size(thick, length);
        }

        public Size GetThumbSize(bool bHorizontal)
        {
            Rectangle rect = DisplayRectangle;
            return bHorizontal ? new Size(ThumbWidth, rect.Height) : new Size(rect.Width, ThumbWidth);
        }

        private bool IsHorizontal
        {
            get { return _orientation == Orientation.Horizontal; }
        }

        /// <summary>Start and length of the thumb centre's travel along the bar.</summary>
        private void GetTravel(out int start, out int length)
        {
            Rectangle rect = DisplayRectangle;
            bool bHor = IsHorizontal;
            int button = bHor ? GetButtonSize(true).Width : GetButtonSize(false).Height;
            int thumb = ThumbWidth;
            start = (bHor ? rect.Left : rect.Top) + button + thumb / 2;
            length = Math.Max(0, (bHor ? rect.Width : rect.Height) - button * 2 - thumb);
        }

        private void RecalcLayout()
        {
            Rectangle rect = DisplayRectangle;
            bool bHor = IsHorizontal;
            Size button = GetButtonSize(bHor);
            Size thumb = GetThumbSize(bHor);
            int start, length;
            GetTravel(out start, out length);
            int range = _maximum - _minimum;
            int centre = start + ((range == 0) ? 0 : (int)((long)length * (_value - _minimum) / range));
            if (bHor)
            {
                _leftButton.Bounds = new Rectangle(rect.Left, rect.Top, button.Width, button.Height);
                _rightButton.Bounds = new Rectangle(rect.Right - button.Width, rect.Top, button.Width, button.Height);
                _thumb.Bounds = new Rectangle(centre - thumb.Width / 2, rect.Top, thumb.Width, thumb.Height);
            }
            else
            {
                _leftButton.Bounds = new Rectangle(rect.Left, rect.Top, button.Width, button.Height);
                _rightButton.Bounds = new Rectangle(rect.Left, rect.Bottom - button.Height, button.Width, button.Height);
                _thumb.Bounds = new Rectangle(rect.Left, centre - thumb.Height / 2, thumb.Width, thumb.Height);
            }
            Invalidate();
        }

        private int ValueAt(Point pt)
        {
            int start, length;
            GetTravel(out start, out length);
            if (length == 0)
            {
                return _minimum;
            }
            int pos = (IsHorizontal ? pt.X : pt.Y) - start;
            return _minimum + (int)Math.Round((double)pos * (_maximum - _minimum) / length);
        }

        private CommandObject ItemAt(Point pt)
        {
            if (_thumb.Bounds.Contains(pt)) return _thumb;
            if (_showButtons && _leftButton.Bounds.Contains(pt)) return _leftButton;
            if (_showButtons && _rightButton.Bounds.Contains(pt)) return _rightButton;
            return null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RecalcLayout();
        }
        #endregion

        #region user input
        private void ScrollTo(int value)
        {
            int old = _value;
            Value = value;
            if (_value != old && Scroll != null)
            {
                Scroll(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left)
            {
                return;
            }
            Focus();
            CommandObject item = ItemAt(e.Location);
            if (item != null)
            {
                item.Pressed = true;
            }
            if (item == _thumb)
            {
                _dragging = true;
            }
            else if (item == _leftButton)
            {
                ScrollTo(_value - SmallChange);
            }
            else if (item == _rightButton)
            {
                ScrollTo(_value + SmallChange);
            }
            else
            {
                // A click on the channel pages toward the click.
                ScrollTo(ValueAt(e.Location) < _value ? _value - LargeChange : _value + LargeChange);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
            {
                ScrollTo(ValueAt(e.Location));
                return;
            }
            CommandObject hot = Enabled ? ItemAt(e.Location) : null;
            bool changed = false;
            foreach (CommandObject item in _items)
            {
                bool highlighted = (item == hot);
                changed |= (item.Highlighted != highlighted);
                item.Highlighted = highlighted;
            }
            if (changed)
            {
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
            foreach (CommandObject item in _items)
            {
                item.Pressed = false;
            }
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            foreach (CommandObject item in _items)
            {
                item.Highlighted = false;
            }
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    ScrollTo(_value - SmallChange);
                    break;
                case Keys.Right:
                case Keys.Down:
                    ScrollTo(_value + SmallChange);
                    break;
                case Keys.PageUp:
                    ScrollTo(_value - LargeChange);
                    break;
                case Keys.PageDown:
                    ScrollTo(_value + LargeChange);
                    break;
                case Keys.Home:
                    ScrollTo(_minimum);
                    break;
                case Keys.End:
                    ScrollTo(_maximum);
                    break;
            }
        }
        #endregion

        #region drawing
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            OnDraw(e.Graphics, e.ClipRectangle);
        }

        /// <summary>
        /// Draws the background (unless transparent), a sunken channel, the thumb and the step
        /// buttons (as arrows).
        /// </summary>
        public virtual void OnDraw(Graphics grph, Rectangle clipRect)
        {
            bool bHor = IsHorizontal;
            if (!IsTransparent)
            {
                using (Brush back = new SolidBrush(IsDialogControl ? SystemColors.Control : BackColor))
                {
                    grph.FillRectangle(back, DisplayRectangle);
                }
            }

            int start, length;
            GetTravel(out start, out length);
            Rectangle rect = DisplayRectangle;
            Rectangle channel = bHor
                ? new Rectangle(start, rect.Top + (rect.Height - ChannelHeight) / 2, length, ChannelHeight)
                : new Rectangle(rect.Left + (rect.Width - ChannelHeight) / 2, start, ChannelHeight, length);
            GlobalVisualData visualData = new GlobalVisualData();
            new DrawManager(grph).Draw3dRect(channel, visualData.ClrBarDkShadow, visualData.ClrBarHilite);

            foreach (CommandObject obj in _items)
            {
                if (obj != _thumb && !ShowButtons)
                {
                    continue;
                }
                TrackBarButtonVisualDef btnVisData = new TrackBarButtonVisualDef(grph, obj.Bounds, obj);
                btnVisData.Pressed = obj.Pressed;
                btnVisData.Highlighted = obj.Highlighted;
                btnVisData.IsHorizontal = bHor;
                btnVisData.IsDisabled = !Enabled;
                btnVisData.LeftButton = (obj.ID == LeftButtonID);
                VisualManager.GetInstance().GetTrackBarColors(btnVisData);
                using (Pen line = new Pen(btnVisData.LineColor))
                using (Brush fill = new SolidBrush(btnVisData.FillColor))
                {
                    Rectangle r = obj.Bounds;
                    r.Inflate(-1, -2);
                    if (obj == _thumb)
                    {
                        grph.FillRectangle(fill, r);
                        grph.DrawRectangle(line, r);
                    }
                    else
                    {
                        grph.FillPolygon(fill, Arrow(r, btnVisData.LeftButton, bHor));
                        grph.DrawPolygon(line, Arrow(r, btnVisData.LeftButton, bHor));
                    }
                }
            }
        }

        private static Point[] Arrow(Rectangle r, bool decrease, bool bHor)
        {
            int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2, s = Math.Max(2, Math.Min(r.Width, r.Height) / 3);
            if (bHor)
            {
                return decrease
                    ? new[] { new Point(cx - s, cy), new Point(cx + s, cy - s), new Point(cx + s, cy + s) }
                    : new[] { new Point(cx + s, cy), new Point(cx - s, cy - s), new Point(cx - s, cy + s) };
            }
            return decrease
                ? new[] { new Point(cx, cy - s), new Point(cx - s, cy + s), new Point(cx + s, cy + s) }
                : new[] { new Point(cx, cy + s), new Point(cx - s, cy - s), new Point(cx + s, cy - s) };
        }
        #endregion
    }
}
