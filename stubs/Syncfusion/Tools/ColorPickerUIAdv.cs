// Stand-in for Syncfusion's colour picker panel: theme colours (with lighter/darker variants),
// standard colours and recently picked colours drawn as swatches. Clicking a swatch selects it and
// raises Picked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class ColorPickerUIAdv : Control
    {
        public delegate void ColorPickedEventHandler(object sender, ColorPickedEventArgs args);

        public class ColorPickedEventArgs : EventArgs
        {
            private readonly Color _color;

            public ColorPickedEventArgs(Color color)
            {
                _color = color;
            }

            public Color Color
            {
                get { return _color; }
            }
        }

        private const int Columns = 10;
        private const int MaxRecent = Columns;
        private const int Padding = 3;

        private static readonly Color[] ThemeColors = {
            Color.White, Color.Black, Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125),
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89),
            Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70) };
        private static readonly Color[] StandardColors = {
            Color.FromArgb(192, 0, 0), Color.FromArgb(255, 0, 0), Color.FromArgb(255, 192, 0),
            Color.FromArgb(255, 255, 0), Color.FromArgb(146, 208, 80), Color.FromArgb(0, 176, 80),
            Color.FromArgb(0, 176, 240), Color.FromArgb(0, 112, 192), Color.FromArgb(0, 32, 96),
            Color.FromArgb(112, 48, 160) };
        // Positive: blend toward white by that share; negative: toward black.
        private static readonly double[] VariantSteps = { 0.8, 0.6, 0.4, -0.25, -0.5 };

        private readonly ColorUIGroup _themeGroup = new ColorUIGroup();
        private readonly ColorUIGroup _standardGroup = new ColorUIGroup();
        private readonly ColorUIGroup _recentGroup = new ColorUIGroup();
        private Size _colorItemSize = new Size(13, 13);
        private int _horizontalItemsSpacing = 2;
        private int _verticalItemsSpacing = 9;
        private Color _selectedColor = Color.White;
        private ColorItem _selectedItem;
        private ColorItem _hotItem;

        public event ColorPickedEventHandler Picked;

        public ColorPickerUIAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            foreach (Color c in ThemeColors)
            {
                _themeGroup.Items.Add(new ColorItem(c));
            }
            foreach (double step in VariantSteps)
            {
                List<ColorItem> row = new List<ColorItem>();
                foreach (Color c in ThemeColors)
                {
                    row.Add(new ColorItem(Variant(c, step)));
                }
                _themeGroup.SubRows.Add(row);
            }
            foreach (Color c in StandardColors)
            {
                _standardGroup.Items.Add(new ColorItem(c));
            }
        }

        public ColorUIGroup ThemeGroup
        {
            get { return _themeGroup; }
        }

        public ColorUIGroup StandardGroup
        {
            get { return _standardGroup; }
        }

        public ColorUIGroup RecentGroup
        {
            get { return _recentGroup; }
        }

        public Size ColorItemSize
        {
            get { return _colorItemSize; }
            set { _colorItemSize = value; Invalidate(); }
        }

        public int HorizontalItemsSpacing
        {
            get { return _horizontalItemsSpacing; }
            set { _horizontalItemsSpacing = value; Invalidate(); }
        }

        public int VerticalItemsSpacing
        {
            get { return _verticalItemsSpacing; }
            set { _verticalItemsSpacing = value; Invalidate(); }
        }

        /// <summary>
        /// Setting it also selects the first swatch of that colour, or none if no swatch has it.
        /// </summary>
        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                _selectedColor = value;
                _selectedItem = null;
                foreach (ColorItem item in AllItems())
                {
                    if (item.Color.ToArgb() == value.ToArgb())
                    {
                        _selectedItem = item;
                        break;
                    }
                }
                Invalidate();
            }
        }

        /// <summary>The swatch last picked or matched by SelectedColor; null if none.</summary>
        public ColorItem SelectedItem
        {
            get { return _selectedItem; }
        }

        private static Color Variant(Color c, double step)
        {
            int target = (step > 0) ? 255 : 0;
            double share = Math.Abs(step);
            // Pure white and black have no lighter or darker variant, so they go the other way.
            if ((step > 0 && c.ToArgb() == Color.White.ToArgb()) || (step < 0 && c.ToArgb() == Color.Black.ToArgb()))
            {
                target = 255 - target;
                share = share / 2;
            }
            return Color.FromArgb(
                (int)(c.R + (target - c.R) * share),
                (int)(c.G + (target - c.G) * share),
                (int)(c.B + (target - c.B) * share));
        }

        private IEnumerable<ColorItem> AllItems()
        {
            foreach (ColorUIGroup group in Groups())
            {
                foreach (ColorItem item in group.Items)
                {
                    yield return item;
                }
                if (group.IsSubItemsVisible)
                {
                    foreach (List<ColorItem> row in group.SubRows)
                    {
                        foreach (ColorItem item in row)
                        {
                            yield return item;
                        }
                    }
                }
            }
        }

        private IEnumerable<ColorUIGroup> Groups()
        {
            ColorUIGroup[] groups = { _themeGroup, _standardGroup, _recentGroup };
            foreach (ColorUIGroup group in groups)
            {
                if (group.Visible)
                {
                    yield return group;
                }
            }
        }

        /// <summary>
        /// Lays the groups out top-down: a title line, the first row, then the variant rows.
        /// Returns each group's title rectangle.
        /// </summary>
        private List<KeyValuePair<ColorUIGroup, Rectangle>> Layout()
        {
            List<KeyValuePair<ColorUIGroup, Rectangle>> titles = new List<KeyValuePair<ColorUIGroup, Rectangle>>();
            int y = Padding;
            int titleHeight = Font.Height + 2;
            foreach (ColorUIGroup group in Groups())
            {
                titles.Add(new KeyValuePair<ColorUIGroup, Rectangle>(group, new Rectangle(0, y, Width, titleHeight)));
                y += titleHeight + 2;
                y = LayoutRow(group.Items, y) + 3;
                if (group.IsSubItemsVisible)
                {
                    foreach (List<ColorItem> row in group.SubRows)
                    {
                        y = LayoutRow(row, y);
                    }
                }
                y += _verticalItemsSpacing;
            }
            return titles;
        }

        private int LayoutRow(List<ColorItem> row, int y)
        {
            for (int i = 0; i < row.Count; i++)
            {
                int x = Padding + (i % Columns) * (_colorItemSize.Width + _horizontalItemsSpacing);
                int rowY = y + (i / Columns) * (_colorItemSize.Height + 1);
                row[i].Bounds = new Rectangle(new Point(x, rowY), _colorItemSize);
            }
            int rows = (row.Count + Columns - 1) / Columns;
            return y + rows * (_colorItemSize.Height + 1);
        }

        private ColorItem ItemAt(Point pt)
        {
            Layout();
            foreach (ColorItem item in AllItems())
            {
                if (item.Bounds.Contains(pt))
                {
                    return item;
                }
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Window);
            using (Brush titleBack = new SolidBrush(SystemColors.Control))
            {
                foreach (KeyValuePair<ColorUIGroup, Rectangle> title in Layout())
                {
                    g.FillRectangle(titleBack, title.Value);
                    TextRenderer.DrawText(g, title.Key.Name, Font, title.Value, SystemColors.ControlText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
            foreach (ColorItem item in AllItems())
            {
                using (Brush brush = new SolidBrush(item.Color))
                {
                    g.FillRectangle(brush, item.Bounds);
                }
                g.DrawRectangle(SystemPens.ControlDark, item.Bounds);
                if (item == _selectedItem || item == _hotItem)
                {
                    Rectangle frame = item.Bounds;
                    frame.Inflate(1, 1);
                    g.DrawRectangle((item == _selectedItem) ? Pens.OrangeRed : Pens.Orange, frame);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ColorItem hot = ItemAt(e.Location);
            if (hot != _hotItem)
            {
                _hotItem = hot;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hotItem = null;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ColorItem item = ItemAt(e.Location);
            if (item != null)
            {
                Pick(item);
            }
        }

        /// <summary>
        /// Selects the swatch, remembers its colour among the recent ones (newest first) and
        /// raises Picked.
        /// </summary>
        private void Pick(ColorItem item)
        {
            _selectedItem = item;
            _selectedColor = item.Color;
            _recentGroup.Items.RemoveAll(delegate(ColorItem r) { return r.Color.ToArgb() == item.Color.ToArgb(); });
            _recentGroup.Items.Insert(0, new ColorItem(item.Color));
            if (_recentGroup.Items.Count > MaxRecent)
            {
                _recentGroup.Items.RemoveAt(MaxRecent);
            }
            Invalidate();
            if (Picked != null)
            {
                Picked(this, new ColorPickedEventArgs(item.Color));
            }
        }
    }
}
