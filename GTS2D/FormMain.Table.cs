using System.Reflection;
using BCGSoft.ControlBars;
using GarbeRex;
using GTS2D_adp;

namespace GTS2D
{
    /// <summary>The input and result tables of GarbeRex: each table's command name opens it in a docking pane.</summary>
    public partial class FormMain
    {
        partial void RegisterTableCommands()
        {
            // Tables dock beside the message pane; here the command line stays fixed under the
            // docking area, so the message pane is only the tables' neighbour.
            DockingPane message = new DockingPane { Name = "MESSAGEBAR" };
            TableManager tables = TableManager.GetInstance();
            tables.CommandBarManager = _commandBarManager;
            tables.DockPaneMessage = message;
            tables.FormMain = this;
            tables.SetDockManager(_dockManager);
            tables.Initialize();

            // The command is the field's name upper-cased; the schema behind the field is read only
            // when the table opens, since the result schemas need an open document.
            foreach (FieldInfo field in typeof(TableUtil.PreTableCommandName).GetFields())
            {
                FieldInfo table = field;
                _jobs[table.Name.ToUpperInvariant()] = () => TableManager.GetInstance().ShowPreTable((string)table.GetValue(null));
            }
            foreach (FieldInfo field in typeof(TableUtil.PostTableCommandName).GetFields())
            {
                FieldInfo table = field;
                _jobs[table.Name.ToUpperInvariant()] = () => TableManager.GetInstance().ShowPostTable((string)table.GetValue(null));
            }
            // A calculated result's table shows the result of the current contour.
            _jobs["RESULTCALCULATIONTABLE"] = () =>
            {
                uint contour = 0;
                if (DBAdapter.GetDocPoint().postViewAdapter.GetCurrentContour(ref contour))
                {
                    TableManager.GetInstance().ShowPostTable(TableUtil.PostTableCommandName.ResultCalculationTable, contour);
                }
                else
                {
                    Message(TM._LS("IDS_NO_RESULTS"));
                }
            };
        }
    }
}
