/*
 * Windows Forms test control holding two multi-select SelectButtons in group mode, one for points
 * and one for curves. InitializeComponent lays them out with images from the control's resources,
 * and Dispose releases the designer components.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarbeRex {
	public class SelectButtonTestUserControl : UserControl {
		private IContainer components;
		public GTS2D_adp.SelectButton selectButton1;
		public GTS2D_adp.SelectButton selectButton2;

		public SelectButtonTestUserControl() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectButtonTestUserControl));
			this.selectButton1 = new GTS2D_adp.SelectButton();
			this.selectButton2 = new GTS2D_adp.SelectButton();
			this.SuspendLayout();
			// 
			// selectButton1
			// 
			this.selectButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.selectButton1.GroupControl = null;
			this.selectButton1.GroupMode = true;
			this.selectButton1.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1.Image")));
			this.selectButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.selectButton1.Location = new System.Drawing.Point(48, 24);
			this.selectButton1.MultiSelectionMode = true;
			this.selectButton1.Name = "selectButton1";
			this.selectButton1.OrgText = "";
			this.selectButton1.SelectMode = true;
			this.selectButton1.SelectType = GTS2D_adp.SelectType._POINT;
			this.selectButton1.Size = new System.Drawing.Size(149, 71);
			this.selectButton1.TabIndex = 0;
			this.selectButton1.TabStop = true;
			this.selectButton1.Text = "Select Point(s)";
			this.selectButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.selectButton1.UseVisualStyleBackColor = true;
			// 
			// selectButton2
			// 
			this.selectButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.selectButton2.GroupControl = null;
			this.selectButton2.GroupMode = true;
			this.selectButton2.Image = ((System.Drawing.Image)(resources.GetObject("selectButton2.Image")));
			this.selectButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.selectButton2.Location = new System.Drawing.Point(48, 101);
			this.selectButton2.MultiSelectionMode = true;
			this.selectButton2.Name = "selectButton2";
			this.selectButton2.OrgText = "";
			this.selectButton2.SelectMode = true;
			this.selectButton2.SelectType = GTS2D_adp.SelectType._CURVE;
			this.selectButton2.Size = new System.Drawing.Size(149, 63);
			this.selectButton2.TabIndex = 1;
			this.selectButton2.TabStop = true;
			this.selectButton2.Text = "Select Curve(s)";
			this.selectButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.selectButton2.UseVisualStyleBackColor = true;
			// 
			// SelectButtonTestUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.selectButton2);
			this.Controls.Add(this.selectButton1);
			this.Name = "SelectButtonTestUserControl";
			this.Size = new System.Drawing.Size(256, 200);
			this.ResumeLayout(false);

		}
	}
}
