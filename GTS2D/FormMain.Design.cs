/*
 * Registers one job in _jobs for each design command. Each job reads the document's current module
 * and sub-module, turns them into a screen name with ModuleName, and opens the command's dialog
 * through DesignDialog.Run.
 */
using GTS2D_adp;

namespace GTS2D
{
    /// <summary>The design pages of GTS2D_dgn, in the dialog their command opens on the current screen.</summary>
    public partial class FormMain
    {
        private static readonly string[] DesignCommands = { "DESIGNGROUP", "TUNNELMEMBER", "ADJACENTSTRUCTUREMEMBER", "DESIGNOPTION" };

        partial void RegisterDesignCommands()
        {
            foreach (string command in DesignCommands)
            {
                string name = command;
                _jobs[name] = () =>
                {
                    uint module = 0, subModule = 0;
                    DBAdapter.GetDocPoint().GetCurProjModule(ref module, ref subModule);
                    // Run returns false when no design page serves the command on this screen, for
                    // example DESIGNGROUP outside Tunnel; the message then names the command.
                    if (!DesignDialog.Run(this, name, ModuleName(module, subModule)))
                    {
                        Message(string.Format(TM._LS("IDS_CMD_NOT_IN_PROGRAM_"), name));
                    }
                };
            }
        }
    }
}
