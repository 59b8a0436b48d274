namespace GarbeRex
{
    partial class NodeFlag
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

        private void InitializeComponent()
        {
            this.lstNodeFlag = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstNodeFlag
            // 
            this.lstNodeFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstNodeFlag.CheckOnClick = true;
            this.lstNodeFlag.FormattingEnabled = true;
            this.lstNodeFlag.IntegralHeight = false;
            this.lstNodeFlag.Location = new System.Drawing.Point(2, 26);
            this.lstNodeFlag.Margin = new System.Windows.Forms.Padding(2);
            this.lstNodeFlag.Name = "lstNodeFlag";
            this.lstNodeFlag.Size = new System.Drawing.Size(84, 20);
            this.lstNodeFlag.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Node Flag";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NodeFlag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lstNodeFlag);
            this.Controls.Add(this.label1);
            this.Name = "NodeFlag";
            this.Size = new System.Drawing.Size(88, 48);
            this.Load += new System.EventHandler(this.NodeFlag_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckedListBox lstNodeFlag;
        private System.Windows.Forms.Label label1;
    }
}
