using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace GTS2D_adp
{
    public class ResultSetComboBox : ComboBox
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
            components = new System.ComponentModel.Container();
        }

        private Color _newItemColor = Color.DodgerBlue;

        public ResultSetComboBox()
        {
            InitializeComponent();
            // Rows are two pixels shorter than the font height, and owner drawing sends all
            // painting through OnDrawItem.
            this.ItemHeight = Font.Height - 2;
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        public ResultSetComboBox(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            this.ItemHeight = Font.Height - 2;
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        ~ResultSetComboBox()
        {
        }

        public Color NewItemColor
        {
            get { return _newItemColor; }
            set
            {
                // The setter only stores the colour; the text colour changes at the next text
                // change.
                if (_newItemColor == value)
                    return;
                _newItemColor = value;
            }
        }

        public void Initialize()
        {
            UpdateItems();
        }

        private void UpdateItems()
        {
            // Clearing first makes repeated Initialize calls rebuild the list, and any early
            // return leaves it empty.
            Items.Clear();
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            string pstrPathName = string.Empty;
            if (!docPoint.mainAdapter.GetPathName(ref pstrPathName))
                return;
            System.IO.FileInfo fi = new System.IO.FileInfo(pstrPathName);
            if (!fi.Exists)
                return;
            string dir_name = fi.DirectoryName;
            // Example: a document "plan.gts" gives the pattern "plan_rc_", so "plan_rc_v2.GNP" is
            // listed as "v2".
            string rc_pattern = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + "_rc_";
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dir_name);
            if (!di.Exists)
                return;
            System.IO.FileInfo[] files = di.GetFiles();
            foreach (System.IO.FileInfo _fi in files)
            {
                // The extension is compared case-insensitively, but the prefix test is
                // case-sensitive.
                if (_fi.Extension.ToUpper().Equals(".GNP") && _fi.Name.StartsWith(rc_pattern))
                {
                    string name = _fi.Name.Substring(rc_pattern.Length,
                        _fi.Name.Length - _fi.Extension.Length - rc_pattern.Length);
                    Items.Add(name);
                }
            }
        }

        private bool Exist(string name)
        {
            foreach (object o in Items)
            {
                // Only string items are compared, using exact equality.
                string str = o as string;
                if (str != null && str.Equals(name))
                    return true;
            }
            return false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // The designer gets no items, because filling them needs the database adapter.
            if (ProgramGlobal.InDesignTime)
                return;

            Initialize();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text that is not an exact existing name shows in NewItemColor.
            if (Exist(this.Text))
                this.ForeColor = SystemColors.ControlText;
            else
                this.ForeColor = NewItemColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            // An index of -1 draws the current Text in the fore colour, so the new-item colour
            // shows there.
            if (e.Index != -1)
            {
                e.Graphics.DrawString(Items[e.Index].ToString(), e.Font,
                    SystemBrushes.ControlText, e.Bounds.Left, e.Bounds.Top);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(this.Text, e.Font,
                        brush, e.Bounds.Left, e.Bounds.Top);

            }
            base.OnDrawItem(e);
        }
    }
}
