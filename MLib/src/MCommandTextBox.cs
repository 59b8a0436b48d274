using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MLib
{
    /// <summary>
    /// The input line of a command line. Enter or Space ends a command: it is added to the recent
    /// commands, CommandEntered is raised, and the line is emptied after the key has been handled
    /// (so an OnKeyDown override still reads the command from Text). Up and Down step through the
    /// recent commands; Escape empties the line.
    /// </summary>
    public class MCommandTextBox : TextBox
    {
        private const int MaxRecent = 50;

        private readonly List<string> _recent = new List<string>();
        private int _recentIndex;

        public delegate void CommandEnteredDelegate(object sender, string command);
        public event CommandEnteredDelegate CommandEntered;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            string command = Text.Trim();
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.Space:
                    if (command.Length == 0)
                    {
                        // A bare Enter would only beep in a one-line box.
                        e.SuppressKeyPress = (e.KeyCode == Keys.Enter);
                        break;
                    }
                    _recent.Remove(command);
                    _recent.Add(command);
                    if (_recent.Count > MaxRecent)
                    {
                        _recent.RemoveAt(0);
                    }
                    _recentIndex = _recent.Count;
                    e.SuppressKeyPress = true;
                    if (CommandEntered != null)
                    {
                        CommandEntered(this, command);
                    }
                    // Posted, so it runs after every OnKeyDown override has read the command.
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new MethodInvoker(Clear));
                    }
                    break;
                case Keys.Up:
                    ShowRecent(_recentIndex - 1);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    ShowRecent(_recentIndex + 1);
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    Clear();
                    _recentIndex = _recent.Count;
                    break;
            }
        }

        /// <summary>Past the newest command the line is empty again.</summary>
        private void ShowRecent(int index)
        {
            if (index < 0 || index > _recent.Count)
            {
                return;
            }
            _recentIndex = index;
            Text = (index < _recent.Count) ? _recent[index] : string.Empty;
            SelectionStart = Text.Length;
        }
    }
}
