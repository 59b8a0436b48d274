// Stand-in for BCGSoft's ToolbarButton: a button (or separator) on a command bar, shown as a
// ToolStripButton, raising ExecuteCommand when clicked.
using System.Drawing;
using System.Windows.Forms;
using BCGSoft.Controls.Shared;
using BCGSoft.Shared;

namespace BCGSoft.ControlBars
{
    public class ToolbarButton
    {
        private ToolStripItem _item;
        private string _text = string.Empty;
        private string _description = string.Empty;
        private Bitmap _image;
        private bool _enabled = true;
        private bool _checked;
        private bool _visible = true;

        public CommandBarManager CmdBarManager { get; set; }
        public int ID { get; set; }
        public string CommandName { get; set; }
        public string CommandText { get; set; }
        public bool IsSeparator { get; set; }
        public bool IgnoreLargeIconsMode { get; set; }
        public bool LargeImageMode { get; set; }
        public IMAGES_IDS InternalImageID { get; set; }
        public Color TransparentColor { get; set; }
        public CommandButtonVisualState VisualState { get; set; }

        /// <summary>The bar the button was added to.</summary>
        public CommandBar ParentCommandBar { get; private set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Update(); }
        }

        /// <summary>Shown as the button's tool tip.</summary>
        public string CommandDescription
        {
            get { return _description; }
            set { _description = value ?? string.Empty; Update(); }
        }

        public Bitmap HiColorImage
        {
            get { return _image; }
            set { _image = value; Update(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Update(); }
        }

        /// <summary>Drawn pressed while checked.</summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; Update(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Update(); }
        }

        /// <summary>Position on the bar, in the bar's coordinates.</summary>
        public Point Location { get { return Bounds.Location; } }

        public Rectangle Bounds { get { return _item != null ? _item.Bounds : Rectangle.Empty; } }

        public event ExecuteCommandEventHandler ExecuteCommand;

        internal ToolStripItem Attach(CommandBar bar)
        {
            ParentCommandBar = bar;
            if (IsSeparator)
            {
                _item = new ToolStripSeparator();
            }
            else
            {
                ToolStripButton button = new ToolStripButton();
                button.Click += (s, e) => OnClick();
                _item = button;
            }
            Update();
            return _item;
        }

        protected virtual void OnClick()
        {
            ExecuteCommand?.Invoke(this, new ExecuteCommandEventArgs(CommandName));
        }

        private void Update()
        {
            if (_item == null) return;
            _item.Enabled = _enabled;
            _item.Visible = _visible;
            ToolStripButton button = _item as ToolStripButton;
            if (button == null) return;
            // A button with no image to show (none, or one with no visible pixel) shows its text.
            bool image = _image != null && Shows(_image);
            button.Text = _text;
            button.Image = image ? _image : null;
            button.DisplayStyle = image ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            button.ToolTipText = _description.Length > 0 ? _description : _text;
            button.Checked = _checked;
        }

        private static bool Shows(Bitmap image)
        {
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                    if (image.GetPixel(x, y).A != 0)
                        return true;
            return false;
        }
    }
}
