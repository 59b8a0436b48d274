using System.Collections.Generic;
using gdbAdapter;


namespace GTS2D_adp
{
    /// <summary>
    /// POsif Data List Management Class, Based on Combo Box.
    /// This class manages data for Load Set based on GTS Database.
    /// When updating Load Set Combo Box, class updates combo box.
    /// And combo box updates Load Set data, if combo box selected.
    /// </summary>
    public class POsifComboBox : MLib.MComboBoxStrNData
    {
        #region << CONSTRUCTOR / DESTRUCTOR >>

        /// <summary>
        /// Constructor for Default
        /// </summary>
        public POsifComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for Container
        /// </summary>
        /// <param name="container">Container Value(Container is class)</param>
        public POsifComboBox(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets the container dispose this control.
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~POsifComboBox()
        {
            
        }
        #endregion

        #region << Native Members >>

        // Container of GTS-System Class
        private System.ComponentModel.IContainer components;

        #endregion

        #region << Managed Fields >>

        private List<uint> _lstType = new List<uint>();
        private bool _bCheckType = false;

        /// <summary>
        /// Set List of Type
        /// </summary>
        public List<uint> TypeList
        {
            get { return _lstType; }
            set
            {
                _lstType = value;
                // Only a non-empty list enables filtering and reloads the items. An empty list
                // keeps the previous flag and items, and null throws on Count.
                if (_lstType.Count > 0)
                {
                    _bCheckType = true;
                    Initialize();
                }
            }
        }
        #endregion


        #region << Native Methods >>

        #endregion

        #region << Utility Methods >>
        /// <summary>
        /// Release resources
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private void Initialize()
        {
            //-- 현재 콤보박스 아이템 다 지워줌
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            base.ResetItem();

            //-- Key 값 내의 있는 값을 토대로 POsif 정보 가져옴
            uint[] aKeyPOsif;
            if (DBAdapter.postAdapter.GetPOsifKeyList(out aKeyPOsif) > 0)
            {
                // One record is reused for every key.
                T_POSIF_CS stPOsifData = new T_POSIF_CS();                
                foreach (uint nKeyPOsif in aKeyPOsif)
                {
                    if (DBAdapter.postAdapter.GetPOsif(nKeyPOsif, stPOsifData))
                    {
                        // Keys listed in TypeList are left out, not kept.
                        if (!_bCheckType || !_lstType.Contains(nKeyPOsif))
                        {
                            base.AddItem(nKeyPOsif, stPOsifData.strName);
                        }
                    }
                }
                // This selects the first key from the database, even if it was filtered out or
                // failed to load.
                base.SetCurrentSelByKey(aKeyPOsif[0]);
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // There is no database at design time. At run time every newly created handle reloads
            // the items.
            if (ProgramGlobal.InDesignTime)
                return;
            Initialize();
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }
        #endregion
    }
}
