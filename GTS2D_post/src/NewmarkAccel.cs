/*
 * Collects three keys from the user and hands them to a NewmarkAccelResultTable: an analysis case
 * from cmbPOsif, a stage from cmbPLsif and a circular surface from btnSelectObj. Changing the case
 * runs UpdateAnal, which stores the case key once its record is found, then UpdateStage, which
 * points the stage combo at that case. On OK, Dlg2Data requires a picked circle, the stage key is
 * read again, and CheckType requires every group of that stage to carry nNewmarkType 2. Only then
 * is the table shown and the dialog closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTS2D_post
{
	public class NewmarkAccel : GTS2D_adp.SFormBase
	{
		/// <summary>
		/// Created in InitializeUserComponent, not in the designer method; both combo boxes are
		/// registered with it, so Dispose releases them through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpStage;
		private GTS2D_adp.PostSelectButton btnSelectObj;
		private System.Windows.Forms.GroupBox grpCircular;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox grpAnal;

		private GTS2D_adp.POsifComboBox cmbPOsif;
		private GTS2D_adp.PLsifComboBox cmbPLsif;
		private bool _Close = false;

		/// <summary>
		/// Keys start at 0, which the checks below treat as nothing chosen; _CurPOsifK keeps its
		/// previous value whenever UpdateAnal returns early.
		/// </summary>
		private uint _CurPOsifK = 0;
		private uint _CurPLsifK = 0;
		private uint _CurPCiclK = 0;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GTS2D_post.NewmarkAccel));
            this.grpStage = new System.Windows.Forms.GroupBox();
            this.btnSelectObj = new GTS2D_adp.PostSelectButton();
            this.grpCircular = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpAnal = new System.Windows.Forms.GroupBox();
            this.grpCircular.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStage
            // 
            this.grpStage.Location = new System.Drawing.Point(10, 79);
            this.grpStage.Name = "grpStage";
            this.grpStage.Size = new System.Drawing.Size(239, 58);
            this.grpStage.TabIndex = 9;
            this.grpStage.TabStop = false;
            this.grpStage.Text = "시공단계";
            // 
            // btnSelectObj
            // 
            this.btnSelectObj.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObj.Checked = true;
            this.btnSelectObj.GroupControl = null;
            this.btnSelectObj.GroupMode = true;
            this.btnSelectObj.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObj.Image")));
            this.btnSelectObj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObj.Location = new System.Drawing.Point(12, 20);
            this.btnSelectObj.MultiSelectMode = false;
            this.btnSelectObj.Name = "btnSelectObj";
            this.btnSelectObj.OrgText = "";
            this.btnSelectObj.SelectType = GTS2D_adp.PostSelectType.RADIUS;
            this.btnSelectObj.Size = new System.Drawing.Size(210, 25);
            this.btnSelectObj.TabIndex = 6;
            this.btnSelectObj.TabStop = true;
            this.btnSelectObj.Text = "원호면 선택";
            this.btnSelectObj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObj.UseVisualStyleBackColor = true;
            // 
            // grpCircular
            // 
            this.grpCircular.Controls.Add(this.btnSelectObj);
            this.grpCircular.Location = new System.Drawing.Point(10, 147);
            this.grpCircular.Name = "grpCircular";
            this.grpCircular.Size = new System.Drawing.Size(239, 58);
            this.grpCircular.TabIndex = 8;
            this.grpCircular.TabStop = false;
            this.grpCircular.Text = "원호면";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(167, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(79, 215);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 26);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpAnal
            // 
            this.grpAnal.Location = new System.Drawing.Point(10, 11);
            this.grpAnal.Name = "grpAnal";
            this.grpAnal.Size = new System.Drawing.Size(239, 58);
            this.grpAnal.TabIndex = 5;
            this.grpAnal.TabStop = false;
            this.grpAnal.Text = "해석케이스";
            // 
            // NewmarkAccel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 250);
            this.Controls.Add(this.grpStage);
            this.Controls.Add(this.grpCircular);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpAnal);
            this.Name = "NewmarkAccel";
            this.Text = "NewmarkAccel";
            this.grpCircular.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public NewmarkAccel()
		{
			// InitializeComponent must run first because InitializeUserComponent adds the combos
			// to grpAnal and grpStage, which it creates; ApplyLanguage runs last so its texts
			// replace the designer's.
			InitializeComponent();
			InitializeUserComponent();
			ApplyLanguage();
		}

		public void InitializeUserComponent()
		{
			this.components = new System.ComponentModel.Container();
			cmbPOsif = new GTS2D_adp.POsifComboBox(this.components);
			cmbPLsif = new GTS2D_adp.PLsifComboBox(this.components);
			// 
			// cmbPOsif
			// 
			cmbPOsif.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			cmbPOsif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbPOsif.FormattingEnabled = true;
			cmbPOsif.IsMeasuring = true;			
			cmbPOsif.Location = new System.Drawing.Point(6, 19);
			cmbPOsif.Name = "cmbPOsif";
			cmbPOsif.Size = new System.Drawing.Size(227, 20);
			cmbPOsif.TabIndex = 4;
			cmbPOsif.SelectedIndexChanged += new EventHandler(cmbPOsif_SelectedIndexChanged);
			// 
			// cmbPLsif
			// 
			cmbPLsif.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			cmbPLsif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbPLsif.FormattingEnabled = true;
			cmbPLsif.IsMeasuring = true;			
			cmbPLsif.Location = new System.Drawing.Point(6, 20);
			cmbPLsif.Name = "cmbPLsif";
			// Starts bound to no case; UpdateStage sets the real case key whenever cmbPOsif
			// changes.
			cmbPLsif.POsifK = 0;
			cmbPLsif.Size = new System.Drawing.Size(227, 20);
			cmbPLsif.TabIndex = 5;
			// Layout is suspended while the combos are placed into their group boxes and resumed
			// right after.
			grpAnal.SuspendLayout();
			grpStage.SuspendLayout();
			this.SuspendLayout();

			grpAnal.Controls.Add(cmbPOsif);
			grpStage.Controls.Add(cmbPLsif);
			grpAnal.ResumeLayout(false);
			grpStage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void ApplyLanguage()
		{
			// Each caption passes its default text and a resource ID to TM._LS, overwriting the
			// text the designer set.
			this.grpAnal.Text = GTS2D_adp.TM._LS("해석케이스", "IDS_ANALCASE");
			this.grpStage.Text = GTS2D_adp.TM._LS("시공단계", "IDS_STAGE");

			this.grpCircular.Text = GTS2D_adp.TM._LS("원호면", "IDS_SWX_NEWMARK_CIRCULAR");
			this.btnSelectObj.Text = GTS2D_adp.TM._LS("원호면 선택", "IDS_SWX_NEWMARK_CIRCULAR_SELECTED");

			this.btnOK.Text = GTS2D_adp.TM._LS("확인", "IDS_OK");
			this.btnCancel.Text = GTS2D_adp.TM._LS("닫기", "IDS_CLOSE");

			this.Text = GTS2D_adp.TM._LS("등가가속도 표 결과", "IDS_SWX_NEWMARK_ACCEL_TABLE_CATEGORY");
		}

		public override bool Dlg2Data()
		{
			// A key below 1, that is 0, means no circle is picked; the message is shown and false
			// stops btnOK_Click before any other check.
			btnSelectObj.GetSelectedKey(out _CurPCiclK);
			if (_CurPCiclK < 1)
			{
				System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("원호파괴면이 선택되지 않았습니다.", "IDS_SWX_NEWMARK_CIRCULAR_NO_SELECTED"), GTS2D_adp.DBAdapter.GetProductName());
				return false;
			}
			return true;
		}

		private bool IsSetting()
		{
			if (this._Close)
			{
				return true;
			}

			return false;
		}

		private void UpdateAnal()
		{
			uint nKey = this.cmbPOsif.GetCurSelKey();
			// Key 0 means no case is selected; _CurPOsifK is then left unchanged.
			if (nKey < 1)
			{
				return;
			}

			GTS2D_adp.DBAdapter DBAdapterDocPoint = GTS2D_adp.DBAdapter.GetDocPoint();
			if (!DBAdapterDocPoint.isConnectDB())
			{
				return;
			}
			// The record is read only to confirm the case exists; its contents are not used, and
			// the key is stored only after the read succeeds.
			gdbAdapter.T_POSIF_CS POsifData = new gdbAdapter.T_POSIF_CS();
			if (!DBAdapterDocPoint.postAdapter.GetPOsif(nKey, POsifData))
			{				
				return;
			}

			this._CurPOsifK = nKey;
		}

		private void UpdateStage()
		{
			// Setting POsifK between BeginUpdate and EndUpdate ties the stage list to the case now
			// in cmbPOsif; the stage key is read only afterwards so it comes from that list.
			this.cmbPLsif.BeginUpdate();
			this.cmbPLsif.POsifK = this.cmbPOsif.GetCurSelKey();
			this.cmbPLsif.EndUpdate();

			this._CurPLsifK = this.cmbPLsif.GetCurSelKey();
		}

		/// <summary>
		/// Returns true only when the current stage has at least one group and every group reads
		/// back with nNewmarkType 2. A zero stage key, no database connection, an empty key list or
		/// any failed read gives false. For example, groups with types 2, 2, 1 fail on the third.
		/// </summary>
		private bool CheckType()
		{
			if (_CurPLsifK < 1)
			{
				return false;
			}

			GTS2D_adp.DBAdapter DBAdapterDocPoint = GTS2D_adp.DBAdapter.GetDocPoint();
			if (!DBAdapterDocPoint.isConnectDB())
			{
				return false;
			}

			uint[] pnBcgrK;
			if (DBAdapterDocPoint.postAdapter.GetPBcgrKeyListByPLsifK(this._CurPLsifK, out pnBcgrK) < 1)
			{
				return false;
			}

			// One record object is reused; each GetPBcgr call refills it before its type is
			// tested.
			gdbAdapter.T_PBCGR_CS PBcgrData = new gdbAdapter.T_PBCGR_CS();

			foreach (uint nBcrgK in pnBcgrK)
			{
				if (!DBAdapterDocPoint.postAdapter.GetPBcgr(nBcrgK, PBcgrData))
				{
					return false;
				}

				if (PBcgrData.nNewmarkType != 2)
				{
					return false;
				}
			}
			return true;
		}
		#region Global Event Handlers
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (!Dlg2Data())
			{
				return;
			}

			// cmbPLsif has no change handler, so a stage picked after the last case change is only
			// seen here; the key must be current before CheckType uses it.
			this._CurPLsifK = this.cmbPLsif.GetCurSelKey();
			if (!CheckType())
			{
				System.Windows.Forms.MessageBox.Show(GTS2D_adp.TM._LS("Nexco 타입만 실행 할 수 있습니다.", "IDS_SWX_NO_NEXCO_TYPE"), GTS2D_adp.DBAdapter.GetProductName());
				return;
			}

			// The three keys are copied in before ShowTable, which is the last step before this
			// dialog closes.
			NewmarkAccelResultTable TableView = new NewmarkAccelResultTable();
			TableView.CurPOsifK = _CurPOsifK;
			TableView.CurPLsifK = _CurPLsifK;
			TableView.CurPCiclK = _CurPCiclK;
			TableView.ShowTable();

			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cmbPOsif_SelectedIndexChanged(object sender, EventArgs e)
		{
			// UpdateAnal records the case key first, then UpdateStage rebinds the stage list to
			// the same selection.
			UpdateAnal();
			UpdateStage();
		}
		#endregion Global Event Handlers
	}
}
