/*
 * Shows a borderless popup with a checklist and buttons to check all items, check none, invert the
 * checks, or apply. Each item is tied to a column index supplied by the caller. The caller must
 * fill the list through AddItem before the form loads, because the Load handler sizes the form
 * from the list's preferred height. After the dialog returns OK, the caller reads
 * GetCheckedColIndexList. The private dictionary carries the position-to-column mapping between
 * those two calls. Losing focus closes the form as Cancel, and the background paint draws a stack
 * of translucent dark layers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

namespace GarbeRex
{
    public class ComponentDialog : SFormBase
    {
        /// <summary>
        /// Upper bound in pixels on how much the Load handler may add to the form height; a list
        /// wanting 400 extra pixels gets only 250.
        /// </summary>
        private readonly int MaxHeight = 250;

        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Button btnNone;
        private Button btnInverse;
        private Button btnAll;
        private Panel panel3;
        private Label label2;
        private Button btnApply;
        private CheckedListBox lstComponent;

        /// <summary>
        /// Key is the position returned by Items.Add and value is the caller's column index; only
        /// AddItem writes it and only GetCheckedColIndexList reads it.
        /// </summary>
        private Dictionary<int, int> _dicItemIndexToColIndex = new Dictionary<int, int>();

        // 테두리 애니메이션
        private readonly int alphaInterval = 4;
        /// <summary>
        /// Serves both as the number of shadow layers painted and as the pixel offset of the first
        /// layer.
        /// </summary>
        private readonly int distance = 4;
        /// <summary>
        /// Alpha of the first layer; each later layer adds alphaInterval, so the four layers use 4,
        /// 8, 12 and 16.
        /// </summary>
        private readonly int alphaStart = 4;

        #region Constructor & Destructor

        /// <summary>
        /// 생성자
        /// </summary>
        public ComponentDialog()
        {
            InitializeComponent();

            // Must run after InitializeComponent because it writes to the buttons created there,
            // replacing their designer texts.
            ApplyLanguage();
        }


        /// <summary>
        /// 더블 버퍼링을 지원
        /// </summary>
        private void SetStyles()
        {
            this.SetStyle(
                ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #region EventHandler

        #region Module

        /// <summary>
        /// 폼 로드시 사이즈 조절
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentCheckListForm_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // Extra height the list needs to show every item without scrolling; for example, a
            // PreferredHeight of 120 against a current height of 59 gives 61. A negative value
            // shrinks the form, since only the upper bound is clamped.
            int height = lstComponent.PreferredHeight - lstComponent.Height;

            if(height > MaxHeight)
            {
                height = MaxHeight;
            }
            
            // Growing the form grows the list too, because panel1 is anchored on all four sides
            // and the list fills panel2.
            this.Height += height;

            this.ResumeLayout();
        }

        /// <summary>
        /// UI언어 팩 처리
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnNone.Text = TM._LS("IDS_NONE");
            btnInverse.Text = TM._LS("IDS_TB_INVERSE");
            btnAll.Text = TM._LS("IDS_TB_ALL");
            btnApply.Text = TM._LS("IDS_APPLY");
        }

        public void AddItem(int colIndex, object item, bool isChecked)
        {
            // Items.Add returns the new item's position, which becomes the key; Dictionary.Add
            // throws if that position is already a key.
            int index = lstComponent.Items.Add(item, isChecked);
            _dicItemIndexToColIndex.Add(index, colIndex);
        }

        public List<int> GetCheckedColIndexList()
        {
            List<int> checkedLists = new List<int>(lstComponent.CheckedIndices.Count);
            for (int i = 0; i < lstComponent.CheckedIndices.Count; i++)
            {
                // CheckedIndices lists positions in ascending order, so the result follows list
                // order rather than column order and is empty when nothing is checked; a position
                // never added through AddItem throws KeyNotFoundException.
                checkedLists.Add(_dicItemIndexToColIndex[lstComponent.CheckedIndices[i]]);
            }

            return checkedLists;
        }

        #endregion

        #region Button

        /// <summary>
        /// 모든 체크를 활성화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstComponent.Items.Count; i++)
            {
                lstComponent.SetItemCheckState(i, CheckState.Checked);
            }
        }

        /// <summary>
        /// 모든 체크사항을 반전
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInverse_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstComponent.Items.Count; i++)
            {
                // Each item flips on its own, so with 2 of 5 items checked, 3 end up checked.
                lstComponent.SetItemChecked(i, !lstComponent.GetItemChecked(i));
            }
        }

        /// <summary>
        /// 모든 체크를 비활성화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstComponent.Items.Count; i++)
            {
                lstComponent.SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        /// <summary>
        /// 해당 창이 비활성화 될때 창을 닫음.
        /// ListBox의 Item에 체크가된 상태를 저장하기 위해서는 OK창을 눌러 저장해야 함.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentCheckList_Deactivate(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 적용버튼 클릭시 다이어로그 창을 닫음.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }     

        #endregion

        #region Paint

        /// <summary>
        /// 배경 이미지 설정
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // backGround
            int width = panel1.Width;
            int height = panel1.Height;
            int alpha = alphaStart;
            Graphics graphics = e.Graphics;
            // Layer i starts distance+i pixels from the top-left and is 2i pixels narrower and
            // shorter than panel1, so with distance 4 the layers start at 4 to 7 with widths w,
            // w-2, w-4 and w-6. The overlaps darken toward the inner area, and only the part
            // panel1 doesn't cover stays visible.
            for (int i = 0; i < distance; i++)
            {
                SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, Color.Black));
                graphics.FillRectangle(brush, distance + i, distance + i, width, height);
                width -= 2;
                height -= 2;
                alpha += alphaInterval;
            }
        }

        #endregion

        #endregion

        #region Dispose & Designer Code

        /// <summary>
        /// 사용되는 모든 리소스를 정리합니다.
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

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            lstComponent = new CheckedListBox();
            panel2 = new Panel();
            label1 = new Label();
            btnNone = new Button();
            btnInverse = new Button();
            btnAll = new Button();
            panel3 = new Panel();
            label2 = new Label();
            btnApply = new Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(panel3);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(155, 167);
            panel1.TabIndex = 0;
            // 
            // lstComponent
            // 
            lstComponent.BorderStyle = BorderStyle.None;
            lstComponent.CheckOnClick = true;
            lstComponent.Dock = DockStyle.Fill;
            lstComponent.FormattingEnabled = true;
            lstComponent.IntegralHeight = false;
            lstComponent.Location = new System.Drawing.Point(0, 75);
            lstComponent.Name = "lstComponent";
            lstComponent.Size = new System.Drawing.Size(153, 59);
            lstComponent.TabIndex = 4;
            // 
            // panel2
            // 
            panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel2.Controls.Add(lstComponent);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(btnNone);
            panel2.Controls.Add(btnInverse);
            panel2.Controls.Add(btnAll);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(153, 134);
            panel2.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.BorderStyle = BorderStyle.Fixed3D;
            label1.Location = new System.Drawing.Point(3, 104);
            label1.Margin = new System.Windows.Forms.Padding(3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(147, 2);
            label1.TabIndex = 3;
            // 
            // btnNone
            // 
            btnNone.BackColor = System.Drawing.SystemColors.Window;
            btnNone.Dock = DockStyle.Top;
            btnNone.FlatAppearance.BorderSize = 0;
            btnNone.FlatStyle = FlatStyle.Flat;
            btnNone.Location = new System.Drawing.Point(0, 50);
            btnNone.Name = "btnNone";
            btnNone.Size = new System.Drawing.Size(153, 25);
            btnNone.TabIndex = 2;
            btnNone.Text = "없음";
            btnNone.UseVisualStyleBackColor = false;
            btnNone.Click += btnNone_Click;
            // 
            // btnInverse
            // 
            btnInverse.BackColor = System.Drawing.SystemColors.Window;
            btnInverse.Dock = DockStyle.Top;
            btnInverse.FlatAppearance.BorderSize = 0;
            btnInverse.FlatStyle = FlatStyle.Flat;
            btnInverse.Location = new System.Drawing.Point(0, 25);
            btnInverse.Name = "btnInverse";
            btnInverse.Size = new System.Drawing.Size(153, 25);
            btnInverse.TabIndex = 1;
            btnInverse.Text = "전환";
            btnInverse.UseVisualStyleBackColor = false;
            btnInverse.Click += btnInverse_Click;
            // 
            // btnAll
            // 
            btnAll.BackColor = System.Drawing.SystemColors.Window;
            btnAll.Dock = DockStyle.Top;
            btnAll.FlatAppearance.BorderSize = 0;
            btnAll.FlatStyle = FlatStyle.Flat;
            btnAll.Location = new System.Drawing.Point(0, 0);
            btnAll.Name = "btnAll";
            btnAll.Size = new System.Drawing.Size(153, 25);
            btnAll.TabIndex = 0;
            btnAll.Text = "모두";
            btnAll.UseVisualStyleBackColor = false;
            btnAll.Click += btnAll_Click;
            // 
            // panel3
            // 
            panel3.AutoSize = true;
            panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel3.Controls.Add(label2);
            panel3.Controls.Add(btnApply);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 134);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(153, 31);
            panel3.TabIndex = 2;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label2.BorderStyle = BorderStyle.Fixed3D;
            label2.Location = new System.Drawing.Point(3, 3);
            label2.Margin = new System.Windows.Forms.Padding(3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(147, 2);
            label2.TabIndex = 0;
            // 
            // btnApply
            // 
            btnApply.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnApply.BackColor = System.Drawing.SystemColors.Window;
            btnApply.FlatAppearance.BorderSize = 0;
            btnApply.Location = new System.Drawing.Point(0, 8);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(153, 20);
            btnApply.TabIndex = 1;
            btnApply.Text = "적용";
            btnApply.UseVisualStyleBackColor = false;
            btnApply.Click += btnApply_Click;
            // 
            // ComponentDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new System.Drawing.Size(155, 187);
            ControlBox = false;
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ComponentDialog";
            Deactivate += ComponentCheckList_Deactivate;
            Load += ComponentCheckListForm_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
