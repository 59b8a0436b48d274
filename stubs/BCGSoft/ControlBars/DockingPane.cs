// Stand-in for BCGSoft's DockingPane: a captioned panel holding one control (and an optional
// toolbar above it) that its DockManager docks in the main window or floats in a tool window.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BCGSoft.ControlBars
{
    public class DockingPane : Panel
    {
        private readonly Panel _header;
        private readonly Label _caption;
        private Control _content;
        private Toolbar _toolbar;
        private DockingPaneState _state = DockingPaneState.Docked;

        public DockingPane()
        {
            FloatingSize = new Size(400, 300);
            Panel header = _header = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.InactiveCaption };
            _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.InactiveCaptionText };
            Button close = new Button { Dock = DockStyle.Right, Width = 20, Text = "×", FlatStyle = FlatStyle.Flat, TabStop = false };
            close.FlatAppearance.BorderSize = 0;
            close.Click += (s, e) => Close();
            header.Controls.Add(_caption);
            header.Controls.Add(close);
            Controls.Add(header);
        }

        /// <summary>The manager that places the pane; set when the pane is added to it.</summary>
        public DockManager DockManager { get; internal set; }

        /// <summary>The caption.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; _caption.Text = value; }
        }

        public Image Image { get; set; }

        /// <summary>Size of the tool window the pane floats in.</summary>
        public Size FloatingSize { get; set; }

        /// <summary>The control shown in the pane, filling it below the toolbar.</summary>
        public Control Content
        {
            get { return _content; }
            set
            {
                if (_content != null) Controls.Remove(_content);
                _content = value;
                if (value == null) return;
                value.Dock = DockStyle.Fill;
                Controls.Add(value);
                value.BringToFront();
            }
        }

        public Toolbar Toolbar
        {
            get { return _toolbar; }
            set
            {
                if (_toolbar != null) Controls.Remove(_toolbar);
                _toolbar = value;
                if (value == null) return;
                value.Dock = DockStyle.Top;
                Controls.Add(value);
                // The caption stays outermost (docked first), the toolbar below it.
                _header.SendToBack();
                if (_content != null) _content.BringToFront();
            }
        }

        /// <summary>Setting the state moves the pane there.</summary>
        public DockingPaneState PaneState
        {
            get { return _state; }
            set
            {
                if (DockManager != null) DockManager.Dock(this, value, null);
                else _state = value;
            }
        }

        internal void SetState(DockingPaneState state)
        {
            _state = state;
        }

        /// <summary>Brings the pane into view: its tab is selected or its window activated.</summary>
        public new void Show()
        {
            if (DockManager != null) DockManager.Activate(this);
            else Visible = true;
        }

        /// <summary>Takes the pane off the screen and raises the manager's DockingPaneClosed.</summary>
        public void Close()
        {
            if (DockManager != null) DockManager.ClosePane(this);
            else Visible = false;
        }
    }
}
