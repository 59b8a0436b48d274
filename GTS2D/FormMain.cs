/*
 * Builds the main window and runs the File menu and the command line through one lookup. Both call
 * ExecuteCommand, which checks the current screen's rules through IsScreenCommand; RunCommand then
 * looks the command up in _jobs. The constructor adds the document and screen jobs to _jobs, and
 * each Register* partial adds its own part's jobs. Document jobs go through the DBAdapter
 * singleton and end in DocumentChanged, which rebuilds the title from the open document, its
 * module and the pre or post screen. A typed list of ids picks nodes, elements, meshes or slip
 * circles without clicking in the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BCGSoft.ControlBars;
using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace GTS2D
{
    /// <summary>
    /// The main window: the File menu, the model view, the docking area and the command line.
    /// ExecuteCommand (FormMainBase) applies CommandManager's rules for the current module and pre or
    /// post screen; RunCommand opens the job the command names. Each part joins its commands in its
    /// own FormMain.*.cs file, through the Register* partial methods.
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// Keys are upper-case command names compared case-sensitively, matching the upper-cased
        /// commands that reach RunCommand. Assigning an existing key replaces its job, so a later
        /// Register* call overrides an earlier one.
        /// </summary>
        private readonly Dictionary<string, Action> _jobs = new Dictionary<string, Action>();
        private readonly MCommandLine _commandLine = new MCommandLine();
        private readonly ViewBase _view = new ViewBase();
        private readonly Panel _workArea = new Panel();
        /// <summary>
        /// Built in the constructor around _workArea once the view and pick bar are inside it. It
        /// is shared with DockingPaneManager, so panes opened by the other parts dock in the same
        /// area.
        /// </summary>
        private readonly DockManager _dockManager;
        private readonly CommandBarManager _commandBarManager = new CommandBarManager();
        private readonly ComboBox _pickType = new ComboBox();
        private readonly TextBox _pickIds = new TextBox();

        public FormMain()
        {
            Text = DBAdapter.GetProductName();
            Size = new Size(1000, 720);
            // Keeps the form's default font when CommonParam.fontReg is null.
            Font = CommonParam.fontReg ?? Font;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem(TM._LS("IDS_FILE"));
            // Each menu item goes through ExecuteCommand rather than straight to its job, so the
            // same screen rules apply as for a typed command.
            file.DropDownItems.Add(TM._LS("IDS_NEW"), null, (s, e) => ExecuteCommand("NEW"));
            file.DropDownItems.Add(TM._LS("IDS_OPEN"), null, (s, e) => ExecuteCommand("OPEN"));
            file.DropDownItems.Add(TM._LS("IDS_SAVE"), null, (s, e) => ExecuteCommand("SAVE"));
            file.DropDownItems.Add(TM._LS("IDS_SAVEAS"), null, (s, e) => ExecuteCommand("SAVEAS"));
            file.DropDownItems.Add(TM._LS("IDS_CLOSE"), null, (s, e) => ExecuteCommand("CLOSEPROJECT"));
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(TM._LS("IDS_EXIT"), null, (s, e) => ExecuteCommand("EXITSOILWORKS"));
            menu.Items.Add(file);

            // The model view is a plain stand-in: ids typed here are picked as a pick in the view would
            // (slip circles, RADIUS, on a POST screen).
            FlowLayoutPanel pickBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            _pickType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Index 0, a node pick, is the default. PostSelectType.RADIUS is the only item of
            // another type, and PickIds tells it apart by that type.
            _pickType.Items.AddRange(new object[] { SelectType._NODE, SelectType._1D_ELEM, SelectType._2D_ELEM, SelectType._MESH, PostSelectType.RADIUS });
            _pickType.SelectedIndex = 0;
            _pickIds.Width = 300;
            // Enter in the id box picks in the same way as the button.
            _pickIds.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) PickIds(); };
            Button pick = new Button { Text = TM._LS("IDS_SELECT"), AutoSize = true };
            pick.Click += (s, e) => PickIds();
            pickBar.Controls.AddRange(new Control[] { _pickType, _pickIds, pick });

            // The view is added before the pick bar because WinForms docks the last added control
            // first. The bar takes the top and the view fills the space below it.
            _view.Dock = DockStyle.Fill;
            _workArea.Dock = DockStyle.Fill;
            _workArea.Controls.Add(_view);
            _workArea.Controls.Add(pickBar);
            // The dock manager is created only after the view and pick bar are inside _workArea,
            // so panes dock around them.
            _dockManager = new DockManager(_workArea);
            GTS2D_cmd.DockingPaneManager.GetInstance().SetDockManager(_dockManager);
            GTS2D_cmd.DockingPaneManager.GetInstance().CommandBarManager = _commandBarManager;

            _commandLine.Dock = DockStyle.Bottom;
            _commandLine.Height = 110;
            _commandLine.InputBox = new CommandTextBox();
            // The event's two extra arguments are ignored, so a typed command takes the same
            // ExecuteCommand path as a menu item.
            _commandLine.CommandExecute += (cmd, d1, d2) => ExecuteCommand(cmd);

            // The same docking order applies here: the menu is added last, so it takes the top
            // first. The command line then takes the bottom, and _workArea fills what is left.
            Controls.Add(_workArea);
            Controls.Add(_commandLine);
            Controls.Add(menu);
            MainMenuStrip = menu;

            // The view is registered here, before any job can run. Program.Start opens or creates
            // the first document only after this constructor returns.
            DBAdapter.GetDocPoint().ViewManager.RegistryModelView(_view);

            // Cancelling the dialog leaves the current document as it is; only OK creates a
            // document of the chosen module.
            _jobs["NEW"] = () => { uint m, s; if (NewDocumentForm.Choose(this, out m, out s)) NewDocument(m, s); };
            // Unlike OpenDocument, this refreshes the title only when the open succeeds and
            // reports no failure.
            _jobs["OPEN"] = () => { if (DBAdapter.GetDocPoint().OnOpenDocument(string.Empty, false)) DocumentChanged(); };
            // Save and Save As show IDS_SAVED only on success; Report refreshes the title either
            // way.
            _jobs["SAVE"] = () => Report(DBAdapter.GetDocPoint().OnSaveDocument(), "IDS_SAVED");
            _jobs["SAVEAS"] = () => Report(DBAdapter.GetDocPoint().OnSaveAsDocument(), "IDS_SAVED");
            _jobs["CLOSEPROJECT"] = CloseDocument;
            // Close ends in OnFormClosed, which closes the document.
            _jobs["EXITSOILWORKS"] = Close;
            _jobs["PREMODE"] = () => SetPostMode(false);
            _jobs["POSTMODE"] = () => SetPostMode(true);
            // These run after the jobs above, so a part that registers a key already set here
            // replaces that job. A partial method that no part implements is removed together with
            // its call.
            RegisterDynaCommands();
            RegisterTableCommands();
            RegisterDesignCommands();
            RegisterPostCommands();
            RegisterReportCommands();
        }

        partial void RegisterDynaCommands();
        partial void RegisterTableCommands();
        partial void RegisterDesignCommands();
        partial void RegisterPostCommands();
        partial void RegisterReportCommands();

        public MCommandLine CommandLine
        {
            get { return _commandLine; }
        }

        public ViewBase View
        {
            get { return _view; }
        }

        public DockManager DockManager
        {
            get { return _dockManager; }
        }

        public CommandBarManager CommandBarManager
        {
            get { return _commandBarManager; }
        }

        /// <summary>The job of each command this program runs.</summary>
        public IDictionary<string, Action> Jobs
        {
            // Returns the same dictionary RunCommand reads, not a copy, so jobs added through it
            // can run at once.
            get { return _jobs; }
        }

        /// <summary>
        /// Returns OnNewDocument's result. The title is refreshed even when it fails, so it shows
        /// whatever state DBAdapter is left in. Program.Start calls this with
        /// NewDocumentForm.DefaultModule and sub-module 0.
        /// </summary>
        public bool NewDocument(uint module, uint subModule)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            bool ok = doc.OnNewDocument(module, subModule);
            if (ok)
            {
                // DBAdapter caches the module only when it opens a file; a new document sets it here.
                doc.SetCurProjModuleCSOnly(module, subModule);
            }
            DocumentChanged();
            return ok;
        }

        public bool OpenDocument(string path)
        {
            // A failed open is reported with the path filled into IDS_OPEN_FAILED_; the title is
            // refreshed either way.
            bool ok = DBAdapter.GetDocPoint().OnOpenDocument(path, false);
            if (!ok)
            {
                Message(string.Format(TM._LS("IDS_OPEN_FAILED_"), path));
            }
            DocumentChanged();
            return ok;
        }

        /// <summary>Saves the open document under <paramref name="path"/> (Save As without the dialog).</summary>
        public bool SaveDocumentAs(string path)
        {
            // With no open document, nothing is saved or renamed and the method returns false.
            if (GdbDocument.Current == null)
            {
                return false;
            }
            // The path is set on the document before OnSaveDocument runs, and DocumentChanged then
            // shows it in the title.
            GdbDocument.Current.FilePath = path;
            bool ok = DBAdapter.GetDocPoint().OnSaveDocument();
            DocumentChanged();
            return ok;
        }

        public void CloseDocument()
        {
            DBAdapter.GetDocPoint().OnCloseDocument();
            DocumentChanged();
        }

        private void SetPostMode(bool post)
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            // Only entering post is checked: without IsPostEnable, IDS_NO_RESULTS is shown and
            // nothing changes. Going back to pre is never refused.
            if (post && !doc.mainAdapter.IsPostEnable())
            {
                Message(TM._LS("IDS_NO_RESULTS"));
                return;
            }
            // The document setting stores "1" for post and "0" for pre.
            GdbDocument.Current.SetSetting("PostMode", post ? "1" : "0");
            DocumentChanged();
        }

        private void PickIds()
        {
            // A RADIUS item goes to PickSlipCircles; every other item is cast to SelectType and
            // goes to the view's Pick. A false result from either reports the typed text through
            // IDS_PICK_FAILED_.
            if (_pickType.SelectedItem is PostSelectType ? !PickSlipCircles(_pickIds.Text) : !_view.Pick((SelectType)_pickType.SelectedItem, _pickIds.Text))
            {
                Message(string.Format(TM._LS("IDS_PICK_FAILED_"), _pickIds.Text));
            }
        }

        private void Report(bool ok, string key)
        {
            // The message appears only on success, but the title is refreshed either way.
            if (ok)
            {
                Message(TM._LS(key));
            }
            DocumentChanged();
        }

        public void Message(string text)
        {
            // All of this window's messages go through ControlManager.MessageOut, including those
            // from its partial files.
            DBAdapter.GetDocPoint().CtrlManager.MessageOut(text);
        }

        /// <summary>The title names the document, its module and the pre or post screen.</summary>
        private void DocumentChanged()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            string title = DBAdapter.GetProductName();
            // The title is extended only with a connected database and a current document. For
            // example, an unsaved slope model on the post screen gives the product name, " - ",
            // the IDS_UNTITLED text and " [Slope POST]".
            if (doc.isConnectDB() && GdbDocument.Current != null)
            {
                title += " - " + (GdbDocument.Current.FilePath ?? TM._LS("IDS_UNTITLED")) + " [" + ScreenName() + "]";
            }
            Text = title;
        }

        /// <summary>The screen: analysis module and PRE or POST, e.g. "Dynamic PRE".</summary>
        public string ScreenName()
        {
            uint module = 0, subModule = 0;
            DBAdapter doc = DBAdapter.GetDocPoint();
            doc.GetCurProjModule(ref module, ref subModule);
            // An unlisted module gives an empty ModuleName, so the result is just " PRE" or "
            // POST".
            return ModuleName(module, subModule) + (doc.mainAdapter.IsPostMode() ? " POST" : " PRE");
        }

        /// <summary>The analysis of each module id (D_PGM_MODULE_TYPE, as DBAdapter gives it to a file extension).</summary>
        public static string ModuleName(uint module, uint subModule)
        {
            // Any module id not listed here gives an empty name, which makes IsScreenCommand
            // refuse every command.
            switch (module)
            {
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD: return "Tunnel";
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD: return "Slope";
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION: return "Seepage";
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION: return "Consolidation";
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_BUILD: return "Foundation";
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC: return "Dynamic";
                // The nonlinear dynamic module alone depends on the sub-module: _LIQCA gives
                // "LIQCA", and any other value, including _FLIP, gives "FLIP".
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC: return subModule == (uint)D_PRODUCT_MOVING._LIQCA ? "LIQCA" : "FLIP";
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LFK: return "SoliFluk";
                case (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LFD: return "SoliDgn";
            }
            return "";
        }

        /// <summary>Whether CommandManager's list of the current screen holds the command.</summary>
        protected override bool IsScreenCommand(string command)
        {
            uint module = 0, subModule = 0;
            DBAdapter doc = DBAdapter.GetDocPoint();
            doc.GetCurProjModule(ref module, ref subModule);
            bool post = doc.mainAdapter.IsPostMode();
            // Matches on ModuleName's strings, so each name selects one pair of CommandManager
            // lists. These case labels must stay the same as the names ModuleName returns.
            switch (ModuleName(module, subModule))
            {
                case "Tunnel": return post ? CommandManager.IsPostTunnelCommand(command) : CommandManager.IsPreTunnelCommand(command);
                case "Slope": return post ? CommandManager.IsPostSlopeCommand(command) : CommandManager.IsPreSlopeCommand(command);
                case "Seepage": return post ? CommandManager.IsPostSeepageCommand(command) : CommandManager.IsPreSeepageCommand(command);
                case "Consolidation": return post ? CommandManager.IsPostConsolidationCommand(command) : CommandManager.IsPreConsolidationCommand(command);
                case "Foundation": return post ? CommandManager.IsPostFoundationCommand(command) : CommandManager.IsPreFoundationCommand(command);
                case "Dynamic": return post ? CommandManager.IsPostDynamicCommand(command) : CommandManager.IsPreDynamicCommand(command);
                case "FLIP": return post ? CommandManager.IsPostFLIPCommand(command) : CommandManager.IsPreFLIPCommand(command);
                case "LIQCA": return post ? CommandManager.IsPostLIQCACommand(command) : CommandManager.IsPreLIQCACommand(command);
                case "SoliFluk": return post ? CommandManager.IsPostSoliFlukCommand(command) : CommandManager.IsPreSoliFlukCommand(command);
                case "SoliDgn": return post ? CommandManager.IsPostSoliDgnCommand(command) : CommandManager.IsPreSoliDgnCommand(command);
            }
            // An empty name, from an unknown module, falls through to here and refuses every
            // command.
            return false;
        }

        /// <summary>Runs the command's job; a listed command whose job is not in this program says so.</summary>
        protected override void RunCommand(string command)
        {
            Action job;
            // Reached only after CanExecuteCommand has passed. A command that the screen allows
            // but that has no job gets IDS_CMD_NOT_IN_PROGRAM_ instead of silence.
            if (_jobs.TryGetValue(command, out job))
            {
                job();
            }
            else
            {
                Message(string.Format(TM._LS("IDS_CMD_NOT_IN_PROGRAM_"), command));
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Closing the window closes the document first, then lets the base raise FormClosed.
            DBAdapter.GetDocPoint().OnCloseDocument();
            base.OnFormClosed(e);
        }
    }
}
