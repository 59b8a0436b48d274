/*
 * Opens and closes the dockable panes for input (pre) and result (post) tables. On the first show
 * request it builds a registry of schema singletons keyed by command name. Each request then
 * either focuses the pane already stored under its computed key, or builds a grid or tabbed
 * control, a table controller, a toolbar and a docking pane, and attaches the pane. When the dock
 * manager reports a closed pane, the pane's Name selects which pair of dictionaries to clean.
 * Document destruction and language changes close every pane, and a pre/post selection change
 * closes the other family.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms;

namespace GarbeRex
{
    /// <summary>
    /// Singleton that owns every input-table and result-table pane. Each pane is keyed by schema
    /// name, plus a suffix when a mesh key or a calculated result's PVtifK is given, and the same
    /// key indexes both the pane dictionary and the controller dictionary. Removal relies on that
    /// key being equal to the pane's Name.
    /// </summary>
    public class TableManager : GTS2D_adp.DBUpdateConnector, GTS2D_adp.ObserverLanguage
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static TableManager _instance;
        private BCGSoft.ControlBars.CommandBarManager _commandBarManager;
        private BCGSoft.ControlBars.DockManager _dockManager;
        /// <summary>
        /// Anchor pane passed to AttachDockingPane for each new table pane, and the fallback
        /// returned by GetAnyDockingPaneTable.
        /// </summary>
        private BCGSoft.ControlBars.DockingPane _dockingPaneMessage;
        private Form _formMain;
        /// <summary>
        /// Schema registries keyed by CommandName, filled once by InitPreTableSchema and
        /// InitPostTableSchema.
        /// </summary>
        private Dictionary<string, PreTableSchema> _dicPreTableSchema = new Dictionary<string, PreTableSchema>();
        private Dictionary<string, PostTableSchema> _dicPostTableSchema = new Dictionary<string, PostTableSchema>();
        /// <summary>
        /// Panes and controllers are stored under the same key string, schema name plus an optional
        /// numeric suffix, so closing a pane can find its controller by the pane's Name.
        /// </summary>
        private Dictionary<string, BCGSoft.ControlBars.DockingPane> _dicDockingPanePreTable = new Dictionary<string, BCGSoft.ControlBars.DockingPane>();
        private Dictionary<string, BCGSoft.ControlBars.DockingPane> _dicDockingPanePostTable = new Dictionary<string, BCGSoft.ControlBars.DockingPane>();
        private Dictionary<string, PreTableCtrl> _dicPreTableCtrl = new Dictionary<string, PreTableCtrl>();
        private Dictionary<string, PostTableCtrl> _dicPostTableCtrl = new Dictionary<string, PostTableCtrl>();


        /// <summary>
        /// Public and static, and overwritten by every ShowPreTable call before anything else, so
        /// it holds the last requested mesh key; the overloads without a key store 0.
        /// </summary>
        public static int nKey_CurCallShowPreTable = 0; //임시로 We 속성값을 표시용...


        #region 생성자

        /// <summary>
        /// Private, so instances come only from GetInstance; the finalizer undoes the same two
        /// registrations.
        /// </summary>
        private TableManager()
            : base()
        {
            GTS2D_adp.NotifyCtrl.connect(this);
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
        }

        /// <summary>
        /// Reverses the constructor's registrations and removes the closed-pane handler added in
        /// SetDockManager.
        /// </summary>
        ~TableManager()
        {
            GTS2D_adp.NotifyCtrl.disconnect(this);
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
            _dockManager.DockingPaneClosed -= new BCGSoft.ControlBars.DockingPaneClosedEventHandler(OnDockingPaneClosed);
        }

        /// <summary>
        /// Runs only while the registry is empty, so the first ShowPreTable fills it and later
        /// calls return at once. Dictionary.Add throws ArgumentException if two schemas share a
        /// CommandName, and ShowPreTable upper-cases the requested name, so a match needs the
        /// stored CommandName in upper case.
        /// </summary>
        private void InitPreTableSchema()
        {
            if (_dicPreTableSchema.Count > 0)
            {
                return;
            }

            PreTableSchema[] list = new PreTableSchema[]
			{
				NodeTableSchema.GetInstance(),
				ElementTableSchema.GetInstance(),
				FElementTableSchema.GetInstance(),
				LElementTableSchema.GetInstance(),
				NodalLoadTableSchema.GetInstance(),
				NodalMassTableSchema.GetInstance(),
				PressureLoadTableSchema.GetInstance(),
				FPressureLoadTableSchema.GetInstance(),
				BeamLoadTableSchema.GetInstance(),
				PrescribedDisplacementTableSchema.GetInstance(),
				PrestressTableSchema.GetInstance(),
				InitialStressTableSchema.GetInstance(),
				NodalTemperatureTableSchema.GetInstance(),
				ElementTemperatureTableSchema.GetInstance(),
				TemperatureGradientTableSchema.GetInstance(),
				DynamicNodalLoadTableSchema.GetInstance(),
				SlopeCurveLoadTableSchema.GetInstance(),
				ConsolidationCurveLoadTableSchema.GetInstance(),
				SupportsTableSchema.GetInstance(),
				NodalHeadTableSchema.GetInstance(),
				ReviewBoundaryTableSchema.GetInstance(),
				DrainingTableSchema.GetInstance(),
				NonConsolidationTableSchema.GetInstance(),
				ChangeAttributeTableSchema.GetInstance(),
				ChangeDrainPropertyTableSchema.GetInstance(),
				TransmittingTableSchema.GetInstance(),
				BeamEndReleaseTableSchema.GetInstance(),
				LDrainingTableSchema.GetInstance(),
				VBoundTableSchema.GetInstance(),
				InitStressTableSchema.GetInstance(),
				FNodalFluxTableSchema.GetInstance(),
				FSurfaceFluxTableSchema.GetInstance(),
				NodalFluxTableSchema.GetInstance(),
				SurfaceFluxTableSchema.GetInstance(),
				ReplaceTableSchema.GetInstance(),
				InfiniteBoundaryTableSchema.GetInstance(),
				SLFKLoadTableSchema.GetInstance()
			};

            _dicPreTableSchema.Clear();

            foreach (PreTableSchema ts in list)
            {
                _dicPreTableSchema.Add(ts.CommandName, ts);
            }
        }

        /// <summary>
        /// Same once-only filling as InitPreTableSchema, for result schemas, with the same
        /// duplicate-key and upper-case rules for CommandName.
        /// </summary>
        private void InitPostTableSchema()
        {
            if (_dicPostTableSchema.Count > 0)
            {
                return;
            }

            PostTableSchema[] list = new PostTableSchema[]
			{
				ResultCalculationTableSchema.GetInstance(),
				DisplacementTableSchema.GetInstance(),
				ReactionTableSchema.GetInstance(),
				PointSpringForceTableSchema.GetInstance(),
				PointSpringDisplacementTableSchema.GetInstance(),
				TrussTableSchema.GetInstance(),
				EmbeddedTrussTableSchema.GetInstance(),
				Geogrid1DTableSchema.GetInstance(),
				EmbeddedGeogrid1DTableSchema.GetInstance(),
				BeamForceTableSchema.GetInstance(),
				BeamStressTableSchema.GetInstance(),
				LinkForceTableSchema.GetInstance(),
				LinkElongationTableSchema.GetInstance(),
				PlaneStrainStressTableSchema.GetInstance(),
				PlaneStrainStrainTableSchema.GetInstance(),
				PlaneStrainPlasticStrainTableSchema.GetInstance(),
				PlaneStrainForceTableSchema.GetInstance(),
				SafetyFactorTableSchema.GetInstance(),
				ViscoplasticStrainTableSchema.GetInstance(),
				Interface0DTableSchema.GetInstance(),
				Interface1DTableSchema.GetInstance(),
				EmbeddedInterface0DTableSchema.GetInstance(),
				EmbeddedInterface1DTableSchema.GetInstance(),
				NodalSeepageTableSchema.GetInstance(),
				PlaneStrainSeepageTableSchema.GetInstance(),
				Interface1DSeepageTableSchema.GetInstance(),
				ElasticLinkSeepageTableSchema.GetInstance(),
				VelocityTableSchema.GetInstance(),
				AccelerationTableSchema.GetInstance(),
				EigenVectorTableSchema.GetInstance(),
				EigenModeTableSchema.GetInstance(),
				PropertiesTableSchema.GetInstance(),
				SoilNodeSFTableSchema.GetInstance(),
				LiquefactionTableSchema.GetInstance(),
				FLIPStrainJointTableSchema.GetInstance(),
				FLIPStrainBeamTableSchema.GetInstance(),
				FLIPStrainLinearPlaneTableSchema.GetInstance(),
				FLIPStrainLinearSpringTableSchema.GetInstance(),
				FLIPStrainNonLinearSpringTableSchema.GetInstance(),
				FLIPStrainMultiSpringTableSchema.GetInstance(),
				FLIPStrainPileSoilSpringTableSchema.GetInstance(),
				FLIPStressJointTableSchema.GetInstance(),
				FLIPStressBeamTableSchema.GetInstance(),
				FLIPStressLinearPlaneTableSchema.GetInstance(),
				FLIPStressLinearSpringTableSchema.GetInstance(),
				FLIPStressNonLinearSpringTableSchema.GetInstance(),
				FLIPStressMultiSpringTableSchema.GetInstance(),
				FLIPStressPileSoilSpringTableSchema.GetInstance(),
				FLIPCocktailGlassPoreWaterPressureTableSchema.GetInstance(),
				FLIPHydrodynamicPressureTableSchema.GetInstance(),
				LIQCAStrainJointTableSchema.GetInstance(),
				LIQCAStrainBeamTableSchema.GetInstance(),
				LIQCAStrainLinearPlaneTableSchema.GetInstance(),
				LIQCAStressJointTableSchema.GetInstance(),
				LIQCAStressBeamTableSchema.GetInstance(),
				LIQCAStressLinearPlaneTableSchema.GetInstance(),
				LIQCAEtcLinearPlaneTableSchema.GetInstance(),
				LIQCAStrainJnsprTableSchema.GetInstance(),
				LIQCAStressJnsprTableSchema.GetInstance(),
				SOLIFLUKResultTableSchema.GetInstance()
			};

            _dicPostTableSchema.Clear();

            foreach (PostTableSchema ts in list)
            {
                _dicPostTableSchema.Add(ts.CommandName, ts);
            }
        }
        #endregion


        /// <summary>
        /// Creates the instance without locking on the first call; every later call returns that
        /// object.
        /// </summary>
        public static TableManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new TableManager();
            }

            return _instance;
        }

        /// <summary>
        /// 화면이 초기화된 후 호출됨
        /// </summary>
        public void Initialize()
        {
            // Only validates and creates nothing. CommandBarManager, SetDockManager,
            // DockPaneMessage and FormMain must be set first, and a plain Exception names the
            // first missing one, checked in this order.
            if (_commandBarManager == null)
                throw new Exception("CommandBarManager 초기화 필요");

            if (_dockManager == null)
                throw new Exception("DockManager 초기화 필요");

            if (_dockingPaneMessage == null)
                throw new Exception("DockingPaneMessage 초기화 필요");

            if (_formMain == null)
                throw new Exception("FormMain 초기화 필요");
        }

        /// <summary>
        /// Result panes are closed before input panes. Each family is closed through CloseAllTable,
        /// whose closed-pane handling also disposes the controllers.
        /// </summary>
        private void Dispose()
        {
            CloseAllPostTable();
            CloseAllPreTable();
        }

        /// <summary>
        /// Each call adds another subscription. A second run of the handler for the same pane finds
        /// its name already removed and does nothing.
        /// </summary>
        public void SetDockManager(BCGSoft.ControlBars.DockManager dockManager)
        {
            _dockManager = dockManager;
            _dockManager.DockingPaneClosed += new BCGSoft.ControlBars.DockingPaneClosedEventHandler(OnDockingPaneClosed);
        }

        #region 프로퍼티

        /// <summary>
        /// Write-only; it becomes the ParentCommandBarManager of every toolbar built by
        /// CreateToolbar.
        /// </summary>
        public BCGSoft.ControlBars.CommandBarManager CommandBarManager
        {
            set { _commandBarManager = value; }
        }

        /// <summary>
        /// Write-only. New panes are attached relative to this pane, and it is returned when no
        /// other table pane fits.
        /// </summary>
        public BCGSoft.ControlBars.DockingPane DockPaneMessage
        {
            set { _dockingPaneMessage = value; }
        }

        public Form FormMain
        {
            set { _formMain = value; }
        }
        #endregion


        #region 이벤트 처리부

        /// <summary>
        /// Overloads pass 0 for the tab index, so the first inner tab opens, and 0 for the key, so
        /// no suffix is added.
        /// </summary>
        public void ShowPreTable(string strCommandName)
        {
            ShowPreTable(strCommandName, 0, 0);
        }
        public void ShowPostTable(string strCommandName)
        {
            ShowPostTable(strCommandName, 0, 0);
        }
        public void ShowPostTable(string strCommandName, uint PVtifK)
        {
            ShowPostTable(strCommandName, PVtifK, 0);
        }

        public void ShowPreTable(string strCommandName, int nTableID)
        {
            ShowPreTable(strCommandName, nTableID, 0);
        }
        public void ShowPreTable(string strCommandName, int nTableID, int nKey)
        {
            // Stored before the schema lookup, so it is updated even when the lookup then throws.
            nKey_CurCallShowPreTable = nKey;

            InitPreTableSchema();

            strCommandName = strCommandName.ToUpper();
            _dicPreTableSchema.ContainsKey(strCommandName);
            // An unregistered name throws KeyNotFoundException here.
            PreTableSchema schema = _dicPreTableSchema[strCommandName];

            string key = schema.Name;
            // Only a positive nKey is appended; for example, Name "X" with nKey 12 gives "X12",
            // and nKey 0 or -3 gives "X".
            if (nKey > 0) key += nKey;

            BCGSoft.ControlBars.DockingPane dp = GTS2D_cmd.DockingPaneManager.GetInstance().FindDockingPaneByName(key);
            // When the key is already open, the pane is only focused and nTableID is ignored, so
            // the active tab does not change.
            if (_dicDockingPanePreTable.ContainsKey(key))
            {
                dp = _dicDockingPanePreTable[key];
                GTS2D_cmd.DockingPaneManager.GetInstance().FocusDockingPane(dp);
                return;
            }

            // CreateDockingPanePreTable stores the controller under the same Name-plus-nKey key,
            // keeping both dictionaries aligned with this pane entry.
            dp = CreateDockingPanePreTable(schema, nTableID, nKey);
            _dicDockingPanePreTable.Add(key, dp);
            // Select mode attaches the pane floating and otherwise docked, beside the message
            // pane; DoSensitiveMode uses the same mapping.
            GTS2D_cmd.DockingPaneManager.GetInstance().AttachDockingPane((ToolbarCtrl.DefaultIsSelectMode) ? BCGSoft.ControlBars.DockingPaneState.Floating : BCGSoft.ControlBars.DockingPaneState.Docked, dp, _dockingPaneMessage);
        }

        /// <summary>
        /// The result-calculation table uses PVtifK as the key suffix. ResultCalculationTableSchema
        /// is cloned so that each PVtifK carries its own value without changing the shared
        /// singleton schema.
        /// </summary>
        public void ShowPostTable(string strCommandName, uint PVtifK, int nTableID)
        {
            InitPostTableSchema();

            strCommandName = strCommandName.ToUpper();
            _dicPostTableSchema.ContainsKey(strCommandName);
            PostTableSchema schema = _dicPostTableSchema[strCommandName];

            // Only a cloned ResultCalculationTableSchema gets the PVtifK suffix; for example,
            // PVtifK 7 gives Name + "7", and PVtifK 0 opens the shared unsuffixed pane.
            string key = schema.Name;
            if (PVtifK > 0)
            {
                // Only this schema type is cloned and keyed by PVtifK. Other schemas keep the
                // shared instance and its one pane, and their own PVtifK stays as it was.
                if (schema is ResultCalculationTableSchema)
                {
                    key += PVtifK;
                    schema = schema.Clone() as ResultCalculationTableSchema;
                    // Setting PVtifK on the clone makes CreateDockingPanePostTable compute the
                    // same Name-plus-PVtifK key for the control and the controller.
                    schema.SetPVtifK(PVtifK);
                }
            }

            BCGSoft.ControlBars.DockingPane dp;
            // An existing pane is focused and nTableID is ignored.
            if (_dicDockingPanePostTable.ContainsKey(key))
            {
                dp = _dicDockingPanePostTable[key];
                GTS2D_cmd.DockingPaneManager.GetInstance().FocusDockingPane(dp);
                return;
            }

            dp = CreateDockingPanePostTable(schema, nTableID);
            _dicDockingPanePostTable.Add(key, dp);
            GTS2D_cmd.DockingPaneManager.GetInstance().AttachDockingPane((ToolbarCtrl.DefaultIsSelectMode) ? BCGSoft.ControlBars.DockingPaneState.Floating : BCGSoft.ControlBars.DockingPaneState.Docked, dp, _dockingPaneMessage);
        }

        public void DoSensitiveMode(BCGSoft.ControlBars.DockingPane dp, bool isSelectMode)
        {
            if (isSelectMode)
            {
                // Select mode maps to Floating and any other mode to Docked, the same mapping that
                // ShowPreTable and ShowPostTable use when attaching.
                dp.PaneState = BCGSoft.ControlBars.DockingPaneState.Floating; // 용어의 혼선이 있지만 이렇게 세팅해야 플로팅으로 세팅됩니다.
            }
            else
            {
                dp.PaneState = BCGSoft.ControlBars.DockingPaneState.Docked;
            }
        }

        /// <summary>
        /// With inner tabs, builds one grid per inner schema, named by FullName and labelled by
        /// DisplayName, inside a tab control; otherwise it builds a single grid. activeTabIndex
        /// must be a valid inner index or CreateTabControlEx throws. The control's Name and the
        /// controller key both follow the Name-plus-nKey rule used by ShowPreTable.
        /// </summary>
        private BCGSoft.ControlBars.DockingPane CreateDockingPanePreTable(PreTableSchema schema, int activeTabIndex, int nKey)
        {
            PreTableCtrl tableCtrl = null;
            Control control = null;

            if (schema.HasInnerTab)
            {
                NORBEVIAGridPreComponent[] aTable = new NORBEVIAGridPreComponent[schema.InnerTableSchema.Length];

                for (int i = 0; i < schema.InnerTableSchema.Length; i++)
                {
                    aTable[i] = new NORBEVIAGridPreComponent();
                    aTable[i].Name = schema.InnerTableSchema[i].FullName;
                    aTable[i].Text = schema.InnerTableSchema[i].DisplayName;
                }

                if (nKey > 0)
                {
                    //Mesh ID를 Table Name으로 활용시 Table Name 중복 문제.. Mesh명을 Tab/Window 제목줄에 표시할 것.
                    GTS2D_adp.DBAdapter myDB = GTS2D_adp.DBAdapter.GetDocPoint();

                    myDB.isConnectDB();
                    gdbAdapter.T_MESH_CS pMesh = new gdbAdapter.T_MESH_CS();
                    // Reads the mesh whose id is nKey so its name can go into the title; for
                    // example, DisplayName "Supports" and mesh "Ground" give "Supports(Ground)".
                    myDB.meshAdapter.GetMesh((uint)nKey, pMesh);

                    control = CreateTabControlEx(schema.Name + nKey, schema.DisplayName + "(" + pMesh.strName + ")", aTable, activeTabIndex);
                }
                else
                   control = CreateTabControlEx(schema.Name, schema.DisplayName, aTable, activeTabIndex);

                tableCtrl = PreTableCtrl.GetInstance(schema, control);
                
            }
            else
            {
                control = new NORBEVIAGridPreComponent();
                // Name must equal the dictionary key, because closing looks the pane up by its
                // Name.
                control.Name = (nKey > 0) ? schema.Name + nKey : schema.Name;
                control.Text = schema.DisplayName;

                tableCtrl = PreTableCtrl.GetInstance(schema, control);
            }

            // The toolbar is named by schema.Name alone, without the mesh suffix.
            BCGSoft.ControlBars.Toolbar toolbar = CreateToolbar(schema.Name, tableCtrl);

            // Createing Docking Pane.. 
            BCGSoft.ControlBars.DockingPane dockingPane = GTS2D_cmd.DockingPaneManager.GetInstance().CreateDockingPane(control, schema.Icon, toolbar);
            if (schema.HasInnerTab)
            {
                BCGSoft.Controls.TabStrip.TabControlEx tab = control as BCGSoft.Controls.TabStrip.TabControlEx;
                // Stretches the tab strip to the client width again now that the control sits in a
                // pane, whose sizing can change ClientSize.
                tab.TabStripControl.Width = tab.ClientSize.Width;
            }
            
            // Runs after the pane and toolbar exist and before the controller is registered.
            tableCtrl.Initialize();

            if (nKey > 0)
            {
                // Dictionary.Add throws on a duplicate key; ShowPreTable only reaches this point
                // when the key has no pane yet.
                _dicPreTableCtrl.Add(schema.Name + nKey, tableCtrl);
            }
            else
            {
                _dicPreTableCtrl.Add(schema.Name, tableCtrl);
            }
            


            return dockingPane;
        }

        private BCGSoft.ControlBars.DockingPane CreateDockingPanePostTable(PostTableSchema schema, int activeTabIndex)
        {
            PostTableCtrl tableCtrl = null;
            Control control = null;
            // Suffix rule mirrors ShowPostTable for cloned result-calculation schemas, so the
            // control, pane and controller share one key.
            string key = schema.Name;
            if (schema.PVtifK > 0)
            {
                key += schema.PVtifK;
            }

            if (schema.HasInnerTab)
            {
                NORBEVIAGridPostComponent[] aTable = new NORBEVIAGridPostComponent[schema.InnerTableSchema.Length];
                for (int i = 0; i < schema.InnerTableSchema.Length; i++)
                {
                    aTable[i] = new NORBEVIAGridPostComponent();
                    aTable[i].Name = schema.InnerTableSchema[i].FullName;
                    aTable[i].Text = schema.InnerTableSchema[i].DisplayName;
                }

                control = CreateTabControlEx(key, schema.DisplayName, aTable, activeTabIndex);
                tableCtrl = PostTableCtrl.GetInstance(schema, control);
            }
            else
            {
                control = new NORBEVIAGridPostComponent();
                control.Name = key;
                control.Text = schema.DisplayName;

                tableCtrl = PostTableCtrl.GetInstance(schema, control);
            }

            BCGSoft.ControlBars.Toolbar toolbar = CreateToolbar(schema.Name, tableCtrl);
            BCGSoft.ControlBars.DockingPane dockingPane = GTS2D_cmd.DockingPaneManager.GetInstance().CreateDockingPane(control, schema.Icon, toolbar);
            // The controller is registered under the suffixed key, which
            // DisposeDockingPanePostTable finds again through the pane's Name.
            _dicPostTableCtrl.Add(key, tableCtrl);

            return dockingPane;
        }

        private BCGSoft.ControlBars.Toolbar CreateToolbar(string tableName, ITableForToolbar tableCtrl)
        {
            // The toolbar takes the schema name as Name and Text and is parented to the command
            // bar manager, so CommandBarManager must be set before any table opens.
            BCGSoft.ControlBars.Toolbar toolbar = new BCGSoft.ControlBars.Toolbar();
            toolbar.Name = tableName;
            toolbar.Text = tableName;
            toolbar.ParentCommandBarManager = _commandBarManager;
            ToolbarCtrl ctrl = new ToolbarCtrl(toolbar, tableCtrl);
            return toolbar;
        }

        private BCGSoft.Controls.TabStrip.TabControlEx CreateTabControlEx(string name, string displayName, Control[] aTable, int activeTabIndex)
        {
            // activeTabIndex must lie in 0..nTabCount-1; for example, with three tables index 3
            // throws IndexOutOfRangeException, and with no tables index 0 does.
            int nTabCount = aTable.Length;

            BCGSoft.Controls.TabStrip.TabControlEx ctlTab = new BCGSoft.Controls.TabStrip.TabControlEx();
            BCGSoft.Controls.TabStrip.TabItem[] aTabItem = new BCGSoft.Controls.TabStrip.TabItem[nTabCount];
            BCGSoft.Controls.TabStrip.TabbedPanel[] aTabbedPanel = new BCGSoft.Controls.TabStrip.TabbedPanel[nTabCount];
            // Layout of the tab control, each panel and each grid is suspended while they are
            // built, then resumed at the end.
            ctlTab.SuspendLayout();

            for (int i = 0; i < nTabCount; i++)
            {
                aTabItem[i] = new BCGSoft.Controls.TabStrip.TabItem();
                aTabbedPanel[i] = new BCGSoft.Controls.TabStrip.TabbedPanel();
                aTabbedPanel[i].SuspendLayout();
                aTable[i].SuspendLayout();
            }

            for (int nTabIdx = 0; nTabIdx < nTabCount; nTabIdx++)
            {
                aTabItem[nTabIdx].TextFromControl = false;
                // With TextFromControl off, the tab label is set explicitly from the grid's Text,
                // its DisplayName.
                aTabItem[nTabIdx].Label = aTable[nTabIdx].Text;

                aTabbedPanel[nTabIdx].Controls.Add(aTable[nTabIdx]);
                Control ctrlDeleted = aTabItem[nTabIdx].RelatedControl;
                // Any control already related to the tab item is disposed before the new panel
                // replaces it.
                if (ctrlDeleted != null) ctrlDeleted.Dispose();
                // The panel's Text takes the grid's Name, its inner schema FullName, while the tab
                // label shows the display text.
                aTabbedPanel[nTabIdx].Text = aTable[nTabIdx].Name;
                aTabbedPanel[nTabIdx].Bounds = ctlTab.ClientRectangle;
                aTabItem[nTabIdx].RelatedControl = aTabbedPanel[nTabIdx];

                // Collection events are turned off only while each panel and tab item are added
                // and laid out, then turned back on before the next tab.
                ctlTab.TabStripControl.TabCollection.DisableEvents = true;
                ctlTab.Controls.Add(aTabbedPanel[nTabIdx]);
                ctlTab.TabStripControl.TabCollection.Add(aTabItem[nTabIdx]);
                ctlTab.AdjustLayout();
                ctlTab.Invalidate();
                ctlTab.TabStripControl.TabCollection.DisableEvents = false;
            }
            ctlTab.Name = name;
            ctlTab.Text = displayName;

            //초기화.. 왼쪽 좀 비워져 있으니 TabControl이 더 길어져야…
            ctlTab.TabStripControl.Width = ctlTab.ClientSize.Width;
            // The strip shows scroll buttons and no close button, so tabs can be scrolled but not
            // closed one by one.
            ctlTab.TabStripControl.CommandPanel.HasCloseButton = false;
            ctlTab.TabStripControl.CommandPanel.HasScrollButtons = true;
            ctlTab.TabStripControl.CommandPanel.AdjustLayout();
            ctlTab.TabStripControl.AdjustLayout();
            ctlTab.AdjustLayout();

            for(int i=0;i<nTabCount;i++)
                ctlTab.ActiveControl = aTabbedPanel[i];

            // Activates the requested panel and scrolls the strip so its tab is visible.
            ctlTab.ActiveControl = aTabbedPanel[activeTabIndex];
            ctlTab.TabStripControl.ScrollToItem(aTabItem[activeTabIndex], true);

            for (int nTabIdx = 0; nTabIdx < nTabCount; nTabIdx++)
            {
                // Grids are set to fill their panels after all panels are added and before layout
                // resumes.
                aTable[nTabIdx].Dock = DockStyle.Fill;
            }

            // The tab control resumes first, then each panel and grid.
            ctlTab.ResumeLayout();
            for (int nTabIdx = 0; nTabIdx < nTabCount; nTabIdx++)
            {
                aTabbedPanel[nTabIdx].ResumeLayout();
                aTable[nTabIdx].ResumeLayout();
            }

            return ctlTab;
        }
        #endregion

        #region 유틸리티
        /// <summary>
        /// Returns the first pre-table pane in the dictionary's enumeration order, which does not
        /// track opening order, or the message pane when no pre-table is open.
        /// </summary>
        private BCGSoft.ControlBars.DockingPane GetAnyDockingPaneTable()
        {
            if (_dicDockingPanePreTable.Count > 0)
            {
                Dictionary<string, BCGSoft.ControlBars.DockingPane>.Enumerator e = _dicDockingPanePreTable.GetEnumerator();
                e.MoveNext();
                return e.Current.Value;
            }

            return _dockingPaneMessage;
        }

        /// <summary>
        /// With exactly one pre-table open, returns the message pane if that one is dp, so dp is
        /// not returned. With none or several, it falls back to the overload above, whose result
        /// can be dp itself.
        /// </summary>
        private BCGSoft.ControlBars.DockingPane GetAnyDockingPaneTable(BCGSoft.ControlBars.DockingPane dp)
        {
            if (_dicDockingPanePreTable.Count == 1)
            {
                Dictionary<string, BCGSoft.ControlBars.DockingPane>.Enumerator e = _dicDockingPanePreTable.GetEnumerator();
                e.MoveNext();

                if (dp == e.Current.Value)
                    return _dockingPaneMessage;
                else
                    return e.Current.Value;
            }

            return GetAnyDockingPaneTable();
        }

        private void DisposeDockingPanePreTable(BCGSoft.ControlBars.DockingPane dp)
        {
            // Both dictionaries are keyed by the pane's Name. The controller indexer throws
            // KeyNotFoundException if no controller was stored under that Name.
            _dicDockingPanePreTable.Remove(dp.Name);
            _dicPreTableCtrl[dp.Name].Dispose();
            _dicPreTableCtrl.Remove(dp.Name);
            // The pane itself is disposed last, after its entries are removed and its controller
            // is disposed.
            GTS2D_cmd.DockingPaneManager.GetInstance().DisposeDockingPane(dp);
        }

        private void DisposeDockingPanePostTable(BCGSoft.ControlBars.DockingPane dp)
        {
            _dicDockingPanePostTable.Remove(dp.Name);
            _dicPostTableCtrl[dp.Name].Dispose();
            _dicPostTableCtrl.Remove(dp.Name);
            GTS2D_cmd.DockingPaneManager.GetInstance().DisposeDockingPane(dp);
        }

        private bool IsDockingPanePreTable(BCGSoft.ControlBars.DockingPane dp)
        {
            // Family membership is decided only by the pane's Name being a key.
            return _dicDockingPanePreTable.ContainsKey(dp.Name);
        }

        private bool IsDockingPanePostTable(BCGSoft.ControlBars.DockingPane dp)
        {
            return _dicDockingPanePostTable.ContainsKey(dp.Name);
        }

        private void CloseAllTable(Dictionary<string, BCGSoft.ControlBars.DockingPane> dic)
        {
            // The closed-pane handler removes entries from these dictionaries, and a Dictionary
            // throws when it is modified during enumeration, so the values are copied into an
            // array first.
            BCGSoft.ControlBars.DockingPane[] array = new BCGSoft.ControlBars.DockingPane[dic.Count];
            dic.Values.CopyTo(array, 0);
            foreach (BCGSoft.ControlBars.DockingPane dp in array)
            {
                dp.Close();
            }
        }
        private void CloseAllPostTable()
        {
            CloseAllTable(_dicDockingPanePostTable);
        }

        private void CloseAllPreTable()
        {
            CloseAllTable(_dicDockingPanePreTable);
        }
        #endregion

        #region Events
        private void OnDockingPaneClosed(Object sender, BCGSoft.ControlBars.DockingPaneClosedEventArgs e)
        {
            BCGSoft.ControlBars.DockingPane dp = e.Pane;
            OnDockingPaneClosed(dp);
        }

        /// <summary>
        /// Panes found in neither dictionary, such as the message pane, are ignored.
        /// </summary>
        private void OnDockingPaneClosed(BCGSoft.ControlBars.DockingPane dp)
        {
            if (IsDockingPanePreTable(dp))
            {
                DisposeDockingPanePreTable(dp);
            }
            else if (IsDockingPanePostTable(dp))
            {
                DisposeDockingPanePostTable(dp);
            }
        }
        #endregion

        #region DBUpdateConnector 구현부
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Document destruction closes every table pane and stops here, before the selection
            // hints are checked.
            if (lHint == gdbAdapter.D_UPDATE._DOC_DESTROYED)
            {
                Dispose();
                return;
            }

            // A pre selection closes result panes, and a post selection closes input panes; every
            // other hint leaves the panes open.
            if (lHint == gdbAdapter.D_UPDATE._SEL_PRE)
            {
                CloseAllPostTable();
            }
            else if (lHint == gdbAdapter.D_UPDATE._SEL_POST)
            {
                CloseAllPreTable();
            }
        }
        #endregion

        #region ObserverLanguage 구현부
        public void LangUpdate()
        {
            // A language change closes every table pane, result panes first.
            Dispose();
        }
        #endregion
    } // TableManager
} // Namespace
