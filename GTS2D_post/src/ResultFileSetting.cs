/*
 * A dialog that chooses four text-output options with check boxes, always in the order model info,
 * minimum factor of safety, center-radius factor of safety, slice info. SetData loads a list in
 * that order into the boxes. Clicking OK rebuilds the private list from the boxes in the same
 * order, and GetData hands that list back. A caller sets the data before showing the dialog and
 * reads it after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MAF.UI.Forms.Chart;
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;

using DataRow = System.Data.DataRow;
using GTS2D_adp;

namespace GTS2D_post
{
    public class ResultFileSetting : SFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkModelInfo;
        private System.Windows.Forms.CheckBox chkMinSafe;
        private System.Windows.Forms.CheckBox chkCenterSafe;
        private System.Windows.Forms.CheckBox chkSliceInfo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblNotice2;
        private System.Windows.Forms.Label lblNotice;

        /// <summary>
        /// Filled only by btnOK_Click, so it stays empty until OK is clicked, even after SetData.
        /// </summary>
        private List<bool> _aOption = new List<bool>();

        public ResultFileSetting()
        {
            this.InitializeComponent();

            this.ApplyLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkModelInfo = new System.Windows.Forms.CheckBox();
            this.chkMinSafe = new System.Windows.Forms.CheckBox();
            this.chkCenterSafe = new System.Windows.Forms.CheckBox();
            this.chkSliceInfo = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblNotice2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkModelInfo
            // 
            this.chkModelInfo.AutoSize = true;
            this.chkModelInfo.Location = new System.Drawing.Point(16, 22);
            this.chkModelInfo.Name = "chkModelInfo";
            this.chkModelInfo.Size = new System.Drawing.Size(128, 16);
            this.chkModelInfo.TabIndex = 0;
            this.chkModelInfo.Text = "Model Infomations";
            this.chkModelInfo.UseVisualStyleBackColor = true;
            // 
            // chkMinSafe
            // 
            this.chkMinSafe.AutoSize = true;
            this.chkMinSafe.Location = new System.Drawing.Point(16, 49);
            this.chkMinSafe.Name = "chkMinSafe";
            this.chkMinSafe.Size = new System.Drawing.Size(169, 16);
            this.chkMinSafe.TabIndex = 0;
            this.chkMinSafe.Text = "Minimum Factor of Safety";
            this.chkMinSafe.UseVisualStyleBackColor = true;
            // 
            // chkCenterSafe
            // 
            this.chkCenterSafe.AutoSize = true;
            this.chkCenterSafe.Location = new System.Drawing.Point(16, 91);
            this.chkCenterSafe.Name = "chkCenterSafe";
            this.chkCenterSafe.Size = new System.Drawing.Size(198, 16);
            this.chkCenterSafe.TabIndex = 0;
            this.chkCenterSafe.Text = "Center-Radius Factor of Safety";
            this.chkCenterSafe.UseVisualStyleBackColor = true;
            // 
            // chkSliceInfo
            // 
            this.chkSliceInfo.AutoSize = true;
            this.chkSliceInfo.Location = new System.Drawing.Point(16, 117);
            this.chkSliceInfo.Name = "chkSliceInfo";
            this.chkSliceInfo.Size = new System.Drawing.Size(125, 16);
            this.chkSliceInfo.TabIndex = 0;
            this.chkSliceInfo.Text = "Slice Informations";
            this.chkSliceInfo.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(206, 182);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(129, 182);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNotice2);
            this.groupBox1.Controls.Add(this.lblNotice);
            this.groupBox1.Controls.Add(this.chkMinSafe);
            this.groupBox1.Controls.Add(this.chkModelInfo);
            this.groupBox1.Controls.Add(this.chkCenterSafe);
            this.groupBox1.Controls.Add(this.chkSliceInfo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(265, 165);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(25, 137);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(151, 12);
            this.lblNotice.TabIndex = 2;
            this.lblNotice.Text = " (결과파일 별도 출력 필요)";
            // 
            // lblNotice2
            // 
            this.lblNotice2.AutoSize = true;
            this.lblNotice2.Location = new System.Drawing.Point(25, 69);
            this.lblNotice2.Name = "lblNotice2";
            this.lblNotice2.Size = new System.Drawing.Size(151, 12);
            this.lblNotice2.TabIndex = 3;
            this.lblNotice2.Text = " (결과파일 별도 출력 필요)";
            // 
            // ResultFileSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 217);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "ResultFileSetting";
            this.Text = "Text Output";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void ApplyLanguage()
        {
            this.chkCenterSafe.Text = TM._LS("IDS_POST_RESULT_FILE_CENTER_SAFE");
            this.chkMinSafe.Text = TM._LS("IDS_POST_RESULT_FILE_SETTING_MIN");
            this.chkModelInfo.Text = TM._LS("IDS_POST_RESULT_FILE_SETTING_PRE");
            this.chkSliceInfo.Text = TM._LS("IDS_POST_RESULT_FILE_SETTING_SLICE");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.lblNotice.Text = TM._LS("IDS_POST_RESULT_FILE_NEED_ETC");
            this.lblNotice2.Text = TM._LS("IDS_POST_RESULT_FILE_NEED_ETC");
            this.Text = TM._LS("IDS_SWX_FORMMAIN_RBTNRESULTFILEMANAGER");
        }

        /// <summary>
        /// Needs at least four entries, or indexing throws ArgumentOutOfRangeException; entries
        /// past the fourth are ignored.
        /// </summary>
        public void SetData(List<bool> aOption)
        {
            this.chkModelInfo.Checked = aOption[0];
            this.chkMinSafe.Checked = aOption[1];
            this.chkCenterSafe.Checked = aOption[2];
            this.chkSliceInfo.Checked = aOption[3];
        }
        /// <summary>
        /// Gives the caller the form's own list, not a copy, so a later OK click changes the list
        /// the caller holds.
        /// </summary>
        public void GetData(ref List<bool> aOption)
        {
            aOption = _aOption;
        }

        /// <summary>
        /// The button's DialogResult is OK, so when the dialog is shown modally it closes after
        /// this handler has stored the choices.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this._aOption.Clear();
            this._aOption.Add(this.chkModelInfo.Checked);
            this._aOption.Add(this.chkMinSafe.Checked);
            this._aOption.Add(this.chkCenterSafe.Checked);
            this._aOption.Add(this.chkSliceInfo.Checked);
        }
        /// <summary>
        /// Does nothing; the button's Cancel result closes the dialog and leaves _aOption as it
        /// was.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
        }
    }
}
