/*
 * A top-level window that shows a single grid border line, for example during a drag. White is its
 * transparency key, so only the line is visible. ShowAt hides it, stores the border, sizes it,
 * shows and repaints it at an offscreen point, then moves it onto the given bounds. Fade parks it
 * offscreen and hides it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using Syncfusion.Documentation;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.GridInternal;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_post
{
    [DocumentationExclude]
    internal class GridDragLineWindow : TopLevelWindow
    {
        GridBorder border;
        bool firstTime = true;

        public GridDragLineWindow()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | WhidbeyCompatibleControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            TopLevel = true;
            // Color.White is also the colour OnPaint passes to DrawRectangle.
            this.TransparencyKey = Color.White;
        }

        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000080;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Nothing is drawn until ShowAt or the Border setter supplies a border.
            if (border == null) return;
            Graphics g = pe.Graphics;
            // A window taller than wide counts as vertical and gets its left side drawn; for
            // example, 2×300 uses Left and 300×2 uses Top.
            if (Height > Width)
                GridBorderPaint.DrawRectangle(g, border, ClientRectangle, Color.White, GridBorderSide.Left);
            else
                GridBorderPaint.DrawRectangle(g, border, ClientRectangle, Color.White, GridBorderSide.Top);
        }

        public void ShowAt(Rectangle bounds, GridBorder border)
        {
            Visible = false;
            this.border = border;
            // The window is sized and painted at this offscreen point before Bounds moves it into
            // place.
            Location = new Point(10000, 10000);
            Size = bounds.Size;
            ShowWindowTopMost();
            Update();
            Bounds = bounds;
            ShowWindowTopMost();
            // Only the first call sets the bounds and repaints a second time.
            if (firstTime)
            {
                Bounds = bounds;
                Update();
                firstTime = false;
            }
        }

        public void Fade()
        {
            // The window goes back to the same offscreen point ShowAt uses before it is hidden.
            Location = new Point(10000, 10000);
            Hide();
        }

        public GridBorder Border
        {
            get { return this.border; }
            set { border = value; }
        }
    }
}
