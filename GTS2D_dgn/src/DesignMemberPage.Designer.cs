namespace GTS2D_dgn
{
    partial class DesignMemberPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabDesignMember = new System.Windows.Forms.TabControl();
            this.tabPageDesignMember = new System.Windows.Forms.TabPage();
            this.tabPageAdjacentBuilding = new System.Windows.Forms.TabPage();
            this.tabDesignMember.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDesignMember
            // 
            this.tabDesignMember.Controls.Add(this.tabPageDesignMember);
            this.tabDesignMember.Controls.Add(this.tabPageAdjacentBuilding);
            this.tabDesignMember.Location = new System.Drawing.Point(0, 0);
            this.tabDesignMember.Name = "tabDesignMember";
            this.tabDesignMember.SelectedIndex = 0;
            this.tabDesignMember.Size = new System.Drawing.Size(660, 272);
            this.tabDesignMember.TabIndex = 0;
            // 
            // tabPageDesignMember
            // 
            this.tabPageDesignMember.Location = new System.Drawing.Point(4, 21);
            this.tabPageDesignMember.Name = "tabPageDesignMember";
            this.tabPageDesignMember.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDesignMember.Size = new System.Drawing.Size(652, 247);
            this.tabPageDesignMember.TabIndex = 0;
            this.tabPageDesignMember.Text = "터널멤버";
            this.tabPageDesignMember.UseVisualStyleBackColor = true;
            // 
            // tabPageAdjacentBuilding
            // 
            this.tabPageAdjacentBuilding.Location = new System.Drawing.Point(4, 21);
            this.tabPageAdjacentBuilding.Name = "tabPageAdjacentBuilding";
            this.tabPageAdjacentBuilding.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdjacentBuilding.Size = new System.Drawing.Size(652, 247);
            this.tabPageAdjacentBuilding.TabIndex = 1;
            this.tabPageAdjacentBuilding.Text = "인접구조물";
            this.tabPageAdjacentBuilding.UseVisualStyleBackColor = true;
            // 
            // DesignMemberPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabDesignMember);
            this.Name = "DesignMemberPage";
            this.Size = new System.Drawing.Size(660, 275);
            this.tabDesignMember.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabDesignMember;
        private System.Windows.Forms.TabPage tabPageDesignMember;
        private System.Windows.Forms.TabPage tabPageAdjacentBuilding;
    }
}
