/*
 * Provides a small dialog for trying out a PostMouseEdit control. Buttons switch the entity type
 * it accepts, check boxes toggle its multi-select and real-time parsing settings, and two buttons
 * sort its contents by X or Z axis. Every handler acts directly on the postMouseEdit1 field, which
 * InitializeComponent creates, so the constructor must call it before any event can fire. OK reads
 * the selected keys, reports them in a message box and closes the form, while validation failures
 * raised by the control get one message per error code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GTS2D_adp;

namespace GTS2D_post
{
	public class PostMouseEditTestForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private PostMouseEdit postMouseEdit1;
		private System.Windows.Forms.Button buttonNode;
		private System.Windows.Forms.Button buttonElem0D;
		private System.Windows.Forms.Button buttonElem1D;
		private System.Windows.Forms.Button buttonElem2D;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonElement;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.Button buttonSortZ;
		private System.Windows.Forms.Button buttonSortX;
		/// <summary>
		/// Read only when a sort button is clicked; its own change handler is empty, so toggling it
		/// does not re-sort.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxAcending;
		private System.Windows.Forms.CheckBox checkBoxMultiSelect;
		private System.Windows.Forms.CheckBox checkBoxRealTimeParsing;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonNode = new System.Windows.Forms.Button();
			this.buttonElem0D = new System.Windows.Forms.Button();
			this.buttonElem1D = new System.Windows.Forms.Button();
			this.buttonElem2D = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.postMouseEdit1 = new GTS2D_post.PostMouseEdit();
			this.buttonElement = new System.Windows.Forms.Button();
			this.buttonSortZ = new System.Windows.Forms.Button();
			this.buttonSortX = new System.Windows.Forms.Button();
			this.checkBoxAcending = new System.Windows.Forms.CheckBox();
			this.checkBoxMultiSelect = new System.Windows.Forms.CheckBox();
			this.checkBoxRealTimeParsing = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// buttonNode
			// 
			this.buttonNode.Location = new System.Drawing.Point(12, 12);
			this.buttonNode.Name = "buttonNode";
			this.buttonNode.Size = new System.Drawing.Size(165, 27);
			this.buttonNode.TabIndex = 1;
			this.buttonNode.Text = "Node";
			this.buttonNode.UseVisualStyleBackColor = true;
			this.buttonNode.Click += new System.EventHandler(this.buttonNode_Click);
			// 
			// buttonElem0D
			// 
			this.buttonElem0D.Location = new System.Drawing.Point(185, 12);
			this.buttonElem0D.Name = "buttonElem0D";
			this.buttonElem0D.Size = new System.Drawing.Size(165, 27);
			this.buttonElem0D.TabIndex = 2;
			this.buttonElem0D.Text = "0D Element";
			this.buttonElem0D.UseVisualStyleBackColor = true;
			this.buttonElem0D.Click += new System.EventHandler(this.buttonElem0D_Click);
			// 
			// buttonElem1D
			// 
			this.buttonElem1D.Location = new System.Drawing.Point(358, 12);
			this.buttonElem1D.Name = "buttonElem1D";
			this.buttonElem1D.Size = new System.Drawing.Size(165, 27);
			this.buttonElem1D.TabIndex = 3;
			this.buttonElem1D.Text = "1D Element";
			this.buttonElem1D.UseVisualStyleBackColor = true;
			this.buttonElem1D.Click += new System.EventHandler(this.buttonElem1D_Click);
			// 
			// buttonElem2D
			// 
			this.buttonElem2D.Location = new System.Drawing.Point(531, 12);
			this.buttonElem2D.Name = "buttonElem2D";
			this.buttonElem2D.Size = new System.Drawing.Size(165, 27);
			this.buttonElem2D.TabIndex = 4;
			this.buttonElem2D.Text = "2D Element";
			this.buttonElem2D.UseVisualStyleBackColor = true;
			this.buttonElem2D.Click += new System.EventHandler(this.buttonElem2D_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(661, 74);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(101, 27);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(768, 74);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(101, 27);
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// postMouseEdit1
			// 
			this.postMouseEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.postMouseEdit1.EntityType = PostResultEntityType.Elem2D;
			this.postMouseEdit1.InvalidColor = System.Drawing.Color.Red;
			this.postMouseEdit1.IsValidState = true;
			this.postMouseEdit1.Location = new System.Drawing.Point(12, 45);
			this.postMouseEdit1.MultiSelect = true;
			this.postMouseEdit1.Name = "postMouseEdit1";
			this.postMouseEdit1.Size = new System.Drawing.Size(857, 21);
			this.postMouseEdit1.TabIndex = 0;
			this.postMouseEdit1.ValidationCheckFailed += new GTS2D_post.PostMouseEdit.ValidationCheckFailEventHandler(this.postMouseEdit1_ValidationCheckFailed);
			// 
			// buttonElement
			// 
			this.buttonElement.Location = new System.Drawing.Point(704, 12);
			this.buttonElement.Name = "buttonElement";
			this.buttonElement.Size = new System.Drawing.Size(165, 27);
			this.buttonElement.TabIndex = 7;
			this.buttonElement.Text = "Element";
			this.buttonElement.UseVisualStyleBackColor = true;
			this.buttonElement.Click += new System.EventHandler(this.buttonElem_Click);
			// 
			// buttonSortZ
			// 
			this.buttonSortZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSortZ.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonSortZ.Location = new System.Drawing.Point(119, 74);
			this.buttonSortZ.Name = "buttonSortZ";
			this.buttonSortZ.Size = new System.Drawing.Size(101, 27);
			this.buttonSortZ.TabIndex = 9;
			this.buttonSortZ.Text = "SortZ";
			this.buttonSortZ.UseVisualStyleBackColor = true;
			this.buttonSortZ.Click += new System.EventHandler(this.buttonSortZ_Click);
			// 
			// buttonSortX
			// 
			this.buttonSortX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSortX.Location = new System.Drawing.Point(12, 74);
			this.buttonSortX.Name = "buttonSortX";
			this.buttonSortX.Size = new System.Drawing.Size(101, 27);
			this.buttonSortX.TabIndex = 8;
			this.buttonSortX.Text = "SortX";
			this.buttonSortX.UseVisualStyleBackColor = true;
			this.buttonSortX.Click += new System.EventHandler(this.buttonSortX_Click);
			// 
			// checkBoxAcending
			// 
			this.checkBoxAcending.AutoSize = true;
			this.checkBoxAcending.Location = new System.Drawing.Point(226, 80);
			this.checkBoxAcending.Name = "checkBoxAcending";
			this.checkBoxAcending.Size = new System.Drawing.Size(77, 16);
			this.checkBoxAcending.TabIndex = 10;
			this.checkBoxAcending.Text = "Acending";
			this.checkBoxAcending.UseVisualStyleBackColor = true;
			this.checkBoxAcending.CheckedChanged += new System.EventHandler(this.checkBoxAcending_CheckedChanged);
			// 
			// checkBoxMultiSelect
			// 
			this.checkBoxMultiSelect.AutoSize = true;
			this.checkBoxMultiSelect.Location = new System.Drawing.Point(309, 80);
			this.checkBoxMultiSelect.Name = "checkBoxMultiSelect";
			this.checkBoxMultiSelect.Size = new System.Drawing.Size(90, 16);
			this.checkBoxMultiSelect.TabIndex = 11;
			this.checkBoxMultiSelect.Text = "Multi Select";
			this.checkBoxMultiSelect.UseVisualStyleBackColor = true;
			this.checkBoxMultiSelect.CheckedChanged += new System.EventHandler(this.checkBoxMultiSelect_CheckedChanged);
			// 
			// checkBoxRealTimeParsing
			// 
			this.checkBoxRealTimeParsing.AutoSize = true;
			this.checkBoxRealTimeParsing.Location = new System.Drawing.Point(405, 80);
			this.checkBoxRealTimeParsing.Name = "checkBoxRealTimeParsing";
			this.checkBoxRealTimeParsing.Size = new System.Drawing.Size(129, 16);
			this.checkBoxRealTimeParsing.TabIndex = 12;
			this.checkBoxRealTimeParsing.Text = "Real Time Parsing";
			this.checkBoxRealTimeParsing.UseVisualStyleBackColor = true;
			this.checkBoxRealTimeParsing.CheckedChanged += new System.EventHandler(this.checkBoxRealTimeParsing_CheckedChanged);
			// 
			// PostMouseEditTestForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(880, 113);
			this.Controls.Add(this.checkBoxRealTimeParsing);
			this.Controls.Add(this.checkBoxMultiSelect);
			this.Controls.Add(this.checkBoxAcending);
			this.Controls.Add(this.buttonSortZ);
			this.Controls.Add(this.buttonSortX);
			this.Controls.Add(this.buttonElement);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonElem2D);
			this.Controls.Add(this.buttonElem1D);
			this.Controls.Add(this.buttonElem0D);
			this.Controls.Add(this.buttonNode);
			this.Controls.Add(this.postMouseEdit1);
			this.Name = "PostMouseEditTestForm";
			this.Text = "TestForm";
			this.Load += new System.EventHandler(this.TestForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region constructor

		public PostMouseEditTestForm()
		{
			this.InitializeComponent();

		}

		#endregion

		private void buttonNode_Click(object sender, EventArgs e)
		{
			this.postMouseEdit1.EntityType = PostResultEntityType.Node;
		}

		private void buttonElem0D_Click(object sender, EventArgs e)
		{
			// The 0D button maps to the ElemSuppt entity type.
			this.postMouseEdit1.EntityType = PostResultEntityType.ElemSuppt;
		}

		private void buttonElem1D_Click(object sender, EventArgs e)
		{
			this.postMouseEdit1.EntityType = PostResultEntityType.Elem1D;
		}

		private void buttonElem2D_Click(object sender, EventArgs e)
		{
			this.postMouseEdit1.EntityType = PostResultEntityType.Elem2D;
		}

		private void buttonElem_Click(object sender, EventArgs e)
		{
			this.postMouseEdit1.EntityType = PostResultEntityType.Elem2D;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			uint[] keyAry = this.postMouseEdit1.GetSelectedKeyList();
			int keyCount = keyAry.Length;

			StringBuilder sb = new StringBuilder();
			sb.Append(string.Format("{0}개의 키 : ", keyCount));

			// Lists at most the first five keys, each followed by a comma and space. For 7 keys
			// the text shows the count 7, then keys 0 to 4, then the suffix added because the
			// count exceeds five.
			for(int i=0; i<5 && i<keyCount; i++)
			{
				sb.Append(keyAry[i]);
				sb.Append(", ");
			}
			if (keyCount > 5) sb.Append("...등등");
			MessageBox.Show(this, sb.ToString(), "OK~~");
			// Runs only after the message box is dismissed, since MessageBox.Show blocks.
			this.Close();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void postMouseEdit1_ValidationCheckFailed(object sender, PostMouseEdit.ValidationCheckFailEventArgs e)
		{
			// Error codes other than these three show no message; the key and parsing messages
			// quote the control's SelectedText.
			switch (e.ErrorCode)
			{
			case PostMouseEdit.ErrorCodes.DisonnectedDB:
				MessageBox.Show(this, "DB연결 안했네..", "어이쿠야!");
				break;
			case PostMouseEdit.ErrorCodes.KeyNotExist:
				MessageBox.Show(this, this.postMouseEdit1.SelectedText + "은(는) 존재하지 않아..", "어이쿠야!");
				break;
			case PostMouseEdit.ErrorCodes.ParsingError:
				MessageBox.Show(this, this.postMouseEdit1.SelectedText + " : 여기서 틀렸어..", "어이쿠야!");
				break;
			}
		}

		private void buttonSortX_Click(object sender, EventArgs e)
		{
			// The ascending flag is the check box state at click time.
			this.postMouseEdit1.SortByXAxis(this.checkBoxAcending.Checked);
		}

		private void buttonSortZ_Click(object sender, EventArgs e)
		{
			this.postMouseEdit1.SortByZAxis(this.checkBoxAcending.Checked);
		}

		private void TestForm_Load(object sender, EventArgs e)
		{

		}

		private void checkBoxAcending_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void checkBoxMultiSelect_CheckedChanged(object sender, EventArgs e)
		{
			this.postMouseEdit1.MultiSelect = this.checkBoxMultiSelect.Checked;
		}

		private void checkBoxRealTimeParsing_CheckedChanged(object sender, EventArgs e)
		{
			this.postMouseEdit1.RealTimeParsing = this.checkBoxRealTimeParsing.Checked;
		}
	}
}
