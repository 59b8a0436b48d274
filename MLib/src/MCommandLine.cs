using System;
using System.Drawing;
using System.Windows.Forms;

namespace MLib
{
    /// <summary>
    /// The program's command line: a message area that lists the commands entered and the
    /// messages the program writes, above an input line (an MCommandTextBox, or the program's own
    /// box set through InputBox).
    /// </summary>
    public class MCommandLine : UserControl
    {
        private const int MaxMessageLength = 64 * 1024;

        private readonly TextBox _messages = new TextBox();
        private MCommandTextBox _inputBox;

        public delegate void CommandExecuteDelegate(string command, object initData1, object initData2);
        /// <summary>Raised by SetCommandForcibleExecute for the host to run the command.</summary>
        public event CommandExecuteDelegate CommandExecute;

        public MCommandLine()
        {
            _messages.Multiline = true;
            _messages.ReadOnly = true;
            _messages.ScrollBars = ScrollBars.Vertical;
            _messages.BackColor = SystemColors.Window;
            _messages.Dock = DockStyle.Fill;
            _messages.TabStop = false;
            Controls.Add(_messages);
            InputBox = new MCommandTextBox();
        }

        protected override Size DefaultSize
        {
            get { return new Size(400, 80); }
        }

        /// <summary>
        /// The input line, docked under the messages. Commands entered in it are echoed to the
        /// message area.
        /// </summary>
        public MCommandTextBox InputBox
        {
            get { return _inputBox; }
            set
            {
                if (_inputBox != null)
                {
                    _inputBox.CommandEntered -= OnCommandEntered;
                    Controls.Remove(_inputBox);
                }
                _inputBox = value;
                if (_inputBox != null)
                {
                    _inputBox.Dock = DockStyle.Bottom;
                    _inputBox.CommandEntered += OnCommandEntered;
                    Controls.Add(_inputBox);
                    // Docking goes from the last control added, so the input line keeps the bottom.
                    _inputBox.SendToBack();
                }
            }
        }

        /// <summary>
        /// Appends a line to the message area and scrolls to it; the oldest lines go once the
        /// area holds too much text.
        /// </summary>
        public void CommandMessageOut(string msg)
        {
            string text = _messages.Text;
            if (text.Length > 0)
            {
                text += Environment.NewLine;
            }
            text += msg;
            if (text.Length > MaxMessageLength)
            {
                int cut = text.IndexOf(Environment.NewLine, text.Length - MaxMessageLength, StringComparison.Ordinal);
                text = (cut < 0) ? text.Substring(text.Length - MaxMessageLength) : text.Substring(cut + Environment.NewLine.Length);
            }
            _messages.Text = text;
            _messages.SelectionStart = text.Length;
            _messages.ScrollToCaret();
        }

        /// <summary>Empties what the user has typed on the input line.</summary>
        public void ClearUsertext()
        {
            if (_inputBox != null)
            {
                _inputBox.Clear();
            }
        }

        /// <summary>
        /// Runs a command given by the program rather than typed: it is echoed and handed to
        /// CommandExecute, but stays out of the recent commands and leaves the input line as it is.
        /// </summary>
        public void SetCommandForcibleExecute(string cmd, object initData1, object initData2)
        {
            CommandMessageOut("> " + cmd);
            if (CommandExecute != null)
            {
                CommandExecute(cmd, initData1, initData2);
            }
        }

        private void OnCommandEntered(object sender, string command)
        {
            CommandMessageOut("> " + command);
        }
    }
}
