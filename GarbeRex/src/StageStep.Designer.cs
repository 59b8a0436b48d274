namespace GarbeRex
{
    partial class StageStep
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lstStageStep = new ScrollableListView();
            this.columnHeaderCheck = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "단계 / 스텝";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstStageStep
            // 
            this.lstStageStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstStageStep.CheckBoxes = true;
            this.lstStageStep.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheck,
            this.columnHeaderTitle});
            this.lstStageStep.FullRowSelect = true;
            this.lstStageStep.Location = new System.Drawing.Point(3, 27);
            this.lstStageStep.Name = "lstStageStep";
            this.lstStageStep.Size = new System.Drawing.Size(170, 20);
            this.lstStageStep.TabIndex = 7;
            this.lstStageStep.UseCompatibleStateImageBehavior = false;
            this.lstStageStep.View = System.Windows.Forms.View.SmallIcon;
            // 
            // columnHeaderCheck
            // 
            this.columnHeaderCheck.Text = "";
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.Text = "";
            this.columnHeaderTitle.Width = 340;
            // 
            // StageStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lstStageStep);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StageStep";
            this.Size = new System.Drawing.Size(176, 50);
            this.Load += new System.EventHandler(this.StageStep_Load);
            this.SizeChanged += new System.EventHandler(this.StageStep_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ScrollableListView lstStageStep;
        private System.Windows.Forms.ColumnHeader columnHeaderCheck;
        private System.Windows.Forms.ColumnHeader columnHeaderTitle;
    }
}
