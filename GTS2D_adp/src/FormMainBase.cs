using System.Drawing;
using System.Windows.Forms;

namespace GTS2D_adp
{
    /// <summary>
    /// Base of the program's main window, which hands itself to ControlManager.SetAllControl so that
    /// the parts reach it as DBAdapter.GetDocPoint().CtrlManager.FormMain. ExecuteCommand applies
    /// the command rules (CanExecuteCommand) and then RunCommand, which the main window overrides to
    /// open the job the command names. The views come from ViewManager; the main window overrides
    /// what depends on its screens and modules.
    /// </summary>
    public class FormMainBase : Form
    {
        /// <summary>
        /// Runs the command when CanExecuteCommand allows it; otherwise the command line says so.
        /// Commands arrive upper-cased from CommandTextBox.
        /// </summary>
        public virtual void ExecuteCommand(string command)
        {
            if (!CanExecuteCommand(command))
            {
                DBAdapter.GetDocPoint().CtrlManager.MessageOut(string.Format(TM._LS("IDS_ADP_CMD_NOT_ALLOWED_"), command));
                return;
            }
            RunCommand(command);
        }

        /// <summary>
        /// With no document only the commands of CommandManager.IsExecuteCommandWithoutDB run; the
        /// display commands wait while View Properties is open; otherwise the current screen's list
        /// decides (IsScreenCommand).
        /// </summary>
        public virtual bool CanExecuteCommand(string command)
        {
            if (!DBAdapter.GetDocPoint().isConnectDB())
            {
                return CommandManager.IsExecuteCommandWithoutDB(command);
            }
            if (CommandManager.IsNotExecuteCommandWithViewProp(command))
            {
                return false;
            }
            return IsScreenCommand(command);
        }

        /// <summary>
        /// Whether the current screen (analysis module, pre or post) lists the command, through the
        /// matching CommandManager.IsPre...Command / IsPost...Command. The main window knows its
        /// screen; the base allows every command.
        /// </summary>
        protected virtual bool IsScreenCommand(string command)
        {
            return true;
        }

        /// <summary>
        /// Opens the job the command names; the main window supplies it.
        /// </summary>
        protected virtual void RunCommand(string command)
        {
        }

        /// <summary>
        /// Ends the running pick mode of the model view. The plain stand-in view has no pick mode of
        /// its own, so the base has nothing to end.
        /// </summary>
        public virtual void CancelCadMode()
        {
        }

        /// <summary>
        /// The form that holds the model view (ViewManager.ModelingView), or null.
        /// </summary>
        public virtual Form GetCadViewForm()
        {
            ViewBase view = DBAdapter.GetDocPoint().ViewManager.ModelingView;
            return view == null ? null : view.FindForm();
        }

        /// <summary>
        /// The form that holds the first post view, or null.
        /// </summary>
        public virtual Form GetPostViewForm()
        {
            ViewManager views = DBAdapter.GetDocPoint().ViewManager;
            return views.APostView.Count == 0 ? null : views.APostView[0].FindForm();
        }

        /// <summary>
        /// Brings the model view's form to the front, activated when bActivate is set.
        /// </summary>
        public virtual void ActiveModelView(bool bActivate)
        {
            ShowViewForm(GetCadViewForm(), bActivate);
        }

        public virtual void ActivePostView(bool bActivate)
        {
            ShowViewForm(GetPostViewForm(), bActivate);
        }

        private static void ShowViewForm(Form form, bool bActivate)
        {
            if (form == null)
            {
                return;
            }
            form.Show();
            form.BringToFront();
            if (bActivate)
            {
                form.Activate();
            }
        }

        /// <summary>
        /// Paints the model view's background (BackGroundToggle passes white or black).
        /// </summary>
        public virtual void UpdateFdnPre_BackgroundColor(Color color)
        {
            ViewBase view = DBAdapter.GetDocPoint().ViewManager.ModelingView;
            if (view != null)
            {
                view.BackColor = color;
            }
        }

        /// <summary>
        /// A dialog asked for help (F1): the help command runs.
        /// </summary>
        public virtual void ExecuteOnlineHelp(object sender, HelpEventArgs hlpevent)
        {
            if (hlpevent != null)
            {
                hlpevent.Handled = true;
            }
            ExecuteCommand("HELP");
        }

        /// <summary>
        /// Documents of the rock, wall and drawing modules are opened by those modules, which the
        /// main window starts with the file path.
        /// </summary>
        public virtual void RunRockModule(string strFilePathName)
        {
        }

        public virtual void RunWallModule(string strFilePathName)
        {
        }

        public virtual void RunDrawModule(string strFilePathName)
        {
        }

        /// <summary>
        /// A foundation post page changed what it shows (method, foundation, post step, pile, result
        /// and load case; -1 leaves an item as it is) so that the main window's foundation post view
        /// follows it.
        /// </summary>
        public virtual void UpdateFdnPost_SelectData(int nMethod, uint nFdniK, uint nPOsifK, int nPileID, int nMemberID,
            int nResultType, int nComponent, int nPosition, int nLoadType)
        {
        }
    }
}
