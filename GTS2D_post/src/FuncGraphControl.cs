/*
 * Draws a curve of logical points scaled to fill the control, with optional guide lines and a
 * vertical position marker the user can drag with the mouse. Callers pass points and a logical X
 * range to SetLogicalPoint or SetStartEndPosition, and analysis times to SetTimeStep.
 * UpdateRealPoint then recomputes the Y extremes and scale factors, converts the points to client
 * pixels and invalidates. The Position setter clamps to the X range, raises PositionChanged and
 * repaints. Step maps the position to the nearest time index through midpoint boundaries, so
 * SetTimeStep must run before Step gives anything but 0.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GTS2D_post
{
    public partial class FuncGraphControl : UserControl
    {
        /// <summary>
        /// Private copy of the caller's points in logical units; m_aRealPoint holds the same
        /// points, in the same order, converted to pixels.
        /// </summary>
        private PointF[] m_aLogicalPoint = new PointF[0];
        private PointF[] m_aRealPoint = new PointF[0];
        /// <summary>
        /// Y extremes of the logical points; both are 0 when there are no points.
        /// </summary>
        private float m_fMaxY, m_fMinY;
        /// <summary>
        /// Logical X range that is stretched across the client width; Position is always clamped
        /// into it.
        /// </summary>
        private float m_fStartPosition;
        private float m_fEndPosition;

        /// <summary>
        /// Pixels per logical unit; set to 1 when a span is zero, so RealXToLogX never divides by
        /// zero.
        /// </summary>
        private float m_fFactorX = 1;
        private float m_fFactorY = 1;

        /// <summary>
        /// 已讀取的Result分析步結束時間
        /// </summary>
        private double[] m_aTimeStep = new double[0];

        /// <summary>
        /// 已讀取的Result分析步區間的初始時間
        /// </summary>
        private double[] m_aTimeStepBoundary = new double[0];

        [Obsolete("Deprecated")]
        private float m_fStartStep;
        [Obsolete("Deprecated")]
        private float m_fEndStep;
        [Obsolete("Deprecated")]
        private int m_nStepCnt;
        /// <summary>
        /// Marker location in logical X units, not pixels.
        /// </summary>
        private float m_fLogicalPosition;
        private Color m_colorPosition = Color.Red;
        private float m_fPositionWidth = 1;
        private Color m_colorGuideLine = Color.DarkGray;
        private float m_fGraphWidth = 1;
        private float m_fGuideLineWidth = 1;
        private bool m_bEnableGuideLine = true;

        public FuncGraphControl()
        {
            InitializeComponent();

            this.ForeColor = Color.Yellow;
            this.BackColor = Color.Black;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // User painting with double buffering lets OnPaint draw the whole surface itself,
            // including the background.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        #region 設定/取得屬性
        public Color PositionColor
        {
            get
            {
                return m_colorPosition;
            }
            set
            {
                m_colorPosition = value;
                this.Invalidate();
            }
        }

        [DefaultValue(1f)]
        public float PositionWidth
        {
            get
            {
                return m_fPositionWidth;
            }
            set
            {
                m_fPositionWidth = value;
                this.Invalidate();
            }
        }

        [DefaultValue(1f)]
        public float GraphWidth
        {
            get
            {
                return m_fGraphWidth;
            }
            set
            {
                m_fGraphWidth = value;
                this.Invalidate();
            }
        }

        [DefaultValue(1f)]
        public float GuideLineWidth
        {
            get
            {
                return m_fGuideLineWidth;
            }
            set
            {
                m_fGuideLineWidth = value;
                this.Invalidate();
            }
        }

        [DefaultValue(0f)]
        public float Position
        {
            get { return m_fLogicalPosition; }
            // The lower bound is applied first and the upper bound second, so with range 0..10 a
            // value of 12 becomes 10. If start exceeds end, the result is end. PositionChanged
            // fires on every set, even when the value is unchanged.
            set
            {
                m_fLogicalPosition = value;

                if (m_fLogicalPosition < m_fStartPosition)
                {
                    m_fLogicalPosition = m_fStartPosition;
                }

                if (m_fLogicalPosition > m_fEndPosition)
                {
                    m_fLogicalPosition = m_fEndPosition;
                }

                if (PositionChanged != null)
                {
                    PositionChanged(this, new EventArgs());
                }

                this.Invalidate();
            }
        }

        [Obsolete("Deprecated")]
        public int StepOld
        {
            get
            {
                if (m_fEndStep - m_fStartStep <= 0)
                {
                    return 0;
                }
                // Linear map from the old step range to an index, truncated: start 0, end 10,
                // count 11 and position 3.7 give 3.7/10*10 = 3.
                int nStep = (int)((m_fLogicalPosition - m_fStartStep) / (m_fEndStep - m_fStartStep) * (m_nStepCnt - 1));
                if (nStep < 0)
                {
                    nStep = 0;
                }
                if (nStep >= m_nStepCnt)
                {
                    nStep = m_nStepCnt - 1;
                }
                return nStep;
            }
            set
            {
                if (m_nStepCnt == 0)
                {
                    return;
                }
                if (value < 0)
                {
                    value = 0;
                }
                if (value > m_nStepCnt - 1)
                {
                    value = m_nStepCnt - 1;
                }
                Position = (float)value / (float)(m_nStepCnt - 1) * (m_fEndStep - m_fStartStep) + m_fStartStep;
            }
        }

        /// <summary>
        /// 取得/設定目前的時間步
        /// </summary>
        public int Step
        {
            // Boundaries split the timeline at midpoints between times. For times 0,1,3 they are
            // 0,0.5,2,3, so position 1.8 falls in [0.5,2] and gives step 1, and 2.5 gives step 2.
            get
            {
                if (m_aTimeStepBoundary.Length <= 1)
                {
                    return 0;
                }

                if (m_fLogicalPosition < m_aTimeStepBoundary[0])
                {
                    return 0;
                }
                // Positions past the last time report the last index; boundaries have one more
                // entry than times, hence Length - 2.
                if (m_fLogicalPosition > m_aTimeStepBoundary[m_aTimeStepBoundary.Length - 1])
                {
                    return m_aTimeStepBoundary.Length - 2;
                }

                // The first matching interval wins, so a position exactly on a midpoint returns
                // the lower index. Times are expected to ascend.
                for (int i = 0; i < m_aTimeStepBoundary.Length-1; i++)
                {
                    if (m_fLogicalPosition >= m_aTimeStepBoundary[i + 0] && m_fLogicalPosition <= m_aTimeStepBoundary[i + 1])
                    {
                        return i;
                    }
                }

                return 0;
            }
            set
            {
                if (m_aTimeStep.Length == 0)
                {
                    return;
                }
                if (value < 0)
                {
                    value = 0;
                }
                if (value > m_aTimeStep.Length - 1)
                {
                    value = m_aTimeStep.Length - 1;
                }
                // Moves the marker to the exact time of the clamped index. The Position setter may
                // clamp it again to the current X range.
                Position = (float)m_aTimeStep[value];
            }
        }

        /// <summary>
        /// Last analysis time, or 0 before any times are set; DrawGuideLine draws its vertical
        /// guide here.
        /// </summary>
        private float EndStep
        {
            get
            {
                if (m_aTimeStep.Length == 0)
                {
                    return 0;
                }
                return (float)m_aTimeStep[m_aTimeStep.Length - 1];
            }
        }

        [Obsolete("Deprecated")]
        private float EndStepOld
        {
            get
            {
                return m_fEndStep;
            }
        }

        public Color GuideLineColor
        {
            get
            {
                return m_colorGuideLine;
            }
            set
            {
                m_colorGuideLine = value;
                this.Invalidate();
            }
        }

        [DefaultValue(true)]
        public bool EnableGuideLine
        {
            get
            {
                return m_bEnableGuideLine;
            }
            set
            {
                m_bEnableGuideLine = value;
                this.Invalidate();
            }
        }
        #endregion

        #region 公開事件
        public delegate void PositionChangedEventHandler(object sender, EventArgs e);

        public event PositionChangedEventHandler PositionChanged;
        #endregion

        #region 公開方法
        /// <summary>
        /// Clears the curve but keeps a range from the first to the last analysis time, or 0..0
        /// when none are set.
        /// </summary>
        public void ResetLogicalPoint()
        {
            float fStart = 0, fEnd = 0;
            if (m_aTimeStep.Length > 0)
            {
                fStart = (float)m_aTimeStep[0];
                fEnd = (float)m_aTimeStep[m_aTimeStep.Length - 1];
            }
            SetLogicalPoint(new PointF[0], fStart, fEnd);
        }

        /// <summary>
        /// Throws on a null array when reading its Length. The array is copied, so later changes by
        /// the caller do not affect the graph.
        /// </summary>
        public void SetLogicalPoint(PointF[] aPoint, float fStartPosition, float fEndPosition)
        {
            // 保留原始位置
            float fOldPosX = LogXToRealX(m_fLogicalPosition);

            m_fStartPosition = fStartPosition;
            m_fEndPosition = fEndPosition;

            // The marker pixel was captured before the range changed. After rescaling it is mapped
            // back to a logical value, so the marker keeps its screen x and is then clamped into
            // the new range.
            m_aLogicalPoint = new PointF[aPoint.Length];
            aPoint.CopyTo(m_aLogicalPoint, 0);
            UpdateRealPoint(true);

            // 反推m_fLogicalPosition，若超出範圍則會自動調整到範圍內
            Position = RealXToLogX(fOldPosX);
        }

        /// <summary>
        /// Changes only the X range, so the points and Y extremes stay and UpdateRealPoint skips
        /// the min/max scan. The marker keeps its pixel x the same way SetLogicalPoint does.
        /// </summary>
        public void SetStartEndPosition(float fStartPosition, float fEndPosition)
        {
            // 保留原始位置
            float fOldPosX = LogXToRealX(m_fLogicalPosition);

            m_fStartPosition = fStartPosition;
            m_fEndPosition = fEndPosition;

            UpdateRealPoint(false);

            // 反推m_fLogicalPosition，若超出範圍則會自動調整到範圍內
            Position = RealXToLogX(fOldPosX);
        }

        [Obsolete("Deprecated")]
        public void SetStep(float fStartStep, float fEndStep, int nStepCnt)
        {
            m_fStartStep = fStartStep;
            m_fEndStep = fEndStep;
            m_nStepCnt = nStepCnt;
        }

        /// <summary>
        /// ToArray copies the list. An empty list throws at index 0 before the boundaries are
        /// filled.
        /// </summary>
        public void SetTimeStep(List<double> lstTimeStep)
        {
            m_aTimeStep = lstTimeStep.ToArray();

            m_aTimeStepBoundary = new double[m_aTimeStep.Length + 1];

            // Boundary 0 is the first time, boundary i is the midpoint of times i-1 and i, and the
            // last boundary repeats the last time. Times 0,1,3 give 0,0.5,2,3.
            double fPrev = m_aTimeStep[0];
            m_aTimeStepBoundary[0] = fPrev;
            for (int i = 1; i < m_aTimeStep.Length; i++)
            {
                m_aTimeStepBoundary[i] = (fPrev + m_aTimeStep[i]) / 2.0;
                fPrev = m_aTimeStep[i];

            }
            m_aTimeStepBoundary[m_aTimeStep.Length] = m_aTimeStep[m_aTimeStep.Length-1];
        }
        #endregion

        #region 座標轉換
        /// <summary>
        /// With range 0..10 and width 200 the factor is 20, so logical 2.5 maps to 50 pixels past
        /// the client left edge.
        /// </summary>
        private float LogXToRealX(float x)
        {
            return (x - m_fStartPosition) * m_fFactorX + ClientRectangle.X;
        }

        /// <summary>
        /// Y is flipped so m_fMaxY lands on the top edge. With min -1, max 3 and height 100 the
        /// factor is 25, and logical 0 maps to 75.
        /// </summary>
        private float LogYToRealY(float y)
        {
            return (m_fMaxY - y) * m_fFactorY + ClientRectangle.Y;
        }

        /// <summary>
        /// Exact inverse of LogXToRealX; mouse handlers and the rescaling methods use it to turn
        /// pixels back into positions.
        /// </summary>
        private float RealXToLogX(float x)
        {
            return (x - ClientRectangle.X) / m_fFactorX + m_fStartPosition;
        }
        #endregion

        #region 更新資料
        /// <summary>
        /// Scans only Y; X extents come from the caller's range, not from the points.
        /// </summary>
        private void UpdateMinMax()
        {
            if (m_aLogicalPoint.Length == 0)
            {
                m_fMinY = m_fMaxY = 0;
                return;
            }

            m_fMinY = float.MaxValue;
            m_fMaxY = float.MinValue;
            foreach (PointF pt in m_aLogicalPoint)
            {
                if (pt.Y > m_fMaxY)
                {
                    m_fMaxY = pt.Y;
                }
                if (pt.Y < m_fMinY)
                {
                    m_fMinY = pt.Y;
                }
            }
        }

        /// <summary>
        /// A zero span falls back to factor 1. A flat curve therefore sits at the top edge, because
        /// every Y equals m_fMaxY.
        /// </summary>
        private void UpdateFactor()
        {
            float fWidthDef = m_fEndPosition - m_fStartPosition;
            float fHeightDef = m_fMaxY - m_fMinY;

            if (fWidthDef == 0)
            {
                m_fFactorX = 1;
            }
            else
            {
                m_fFactorX = this.ClientRectangle.Width / fWidthDef;
            }

            if (fHeightDef == 0)
            {
                m_fFactorY = 1;
            }
            else
            {
                m_fFactorY = this.ClientRectangle.Height / fHeightDef;
            }

        }

        /// <summary>
        /// The steps run in order: extremes, then factors, then conversion. The conversion reads
        /// both factors, so skipping UpdateFactor would keep pixels from the old size or range.
        /// </summary>
        private void UpdateRealPoint(bool bCalcMinMax)
        {
            if (bCalcMinMax)
            {
                UpdateMinMax();
            }
            UpdateFactor();

            int nCount = m_aLogicalPoint.Length;
            m_aRealPoint = new PointF[nCount];
            for (int i = 0; i < nCount; i++)
            {
                m_aRealPoint[i] = new PointF(
                    LogXToRealX(m_aLogicalPoint[i].X),
                    LogYToRealY(m_aLogicalPoint[i].Y)
                    );
            }

            this.Invalidate();
        }
        #endregion

        #region 重定位
        /// <summary>
        /// A resize keeps the Y extremes but needs new factors, so every point is re-projected to
        /// the new client size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRealPoint(false);
        }
        #endregion

        #region 滑鼠控制
        /// <summary>
        /// Set from mouse down until mouse up; only while it is set does mouse movement drag the
        /// marker.
        /// </summary>
        private bool m_bMovePositionMode;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_bMovePositionMode = true;
            Position = RealXToLogX(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_bMovePositionMode)
            {
                int nMouseX = e.X;
                // The mouse x is clamped to the client area before conversion, so dragging outside
                // the control pins the marker to an edge of the range.
                if (nMouseX < ClientRectangle.Left)
                {
                    nMouseX = ClientRectangle.Left;
                }
                if (nMouseX > ClientRectangle.Right)
                {
                    nMouseX = ClientRectangle.Right;
                }

                float fLogPos = RealXToLogX(nMouseX);
                Position = fLogPos;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_bMovePositionMode)
            {
                m_bMovePositionMode = false;
                // Uses the raw x; the Position setter's clamp keeps the result inside the range.
                Position = RealXToLogX(e.X);
            }
        }
        #endregion

        #region 繪圖事件
        /// <summary>
        /// Later draws cover earlier ones, so the marker stays visible above the curve and guide
        /// lines.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            BeginDraw(g);
            DrawBackground(g);
            DrawGuideLine(g);
            DrawGraph(g);
            DrawPosition(g);
        }

        private void BeginDraw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
        }

        private void DrawBackground(Graphics g)
        {
            SolidBrush br = new SolidBrush(BackColor);
            g.FillRectangle(br, ClientRectangle);
        }

        private void DrawGuideLine(Graphics g)
        {
            if (!m_bEnableGuideLine)
            {
                return;
            }
            Pen pnGuideLine = new Pen(GuideLineColor, m_fGuideLineWidth);
            // Horizontal guide at logical Y zero; it falls outside the client area when zero is
            // outside the curve's Y extremes.
            float y = LogYToRealY(0);
            g.DrawLine(pnGuideLine, ClientRectangle.Left, y, ClientRectangle.Right, y);

            // Vertical guide at the last analysis time, marking where the loaded results end.
            float x = LogXToRealX(EndStep);
            g.DrawLine(pnGuideLine, x, ClientRectangle.Top, x, ClientRectangle.Bottom);
        }

        private void DrawGraph(Graphics g)
        {
            Pen pnGraph = new Pen(ForeColor, m_fGraphWidth);
            // Vertical middle of the client area: with Top 0 and Bottom 100 this is 50.
            float y = (ClientRectangle.Top - ClientRectangle.Bottom) / 2f + ClientRectangle.Bottom;
            if (m_aRealPoint.Length > 0)
            {

                g.DrawLines(pnGraph, m_aRealPoint);

                // 在Range以外的歷程曲線，需畫一延伸的直線
                if (m_aRealPoint[m_aRealPoint.Length - 1].X < LogXToRealX(m_fEndPosition))
                {
                    // When the curve stops short of the range end, it drops vertically to
                    // mid-height and continues as a flat line to the right edge.
                    float nextX = m_aRealPoint[m_aRealPoint.Length-1].X;
                    g.DrawLine(pnGraph, m_aRealPoint[m_aRealPoint.Length - 1], new PointF(nextX, y));
                    g.DrawLine(pnGraph, nextX, y, ClientRectangle.Right, y);
                }
            }
            else
            {
                // With no points, a flat line at mid-height fills the width.
                g.DrawLine(pnGraph, ClientRectangle.Left, y, ClientRectangle.Right, y);
            }
        }

        private void DrawPosition(Graphics g)
        {
            // Full-height line at the current position in the marker's own color and width.
            float x = LogXToRealX(m_fLogicalPosition);
            Pen pn = new Pen(m_colorPosition, m_fPositionWidth);
            g.DrawLine(pn, x, ClientRectangle.Top, x, ClientRectangle.Bottom);
        }
        #endregion
    }
}
