/*
 * Hosts SelectButton controls on six tab pages and adds behavior on top of the designer layout.
 * The constructor hooks tab switching, gives the user control's two buttons tabPage5 as their
 * GroupControl, and hides pages 2 through 6. Choosing the "Property" tab enlarges the form. On
 * that tab, clicking a select button shows it in the property grid, and a key change on the first
 * button checks the second.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using MLib;

namespace GarbeRex
{
    public partial class SelectButtonTestForm : MFormBase
    {
        public SelectButtonTestForm()
        {
            InitializeComponent();

            // Hooked after InitializeComponent, once the controls exist.
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            this.selectButton1_1.VisibleChanged += new EventHandler(selectButton1_1_VisibleChanged);

            // UserControl 내의 SelectButton 용 GroupControl 설정
            this.selectButtonTestUserControl1.selectButton1.GroupControl = tabPage5;
            // Matches the other tabs, whose buttons use their own page as group.
            this.selectButtonTestUserControl1.selectButton2.GroupControl = tabPage5;

            //----------------------------
            //탭페이지별 테스트 요소 보이고 숨기기
            //----------------------------
            this.tabPage2.Visible = false;
            this.tabPage3.Visible = false;
            this.tabPage4.Visible = false;
            this.tabPage5.Visible = false;
            this.tabPage6.Visible = false;
        }

        private void selectButton1_1_VisibleChanged(object sender, EventArgs e)
        {
        }

        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 5 is tabPage6, the sixth page added; any other index restores the short
            // height.
            if (tabControl1.SelectedIndex == 5)
            {
                this.Size = new System.Drawing.Size(700, 950);
            }
            else
            {
                this.Size = new System.Drawing.Size(700, 350);
            }
        }
        /// <summary>
        /// Only groupBox2's buttons, whose GroupControl is null, are unchecked here.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Uncheck radio buttons
            this.selectButton2_7.Checked = false;
            this.selectButton2_8.Checked = false;
            this.selectButton2_9.Checked = false;
            this.selectButton2_10.Checked = false;
            this.selectButton2_11.Checked = false;
            this.selectButton2_12.Checked = false;
        }

        private void tab6_SelectButtonClick(object sender, EventArgs e)
        {
            SelectButton sb = sender as SelectButton;

            this.propertyGrid1.SelectedObject = sb;
        }

        private void tab6_sb1_SelectedKeyListChanged(object sender, EventArgs e)
        {
            // 선택된 키에 의한 다른 컨트롤을 선택하기
            uint key;
            // Only a successful GetSelectedKey checks tab6_sb2; the key value itself is not used.
            if(this.tab6_sb1.GetSelectedKey(out key))
            {
                this.tab6_sb2.Checked = true;
            }
        }
    }
}
