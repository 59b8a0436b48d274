/*
 * Builds a two-tab panel whose first tab holds a tunnel member page and whose second holds an
 * adjacent building page, and routes key selections to the matching tab. The constructor runs in a
 * fixed order: designer controls first, then tab titles, the load handler and the child pages.
 * While its window handle exists, the panel is registered for language updates, which reapply the
 * tab titles. On load it activates the model view when the main adapter reports post mode.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using GTS2D_db;
using GTS2D_dgn;
namespace GTS2D_dgn
{
    public partial class DesignMemberPage : UserControl, ObserverLanguage
    {
        #region Event
        public DesignMemberPage()
        {
            // Must run first, because ApplyLanguage and InitCtrls write to tab pages created here.
            InitializeComponent();

            ApplyLanguage();

            InitHandler();
            InitCtrls();
            // Starts on the tunnel member tab.
            tabDesignMember.SelectedIndex = 0;
            
        }
        #endregion
        #region Private Method
        void ApplyLanguage()
        {
            tabPageDesignMember.Text = TM._LS("IDS_DGN_MEMBER_TUNNEL");
            tabPageAdjacentBuilding.Text = TM._LS("IDS_DGN_MEMBER_ADJACENTBUILDING");
        }
        public void InitCtrls()
        {
            InitializePageComponent();
        }
        /// <summary>
        /// The type codes map to tabs in reverse order: nType 0 shows the building tab (index 1),
        /// and nType 1 shows the tunnel tab (index 0). Any other nType does nothing, and so does a
        /// request made before the child pages exist.
        /// </summary>
        public void SelectKey(int nType, uint nKey)
        {
            if (nType == 0)
            {
                if (_buildingPage == null)
                {
                    return;
                }
                tabDesignMember.SelectedIndex = 1;
                _buildingPage.SelectKey(nKey);
            }
            else if (nType == 1)
            {
                if (_tunnelPage == null)
                {
                    return;
                }
                tabDesignMember.SelectedIndex = 0;
                _tunnelPage.SelectKey(nKey);
            }
        }
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
        }
        #region Design Member
        private DesignTunnelMemberPage _tunnelPage = null;
        private DesignAdjacentBuildingPage _buildingPage = null;
        private void InitializePageComponent()
        {
            _tunnelPage = new DesignTunnelMemberPage();
            _buildingPage = new DesignAdjacentBuildingPage();

            _tunnelPage.Dock = DockStyle.Fill;
            _buildingPage.Dock = DockStyle.Fill;

            this.tabPageDesignMember.Controls.Add(_tunnelPage);
            this.tabPageAdjacentBuilding.Controls.Add(_buildingPage);


            // Each select button's GroupControl is set to the tab page that contains it.
            _tunnelPage.btnSelectObject.GroupControl = tabPageDesignMember;
            _buildingPage.btnSelectObject.GroupControl = tabPageAdjacentBuilding;
            _buildingPage.btnSelect1stNode.GroupControl = tabPageAdjacentBuilding;
            _buildingPage.btnSelect2ndNode.GroupControl = tabPageAdjacentBuilding;
        }
        #endregion
        #endregion
        #region Event Handler
        protected override void OnHandleCreated(EventArgs e)
        {
            // Registers on handle creation and unregisters on handle destruction, so language
            // updates only reach a live control.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }
        void OnLoadForm(object sender, EventArgs e)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            FormMainBase formMain = dbAdapter.CtrlManager.FormMain;
            if (dbAdapter.mainAdapter.IsPostMode())
            {
                formMain.ActiveModelView(true);
            }
        }
        #endregion
        #region Implement ObserverLanguage
        public void LangUpdate()
        {
            ApplyLanguage();
        }
        #endregion
    }
}
