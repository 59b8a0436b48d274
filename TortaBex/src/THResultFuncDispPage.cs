/*
 * A WinForms page that edits a time-history result record: result type, reference point (with an
 * optional picked node) and component. Data2Dlg pushes a record into the controls and Dlg2Data
 * reads them back into the same held _data before handing it out through the ref parameter, so
 * Data2Dlg should run first. Clicking a result-type radio refills the component list, and clicking
 * a reference radio enables or disables the node picker. While its handle exists the page is
 * registered for language updates, which re-run ApplyLanguage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TortaBex
{
	public class THResultFuncDispPage : UserControl, GTS2D_adp.ObserverLanguage
	{
			// 데이터 해석 TH
		private gdbAdapter.T_THRD_CS _data;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpResult;
		private System.Windows.Forms.RadioButton rdoVel;
		private System.Windows.Forms.RadioButton rdoDisp;
		private System.Windows.Forms.RadioButton rdoAcc;
		private System.Windows.Forms.GroupBox grpRefNode;
		private System.Windows.Forms.RadioButton rdoAnother;
		private System.Windows.Forms.RadioButton rdoGroundMotion;
		private System.Windows.Forms.RadioButton rdoGround;
		private System.Windows.Forms.Label lblCompo;
		private System.Windows.Forms.ComboBox cmbCompo;
		private System.Windows.Forms.Panel panel1;
		private GTS2D_adp.SelectButton btnSelect;
		private System.Windows.Forms.TextBox txtSelID;

		public void Data2Dlg(gdbAdapter.T_THRD_CS data)				// Data -> 다이얼로그
		{
			_data = data;
			// nResultType codes 0, 1 and 2 map to displacement, velocity and acceleration. Any
			// other code leaves all three unchecked.
			rdoDisp.Checked = (_data.nResultType == 0);
			rdoVel.Checked = (_data.nResultType == 1);
			rdoAcc.Checked = (_data.nResultType == 2);
			rdoGround.Checked = (_data.nRefPoint == 0);
			rdoGroundMotion.Checked = (_data.nRefPoint == 1);
			rdoAnother.Checked = (_data.nRefPoint == 2);
			btnSelect.Enabled = rdoAnother.Checked;
			txtSelID.Enabled = rdoAnother.Checked;

			// The node key is shown only for reference code 2 with a positive key. Otherwise the
			// text box keeps whatever it held before.
			if (_data.nRefPoint == 2 && _data.RefNodeK > 0)
			{
				btnSelect.SetSelectedKey(_data.RefNodeK);
				txtSelID.Text = string.Format("{0}", _data.RefNodeK);
			}

			// This must run before setting the index, so the combo already holds the three names
			// for the result type just checked.
			ChangeComponent();

			cmbCompo.SelectedIndex = _data.nComponent;
			
		}
		/// <summary>
		/// Returns false when another node is the reference but nothing is picked. In that case
		/// data is left unassigned, yet _data already holds the new type and reference codes.
		/// </summary>
		public bool Dlg2Data(ref gdbAdapter.T_THRD_CS data)			// Data <- 다이얼로그
		{
			if(rdoDisp.Checked)
			{
				_data.nResultType = 0;
			}
			else if(rdoVel.Checked)
			{
				_data.nResultType = 1;
			}
			else if(rdoAcc.Checked)
			{
				_data.nResultType = 2;
			}

			if(rdoGround.Checked)
			{
				_data.nRefPoint = 0;
			}
			else if(rdoGroundMotion.Checked)
			{
				_data.nRefPoint = 1;
			}
			else if(rdoAnother.Checked)
			{
				_data.nRefPoint = 2;
				// The picked key is written straight into RefNodeK.
				if(!btnSelect.GetSelectedKey(out _data.RefNodeK))
				{
						// 지정안됨
					return false;
				}
			}


			_data.nComponent = cmbCompo.SelectedIndex;



			data = _data;
			return true;
		}

		/// <summary>
		/// Refills the combo for the checked result type and keeps the same index. For example,
		/// index 0 (DX) becomes VX after switching to velocity. With no result radio checked, it
		/// falls back to the displacement names.
		/// </summary>
		protected void ChangeComponent()
		{
			// The index is read before Clear, because clearing the items drops the selection.
			int nSel = cmbCompo.SelectedIndex;
			object[] objs = null;
			if(rdoDisp.Checked)
			{
				objs = _dispCompo;
			}
			else if(rdoVel.Checked)
			{
				objs = _veloCompo;
			}
			else if(rdoAcc.Checked)
			{
				objs = _acclCompo;
			}

			cmbCompo.Items.Clear();
			if (objs != null)
			{
				cmbCompo.Items.AddRange(objs);
			}
			else
			{
				cmbCompo.Items.AddRange(_dispCompo);
			}
			cmbCompo.SelectedIndex = nSel;
		}



		/// <summary>
		/// The three lists use the same order, so a stored nComponent index means the same slot for
		/// every result type.
		/// </summary>
		object[] _dispCompo = new object[] {"DX", "DZ", "RY"};
		object[] _veloCompo = new object[] {"VX", "VZ", "VrY"};
		object[] _acclCompo = new object[] {"AX", "AZ", "ArY"};





		public THResultFuncDispPage()
		{
			InitializeComponent();

			ApplyLanguage();
		}
		/// <summary>
		/// This only stores the record. Data2Dlg is still needed to fill the controls.
		/// </summary>
		public THResultFuncDispPage(gdbAdapter.T_THRD_CS data)
		{
			_data = data;
			InitializeComponent();

			ApplyLanguage();

		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(THResultFuncDispPage));
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.rdoAcc = new System.Windows.Forms.RadioButton();
            this.rdoVel = new System.Windows.Forms.RadioButton();
            this.rdoDisp = new System.Windows.Forms.RadioButton();
            this.grpRefNode = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSelID = new System.Windows.Forms.TextBox();
            this.btnSelect = new GTS2D_adp.SelectButton();
            this.rdoAnother = new System.Windows.Forms.RadioButton();
            this.rdoGroundMotion = new System.Windows.Forms.RadioButton();
            this.rdoGround = new System.Windows.Forms.RadioButton();
            this.lblCompo = new System.Windows.Forms.Label();
            this.cmbCompo = new System.Windows.Forms.ComboBox();
            this.grpResult.SuspendLayout();
            this.grpRefNode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpResult
            // 
            this.grpResult.Controls.Add(this.rdoAcc);
            this.grpResult.Controls.Add(this.rdoVel);
            this.grpResult.Controls.Add(this.rdoDisp);
            this.grpResult.Location = new System.Drawing.Point(4, 4);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(272, 46);
            this.grpResult.TabIndex = 0;
            this.grpResult.TabStop = false;
            this.grpResult.Text = "결과종류";
            // 
            // rdoAcc
            // 
            this.rdoAcc.AutoSize = true;
            this.rdoAcc.Location = new System.Drawing.Point(185, 21);
            this.rdoAcc.Name = "rdoAcc";
            this.rdoAcc.Size = new System.Drawing.Size(59, 16);
            this.rdoAcc.TabIndex = 2;
            this.rdoAcc.Text = "가속도";
            this.rdoAcc.UseVisualStyleBackColor = true;
            this.rdoAcc.Click += new System.EventHandler(this.OnChangeRdoResultType);
            // 
            // rdoVel
            // 
            this.rdoVel.AutoSize = true;
            this.rdoVel.Location = new System.Drawing.Point(100, 21);
            this.rdoVel.Name = "rdoVel";
            this.rdoVel.Size = new System.Drawing.Size(47, 16);
            this.rdoVel.TabIndex = 1;
            this.rdoVel.Text = "속도";
            this.rdoVel.UseVisualStyleBackColor = true;
            this.rdoVel.Click += new System.EventHandler(this.OnChangeRdoResultType);
            // 
            // rdoDisp
            // 
            this.rdoDisp.AutoSize = true;
            this.rdoDisp.Checked = true;
            this.rdoDisp.Location = new System.Drawing.Point(7, 21);
            this.rdoDisp.Name = "rdoDisp";
            this.rdoDisp.Size = new System.Drawing.Size(47, 16);
            this.rdoDisp.TabIndex = 0;
            this.rdoDisp.TabStop = true;
            this.rdoDisp.Text = "변위";
            this.rdoDisp.UseVisualStyleBackColor = true;
            this.rdoDisp.Click += new System.EventHandler(this.OnChangeRdoResultType);
            // 
            // grpRefNode
            // 
            this.grpRefNode.Controls.Add(this.panel1);
            this.grpRefNode.Controls.Add(this.rdoAnother);
            this.grpRefNode.Controls.Add(this.rdoGroundMotion);
            this.grpRefNode.Controls.Add(this.rdoGround);
            this.grpRefNode.Location = new System.Drawing.Point(4, 57);
            this.grpRefNode.Name = "grpRefNode";
            this.grpRefNode.Size = new System.Drawing.Size(272, 122);
            this.grpRefNode.TabIndex = 1;
            this.grpRefNode.TabStop = false;
            this.grpRefNode.Text = "기준절점";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSelID);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Location = new System.Drawing.Point(2, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(268, 29);
            this.panel1.TabIndex = 3;
            // 
            // txtSelID
            // 
            this.txtSelID.Location = new System.Drawing.Point(215, 4);
            this.txtSelID.Name = "txtSelID";
            this.txtSelID.ReadOnly = true;
            this.txtSelID.Size = new System.Drawing.Size(49, 21);
            this.txtSelID.TabIndex = 1;
            this.txtSelID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelect.Checked = true;
            this.btnSelect.GroupControl = null;
            this.btnSelect.GroupMode = true;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.InActiveForm = true;
            this.btnSelect.Location = new System.Drawing.Point(5, 1);
            this.btnSelect.MultiSelectionMode = false;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OrgText = "";
            this.btnSelect.SelectMode = true;
            this.btnSelect.SelectType = GTS2D_adp.SelectType._NODE;
            this.btnSelect.Size = new System.Drawing.Size(204, 26);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.TabStop = true;
            this.btnSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.OnSelectedKeyListChangedBtnSelect);
            // 
            // rdoAnother
            // 
            this.rdoAnother.AutoSize = true;
            this.rdoAnother.Location = new System.Drawing.Point(7, 67);
            this.rdoAnother.Name = "rdoAnother";
            this.rdoAnother.Size = new System.Drawing.Size(75, 16);
            this.rdoAnother.TabIndex = 2;
            this.rdoAnother.Text = "다른 절점";
            this.rdoAnother.UseVisualStyleBackColor = true;
            this.rdoAnother.Click += new System.EventHandler(this.OnClickedRdoReference);
            // 
            // rdoGroundMotion
            // 
            this.rdoGroundMotion.AutoSize = true;
            this.rdoGroundMotion.Location = new System.Drawing.Point(7, 44);
            this.rdoGroundMotion.Name = "rdoGroundMotion";
            this.rdoGroundMotion.Size = new System.Drawing.Size(99, 16);
            this.rdoGroundMotion.TabIndex = 1;
            this.rdoGroundMotion.Text = "지반거동 추가";
            this.rdoGroundMotion.UseVisualStyleBackColor = true;
            this.rdoGroundMotion.Click += new System.EventHandler(this.OnClickedRdoReference);
            // 
            // rdoGround
            // 
            this.rdoGround.AutoSize = true;
            this.rdoGround.Checked = true;
            this.rdoGround.Location = new System.Drawing.Point(7, 21);
            this.rdoGround.Name = "rdoGround";
            this.rdoGround.Size = new System.Drawing.Size(47, 16);
            this.rdoGround.TabIndex = 0;
            this.rdoGround.TabStop = true;
            this.rdoGround.Text = "지반";
            this.rdoGround.UseVisualStyleBackColor = true;
            this.rdoGround.Click += new System.EventHandler(this.OnClickedRdoReference);
            // 
            // lblCompo
            // 
            this.lblCompo.AutoSize = true;
            this.lblCompo.Location = new System.Drawing.Point(4, 190);
            this.lblCompo.Name = "lblCompo";
            this.lblCompo.Size = new System.Drawing.Size(29, 12);
            this.lblCompo.TabIndex = 2;
            this.lblCompo.Text = "성분";
            // 
            // cmbCompo
            // 
            this.cmbCompo.DropDownHeight = 200;
            this.cmbCompo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompo.FormattingEnabled = true;
            this.cmbCompo.IntegralHeight = false;
            this.cmbCompo.Location = new System.Drawing.Point(76, 186);
            this.cmbCompo.Name = "cmbCompo";
            this.cmbCompo.Size = new System.Drawing.Size(200, 20);
            this.cmbCompo.TabIndex = 3;
            // 
            // THResultFuncDispPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cmbCompo);
            this.Controls.Add(this.lblCompo);
            this.Controls.Add(this.grpRefNode);
            this.Controls.Add(this.grpResult);
            this.Name = "THResultFuncDispPage";
            this.Size = new System.Drawing.Size(279, 215);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            this.grpRefNode.ResumeLayout(false);
            this.grpRefNode.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		void ApplyLanguage()
		{
			grpResult.Text = GTS2D_adp.TM._LS("IDS_DYNA_RESULT");
			rdoAcc.Text = GTS2D_adp.TM._LS("IDS_ACCEL");
			rdoVel.Text = GTS2D_adp.TM._LS("IDS_DYNA_VELOCITY") ; 
			rdoDisp.Text = GTS2D_adp.TM._LS("IDS_DISPLACEMENT") ;


			grpRefNode.Text = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_DISP_REFNODE");
			rdoAnother.Text = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_DISP_ANOTHER");
			rdoGroundMotion.Text = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_DISP_GROUND_MOTION");
			rdoGround.Text = GTS2D_adp.TM._LS("IDS_DYNA_THRESULT_DISP_GROUND");
			lblCompo.Text = GTS2D_adp.TM._LS("IDS_COMPONENT");
			this.btnSelect.Text = GTS2D_adp.TM._LS("IDS_SELECT_NODE");
		}
		protected override void OnHandleCreated(EventArgs e)
		{			
			// Registration is paired with LangDetach in OnHandleDestroyed, so LangUpdate calls
			// reach this page only while its handle exists.
			GTS2D_adp.TM.INSTANCE.LangAttach(this);
			base.OnHandleCreated(e);
		}
		protected override void OnHandleDestroyed(EventArgs e)
		{
			GTS2D_adp.TM.INSTANCE.LangDetach(this);
			base.OnHandleDestroyed(e);
		}


		private void OnLoadForm(object sender, EventArgs e)
		{

		}

		private void OnClickedRdoReference(object sender, System.EventArgs e)
		{
			// The node picker and its ID box are usable only when another node is the reference.
			btnSelect.Enabled = rdoAnother.Checked;
			txtSelID.Enabled = rdoAnother.Checked;
		}

		// 언어 업데이트
		void GTS2D_adp.ObserverLanguage.LangUpdate()
		{
			ApplyLanguage();
		}



		private void OnSelectedKeyListChangedBtnSelect(object sender, System.EventArgs e)
		{
			uint nSelID = 0;
			// The ID box changes only when a key is returned. An emptied selection leaves the last
			// ID shown.
			if(btnSelect.GetSelectedKey(out nSelID))
			{
				txtSelID.Text = string .Format("{0}", nSelID);
			}       
		}

		private void OnChangeRdoResultType(object sender, System.EventArgs e)
		{
			ChangeComponent();
		}
	}



}
