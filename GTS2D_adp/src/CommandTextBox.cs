/*
 * Runs the trimmed, upper-cased text of this command box through the main form when Enter or Space
 * is pressed, ignoring input that is empty or only whitespace.
 */
using System;
using System.Windows.Forms;

using MLib;
using GTS2D_adp;

public class CommandTextBox: MCommandTextBox
{
    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        DBAdapter dbAdp = DBAdapter.GetDocPoint();

        String command = this.Text.Trim();
        command = command.ToUpperInvariant();

        if (command == String.Empty)
        {
            return;
        }

        if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Space))
        {
            dbAdp.CtrlManager.FormMain.ExecuteCommand(command);
        }
    }
}
