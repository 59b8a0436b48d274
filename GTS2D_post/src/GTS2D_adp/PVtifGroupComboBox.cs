/*
 * Lists result groups in a combo box, read through the post-processing database adapter for the
 * key held in PLsifK. The properties PLsifK, ResultGroup, HasAll and ResultType each rebuild the
 * list through Initialize, but only when the value actually changes. The list is also built once
 * when the window handle is created, except at design time. Initialize reads PVtif keys and keeps
 * records that are shown, not banned and of the wanted entity type. It adds each result group once
 * and restores the earlier selection if its key is still present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MLib;

using gdbAdapter;

namespace GTS2D_adp
{
    public class PVtifGroupComboBox : MComboBoxStrNData
    {
        #region Fields (4)

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Zero means no key is set; Initialize then offers at most the "All" item.
        /// </summary>
        private uint _PLsifK = 0;
        /// <summary>
        /// Zero means no result group filter; Initialize then queries by PLsifK alone.
        /// </summary>
        private uint _nResultGroup = 0;

        /// <summary>
        /// Invalid turns off the entity type filter in Initialize.
        /// </summary>
        private PostResultEntityType _resultType = PostResultEntityType.Invalid;

        #endregion Fields

        #region Constructors (2)

        public PVtifGroupComboBox() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public PVtifGroupComboBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        ~PVtifGroupComboBox()
        {
        }

        #endregion Constructors

        #region Properties (4)

        public uint PLsifK
        {
            get
            {
                return _PLsifK;
            }

            set
            {
                // An equal value returns early, so setting the same key does not re-query the
                // database or reset the list.
                if (this._PLsifK == value)
                    return;

                this._PLsifK = value;

                Initialize();
            }
        }

        public uint ResultGroup
        {
            get
            {
                return _nResultGroup;
            }

            set
            {
                if (this._nResultGroup == value)
                    return;

                this._nResultGroup = value;

                Initialize();
            }
        }
        /// <summary>
        /// When true, Initialize puts an "All" item with key 0 before the result groups.
        /// </summary>
        private bool _hasAll = true;

        public bool HasAll
        {
            get
            {
                return _hasAll;
            }
            set
            {
                if (this._hasAll == value)
                    return;

                this._hasAll = value;

                Initialize();
            }
        }

        public PostResultEntityType ResultType
        {
            get
            {
                return _resultType;
            }
            set
            {
                if (_resultType == value)
                    return;

                _resultType = value;

                Initialize();
            }
        }

        private List<UPFResultGroup> _lstBannedResultGroup = new List<UPFResultGroup>();
        /// <summary>
        /// Callers get the list itself and edit it in place; edits take effect only at the next
        /// Initialize, which runs on a property change or on handle creation.
        /// </summary>
        public List<UPFResultGroup> BannedResultGroupList { get { return _lstBannedResultGroup; } }

        #endregion Properties

        #region Methods (4)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        private void Initialize()
        {
            DBAdapter postDB = DBAdapter.GetDocPoint();
            // The key is read before ResetItem clears the items, so that the same entry can be
            // selected again at the end.
            uint curItemKey = this.GetCurSelKey();
            this.ResetItem();

            if (HasAll)
            {
                this.AddItem(0, "All");
            }

            // With no PLsifK, the first item is selected, which is "All" when HasAll is set. If
            // the list is empty, no selection is made.
            if (PLsifK == 0)
            {
                if (this.Items.Count > 0)
                    this.SelectedIndex = 0;
                return;
            }

            uint[] aPvtifK = null;
            if (this.ResultGroup == 0)
            {
                postDB.postAdapter.GetPVtifKeyListByPLsifK(PLsifK, false, out aPvtifK);
            }
            else
            {
                postDB.postAdapter.GetPVtifKeyListByPLsifKAndResultGroup(PLsifK, false, this.ResultGroup, out aPvtifK);
            }
            // For an empty key list, the selection step below is skipped as well.
            if (aPvtifK.Length > 0)
            {
                // One record object is reused for every key, and GetPVtif refills it on each pass.
                T_PVTIF_CS pset = new T_PVTIF_CS();

                int nType;
                foreach (uint nPVtifK in aPvtifK)
                {
                    if (postDB.postAdapter.GetPVtif(nPVtifK, pset))
                    {
                        if (pset.bShow)
                        {
                            if (BannedResultGroupList.Contains((UPFResultGroup)(int)pset.nResultGroup))
                                continue;
                            if (this.ResultType != PostResultEntityType.Invalid)
                            {
                                // A failed entity type lookup skips the group in the same way as a
                                // type mismatch.
                                if (!postDB.postAdapter.GetEntityTypeByResultGroup(pset.nResultGroup, out nType) ||
                                    nType != (int)this.ResultType)
                                    continue;
                            }

                            // Several PVtif records can share a result group. For example, records
                            // in groups 5, 5 and 7 produce two items, 5 and 7.
                            if (!Exist(pset.nResultGroup))
                            {
                                string strResultName = string.Empty;
                                // A group whose name can't be read is left out of the list.
                                if (postDB.postAdapter.GetResultGroupName(pset.nResultGroup, ref strResultName))
                                {
                                    this.AddItem(pset.nResultGroup, strResultName);
                                }
                            }
                        }
                    }
                }

                // If the earlier key was 7 and group 7 is still listed, it stays selected.
                // Otherwise index 0 is chosen, which is "All" when HasAll is set.
                if (this.Exist(curItemKey))
                    this.SetCurrentSelByKey(curItemKey);
                else
                {
                    if (this.Items.Count > 0) this.SelectedIndex = 0;
                }
            }
        }

        #endregion Methods

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // In the designer the database is not queried, so the list stays empty.
            if (ProgramGlobal.InDesignTime)
                return;

            Initialize();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }
    }
}
