namespace TortaBex
{
    partial class FreeSoilDamperDef
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvIDName;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.GroupBox grpCXZ;
        private GTS2D_adp.SelectButton SelBtnNode;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCz;
        private System.Windows.Forms.Label lblCx;
        private GTS2D_adp.UnitLable untLblCz;
        private GTS2D_adp.UnitLable untLblCx;
        private GTS2D_adp.UnitText untTxtCz;
        private GTS2D_adp.UnitText untTxtCx;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ColumnHeader colHeadID;
        private System.Windows.Forms.ColumnHeader colHeadName;
        private System.Windows.Forms.GroupBox grpKXZ;
        private GTS2D_adp.UnitLable untLblKz;
        private GTS2D_adp.UnitLable untLblKx;
        private GTS2D_adp.UnitText untTxtKz;
        private GTS2D_adp.UnitText untTxtKx;
        private System.Windows.Forms.Label lblKz;
        private System.Windows.Forms.Label lblKx;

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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreeSoilDamperDef));
            this.lvIDName = new System.Windows.Forms.ListView();
            this.colHeadID = new System.Windows.Forms.ColumnHeader();
            this.colHeadName = new System.Windows.Forms.ColumnHeader();
            this.panelMain = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.grpKXZ = new System.Windows.Forms.GroupBox();
            this.untLblKz = new GTS2D_adp.UnitLable(this.components);
            this.grpCXZ = new System.Windows.Forms.GroupBox();
            this.untLblCz = new GTS2D_adp.UnitLable(this.components);
            this.untLblCx = new GTS2D_adp.UnitLable(this.components);
            this.untTxtCz = new GTS2D_adp.UnitText(this.components);
            this.untTxtCx = new GTS2D_adp.UnitText(this.components);
            this.lblCz = new System.Windows.Forms.Label();
            this.lblCx = new System.Windows.Forms.Label();
            this.untLblKx = new GTS2D_adp.UnitLable(this.components);
            this.untTxtKz = new GTS2D_adp.UnitText(this.components);
            this.untTxtKx = new GTS2D_adp.UnitText(this.components);
            this.lblKz = new System.Windows.Forms.Label();
            this.lblKx = new System.Windows.Forms.Label();
            this.SelBtnNode = new GTS2D_adp.SelectButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.grpMain.SuspendLayout();
            this.grpKXZ.SuspendLayout();
            this.grpCXZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvIDName
            // 
            this.lvIDName.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeadID,
            this.colHeadName});
            this.lvIDName.Location = new System.Drawing.Point(13, 12);
            this.lvIDName.Name = "lvIDName";
            this.lvIDName.Size = new System.Drawing.Size(188, 282);
            this.lvIDName.TabIndex = 0;
            this.lvIDName.UseCompatibleStateImageBehavior = false;
            this.lvIDName.View = System.Windows.Forms.View.Details;
            // 
            // colHeadID
            // 
            this.colHeadID.Text = "ID";
            this.colHeadID.Width = 45;
            // 
            // colHeadName
            // 
            this.colHeadName.Text = "이름";
            this.colHeadName.Width = 130;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelMain.Controls.Add(this.btnDelete);
            this.panelMain.Controls.Add(this.btnModify);
            this.panelMain.Controls.Add(this.btnAdd);
            this.panelMain.Controls.Add(this.grpMain);
            this.panelMain.Controls.Add(this.lvIDName);
            this.panelMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelMain.Location = new System.Drawing.Point(5, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(463, 304);
            this.panelMain.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(377, 271);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(294, 271);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(211, 271);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.grpKXZ);
            this.grpMain.Controls.Add(this.SelBtnNode);
            this.grpMain.Controls.Add(this.txtName);
            this.grpMain.Controls.Add(this.lblName);
            this.grpMain.Location = new System.Drawing.Point(212, 3);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(241, 262);
            this.grpMain.TabIndex = 1;
            this.grpMain.TabStop = false;
            // 
            // grpKXZ
            // 
            this.grpKXZ.Controls.Add(this.untLblKz);
            this.grpKXZ.Controls.Add(this.grpCXZ);
            this.grpKXZ.Controls.Add(this.untLblKx);
            this.grpKXZ.Controls.Add(this.untTxtKz);
            this.grpKXZ.Controls.Add(this.untTxtKx);
            this.grpKXZ.Controls.Add(this.lblKz);
            this.grpKXZ.Controls.Add(this.lblKx);
            this.grpKXZ.Location = new System.Drawing.Point(8, 79);
            this.grpKXZ.Name = "grpKXZ";
            this.grpKXZ.Size = new System.Drawing.Size(227, 177);
            this.grpKXZ.TabIndex = 6;
            this.grpKXZ.TabStop = false;
            this.grpKXZ.Text = "강성";
            // 
            // untLblKz
            // 
            this.untLblKz.AutoSize = true;
            this.untLblKz.Location = new System.Drawing.Point(154, 54);
            this.untLblKz.Name = "untLblKz";
            this.untLblKz.Size = new System.Drawing.Size(62, 12);
            this.untLblKz.TabIndex = 5;
            this.untLblKz.Text = "unitLable2";
            this.untLblKz.UnitType = gdbAdapter.D_UNITSYS._order;
            // 
            // grpCXZ
            // 
            this.grpCXZ.Controls.Add(this.untLblCz);
            this.grpCXZ.Controls.Add(this.untLblCx);
            this.grpCXZ.Controls.Add(this.untTxtCz);
            this.grpCXZ.Controls.Add(this.untTxtCx);
            this.grpCXZ.Controls.Add(this.lblCz);
            this.grpCXZ.Controls.Add(this.lblCx);
            this.grpCXZ.Location = new System.Drawing.Point(6, 77);
            this.grpCXZ.Name = "grpCXZ";
            this.grpCXZ.Size = new System.Drawing.Size(215, 87);
            this.grpCXZ.TabIndex = 3;
            this.grpCXZ.TabStop = false;
            this.grpCXZ.Text = "감쇠상수";
            // 
            // untLblCz
            // 
            this.untLblCz.AutoSize = true;
            this.untLblCz.Location = new System.Drawing.Point(148, 54);
            this.untLblCz.Name = "untLblCz";
            this.untLblCz.Size = new System.Drawing.Size(62, 12);
            this.untLblCz.TabIndex = 5;
            this.untLblCz.Text = "unitLable2";
            this.untLblCz.UnitType = gdbAdapter.D_UNITSYS._order;
            // 
            // untLblCx
            // 
            this.untLblCx.AutoSize = true;
            this.untLblCx.Location = new System.Drawing.Point(148, 27);
            this.untLblCx.Name = "untLblCx";
            this.untLblCx.Size = new System.Drawing.Size(62, 12);
            this.untLblCx.TabIndex = 2;
            this.untLblCx.Text = "unitLable1";
            this.untLblCx.UnitType = gdbAdapter.D_UNITSYS._order;
            // 
            // untTxtCz
            // 
            this.untTxtCz.Location = new System.Drawing.Point(43, 51);
            this.untTxtCz.Name = "untTxtCz";
            this.untTxtCz.Size = new System.Drawing.Size(100, 21);
            this.untTxtCz.TabIndex = 4;
            this.untTxtCz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.untTxtCz.TransValue = true;
            this.untTxtCz.UnitType = gdbAdapter.D_UNITSYS._order;
            this.untTxtCz.UnitValue = 0D;
            this.untTxtCz.valueTypeDouble = true;
            // 
            // untTxtCx
            // 
            this.untTxtCx.Location = new System.Drawing.Point(43, 24);
            this.untTxtCx.Name = "untTxtCx";
            this.untTxtCx.Size = new System.Drawing.Size(100, 21);
            this.untTxtCx.TabIndex = 1;
            this.untTxtCx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.untTxtCx.TransValue = true;
            this.untTxtCx.UnitType = gdbAdapter.D_UNITSYS._order;
            this.untTxtCx.UnitValue = 0D;
            this.untTxtCx.valueTypeDouble = true;
            // 
            // lblCz
            // 
            this.lblCz.AutoSize = true;
            this.lblCz.Location = new System.Drawing.Point(6, 54);
            this.lblCz.Name = "lblCz";
            this.lblCz.Size = new System.Drawing.Size(21, 12);
            this.lblCz.TabIndex = 3;
            this.lblCz.Text = "Cz";
            // 
            // lblCx
            // 
            this.lblCx.AutoSize = true;
            this.lblCx.Location = new System.Drawing.Point(6, 27);
            this.lblCx.Name = "lblCx";
            this.lblCx.Size = new System.Drawing.Size(21, 12);
            this.lblCx.TabIndex = 0;
            this.lblCx.Text = "Cx";
            // 
            // untLblKx
            // 
            this.untLblKx.AutoSize = true;
            this.untLblKx.Location = new System.Drawing.Point(154, 27);
            this.untLblKx.Name = "untLblKx";
            this.untLblKx.Size = new System.Drawing.Size(62, 12);
            this.untLblKx.TabIndex = 2;
            this.untLblKx.Text = "unitLable1";
            this.untLblKx.UnitType = gdbAdapter.D_UNITSYS._order;
            // 
            // untTxtKz
            // 
            this.untTxtKz.Location = new System.Drawing.Point(49, 50);
            this.untTxtKz.Name = "untTxtKz";
            this.untTxtKz.Size = new System.Drawing.Size(100, 21);
            this.untTxtKz.TabIndex = 4;
            this.untTxtKz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.untTxtKz.TransValue = true;
            this.untTxtKz.UnitType = gdbAdapter.D_UNITSYS._order;
            this.untTxtKz.UnitValue = 0D;
            this.untTxtKz.valueTypeDouble = true;
            // 
            // untTxtKx
            // 
            this.untTxtKx.Location = new System.Drawing.Point(49, 23);
            this.untTxtKx.Name = "untTxtKx";
            this.untTxtKx.Size = new System.Drawing.Size(100, 21);
            this.untTxtKx.TabIndex = 1;
            this.untTxtKx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.untTxtKx.TransValue = true;
            this.untTxtKx.UnitType = gdbAdapter.D_UNITSYS._order;
            this.untTxtKx.UnitValue = 0D;
            this.untTxtKx.valueTypeDouble = true;
            // 
            // lblKz
            // 
            this.lblKz.AutoSize = true;
            this.lblKz.Location = new System.Drawing.Point(6, 54);
            this.lblKz.Name = "lblKz";
            this.lblKz.Size = new System.Drawing.Size(20, 12);
            this.lblKz.TabIndex = 3;
            this.lblKz.Text = "Kz";
            // 
            // lblKx
            // 
            this.lblKx.AutoSize = true;
            this.lblKx.Location = new System.Drawing.Point(6, 27);
            this.lblKx.Name = "lblKx";
            this.lblKx.Size = new System.Drawing.Size(20, 12);
            this.lblKx.TabIndex = 0;
            this.lblKx.Text = "Kx";
            // 
            // SelBtnNode
            // 
            this.SelBtnNode.Appearance = System.Windows.Forms.Appearance.Button;
            this.SelBtnNode.Checked = true;
            this.SelBtnNode.GroupControl = null;
            this.SelBtnNode.GroupMode = true;
            this.SelBtnNode.Image = ((System.Drawing.Image)(resources.GetObject("SelBtnNode.Image")));
            this.SelBtnNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelBtnNode.InActiveForm = true;
            this.SelBtnNode.Location = new System.Drawing.Point(8, 47);
            this.SelBtnNode.MultiSelectionMode = true;
            this.SelBtnNode.Name = "SelBtnNode";
            this.SelBtnNode.OrgText = "";
            this.SelBtnNode.SelectMode = true;
            this.SelBtnNode.SelectType = GTS2D_adp.SelectType._NODE;
            this.SelBtnNode.Size = new System.Drawing.Size(227, 26);
            this.SelBtnNode.TabIndex = 2;
            this.SelBtnNode.TabStop = true;
            this.SelBtnNode.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.SelBtnNode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SelBtnNode.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(57, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(178, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(382, 303);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FreeSoilDamperDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 338);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panelMain);
            this.Name = "FreeSoilDamperDef";
            this.Text = "자유지반댐퍼 정의";
            this.panelMain.ResumeLayout(false);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.grpKXZ.ResumeLayout(false);
            this.grpKXZ.PerformLayout();
            this.grpCXZ.ResumeLayout(false);
            this.grpCXZ.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
