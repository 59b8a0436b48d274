/*
 * Draws a slice and the forces acting on it inside a Windows Forms control. A free-body diagram of
 * the slice with labelled arrows goes on the left, and a force polygon built by chaining values
 * from the same Forces list head to tail goes on the right. SetSliceData validates the incoming
 * SliceData, pads Forces to 13 entries, derives width-normalised edge heights and fills two colour
 * tables, then invalidates. OnPaint reads that cached state. GetClientRectangle splits the client
 * area when both parts are visible, GetSliceCorners and GetArrowDrawInfo lay the diagram out in
 * pixels, and GetForcePolygonPoints with TranformToFit places the polygon.
 */
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GTS2D_post
{
    /// <summary>
    /// Pixel geometry is recomputed on every paint from data and the cached logical heights;
    /// nothing in screen coordinates is kept between paints.
    /// </summary>
    public class SliceDiagramView : UserControl
    {
        /// <summary>
        /// Indexes arrowColor; the eight named members match the eight default colours in order,
        /// and MakeColorTable copies them into the diagram and polygon slots.
        /// </summary>
        private enum DRAW_COLOR_IDX
        {
            _BLUE = 0, // 유효응력 & W
            _BLACK, // 수평저항력(좌&우) & T' & N
            _RED, // 전단저항력 & N'
            _GREEEN, // forces[3]
            _PURPLE, // forces[4]
            _HOTPINK, // forces[5]
            _ORANGE, // forces[6]
            _BROWN, // 지진력

            NUM,
        }

        /// <summary>
        /// Slot numbers of colorTableForcePolygon, where polygon segment i takes colour i.
        /// GetForcePolygonPoints also uses _W, _BASE_T and _BASE_N directly as Forces indexes 0, 3
        /// and 4.
        /// </summary>
        private enum DRAW_FORCE_IDX
        {
            _W = 0,
            _LEFT_F,
            _RIGHT_F,
            _BASE_T,
            _BASE_N,
            _LOAD,

            NUM,
        }

        /// <summary>
        /// Slot numbers shared by the arrows array from GetArrowDrawInfo, colorTableBodyDiagram and
        /// LST_DRAW_D_IDX, so those three stay aligned by position. The values are _W=0, _LEFT_N=1,
        /// _RIGHT_N=2, _N=3, _T=4, _Nr=5, _Tr=6, _LEFT_T=7, _RIGHT_T=8 and _HORI_SEIS=9, and NUM
        /// (10) sizes the arrays.
        /// </summary>
        private enum DRAW_LINE_IDX
        {
            _W = 0,
            _LEFT_N, _RIGHT_N,
            _N, _T, _Nr, _Tr,
            _LEFT_T, _RIGHT_T,

            _HORI_SEIS,

            NUM,
        }

        /// <summary>
        /// Flips the _T arrow and its label in the body diagram and the sign of the Forces[2] leg
        /// in the force polygon; it defaults to _TO_RIGHT.
        /// </summary>
        private SLICE_DIR _SliceDir;
        /// <summary>
        /// When false, the horizontal arrow for Forces[11] is neither laid out nor drawn.
        /// </summary>
        private bool _Hori_Seis;

        public enum SLICE_DIR { _TO_RIGHT, _TO_LEFT };
        /// <summary>
        /// Unlike the designer properties below, these two setters do not call Invalidate, so a new
        /// value shows at the next paint.
        /// </summary>
        public SliceDiagramView.SLICE_DIR SliceDir { get => _SliceDir; set => _SliceDir = value; }
        public bool Hori_Seis { get => _Hori_Seis; set => _Hori_Seis = value; }

        /// <summary>
        /// Pixel layout of one body-diagram arrow. Point1→Point2 is the drawn direction for a
        /// positive value, and DrawBodyDiagram reverses it for negative ones. The label is drawn at
        /// StringPosition, aligned by StringFormat.
        /// </summary>
        private struct ArrowDrawInfo
        {
            public PointF Point1;
            public PointF Point2;
            public StringFormat StringFormat;
            public PointF StringPosition;
            /// <summary>
            /// Left at its default _TO_RIGHT for every arrow except _T, which copies the view's
            /// SliceDir; so only _T reverses with the slice direction.
            /// </summary>
            public SliceDiagramView.SLICE_DIR SliceDir;
        }

        /// <summary>
        /// Maps each DRAW_LINE_IDX position to the Forces index it shows. For example, position 3
        /// (_N) reads Forces[1], position 7 (_LEFT_T) reads Forces[4] and position 9 (_HORI_SEIS)
        /// reads Forces[11]. Its order must follow the DRAW_LINE_IDX values.
        /// </summary>
        readonly List<int> LST_DRAW_D_IDX = new List<int>()
        {
            0, // Line_W
            3, // Line_N
            5,
            1, 2,
            7,8,
            4, // Line_T
            6, // Line_Tr
            11, // 지진력
        };

        private IContainer components;
        private bool visibleBodyDiagram = true;
        private bool visibleForcePolygon = true;
        private Color backgroundColorTop = Color.White;
        private Color backgroundColorBottom = Color.PapayaWhip;
        /// <summary>
        /// Both paddings are read as pixels or as percentages, depending on paddingUnit.
        /// </summary>
        private Padding paddingBodyDiagram = new Padding(10, 15, 5, 10);
        private Padding paddingForcePolygon = new Padding(5, 10, 10, 10);
        private PaddingUnits paddingUnit;

        /// <summary>
        /// Height taken off the bottom of the body-diagram area before the slice is fitted; it also
        /// follows paddingUnit.
        /// </summary>
        private int paddingSliceBottom = 20;
        /// <summary>
        /// Minimum pixel or percentage length of a quadrilateral slice's shorter vertical edge;
        /// triangles ignore it.
        /// </summary>
        private PaddingUnits minHeightOfShortEdgeUnit = PaddingUnits.Pixel;
        private int minHeightOfShortEdge = 10;
        private Color sliceColor = Color.LemonChiffon;
        private float sliceOutlineWidth = 1;
        private Color sliceOutlineColor = Color.Black;

        private float arrowWidth = 1;
        /// <summary>
        /// Gap between the slice outline and its arrows; it is also subtracted from the slice width
        /// to get the arrow length.
        /// </summary>
        private float arrowSpacing = 4;
        /// <summary>
        /// Order must match DRAW_COLOR_IDX, because every lookup goes through that enum.
        /// </summary>
        private Color[] arrowColor = new Color[]
        {
            Color.Blue,
            Color.Black,
            Color.Red,
            Color.Green,
            Color.Purple,
            Color.HotPink,
            Color.Orange,
            Color.SaddleBrown,
        };

        private Font valueFont = new Font(FontFamily.GenericSansSerif, 7.5f);

        /// <summary>
        /// Custom numeric format for labels: "0.####" prints at most four decimals, so 12.345678
        /// becomes 12.3457 and 5 becomes 5.
        /// </summary>
        private string valueFormat = "0.####";

        /// <summary>
        /// Starts empty, so only the background is painted until SetSliceData accepts valid data.
        /// </summary>
        private SliceData data = SliceData.Empty;
        /// <summary>
        /// Vertical edge heights divided by the slice's base width, set by CalcLogicalCorner.
        /// </summary>
        private float logicalLeftHeight;
        private float logicalRightHeight;
        /// <summary>
        /// Always 1, because the normalised heights are relative to a unit width; GetSliceCorners
        /// scales this value to pixels.
        /// </summary>
        private readonly float logicalWidth = 1;
        /// <summary>
        /// Base width over the taller edge height, compared with the pixel rectangle's ratio in
        /// GetSliceCorners.
        /// </summary>
        private float logicalAspectRatio;
        /// <summary>
        /// Sized to DRAW_LINE_IDX.NUM and DRAW_FORCE_IDX.NUM; all entries are Color.Empty while
        /// data is empty.
        /// </summary>
        private Color[] colorTableBodyDiagram = new Color[10];
        private Color[] colorTableForcePolygon = new Color[6];

        public SliceDiagramView()
        {
            InitializeComponent();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Only in the designer does the control load DescendingSample, so its look is visible
            // without runtime data.
            if (ProgramGlobal.InDesignTime == true)
            {
                SetSliceData(SliceData.DescendingSample);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With double buffering and all painting done in WM_PAINT, the gradient from
            // OnPaintBackground and the drawing from OnPaint reach the screen together instead of
            // flickering between an erase and a draw.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region VS Designer Generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Every setter below stores the value unchecked and calls Invalidate. Toggling either
        /// visibility also resizes the other part, because GetClientRectangle gives a part half the
        /// width only while the other part is visible.
        /// </summary>
        [Category("Visible")]
        public bool VisibleBodyDiagram
        {
            get => visibleBodyDiagram;
            set
            {
                visibleBodyDiagram = value;
                Invalidate();
            }
        }

        [Category("Visible")]
        public bool VisibleForcePolygon
        {
            get => visibleForcePolygon;
            set
            {
                visibleForcePolygon = value;
                Invalidate();
            }
        }

        [Category("Background")]
        public Color BackgroundColorTop
        {
            get => backgroundColorTop;
            set
            {
                backgroundColorTop = value;
                Invalidate();
            }
        }

        [Category("Background")]
        public Color BackgroundColorBottom
        {
            get => backgroundColorBottom;
            set
            {
                backgroundColorBottom = value;
                Invalidate();
            }
        }

        /// <summary>
        /// One unit setting governs both diagram paddings and PaddingSliceBottom. Pixel values are
        /// offsets; Percent values are shares of the half or full width and of the height.
        /// </summary>
        [Category("Padding")]
        public PaddingUnits PaddingUnit
        {
            get => paddingUnit;
            set
            {
                paddingUnit = value;
                Invalidate();
            }
        }

        [Category("Padding")]
        public Padding PaddingBodyDiagram
        {
            get => paddingBodyDiagram;
            set
            {
                paddingBodyDiagram = value;
                Invalidate();
            }
        }

        [Category("Padding")]
        public Padding PaddingForcePolygon
        {
            get => paddingForcePolygon;
            set
            {
                paddingForcePolygon = value;
                Invalidate();
            }
        }

        [Category("Slice")]
        public int PaddingSliceBottom
        {
            get => paddingSliceBottom;
            set
            {
                paddingSliceBottom = value;
                Invalidate();
            }
        }

        [Category("Slice")]
        public PaddingUnits MinHeightOfShortEdgeUnit
        {
            get => minHeightOfShortEdgeUnit;
            set
            {
                minHeightOfShortEdgeUnit = value;
                Invalidate();
            }
        }

        [Category("Slice")]
        public int MinHeightOfShortEdge
        {
            get => minHeightOfShortEdge;
            set
            {
                minHeightOfShortEdge = value;
                Invalidate();
            }
        }

        [Category("Slice")]
        public Color SliceColor
        {
            get => sliceColor;
            set
            {
                sliceColor = value;
                Invalidate();
            }
        }

        [Category("Slice")]
        public float SliceOutlineWidth
        {
            get => sliceOutlineWidth;
            set
            {
                sliceOutlineWidth = value;
                Invalidate();
            }
        }

        [Category("Slice")]
        public Color SliceOutlineColor
        {
            get => sliceOutlineColor;
            set
            {
                sliceOutlineColor = value;
                Invalidate();
            }
        }

        [Category("Arrow")]
        public float ArrowWidth
        {
            get => arrowWidth;
            set
            {
                arrowWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Changing this also changes arrow length, because GetArrowDrawInfo subtracts it from the
        /// slice width.
        /// </summary>
        [Category("Arrow")]
        public float ArrowSpacing
        {
            get => arrowSpacing;
            set
            {
                arrowSpacing = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The colour setters rebuild both colour tables, because drawing reads only the tables.
        /// With empty data MakeColorTable just clears them, and the colour is picked up at the next
        /// SetSliceData.
        /// </summary>
        [Category("Arrow")]
        public Color ArrowColor1
        {
            get => arrowColor[(int)DRAW_COLOR_IDX._BLUE];
            set
            {
                arrowColor[(int)DRAW_COLOR_IDX._BLUE] = value;
                MakeColorTable();
                Invalidate();
            }
        }

        [Category("Arrow")]
        public Color ArrowColor2
        {
            get => arrowColor[(int)DRAW_COLOR_IDX._BLACK];
            set
            {
                arrowColor[(int)DRAW_COLOR_IDX._BLACK] = value;
                MakeColorTable();
                Invalidate();
            }
        }

        [Category("Arrow")]
        public Color ArrowColor3
        {
            get => arrowColor[(int)DRAW_COLOR_IDX._RED];
            set
            {
                arrowColor[(int)DRAW_COLOR_IDX._RED] = value;
                MakeColorTable();
                Invalidate();
            }
        }

        [Category("Arrow")]
        public Color ArrowColor4
        {
            get => arrowColor[(int)DRAW_COLOR_IDX._GREEEN];
            set
            {
                arrowColor[(int)DRAW_COLOR_IDX._GREEEN] = value;
                MakeColorTable();
                Invalidate();
            }
        }

        [Category("Arrow")]
        public Color ArrowColor5
        {
            get => arrowColor[(int)DRAW_COLOR_IDX._PURPLE];
            set
            {
                arrowColor[(int)DRAW_COLOR_IDX._PURPLE] = value;
                MakeColorTable();
                Invalidate();
            }
        }

        [Category("Arrow")]
        public Color ArrowColor6
        {
            get => arrowColor[(int)DRAW_COLOR_IDX._HOTPINK];
            set
            {
                arrowColor[(int)DRAW_COLOR_IDX._HOTPINK] = value;
                MakeColorTable();
                Invalidate();
            }
        }

        [Category("Value")]
        public Font ValueFont
        {
            get => valueFont;
            set
            {
                valueFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Spliced into the composite format "{0:...}" by GetForceValue.
        /// </summary>
        [Category("Value")]
        public string ValueFormat
        {
            get => valueFormat;
            set
            {
                valueFormat = value;
                Invalidate();
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Invalid data is replaced by SliceData.Empty rather than reported, so the view then
        /// paints only its background. Order matters: CheckData may append zeros to data.Forces,
        /// CalcLogicalCorner reads this.data, and MakeColorTable clears or fills the tables
        /// depending on whether that data is empty.
        /// </summary>
        public void SetSliceData(SliceData data)
        {
            if (CheckData(data))
            {
                this.data = data;
            }
            else
            {
                this.data = SliceData.Empty;
            }
            CalcLogicalCorner();
            MakeColorTable();
            Invalidate();
        }
        #endregion

        #region Cache
        /// <summary>
        /// Returns the accepted data, or SliceData.Empty if the last input was rejected.
        /// </summary>
        public SliceData GetSliceData()
        {
            return data;
        }

        /// <summary>
        /// Accepts empty data or two shapes, with Y measured upward here. One is a quadrilateral
        /// whose left edge is 0–3 and right edge is 1–2, each vertical with its first corner lower.
        /// The other is a triangle whose vertical edge is either 1–2 or 0–2, with corner 2 the
        /// upper end. Corner 0 must also lie left of corner 1.
        /// </summary>
        private bool CheckData(SliceData data)
        {
            if (data.IsEmpty == true) return true;

            if (data.IsQuadratic == true)
            {
                if (MMath.IsEqual(data.Corners[1].X, data.Corners[2].X) == false) return false;
                if (MMath.IsEqual(data.Corners[3].X, data.Corners[0].X) == false) return false;
                if (MMath.GreaterEqual(data.Corners[1].Y, data.Corners[2].Y) == true) return false;
                if (MMath.GreaterEqual(data.Corners[0].Y, data.Corners[3].Y) == true) return false;
            }
            else if (data.IsTriangle == true)
            {
                if (MMath.IsEqual(data.Corners[1].X, data.Corners[2].X) == true)
                {
                    if (MMath.GreaterEqual(data.Corners[1].Y, data.Corners[2].Y) == true) return false;
                }
                else if (MMath.IsEqual(data.Corners[2].X, data.Corners[0].X) == true)
                {
                    if (MMath.GreaterEqual(data.Corners[0].Y, data.Corners[2].Y) == true) return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (MMath.GreaterEqual(data.Corners[0].X, data.Corners[1].X) == true) return false;

            // Fewer than 13 forces are padded with zeros in place, so the fixed indexes used in
            // drawing (up to 11) exist; more than 13 rejects the data. For example, 10 values gain
            // zeros at indexes 10 to 12.
            if (data.Forces.Count != 13)
            {
                if (data.Forces.Count > 13) return false;

                for (int i = data.Forces.Count; i < 13; ++i)
                {
                    data.Forces.Add(0);
                }
            }

            return true;
        }

        /// <summary>
        /// Measures each vertical edge from its bottom corner up to a common top, then divides by
        /// the base width. Example: the quadrilateral 0=(0,0), 1=(2,2), 2=(2,6), 3=(0,6) has width
        /// 2, top 6 and edge heights 6 and 4. That gives normalised heights 3 and 2 and an aspect
        /// ratio of 2/6 ≈ 0.333.
        /// </summary>
        private void CalcLogicalCorner()
        {
            if (data.IsEmpty == true)
            {
                ClearLogicalCorner();
                return;
            }

            // This local width shadows the readonly field, which stays 1.
            float logicalWidth = data.Corners[1].X - data.Corners[0].X;
            float logicalLeftHeight;
            float logicalRightHeight;

            if (data.IsQuadratic)
            {
                float logicalTop = Math.Max(data.Corners[2].Y, data.Corners[3].Y);
                logicalLeftHeight = logicalTop - data.Corners[0].Y;
                logicalRightHeight = logicalTop - data.Corners[1].Y;
            }
            else if (data.IsAscendant)
            {
                // For triangles the common top is the higher of corners 1 and 2 when ascendant,
                // and of corners 0 and 2 otherwise; both edge heights are measured from it.
                if (data.Corners[1].Y < data.Corners[2].Y)
                {
                    logicalLeftHeight = data.Corners[2].Y - data.Corners[0].Y;
                    logicalRightHeight = data.Corners[2].Y - data.Corners[1].Y;
                }
                else
                {
                    logicalLeftHeight = data.Corners[1].Y - data.Corners[0].Y;
                    logicalRightHeight = data.Corners[1].Y - data.Corners[2].Y;
                }
            }
            else
            {
                if (data.Corners[0].Y < data.Corners[2].Y)
                {
                    logicalRightHeight = data.Corners[2].Y - data.Corners[1].Y;
                    logicalLeftHeight = data.Corners[2].Y - data.Corners[0].Y;
                }
                else
                {
                    logicalRightHeight = data.Corners[0].Y - data.Corners[1].Y;
                    logicalLeftHeight = data.Corners[0].Y - data.Corners[2].Y;
                }
            }

            this.logicalLeftHeight = logicalLeftHeight / logicalWidth;
            this.logicalRightHeight = logicalRightHeight / logicalWidth;
            // Uses the un-normalised heights, so the ratio equals 1 divided by the larger
            // normalised height.
            logicalAspectRatio = logicalWidth / Math.Max(logicalLeftHeight, logicalRightHeight);
        }

        private void ClearLogicalCorner()
        {
            logicalLeftHeight = 0;
            logicalRightHeight = 0;
            logicalAspectRatio = 0;
        }

        /// <summary>
        /// Several slots share a colour. Both side-force pairs and the polygon's two side legs use
        /// the black entry, the brown entry goes only to the seismic arrow, and the orange entry
        /// only to the polygon's last leg.
        /// </summary>
        private void MakeColorTable()
        {
            if (data.IsEmpty == true)
            {
                ClearColorTable();
                return;
            }

            // BodyDiagram
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._W] = arrowColor[(int)DRAW_COLOR_IDX._BLUE];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._LEFT_N] = arrowColor[(int)DRAW_COLOR_IDX._BLACK];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._LEFT_T] = arrowColor[(int)DRAW_COLOR_IDX._BLACK];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._N] = arrowColor[(int)DRAW_COLOR_IDX._RED];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._T] = arrowColor[(int)DRAW_COLOR_IDX._GREEEN];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._Nr] = arrowColor[(int)DRAW_COLOR_IDX._PURPLE];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._Tr] = arrowColor[(int)DRAW_COLOR_IDX._HOTPINK];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._RIGHT_N] = arrowColor[(int)DRAW_COLOR_IDX._BLACK];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._RIGHT_T] = arrowColor[(int)DRAW_COLOR_IDX._BLACK];
            colorTableBodyDiagram[(int)DRAW_LINE_IDX._HORI_SEIS] = arrowColor[(int)DRAW_COLOR_IDX._BROWN];

            // ForcePolygon
            colorTableForcePolygon[(int)DRAW_FORCE_IDX._W] = arrowColor[(int)DRAW_COLOR_IDX._BLUE];
            colorTableForcePolygon[(int)DRAW_FORCE_IDX._LEFT_F] = arrowColor[(int)DRAW_COLOR_IDX._BLACK];
            colorTableForcePolygon[(int)DRAW_FORCE_IDX._BASE_N] = arrowColor[(int)DRAW_COLOR_IDX._RED];
            colorTableForcePolygon[(int)DRAW_FORCE_IDX._BASE_T] = arrowColor[(int)DRAW_COLOR_IDX._GREEEN];
            colorTableForcePolygon[(int)DRAW_FORCE_IDX._RIGHT_F] = arrowColor[(int)DRAW_COLOR_IDX._BLACK];
            colorTableForcePolygon[(int)DRAW_FORCE_IDX._LOAD] = arrowColor[(int)DRAW_COLOR_IDX._ORANGE];
        }

        private void ClearColorTable()
        {
            for (int i = 0; i < colorTableBodyDiagram.Length; ++i)
            {
                colorTableBodyDiagram[i] = Color.Empty;
            }

            for (int i = 0; i < colorTableForcePolygon.Length; ++i)
            {
                colorTableForcePolygon[i] = Color.Empty;
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// Replaces the default background erase with the gradient; base is not called.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DrawBackgroundColor(g);
        }

        private void DrawBackgroundColor(Graphics graphics)
        {
            LinearGradientBrush linearBrush = new LinearGradientBrush(ClientRectangle,
                                                                      backgroundColorTop,
                                                                      backgroundColorBottom,
                                                                      LinearGradientMode.Vertical);
            graphics.FillRectangle(linearBrush, ClientRectangle);
        }

        /// <summary>
        /// Quality settings are applied even for empty data, which then shows only the gradient.
        /// The two parts are drawn independently, and each returns early if its area has no size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            BeginDraw(g);

            if (data.IsEmpty == true) return;

            if (visibleBodyDiagram == true)
            {
                DrawBodyDiagram(g);
            }
            if (visibleForcePolygon == true)
            {
                DrawForcePolygon(g);
            }
        }

        private void BeginDraw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }

        /// <summary>
        /// Example: a client width of 400 with both parts visible gives halfWidth 200. Pixel
        /// padding Left 10, Right 5 gives x 10 and width 185, and the right-side call shifts x to
        /// 210. With Percent units the same padding means 10% and 15% of 200, so x is 20 and width
        /// 170.
        /// </summary>
        private Rectangle GetClientRectangle(Padding padding, PaddingUnits paddingUnit, bool isHalf, bool isRightSide)
        {
            // 현재 사용하는 뷰 영역의 크기를 구해서 정수형으로 변환
            int halfWidth;
            if (isHalf == false)
            {
                halfWidth = ClientRectangle.Width;
            }
            else
            {
                halfWidth = (ClientRectangle.Width / 2);
            }

            // 왼쪽 상단 위치를 구한뒤 폭과 높이 정보를 참고하여 정수형으로 계산
            int x, y, width, height;
            if (paddingUnit == PaddingUnits.Percent)
            {
                x = (int)(ClientRectangle.Left + halfWidth * (padding.Left / 100f));
                y = (int)(ClientRectangle.Top + ClientRectangle.Height * (padding.Top / 100f));
                width = (int)(halfWidth * ((100 - padding.Horizontal) / 100f));
                height = (int)(ClientRectangle.Height * ((100 - padding.Vertical) / 100f));
            }
            else
            {
                x = ClientRectangle.Left + padding.Left;
                y = ClientRectangle.Top + padding.Top;
                width = halfWidth - padding.Horizontal;
                height = ClientRectangle.Height - padding.Vertical;
            }

            // 오른쪽을 그릴때는 x 만큼 이동
            if (isHalf == true)
            {
                if (isRightSide == true)
                {
                    x += halfWidth;
                }
            }

            // Large padding can make the size negative; clamping to zero lets the callers' size
            // checks skip drawing.
            width = Math.Max(width, 0);
            height = Math.Max(height, 0);

            // 반환
            return new Rectangle(x, y, width, height);
        }
        #endregion

        #region Body diagram
        /// <summary>
        /// Fits the slice into its rectangle, fills and outlines it, then draws one arrow and label
        /// per DRAW_LINE_IDX slot using the layout from GetArrowDrawInfo.
        /// </summary>
        private void DrawBodyDiagram(Graphics graphics)
        {
            Rectangle clientRectangle = GetClientRectangleBodyDiagram();
            if (clientRectangle.Width <= 0 || clientRectangle.Height <= 0) return;

            Rectangle sliceClientRectangle = GetSliceRectangleBodyDiagram(clientRectangle);
            if (sliceClientRectangle.Width <= 0 || sliceClientRectangle.Height <= 0) return;

            PointF[] corners = GetSliceCorners(sliceClientRectangle.Width, sliceClientRectangle.Height);
            Translate(corners, sliceClientRectangle.X, sliceClientRectangle.Y);

            SolidBrush sliceBrush = new SolidBrush(sliceColor);
            Pen outlinePen = new Pen(sliceOutlineColor, sliceOutlineWidth);
            graphics.FillPolygon(sliceBrush, corners);
            graphics.DrawPolygon(outlinePen, corners);

            // Layout is computed from the translated corners, so every arrow position is already
            // in control coordinates.
            ArrowDrawInfo[] arrows = GetArrowDrawInfo(graphics, corners);

            Pen arrowPen = new Pen(Color.Transparent, arrowWidth);

            AdjustableArrowCap endArrowCap = new AdjustableArrowCap(2, 2);
            arrowPen.CustomEndCap = endArrowCap;

            SolidBrush stringBrush = new SolidBrush(Color.Transparent);

            int forceIndex; // forces[13] 에서 얻을 값

            // Slot i uses colour i and shows Forces[LST_DRAW_D_IDX[i]], so a zero force draws
            // neither an arrow nor a label.
            for (int i = 0; i < arrows.Length; ++i)
            {
                arrowPen.Color = colorTableBodyDiagram[i];
                stringBrush.Color = colorTableBodyDiagram[i];

                forceIndex = LST_DRAW_D_IDX[i];

                if (data.Forces[forceIndex] != 0)
                {
                    // The seismic arrow's points already encode its sign, so it is always drawn
                    // Point1 to Point2. It is skipped when Hori_Seis is off, even for a nonzero
                    // Forces[11].
                    if (forceIndex == 11)
                    {
                        if (Hori_Seis == false) continue;

                        graphics.DrawLine(arrowPen, arrows[i].Point1, arrows[i].Point2);
                    }
                    else
                    {
                        // forces[13] 에 저장된 슬라이스에 가해지는 힘의 반대로 그려줌
                        if (data.Forces[forceIndex] > 0 && arrows[i].SliceDir == SLICE_DIR._TO_RIGHT ||
                            data.Forces[forceIndex] < 0 && arrows[i].SliceDir == SLICE_DIR._TO_LEFT)
                        {
                            // Point1→Point2 is used for a positive value on a _TO_RIGHT arrow or a
                            // negative value on a _TO_LEFT arrow. Only _T can carry _TO_LEFT, so
                            // Forces[2] = 5 with SliceDir _TO_LEFT draws _T from Point2 to Point1.
                            graphics.DrawLine(arrowPen, arrows[i].Point1, arrows[i].Point2);
                        }
                        else
                        {
                            graphics.DrawLine(arrowPen, arrows[i].Point2, arrows[i].Point1);
                        }
                    }

                    // 화살표 끝에 이름과 값 그림
                    graphics.DrawString(GetForceValue(forceIndex), valueFont, stringBrush, arrows[i].StringPosition, arrows[i].StringFormat);
                }
            }
        }

        /// <summary>
        /// Builds a label from a prefix for the four LEM_FORCE_IDX members _N, _T, _Nr and _Tr
        /// (none for other indexes) followed by the value in valueFormat. With "0.####", 12.345678
        /// after the "N: " prefix reads "N: 12.3457".
        /// </summary>
        private string GetForceValue(int forcIdx)
        {
            string ret = string.Empty;

            LEM_FORCE_IDX e_force_idx = (LEM_FORCE_IDX)forcIdx;
            switch (e_force_idx)
            {
                case LEM_FORCE_IDX._N: ret = "N: "; break;
                case LEM_FORCE_IDX._T: ret = "T: "; break;
                case LEM_FORCE_IDX._Nr: ret = "Nr: "; break;
                case LEM_FORCE_IDX._Tr: ret = "Tr: "; break;
            }

            ret += string.Format("{0:" + valueFormat + "}", data.Forces[forcIdx]);

            return ret;
        }

        /// <summary>
        /// Lays out every body-diagram arrow from the pixel corners, where Y grows downward,
        /// corners 3 and 2 form the top edge and 0 and 1 the base. Slots whose force is not drawn
        /// may keep default values.
        /// </summary>
        private ArrowDrawInfo[] GetArrowDrawInfo(Graphics graphics, PointF[] corners)
        {
            // Height of one label line, measured on Forces[0]'s text, which leaves room above the
            // _W arrow.
            float stringHeight = graphics.MeasureString(data.Forces[0].ToString(), valueFont).Height;
            PointF slopeNormal = data.GetSlopeNormalUnitVector();
            // Most arrows are as long as the slice is wide less one spacing, so a 100 px slice
            // with spacing 4 gets 96 px arrows.
            float arrowFactorLength = corners[1].X - corners[0].X - arrowSpacing;
            // Midpoint of the base edge between corners 0 and 1, used as the anchor for the normal
            // arrows.
            PointF slicePosition = new PointF((corners[0].X + corners[1].X) / 2, (corners[0].Y + corners[1].Y) / 2);

            ArrowDrawInfo[] arrows = new ArrowDrawInfo[(int)DRAW_LINE_IDX.NUM];

            int idx = 0;

            idx = (int)DRAW_LINE_IDX._W;

            // Vertical arrow centred between the top corners. Its tail sits one label height plus
            // arrowSpacing below the top edge, with the label drawn above it (LineAlignment Far).
            // Its head is at the average Y of the four corners, and the Max keeps the head at
            // least 0.1 px below the tail for very shallow slices.
            arrows[idx].Point1.X = (corners[2].X + corners[3].X) / 2;
            arrows[idx].Point1.Y = corners[2].Y + stringHeight + arrowSpacing;
            arrows[idx].Point2.X = arrows[idx].Point1.X;
            arrows[idx].Point2.Y = Math.Max(arrows[idx].Point1.Y + 0.1f, (corners[0].Y + corners[1].Y + corners[2].Y + corners[3].Y) / 4);
            arrows[idx].StringPosition = arrows[idx].Point1;
            arrows[idx].StringFormat = new StringFormat();
            arrows[idx].StringFormat.LineAlignment = StringAlignment.Far;
            arrows[idx].StringFormat.Alignment = StringAlignment.Center;

            // _Nr first gets the same layout as _W; the reinforcement block below replaces it when
            // IsHasReinforce is true.
            idx = (int)DRAW_LINE_IDX._Nr;

            arrows[idx].Point1.X = (corners[2].X + corners[3].X) / 2;
            arrows[idx].Point1.Y = corners[2].Y + stringHeight + arrowSpacing;
            arrows[idx].Point2.X = arrows[idx].Point1.X;
            arrows[idx].Point2.Y = Math.Max(arrows[idx].Point1.Y + 0.1f, (corners[0].Y + corners[1].Y + corners[2].Y + corners[3].Y) / 4);
            arrows[idx].StringPosition = arrows[idx].Point1;
            arrows[idx].StringFormat = new StringFormat();
            arrows[idx].StringFormat.LineAlignment = StringAlignment.Far;
            arrows[idx].StringFormat.Alignment = StringAlignment.Center;

            idx = (int)DRAW_LINE_IDX._LEFT_N;

            // Horizontal arrow left of the slice at the left edge's mid-height, ending
            // 2×arrowSpacing short of that edge, with its label left-aligned above the tail.
            arrows[idx].Point1.X = corners[0].X - arrowFactorLength - arrowSpacing * 2;
            arrows[idx].Point1.Y = corners[3].Y + (corners[0].Y - corners[3].Y) / 2;
            arrows[idx].Point2.X = arrows[idx].Point1.X + arrowFactorLength;
            arrows[idx].Point2.Y = arrows[idx].Point1.Y;
            arrows[idx].StringPosition = arrows[idx].Point1;
            arrows[idx].StringFormat = new StringFormat();
            arrows[idx].StringFormat.LineAlignment = StringAlignment.Far;
            arrows[idx].StringFormat.Alignment = StringAlignment.Near;

            idx = (int)DRAW_LINE_IDX._LEFT_T;

            // Mirror of _LEFT_N on the right: it starts 2×arrowSpacing right of the right edge and
            // runs outward, with the label right-aligned above its far end.
            arrows[idx].Point1.X = corners[1].X + arrowSpacing * 2;
            arrows[idx].Point1.Y = corners[2].Y + (corners[1].Y - corners[2].Y) / 2;
            arrows[idx].Point2.X = arrows[idx].Point1.X + arrowFactorLength;
            arrows[idx].Point2.Y = arrows[idx].Point1.Y;
            arrows[idx].StringPosition = arrows[idx].Point2;
            arrows[idx].StringFormat = new StringFormat();
            arrows[idx].StringFormat.LineAlignment = StringAlignment.Far;
            arrows[idx++].StringFormat.Alignment = StringAlignment.Far;


            idx = (int)DRAW_LINE_IDX._N;

            // Runs along the slope normal from GetSlopeNormalUnitVector and ends 2×arrowSpacing
            // from the base midpoint, so a positive value points toward the base. The label sits
            // at the outer end, aligned by IsAscendant.
            arrows[idx].Point1.X = slicePosition.X + slopeNormal.X * (arrowSpacing * 2 + arrowFactorLength);
            arrows[idx].Point1.Y = slicePosition.Y + slopeNormal.Y * (arrowSpacing * 2 + arrowFactorLength);
            arrows[idx].Point2.X = slicePosition.X + slopeNormal.X * (arrowSpacing * 2);
            arrows[idx].Point2.Y = slicePosition.Y + slopeNormal.Y * (arrowSpacing * 2);
            arrows[idx].StringPosition = arrows[idx].Point1;
            arrows[idx].StringFormat = new StringFormat();
            arrows[idx].StringFormat.LineAlignment = StringAlignment.Near;
            if (data.IsAscendant == true)
            {
                arrows[idx].StringFormat.Alignment = StringAlignment.Near;
            }
            else
            {
                arrows[idx].StringFormat.Alignment = StringAlignment.Far;
            }

            idx = (int)DRAW_LINE_IDX._T;

            // Parallel to the base, offset arrowSpacing along the normal and running from the
            // corner-1 end to the corner-0 end.
            arrows[idx].Point1.X = corners[1].X + slopeNormal.X * arrowSpacing;
            arrows[idx].Point1.Y = corners[1].Y + slopeNormal.Y * arrowSpacing;
            arrows[idx].Point2.X = corners[0].X + slopeNormal.X * arrowSpacing;
            arrows[idx].Point2.Y = corners[0].Y + slopeNormal.Y * arrowSpacing;
            arrows[idx].StringFormat = new StringFormat();
            arrows[idx].StringFormat.LineAlignment = StringAlignment.Near;
            arrows[idx].SliceDir = SliceDir;

            {
                PointF ptTmp;
                StringAlignment a;
                // Ascending slices put the label right-aligned at the corner-0 end; otherwise it
                // goes left-aligned at the corner-1 end. _TO_LEFT swaps both, to follow this
                // arrow's reversed drawing.
                if (data.IsAscendant == true)
                {
                    arrows[idx].StringFormat.Alignment = StringAlignment.Far;
                    arrows[idx].StringPosition = arrows[idx].Point2;

                    a = StringAlignment.Near;
                    ptTmp = arrows[idx].Point1;
                }
                else
                {
                    arrows[idx].StringFormat.Alignment = StringAlignment.Near;
                    arrows[idx].StringPosition = arrows[idx].Point1;

                    a = StringAlignment.Far;
                    ptTmp = arrows[idx].Point2;
                }

                if (SliceDir == SLICE_DIR._TO_LEFT)
                {
                    arrows[idx].StringFormat.Alignment = a;
                    arrows[idx].StringPosition = ptTmp;
                }
            }

            // Reinforcement arrows sit on the opposite side of the base from _N and _T, because
            // the normal is subtracted.
            if (data.IsHasReinforce == true)
            {
                idx = (int)DRAW_LINE_IDX._Nr;

                // The _Nr arrow is half length. When IsNrPlus is true, a positive value points
                // away from the base; otherwise it points toward it. Either way the label sits 12
                // px above the end farther from the base.
                if (data.IsNrPlus == true)
                {
                    arrows[idx].Point1.X = slicePosition.X - slopeNormal.X * arrowSpacing * 2;
                    arrows[idx].Point1.Y = slicePosition.Y - slopeNormal.Y * arrowSpacing * 2;
                    arrows[idx].Point2.X = slicePosition.X - slopeNormal.X * (arrowSpacing * 2 + arrowFactorLength / 2);
                    arrows[idx].Point2.Y = slicePosition.Y - slopeNormal.Y * (arrowSpacing * 2 + arrowFactorLength / 2);
                    {
                        PointF ptTmp = arrows[idx].Point2;
                        ptTmp.Y -= 12.0f; // 위쪽으로 배치
                        arrows[idx].StringPosition = ptTmp;
                    }
                }
                else
                {
                    arrows[idx].Point1.X = slicePosition.X - slopeNormal.X * (arrowSpacing * 2 + arrowFactorLength / 2);
                    arrows[idx].Point1.Y = slicePosition.Y - slopeNormal.Y * (arrowSpacing * 2 + arrowFactorLength / 2);
                    arrows[idx].Point2.X = slicePosition.X - slopeNormal.X * arrowSpacing * 2;
                    arrows[idx].Point2.Y = slicePosition.Y - slopeNormal.Y * arrowSpacing * 2;
                    {
                        PointF ptTmp = arrows[idx].Point1;
                        ptTmp.Y -= 12.0f; // 위쪽으로 배치
                        arrows[idx].StringPosition = ptTmp;
                    }
                }
                arrows[idx].StringFormat = new StringFormat();
                arrows[idx].StringFormat.LineAlignment = StringAlignment.Near;
                arrows[idx].StringFormat.Alignment = StringAlignment.Far;

                idx = (int)DRAW_LINE_IDX._Tr;

                // Mirror of _T across the base. Its SliceDir stays _TO_RIGHT, so only the sign of
                // Forces[8] sets its direction, and the label sits 10 px above the corner-0 end
                // (ascending) or the corner-1 end (otherwise).
                arrows[idx].Point1.X = corners[1].X - slopeNormal.X * arrowSpacing;
                arrows[idx].Point1.Y = corners[1].Y - slopeNormal.Y * arrowSpacing;
                arrows[idx].Point2.X = corners[0].X - slopeNormal.X * arrowSpacing;
                arrows[idx].Point2.Y = corners[0].Y - slopeNormal.Y * arrowSpacing;
                arrows[idx].StringFormat = new StringFormat();
                arrows[idx].StringFormat.LineAlignment = StringAlignment.Near;
                if (data.IsAscendant == true)
                {
                    PointF ptTmp = arrows[idx].Point2;
                    arrows[idx].StringFormat.Alignment = StringAlignment.Far;
                    ptTmp.Y -= 10.0f; // 위쪽으로 배치
                    arrows[idx].StringPosition = ptTmp;
                }
                else
                {
                    PointF ptTmp = arrows[idx].Point1;
                    arrows[idx].StringFormat.Alignment = StringAlignment.Near;
                    ptTmp.Y -= 10.0f; // 위쪽으로 배치
                    arrows[idx].StringPosition = ptTmp;
                }
            }

            // Vertical arrows just outside each side edge, centred on that edge's mid-height and
            // showing Forces[5] on the left and Forces[6] on the right.
            idx = (int)DRAW_LINE_IDX._RIGHT_N;
            {
                int drawIdx = LST_DRAW_D_IDX[idx];
                bool valueGreaterZero = data.Forces[drawIdx] > 0;

                arrows[idx].Point1.X = corners[0].X - arrowSpacing;
                arrows[idx].Point1.Y = corners[3].Y + (corners[0].Y - corners[3].Y) / 2 - arrowFactorLength / 2;
                arrows[idx].Point2.X = arrows[idx].Point1.X;
                arrows[idx].Point2.Y = arrows[idx].Point1.Y + arrowFactorLength;
                // Positive values are drawn top to bottom, so the label goes above the top end.
                // Negative values are drawn upward, so the label goes below the bottom end, which
                // keeps it at the tail either way.
                arrows[idx].StringPosition = (valueGreaterZero == true) ? arrows[idx].Point1 : arrows[idx].Point2;
                arrows[idx].StringFormat = new StringFormat();
                arrows[idx].StringFormat.LineAlignment = (valueGreaterZero == true
                                                              ? StringAlignment.Far : StringAlignment.Near);
                arrows[idx].StringFormat.Alignment = StringAlignment.Center;

                idx = (int)DRAW_LINE_IDX._RIGHT_T;

                drawIdx = LST_DRAW_D_IDX[idx];
                valueGreaterZero = data.Forces[drawIdx] > 0;

                arrows[idx].Point1.X = corners[1].X + arrowSpacing;
                arrows[idx].Point1.Y = corners[2].Y + (corners[1].Y - corners[2].Y) / 2 - arrowFactorLength / 2;
                arrows[idx].Point2.X = arrows[idx].Point1.X;
                arrows[idx].Point2.Y = arrows[idx].Point1.Y + arrowFactorLength;
                arrows[idx].StringPosition = (valueGreaterZero == true) ? arrows[idx].Point1 : arrows[idx].Point2;
                arrows[idx].StringFormat = new StringFormat();
                arrows[idx].StringFormat.LineAlignment = (valueGreaterZero == true
                                                              ? StringAlignment.Far : StringAlignment.Near);
                arrows[idx].StringFormat.Alignment = StringAlignment.Center;
            }

            if (Hori_Seis == true) // 지진력
            {
                idx = (int)DRAW_LINE_IDX._HORI_SEIS;
                int drawIdx = LST_DRAW_D_IDX[idx];
                bool valueGreaterZero = data.Forces[drawIdx] > 0;
                // Point1.Y is still 0 from the array's default, so the Max puts the line at the
                // corners' average Y, level with the _W head, unless that is under 0.1.
                arrows[idx].Point1.Y = Math.Max(arrows[idx].Point1.Y + 0.1f, (corners[0].Y + corners[1].Y + corners[2].Y + corners[3].Y) / 4);
                arrows[idx].Point2.Y = arrows[idx].Point1.Y;
                // The arrow spans the slice between its side edges, inset by arrowSpacing, and its
                // direction is set here from the sign of Forces[11].
                if (valueGreaterZero == true)
                {
                    arrows[idx].Point1.X = corners[0].X + arrowSpacing;
                    arrows[idx].Point2.X = corners[1].X - arrowSpacing;
                }
                else
                {
                    arrows[idx].Point1.X = corners[1].X - arrowSpacing;
                    arrows[idx].Point2.X = corners[0].X + arrowSpacing;
                }

                // The label is centred at the top edge's midpoint X, with its bottom 13 px below
                // the line.
                PointF ptTmp = arrows[idx].Point1;
                ptTmp.X = (corners[2].X + corners[3].X) / 2;
                ptTmp.Y += 13.0f;
                arrows[idx].StringPosition = ptTmp;
                arrows[idx].StringFormat = new StringFormat();
                arrows[idx].StringFormat.LineAlignment = StringAlignment.Far;
                arrows[idx].StringFormat.Alignment = StringAlignment.Center;
            }

            return arrows;
        }

        /// <summary>
        /// Shifts the points in place from slice-local to control coordinates; the caller's array
        /// is modified.
        /// </summary>
        private void Translate(PointF[] corners, float x, float y)
        {
            for (int i = 0; i < corners.Length; ++i)
            {
                corners[i].X += x;
                corners[i].Y += y;
            }
        }

        private Rectangle GetClientRectangleBodyDiagram()
        {
            return GetClientRectangle(paddingBodyDiagram, paddingUnit, visibleForcePolygon, false);
        }

        /// <summary>
        /// The slice takes the middle third of the area, so side arrows and labels fit in the outer
        /// thirds; a 300 px area puts a 100 px slice at X+100. A 200 px height less 20 px of bottom
        /// padding gives 180, or 160 with 20 Percent. A negative Percent result is caught by
        /// DrawBodyDiagram's size check.
        /// </summary>
        private Rectangle GetSliceRectangleBodyDiagram(Rectangle clientRectangle)
        {
            int width = clientRectangle.Width / 3;
            int x = clientRectangle.X + width;
            int height = paddingUnit == PaddingUnits.Percent
                                             ? (int)(clientRectangle.Height * ((100 - paddingSliceBottom) / 100f))
                                             : Math.Max(clientRectangle.Height - paddingSliceBottom, 0);
            int y = clientRectangle.Y;
            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Returns corners in slice-local pixels with Y downward. The taller vertical edge always
        /// spans the full height, and only sliceTop, the lower end of the short edge, varies.
        /// </summary>
        private PointF[] GetSliceCorners(float sliceWidth, float sliceHeight)
        {
            PointF[] corners = new PointF[4];

            float minHeight = minHeightOfShortEdgeUnit == PaddingUnits.Percent
                                           ? sliceHeight * (minHeightOfShortEdge / 100f)
                                           : minHeightOfShortEdge;
            float sliceAspectRatio = sliceWidth / sliceHeight;
            float sliceLeft = 0;
            float sliceRight = sliceWidth;
            float sliceTop;
            // Both branches give sliceTop = sliceHeight − |left − right| × sliceWidth, which keeps
            // the base's real slope at the drawn width. For example, heights 3 and 2 with a
            // 100×180 rectangle give sliceTop 80.
            if (sliceAspectRatio > logicalAspectRatio)
            {
                float scale = sliceWidth / logicalWidth;
                float sliceLeftHeight = logicalLeftHeight * scale;
                float sliceRightHeight = logicalRightHeight * scale;

                sliceTop = sliceHeight - Math.Abs(sliceLeftHeight - sliceRightHeight);
            }
            else
            {
                float scale = sliceHeight / Math.Max(logicalLeftHeight, logicalRightHeight);

                float logicalSliceWidth = logicalWidth * scale;
                float logicalSmallHeight = (Math.Min(logicalLeftHeight, logicalRightHeight) * scale);

                sliceTop = sliceHeight - (sliceHeight - logicalSmallHeight) * sliceWidth / logicalSliceWidth;
            }

            // A quadrilateral whose short edge would be shorter than minHeight is narrowed and
            // centred so its slope is kept. Heights 3 and 1 at 100×180 give sliceTop −20, so with
            // minHeight 10 the width becomes 170×100/200 = 85, spanning 7.5 to 92.5.
            if (data.IsQuadratic == true && sliceTop < minHeight)
            {
                float logicalSliceWidth = Math.Max((sliceHeight - minHeight) * sliceWidth / (sliceHeight - sliceTop), 1);

                sliceLeft = (sliceWidth - logicalSliceWidth) / 2;
                sliceRight = sliceLeft + logicalSliceWidth;
                sliceTop = minHeight;
            }
            else if (data.IsTriangle == true && sliceTop < 0)
            {
                // A triangle whose apex would rise above the top is narrowed so it reaches Y 0.
                // sliceTop −20 at 100×180 gives a width of 90, spanning 5 to 95.
                float logicalSliceWidth = sliceHeight * sliceWidth / (sliceHeight - sliceTop);

                sliceLeft = (sliceWidth - logicalSliceWidth) / 2;
                sliceRight = sliceLeft + logicalSliceWidth;
                sliceTop = 0;
            }

            // The taller edge gets the full-depth base corner. Equal heights take the else branch
            // with sliceTop equal to sliceHeight, giving a flat base.
            if (logicalLeftHeight > logicalRightHeight)
            {
                corners[0] = new PointF(sliceLeft, sliceHeight);
                corners[1] = new PointF(sliceRight, sliceTop);
            }
            else
            {
                corners[0] = new PointF(sliceLeft, sliceTop);
                corners[1] = new PointF(sliceRight, sliceHeight);
            }
            corners[2] = new PointF(sliceRight, 0);
            corners[3] = new PointF(sliceLeft, 0);

            return corners;
        }
        #endregion

        #region Force polygon
        /// <summary>
        /// Draws the force polygon as arrowed segments in its own area, scaled to fit.
        /// </summary>
        private void DrawForcePolygon(Graphics graphics)
        {
            Rectangle clientRectangle = GetClientRectangleForcePolygon();
            if (clientRectangle.Width <= 0 || clientRectangle.Height <= 0) return;

            PointF[] points = GetForcePolygonPoints();
            TranformToFit(points, clientRectangle);

            Pen arrowPen = new Pen(Color.Transparent, arrowWidth);
            AdjustableArrowCap endArrowCap = new AdjustableArrowCap(3, 3);
            arrowPen.CustomEndCap = endArrowCap;

            // Seven points give six segments, and segment i takes colorTableForcePolygon[i]; with
            // default colours that is blue, black, black, green, red, orange.
            int endIndex = points.Length - 1;
            for (int i = 0; i < endIndex; ++i)
            {
                arrowPen.Color = colorTableForcePolygon[i];
                graphics.DrawLine(arrowPen, points[i], points[i + 1]);
            }
        }

        /// <summary>
        /// Scales the points in place by the smaller axis scale so the polygon fits, then centres
        /// it along the other axis; Y is not flipped. Points spanning 50×100 in a 200×200 rectangle
        /// give scales 4 and 2, so the scale is 2 and offsetX is X+50. If only one span is zero,
        /// its scale becomes infinite, so the other axis is used and the flat polygon is centred.
        /// </summary>
        private void TranformToFit(PointF[] points, Rectangle clientRectangle)
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue;
            float maxX = float.MinValue;
            float maxY = float.MinValue;

            foreach (PointF pt in points)
            {
                minX = Math.Min(minX, pt.X);
                minY = Math.Min(minY, pt.Y);
                maxX = Math.Max(maxX, pt.X);
                maxY = Math.Max(maxY, pt.Y);
            }

            float intrinsicWidth = maxX - minX;
            float intrinsicHeight = maxY - minY;
            // All points coincide when every force is zero; a unit span keeps the scale finite.
            if (intrinsicWidth == 0 && intrinsicHeight == 0)
            {
                intrinsicWidth = 1;
                intrinsicHeight = 1;
            }
            float widthScale = clientRectangle.Width / intrinsicWidth;
            float heightScale = clientRectangle.Height / intrinsicHeight;
            float scale;
            float offsetX = clientRectangle.X;
            float offsetY = clientRectangle.Y;
            if (widthScale < heightScale)
            {
                scale = widthScale;
                offsetY = clientRectangle.Y + ((clientRectangle.Height - intrinsicHeight * scale) / 2);
            }
            else
            {
                scale = heightScale;
                offsetX = clientRectangle.X + ((clientRectangle.Width - intrinsicWidth * scale) / 2);
            }

            for (int i = 0; i < points.Length; ++i)
            {
                points[i].X = (points[i].X - minX) * scale + offsetX;
                points[i].Y = (points[i].Y - minY) * scale + offsetY;
            }
        }

        /// <summary>
        /// Chains the force legs head to tail from the origin, each point being the previous one
        /// plus one leg, in data units.
        /// </summary>
        private PointF[] GetForcePolygonPoints()
        {
            PointF[] points = new PointF[7];
            PointF slopeVector = data.GetSlopeUnitVector();
            PointF slopeNormalVector = data.GetSlopeNormalUnitVector();
            // The normal is reversed, so the Forces[1] leg points opposite to the normal used for
            // the body diagram's _N arrow.
            slopeNormalVector.X = -slopeNormalVector.X;
            slopeNormalVector.Y = -slopeNormalVector.Y;

            int idxPrev = 0;
            int idxNow = 0;
            points[idxPrev].X = 0;
            points[idxPrev].Y = 0;

            idxNow = idxPrev;
            ++idxPrev;
            points[idxPrev].X = points[idxNow].X;
            // First leg is Forces[0] along Y.
            points[idxPrev].Y = points[idxNow].Y + (float)data.Forces[(int)DRAW_FORCE_IDX._W];

            idxNow = idxPrev;
            ++idxPrev;
            // Second leg is Forces[3] + Forces[4] along X.
            points[idxPrev].X = points[idxNow].X + (float)(data.Forces[(int)DRAW_FORCE_IDX._BASE_T] + data.Forces[(int)DRAW_FORCE_IDX._BASE_N]);
            points[idxPrev].Y = points[idxNow].Y;

            idxNow = idxPrev;
            ++idxPrev;
            points[idxPrev].X = points[idxNow].X;
            // Third leg is Forces[5] + Forces[6] along Y.
            points[idxPrev].Y = points[idxNow].Y + (float)(data.Forces[5] + data.Forces[6]);

            idxNow = idxPrev;
            ++idxPrev;
            // For _TO_LEFT, dir is −1 and mirrors the Forces[2] leg along the slope; no other leg
            // depends on SliceDir.
            float dir = (_SliceDir == SLICE_DIR._TO_LEFT) ? -1.0f : 1.0f;
            points[idxPrev].X = points[idxNow].X + dir * slopeVector.X * (float)data.Forces[2];
            points[idxPrev].Y = points[idxNow].Y + dir * slopeVector.Y * (float)data.Forces[2];

            idxNow = idxPrev;
            ++idxPrev;
            points[idxPrev].X = points[idxNow].X + slopeNormalVector.X * (float)data.Forces[1];
            points[idxPrev].Y = points[idxNow].Y + slopeNormalVector.Y * (float)data.Forces[1];

            idxNow = idxPrev;
            ++idxPrev;
            // Last leg adds Forces[10] along X and subtracts Forces[9] along Y.
            points[idxPrev].X = points[idxNow].X + (float)data.Forces[10];
            points[idxPrev].Y = points[idxNow].Y - (float)data.Forces[9];

            idxNow = idxPrev;

            return points;
        }

        private Rectangle GetClientRectangleForcePolygon()
        {
            // When the body diagram is hidden, isHalf is false, so isRightSide has no effect and
            // the polygon uses the full width.
            return GetClientRectangle(paddingForcePolygon, paddingUnit, visibleBodyDiagram, true);
        }
        #endregion
    }
}
