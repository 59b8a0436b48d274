namespace GTS2D_post
{
    partial class SensResultGraphTree
    {
        private System.ComponentModel.IContainer components;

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
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.trvTSetTree = new MLib.MTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.trvTSetTree)).BeginInit();
            this.SuspendLayout();
            // 
            // trvTSetTree
            // 
            this.trvTSetTree.AllowDrop = true;
            this.trvTSetTree.BackColor = System.Drawing.Color.FromArgb(233, 254, 255);
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.trvTSetTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.trvTSetTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvTSetTree.FullRowSelect = true;
            // 
            // 
            // 
            this.trvTSetTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvTSetTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvTSetTree.HelpTextControl.Name = "helpText";
            this.trvTSetTree.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvTSetTree.HelpTextControl.TabIndex = 0;
            this.trvTSetTree.HelpTextControl.Text = "help text";
            this.trvTSetTree.HideSelection = false;
            this.trvTSetTree.Location = new System.Drawing.Point(0, 0);
            this.trvTSetTree.Name = "trvTSetTree";
            this.trvTSetTree.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectSameLevel;
            this.trvTSetTree.Size = new System.Drawing.Size(233, 395);
            this.trvTSetTree.TabIndex = 6;
            // 
            // 
            // 
            this.trvTSetTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.trvTSetTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvTSetTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.trvTSetTree.ToolTipControl.Name = "toolTip";
            this.trvTSetTree.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.trvTSetTree.ToolTipControl.TabIndex = 1;
            this.trvTSetTree.ToolTipControl.Text = "toolTip";
            // 
            // SensResultGraphTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trvTSetTree);
            this.Name = "SensResultGraphTree";
            this.Size = new System.Drawing.Size(233, 395);
            ((System.ComponentModel.ISupportInitialize)(this.trvTSetTree)).EndInit();
            this.ResumeLayout(false);
        }

        private MLib.MTreeView trvTSetTree;
    }
}
