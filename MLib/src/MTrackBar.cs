/*
 * Repaints a track bar in colors tinted toward CurrentColor: a blended background, a 3D channel
 * border, a drop-shaped thumb and round step buttons. OnDraw replaces the base drawing. It reads
 * the base class's layout (button and thumb sizes, item bounds, orientation) and mixes each theme
 * color with CurrentColor through DrawManager.PixelAlpha, at a fixed weight for each part.
 */
using System.Drawing;

using BCGSoft.Controls.Shared;
using BCGSoft.Visualization;
using BCGSoft.Shared;

namespace MLib
{
    public class MTrackBar : TrackBarEx
    {
        /// <summary>
        /// Tint mixed into every color OnDraw uses; CurrentBackground is used only for the
        /// background fill.
        /// </summary>
        private Color m_Color;
        private Color m_BackColor;

        public Color CurrentColor
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
            }
        }

        public Color CurrentBackground
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
            }
        }

        public override void OnDraw (Graphics grph, Rectangle clipRect)
		{
			bool	bHor = (Orientation == System.Windows.Forms.Orientation.Horizontal);

			if (!IsTransparent)
			{
				ControlVisualDef visData = new ControlVisualDef (grph, DisplayRectangle, this);

				visData.IsHorizontal = bHor;
				visData.IsDialogControl = IsDialogControl;
                // The background blends CurrentColor with CurrentBackground at weight 20 and
                // covers the whole DisplayRectangle.
                SolidBrush brushBackground = new SolidBrush (DrawManager.PixelAlpha(m_Color, m_BackColor, 20));
                visData.Graphics.FillRectangle (brushBackground, visData.RectArea);
			}

			Rectangle	rectTrackBar = DisplayRectangle;
			Size			sizeButton = GetButtonSize (bHor);
			Size			sizeThumb = GetThumbSize (bHor);

			Rectangle	rectChannel = new Rectangle (0, 0, 0, 0);

			// The channel sits between the two buttons, inset by half the thumb width at each end;
			// e.g. left 0, width 200, a 16x16 button and a thumb 10 wide give X 21, width 158 and
			// Y at top plus 8.
			rectChannel.X  = rectTrackBar.Left + sizeButton.Width + sizeThumb.Width /2;
			rectChannel.Y = rectTrackBar.Top + sizeButton.Height / 2;
			rectChannel.Height = TrackBarEx.ChannelHeight;
			rectChannel.Width = rectTrackBar.Width - sizeButton.Width * 2 - sizeThumb.Width;

			TrackBarVisualDef channelVisData = new TrackBarVisualDef (grph, rectChannel, this);
			channelVisData.IsHorizontal = bHor;

			// Draw the border:
			DrawManager dm = new DrawManager (channelVisData.Graphics);
            GlobalVisualData visualData = new GlobalVisualData();
            // The border shading mixes CurrentColor at weight 50 with the global bar dark-shadow
            // and highlight colors.
            dm.Draw3dRect(channelVisData.RectArea, DrawManager.PixelAlpha(m_Color, visualData.ClrBarDkShadow, 50),  DrawManager.PixelAlpha(m_Color, visualData.ClrBarHilite, 50));
			
			//--------------------
			// Draw command items:
			//--------------------
            for (int i = 0; i < ItemCollection.Count; i++)
			{
				CommandObject obj = ItemCollection [i];

				TrackBarButtonVisualDef btnVisData = new TrackBarButtonVisualDef (grph, obj.Bounds, obj);
				btnVisData.Pressed = obj.Pressed;
				btnVisData.Highlighted = obj.Highlighted;
				btnVisData.IsHorizontal = bHor;
				btnVisData.IsDisabled = !Enabled;

				// The thumb item gets the drop shape; every other item is drawn as a scroll
				// button, and only when ShowButtons is set.
				if (obj.ID == TrackBarEx.ThumbButtonID)
				{
					//------------
					// Draw thumb:
					//------------
					Rectangle rectBounds = btnVisData.RectArea;

					// Called before LineColor and FillColor are read, so the blends below start
					// from the visual manager's thumb colors.
					VisualManager.GetInstance ().GetTrackBarColors (btnVisData);

                    // draw custom drop shape
                    Pen drawingPen =  new Pen(DrawManager.PixelAlpha(m_Color, btnVisData.LineColor, 50));
                    SolidBrush fillBrush = new SolidBrush(DrawManager.PixelAlpha(m_Color, btnVisData.FillColor, 50));

                    // Shrinks the bounds, then makes the shape twice as tall as it is wide around
                    // the same center; e.g. 12x24 at X 50, Y 0 becomes 10 wide at X 51, 20 tall at
                    // Y 2, still centered at 12.
                    rectBounds.Inflate(-1, -2);
                    rectBounds.Y = rectBounds.Top + rectBounds.Height/2 - rectBounds.Width;
                    rectBounds.Height = 2 * rectBounds.Width;

                    // Five points trace a flat top, straight sides and a point at the bottom
                    // middle; with X 51, width 10, top 2 and bottom 22 they are (51,2), (51,17),
                    // (56,22), (61,17) and (61,2).
                    Point pt1 = new Point(rectBounds.Left, rectBounds.Top);
                    Point pt2 = new Point(rectBounds.Left, rectBounds.Bottom - rectBounds.Width/2);
                    Point pt3 = new Point(rectBounds.Left + rectBounds.Width/2, rectBounds.Bottom);
                    Point pt4 = new Point(rectBounds.Right, rectBounds.Bottom - rectBounds.Width/2);
                    Point pt5 = new Point(rectBounds.Right, rectBounds.Top);
                    Point[] pts = new Point[] {pt1, pt2, pt3, pt4, pt5};

                    btnVisData.Graphics.FillPolygon(fillBrush, pts);
                    btnVisData.Graphics.DrawPolygon(drawingPen, pts);
				}
				else if (ShowButtons)
				{
					//--------------------
					// Draw scroll buttons:
					//---------------------
					btnVisData.LeftButton = (obj.ID == TrackBarEx.LeftButtonID);

					Rectangle rectBounds = btnVisData.RectArea;		

					//--------------------
					// Draw button border:
					//--------------------
					VisualManager.GetInstance ().GetTrackBarColors (btnVisData);
					
                    // The button outline uses a lighter tint weight (30) than its fill (60).
                    Pen drawingPen =  new Pen(DrawManager.PixelAlpha(m_Color, btnVisData.LineColor, 30));
                    SolidBrush fillBrush = new SolidBrush(DrawManager.PixelAlpha(m_Color, btnVisData.FillColor, 60));

                    Point pt = new Point (rectBounds.X + rectBounds.Width / 2,
                        rectBounds.Y + rectBounds.Height / 2);
					
					// A 14-pixel circle centered in the button bounds, whatever size those bounds
					// are.
					Rectangle rectButton = new Rectangle(pt.X - 7,
                        pt.Y - 7, 14, 14);

					btnVisData.Graphics.FillEllipse (fillBrush, rectButton);
                    btnVisData.Graphics.DrawEllipse (drawingPen, rectButton);

                    Rectangle rectArrow = new Rectangle (pt.X - 3,
                        pt.Y - 3, 6, 6);

                    // Both buttons get a 6-pixel horizontal stroke through the center, and only
                    // the non-left button adds the vertical stroke, giving a minus sign on the
                    // left button and a plus sign on the other.
                    btnVisData.Graphics.DrawLine (drawingPen, rectArrow.Left, pt.Y,
                        rectArrow.Right, pt.Y);
                    if (!btnVisData.LeftButton)
                    {
                        btnVisData.Graphics.DrawLine (drawingPen, pt.X, rectArrow.Top,
                            pt.X, rectArrow.Bottom);
                    }
				}
			}
		}
    }
}
