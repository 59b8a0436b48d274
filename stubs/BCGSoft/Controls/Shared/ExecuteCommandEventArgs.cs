// Stand-in for BCGSoft's command event: raised when a toolbar button is clicked.
using System;

namespace BCGSoft.Controls.Shared
{
    public delegate void ExecuteCommandEventHandler(object sender, ExecuteCommandEventArgs e);

    public class ExecuteCommandEventArgs : EventArgs
    {
        public ExecuteCommandEventArgs(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }
}
