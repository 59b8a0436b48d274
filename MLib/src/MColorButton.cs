using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MLib
{
    /// <summary>
    /// Shows a colour as a swatch with a drop-down arrow. A click opens an MColorTable under it;
    /// the colour picked there comes back through SetColor, which raises SelectedColorChanged when
    /// the colour really changes.
    /// </summary>
    public class MColorButton : UserControl
    {
        private const int ArrowWidth = 12;

        private Color _color = Color.Black;
        private bool _isInitBlack = true;

        public event EventHandler SelectedColorChanged;

        public MColorButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// True while the button still holds its initial black. MColorTable reads it so that a
        /// black picked later can be told apart from that untouched initial black.
        /// </summary>
        [DefaultValue(true)]
        public bool IsInitBlack
        {
            get { return _isInitBlack; }
            set { _isInitBlack = value; }
        }

        public Color GetColor()
        {
            return _color;
        }

        public void SetColor(Color color)
        {
            if (_color.ToArgb() == color.ToArgb())
            {
                return;
            }
            _color = color;
            Invalidate();
            if (SelectedColorChanged != null)
            {
                SelectedColorChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Shown, not shown modally: a modal table disables the owner form under Mono, and the
            // owners' EnabledChanged handlers would then clear their styles and skip the change.
            new MColorTable(this, _isInitBlack).Show(FindForm());
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        /// <summary>
        /// The swatch fills the area left of the arrow. A colour stored without alpha (the
        /// picked-black marker ARGB(0,1,1,1)) is shown opaque.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle client = ClientRectangle;
            Rectangle swatch = new Rectangle(client.Left + 2, client.Top + 2,
                Math.Max(0, client.Width - ArrowWidth - 4), Math.Max(0, client.Height - 4));
            using (Brush brush = new SolidBrush(Color.FromArgb(255, _color)))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(Enabled ? SystemPens.ControlDarkDark : SystemPens.GrayText, swatch);
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(swatch, 1, 1));
            }

            int cx = client.Right - ArrowWidth / 2 - 1;
            int cy = client.Top + client.Height / 2;
            Point[] arrow = { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) };
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }
    }
}
