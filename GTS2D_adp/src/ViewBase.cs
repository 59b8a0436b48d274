// Plain stand-in for the model and post views: the program's 2D renderer is not rebuilt. The control
// shows the picked nodes and elements as text, and takes typed id lists ("1 to 5 8") as picks.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MLib;

namespace GTS2D_adp
{
    /// <summary>
    /// A view registered in ViewManager. Pick parses an id list with MIDListParser against the
    /// document's keys of that kind and hands the picked ids to DBAdapter.SelectControl, as a pick in
    /// the drawn model would.
    /// </summary>
    public class ViewBase : UserControl
    {
        private NotifyObjType _objType;
        private NotifyObjGeomType _geomType;

        public ViewBase()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public NotifyObjType ObjType
        {
            get { return _objType; }
        }

        public NotifyObjGeomType GeomType
        {
            get { return _geomType; }
        }

        /// <summary>
        /// The view's object mode changed (ViewManager.ModeChange).
        /// </summary>
        public void notifyObj(NotifyObjType type, NotifyObjGeomType geomType)
        {
            _objType = type;
            _geomType = geomType;
            Invalidate();
        }

        /// <summary>
        /// The view is active when its form is the active form or the active MDI child.
        /// </summary>
        public bool IsActiveView()
        {
            Form form = FindForm();
            if (form == null)
            {
                return false;
            }
            return form == Form.ActiveForm || (form.MdiParent != null && form.MdiParent.ActiveMdiChild == form);
        }

        /// <summary>
        /// Picks the ids of idList (MIDListParser syntax, e.g. "1 2 5 to 9 by 2") that exist in the
        /// document as nodes, elements or meshes. False, with nothing picked, when no document is
        /// open, the kind has no key list here, or the text does not parse.
        /// </summary>
        public bool Pick(SelectType type, string idList)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return false;
            }
            uint[] keys;
            if (type == SelectType._NODE)
            {
                docPoint.meshAdapter.GetNodeKeyList(out keys);
            }
            else if (type == SelectType._MESH)
            {
                docPoint.meshAdapter.GetMeshKeyList(out keys);
            }
            else if ((type & SelectType._ELEMENT) == type && type != SelectType._NONE)
            {
                docPoint.meshAdapter.GetElemKeyList(out keys);
            }
            else
            {
                return false;
            }
            List<uint> picked = new List<uint>();
            if (!MIDListParser.StringToIntList(idList, new List<uint>(keys), picked))
            {
                return false;
            }
            docPoint.SelectControl.AddSelect(this, picked, type);
            Invalidate();
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }
            SelectCtrl select = docPoint.SelectControl;
            string text = string.Format("{0}: {1}\n{2}: {3}",
                TM._LS("IDS_NODE"), MIDListParser.IntListToOpString(select.GetCurSelectKeyList(SelectType._NODE)),
                TM._LS("IDS_ELEMENT"), MIDListParser.IntListToOpString(select.GetCurSelectKeyList(SelectType._ELEMENT)));
            using (Brush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(text, Font, brush, 4, 4);
            }
        }
    }
}
