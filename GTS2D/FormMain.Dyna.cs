/*
 * Registers one job in _jobs for each dynamic-analysis command. Each job passes its command name
 * as the tag to TortaBex's EventHandler.OnCommand, with this form first and null for the last two
 * arguments.
 */
using TortaBex;

namespace GTS2D
{
    /// <summary>The dynamic-analysis dialogs of TortaBex, opened through its EventHandler.OnCommand.</summary>
    public partial class FormMain
    {
        private static readonly string[] DynaCommands =
        {
            "RSFUNCTION", "RSLOADSET", "THFUNCTION", "THLOADSET", "SEISMICFUNCTION", "GROUNDACCELERATIONLOAD",
            "DYNAMICNODALLOAD", "BOUNDARYELEMENT", "BOUNDARYELEMENT2DLN", "THRESULTFUNCTION", "THRESULTGRAPH",
            "NODEOUTSET", "ELEMENTOUTSET",
        };

        partial void RegisterDynaCommands()
        {
            foreach (string command in DynaCommands)
            {
                // Each lambda captures its own copy of the command name.
                string tag = command;
                _jobs[tag] = () => EventHandler.OnCommand(this, tag, null, null);
            }
        }
    }
}
