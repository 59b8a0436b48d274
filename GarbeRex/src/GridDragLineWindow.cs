/*
 * A top-level tool window that paints one grid border edge, used to show a drag line over a grid.
 * ShowAt parks the window offscreen, sizes it, shows it topmost, then moves it to the target
 * bounds. Fade parks and hides it. OnPaint draws the left edge when the window is taller than
 * wide, otherwise the top edge.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using System.Drawing;
using System.Windows.Forms;

namespace GarbeRex
{
	[Syncfusion.Documentation.DocumentationExcludeAttribute]
	internal class GridDragLineWindow :  Syncfusion.Windows.Forms.TopLevelWindow
	{
		private Syncfusion.Windows.Forms.Grid.GridBorder border;
		private bool firstTime=true;
		public GridDragLineWindow()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | WhidbeyCompatibleControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);
			TopLevel = true;
			// White areas become see-through, so only the painted border line shows.
			TransparencyKey= System.Drawing.Color.White;
		}
		protected override CreateParams CreateParams
		{
			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand,UnmanagedCode=true)]
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_TOOLWINDOW keeps the window out of the taskbar and Alt+Tab list.
				cp.ExStyle = cp.ExStyle|0x00000080; // WS_EX_TOOLWINDOW
				return cp;
			}
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			// Nothing is drawn until ShowAt or Border supplies a border.
			if (border==null)
				return;

			Graphics g = pe.Graphics;
			
			if (this.Height>this.Width)
				Syncfusion.Windows.Forms.Grid.GridBorderPaint.DrawRectangle(g, border,this.ClientRectangle,Color.White,GridBorderSide.Left);
			else
				Syncfusion.Windows.Forms.Grid.GridBorderPaint.DrawRectangle(g, border,this.ClientRectangle,Color.White,GridBorderSide.Top);
		}
		public void ShowAt(Rectangle bounds, Syncfusion.Windows.Forms.Grid.GridBorder border)
		{
			this.Visible=false;
			this.border = border;
			this.Location= new Point(10000,10000);
			this.Size = bounds.Size;
			this.ShowWindowTopMost();
			this.Update();
			this.Bounds = bounds;
			this.ShowWindowTopMost();
			// On the first show only, bounds are applied again and repainted.
			if (firstTime)
			{
				this.Bounds=bounds;
				this.Update();
				firstTime=false;
			}
		}
		public void Fade()
		{
			this.Location=new Point(10000,10000);
			this.Hide();
		}
		public Syncfusion.Windows.Forms.Grid.GridBorder Border
		{
			get
			{
				return border;
			}
			set
			{
				border = value;
			}
		}
	}
}
