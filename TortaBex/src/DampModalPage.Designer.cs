using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace TortaBex
{
    public partial class DampModalPage : UserControl, ObserverLanguage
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
            this.components = new System.ComponentModel.Container();
            this.grp = new System.Windows.Forms.GroupBox();
            this.grpOverride = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstDamp = new System.Windows.Forms.ListView();
            this.columnMode = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnRatio = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblRatio = new System.Windows.Forms.Label();
            this.edtDampRatio = new GTS2D_adp.UnitText(this.components);
            this.lblMode = new System.Windows.Forms.Label();
            this.edtMode = new System.Windows.Forms.NumericUpDown();
            this.lblAllRatio = new System.Windows.Forms.Label();
            this.edtAllRatio = new GTS2D_adp.UnitText(this.components);
            this.grp.SuspendLayout();
            this.grpOverride.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMode)).BeginInit();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.grpOverride);
            this.grp.Controls.Add(this.lblAllRatio);
            this.grp.Controls.Add(this.edtAllRatio);
            this.grp.Location = new System.Drawing.Point(4, 4);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(405, 263);
            this.grp.TabIndex = 0;
            this.grp.TabStop = false;
            this.grp.Text = "모달댐핑 직접정의";
            // 
            // grpOverride
            // 
            this.grpOverride.Controls.Add(this.btnDelete);
            this.grpOverride.Controls.Add(this.btnModify);
            this.grpOverride.Controls.Add(this.btnAdd);
            this.grpOverride.Controls.Add(this.lstDamp);
            this.grpOverride.Controls.Add(this.lblRatio);
            this.grpOverride.Controls.Add(this.edtDampRatio);
            this.grpOverride.Controls.Add(this.lblMode);
            this.grpOverride.Controls.Add(this.edtMode);
            this.grpOverride.Location = new System.Drawing.Point(8, 47);
            this.grpOverride.Name = "grpOverride";
            this.grpOverride.Size = new System.Drawing.Size(391, 210);
            this.grpOverride.TabIndex = 2;
            this.grpOverride.TabStop = false;
            this.grpOverride.Text = "모드별 감쇠비 우선순위";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(291, 111);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(291, 81);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(90, 25);
            this.btnModify.TabIndex = 6;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickBtnModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(291, 51);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // lstDamp
            // 
            this.lstDamp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnMode,
            this.columnRatio});
            this.lstDamp.FullRowSelect = true;
            this.lstDamp.GridLines = true;
            this.lstDamp.HideSelection = false;
            this.lstDamp.ShowItemToolTips = true;
            this.lstDamp.Location = new System.Drawing.Point(8, 51);
            this.lstDamp.Name = "lstDamp";
            this.lstDamp.Size = new System.Drawing.Size(277, 153);
            this.lstDamp.TabIndex = 4;
            this.lstDamp.UseCompatibleStateImageBehavior = false;
            this.lstDamp.View = System.Windows.Forms.View.Details;
            this.lstDamp.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeListDamp);
            // 
            // columnMode
            // 
            this.columnMode.Text = "모드";
            this.columnMode.Width = 130;
            // 
            // columnRatio
            // 
            this.columnRatio.Text = "감쇠비";
            this.columnRatio.Width = 130;
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(146, 25);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(41, 12);
            this.lblRatio.TabIndex = 2;
            this.lblRatio.Text = "감쇠비";
            // 
            // edtDampRatio
            // 
            this.edtDampRatio.Location = new System.Drawing.Point(230, 21);
            this.edtDampRatio.Name = "edtDampRatio";
            this.edtDampRatio.Size = new System.Drawing.Size(55, 21);
            this.edtDampRatio.TabIndex = 3;
            this.edtDampRatio.Text = "0";
            this.edtDampRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDampRatio.TransValue = false;
            this.edtDampRatio.UnitType = 0;
            this.edtDampRatio.UnitValue = 0D;
            this.edtDampRatio.valueTypeDouble = true;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(16, 25);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(29, 12);
            this.lblMode.TabIndex = 0;
            this.lblMode.Text = "모드";
            // 
            // edtMode
            // 
            this.edtMode.Location = new System.Drawing.Point(78, 21);
            this.edtMode.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.edtMode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtMode.Name = "edtMode";
            this.edtMode.Size = new System.Drawing.Size(55, 21);
            this.edtMode.TabIndex = 1;
            this.edtMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.edtMode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAllRatio
            // 
            this.lblAllRatio.AutoSize = true;
            this.lblAllRatio.Location = new System.Drawing.Point(14, 23);
            this.lblAllRatio.Name = "lblAllRatio";
            this.lblAllRatio.Size = new System.Drawing.Size(93, 12);
            this.lblAllRatio.TabIndex = 0;
            this.lblAllRatio.Text = "전체모드 감쇠비";
            // 
            // edtAllRatio
            // 
            this.edtAllRatio.Location = new System.Drawing.Point(171, 19);
            this.edtAllRatio.Name = "edtAllRatio";
            this.edtAllRatio.Size = new System.Drawing.Size(122, 21);
            this.edtAllRatio.TabIndex = 1;
            this.edtAllRatio.Text = "0.05";
            this.edtAllRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtAllRatio.TransValue = false;
            this.edtAllRatio.UnitType = 0;
            this.edtAllRatio.UnitValue = 0.05D;
            this.edtAllRatio.valueTypeDouble = true;
            // 
            // DampModalPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grp);
            this.Name = "DampModalPage";
            this.Size = new System.Drawing.Size(412, 270);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.grpOverride.ResumeLayout(false);
            this.grpOverride.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMode)).EndInit();
            this.ResumeLayout(false);

        }

        #region 구성요소 디자이너에서 생성한 코드

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label lblAllRatio;
        private UnitText edtAllRatio;
        private System.Windows.Forms.GroupBox grpOverride;
        private System.Windows.Forms.ListView lstDamp;
        private System.Windows.Forms.ColumnHeader columnMode;
        private System.Windows.Forms.ColumnHeader columnRatio;
        private System.Windows.Forms.Label lblRatio;
        private UnitText edtDampRatio;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.NumericUpDown edtMode;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        #endregion
    }
}
