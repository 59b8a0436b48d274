namespace GTS2D_post.Foundation.Chart
{
    partial class Displacement
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MIDAS.CDS.PlaneDraw.ChartDrawControl chartDrawCtrl;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.chartDrawCtrl = new MIDAS.CDS.PlaneDraw.ChartDrawControl();
            this.SuspendLayout();
            // 
            // chartDrawCtrl
            // 
            this.chartDrawCtrl.AxisPrimaryX_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMax = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMin = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_CrossesAt = 0;
            this.chartDrawCtrl.AxisPrimaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisPrimaryX_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisPrimaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisPrimaryX_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisPrimaryX_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisPrimaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisPrimaryX_LineWidth = 1F;
            this.chartDrawCtrl.AxisPrimaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisPrimaryX_Minimum = -10D;
            this.chartDrawCtrl.AxisPrimaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryX_Reverse = false;
            this.chartDrawCtrl.AxisPrimaryX_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisPrimaryX_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisPrimaryX_Title = "";
            this.chartDrawCtrl.AxisPrimaryX_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisPrimaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.AxisPrimaryY_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisPrimaryY_AutoMax = true;
            this.chartDrawCtrl.AxisPrimaryY_AutoMin = false;
            this.chartDrawCtrl.AxisPrimaryY_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisPrimaryY_CrossesAt = 0;
            this.chartDrawCtrl.AxisPrimaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisPrimaryY_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisPrimaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisPrimaryY_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisPrimaryY_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisPrimaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisPrimaryY_LineWidth = 1F;
            this.chartDrawCtrl.AxisPrimaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryY_Maximum = (double)(10);
            this.chartDrawCtrl.AxisPrimaryY_Minimum = (double)(0);
            this.chartDrawCtrl.AxisPrimaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryY_Reverse = true;
            this.chartDrawCtrl.AxisPrimaryY_TickMajorUint = 2D;
            this.chartDrawCtrl.AxisPrimaryY_TickMinorUint = 0.5D;
            this.chartDrawCtrl.AxisPrimaryY_Title = "";
            this.chartDrawCtrl.AxisPrimaryY_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisPrimaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.AxisSecondaryX_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMax = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMin = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisSecondaryX_CrossesAt = 0D;
            this.chartDrawCtrl.AxisSecondaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisSecondaryX_IsPrivateRange = false;
            this.chartDrawCtrl.AxisSecondaryX_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisSecondaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisSecondaryX_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisSecondaryX_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisSecondaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisSecondaryX_LineWidth = 2F;
            this.chartDrawCtrl.AxisSecondaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisSecondaryX_Minimum = -10D;
            this.chartDrawCtrl.AxisSecondaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryX_PrivateSize = -1D;
            this.chartDrawCtrl.AxisSecondaryX_Reverse = false;
            this.chartDrawCtrl.AxisSecondaryX_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Hide;
            this.chartDrawCtrl.AxisSecondaryX_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisSecondaryX_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisSecondaryX_Title = "";
            this.chartDrawCtrl.AxisSecondaryX_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisSecondaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.AxisSecondaryY_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMax = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMin = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisSecondaryY_CrossesAt = 0D;
            this.chartDrawCtrl.AxisSecondaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisSecondaryY_IsPrivateRange = false;
            this.chartDrawCtrl.AxisSecondaryY_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisSecondaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisSecondaryY_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisSecondaryY_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisSecondaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisSecondaryY_LineWidth = 2F;
            this.chartDrawCtrl.AxisSecondaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryY_Maximum = (double)(10);
            this.chartDrawCtrl.AxisSecondaryY_Minimum = (double)(-10);
            this.chartDrawCtrl.AxisSecondaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryY_PrivateSize = -1D;
            this.chartDrawCtrl.AxisSecondaryY_Reverse = false;
            this.chartDrawCtrl.AxisSecondaryY_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Hide;
            this.chartDrawCtrl.AxisSecondaryY_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisSecondaryY_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisSecondaryY_Title = "";
            this.chartDrawCtrl.AxisSecondaryY_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisSecondaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.BackColor = System.Drawing.Color.White;
            this.chartDrawCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartDrawCtrl.Grid_XMajorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_XMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_XMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_XMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.Grid_XMajorWidth = 1F;
            this.chartDrawCtrl.Grid_XMinorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_XMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_XMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_XMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_XMinorWidth = 1F;
            this.chartDrawCtrl.Grid_YMajorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_YMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_YMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_YMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.Grid_YMajorWidth = 1F;
            this.chartDrawCtrl.Grid_YMinorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_YMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_YMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_YMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_YMinorWidth = 1F;
            this.chartDrawCtrl.Location = new System.Drawing.Point(0, 0);
            this.chartDrawCtrl.Name = "chartDrawCtrl";
            this.chartDrawCtrl.Option_LegendColor = System.Drawing.Color.White;
            this.chartDrawCtrl.Option_LegendFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.Option_LegendFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Option_LegendLineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Option_LegendLineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Option_LegendLineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.Option_LegendLineWidth = 1F;
            this.chartDrawCtrl.Option_LegendLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Right;
            this.chartDrawCtrl.Option_LegendShow = true;
            this.chartDrawCtrl.Option_LegendSpace = new System.Drawing.Size(10, 10);
            this.chartDrawCtrl.Option_MajorTickSize = 6;
            this.chartDrawCtrl.Option_MinorTickSize = 3;
            this.chartDrawCtrl.Option_Title = "";
            this.chartDrawCtrl.Option_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Option_TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.chartDrawCtrl.Option_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Top;
            this.chartDrawCtrl.Option_TitleShow = true;
            this.chartDrawCtrl.Option_TitleSpace = 0;
            this.chartDrawCtrl.PlotArea_AreaColor = System.Drawing.Color.White;
            this.chartDrawCtrl.PlotArea_BorderColor = System.Drawing.Color.White;
            this.chartDrawCtrl.PlotArea_BorderStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.PlotArea_BorderViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.PlotArea_BorderWidth = 1F;
            this.chartDrawCtrl.Size = new System.Drawing.Size(315, 446);
            this.chartDrawCtrl.TabIndex = 1;
            this.chartDrawCtrl.View_AutoScaleMargin = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.chartDrawCtrl.View_DoubleBuffer = true;
            this.chartDrawCtrl.View_PaperBorderStyle = MIDAS.CDS.PlaneDraw.DrawPaperStyle.None;
            this.chartDrawCtrl.View_PaperMagin = new System.Drawing.Printing.Margins(10, 10, 10, 10);
            this.chartDrawCtrl.View_PaperOutColor = System.Drawing.SystemColors.ControlDark;
            this.chartDrawCtrl.View_PaperShadow = false;
            // 
            // Displacement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chartDrawCtrl);
            this.Name = "Displacement";
            this.Size = new System.Drawing.Size(315, 446);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
