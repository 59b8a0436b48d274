/*
 * Text box for a mesh set name. It colours the trimmed name blue when GetMeshKey finds a key for
 * it and black when the key is 0, and passes every change to the main adapter's create-dialog
 * option. When the control is created it fills itself with the name from GetNewMeshSet. That
 * assignment raises TextChanged and so runs the same colouring and storing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GTS;
using MLib;


namespace GTS2D_adp
{ 
    public class MeshSetTextBox : TextBox
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (DesignMode) return;

            SetCreateDialogOption_MeshSet();
        }

        private void SetCreateDialogOption_MeshSet()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            // Without a database connection nothing is looked up or stored, and the colour stays
            // as it was.
            if (!adp.isConnectDB()) return;

            // 선택한 내용을 CreateDialog 공유정보에 저장한다.
            string strName = Text.Trim();

            uint key = adp.meshAdapter.GetMeshKey(strName);
            if (key == 0)
                ForeColor = Color.Black;
            else
                ForeColor = Color.DodgerBlue;

            adp.mainAdapter.SetCreateDialogOption_MeshSet(strName);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (DesignMode) return;

            GetNewMeshSetName();
        }

        private void GetNewMeshSetName()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB()) return;

            Text = adp.meshAdapter.GetNewMeshSet();
        }
    }
}
