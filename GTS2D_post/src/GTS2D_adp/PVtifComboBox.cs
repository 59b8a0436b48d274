/*
 * Fills a combo box with the component names of the records under the key in PLsifK. Records that
 * are hidden, unreadable, in a banned result group or of another entity type are left out. Setting
 * PLsifK, ResultGroup, HasNone, ResultType or GroupMode to a new value rebuilds the list, and so
 * does creating the window handle outside design time. Each rebuild notes the component of the
 * current selection and selects the new entry with that component. An optional "None" item with
 * key 0 heads the list when a result group is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using gdbAdapter;
using MLib;

namespace GTS2D_adp
{
	public class PVtifComboBox : MComboBoxStrNData
	{
		#region member variables

		// private members
		private IContainer components;

	    /// <summary>
	    /// The "None" item is added only while this is true and ResultGroup is nonzero.
	    /// </summary>
	    private bool _hasNone = true;
	    /// <summary>
	    /// The getter returns this list itself, so changes to it call no rebuild and take effect at
	    /// the next one.
	    /// </summary>
	    private List<UPFResultGroup> _lstBannedResultGroup = new List<UPFResultGroup>();
		#endregion


		#region class constructor / destructor

		public PVtifComboBox()
		{
			InitializeComponent();
		}

		public PVtifComboBox(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		~PVtifComboBox()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion

        #region properties

        private uint _PLsifK;
	    private uint _nResultGroup;
	    private PostResultEntityType _resultType;
	    private bool _bGroupMode = false;
        public uint PLsifK
        {
            get { return _PLsifK; }
            set
            {
                if (_PLsifK == value)
                    return;
                _PLsifK = value;

                Initialize();
            }
        }

        public uint ResultGroup
        {
            get { return _nResultGroup; }
            set
            {
                if (_nResultGroup == value)
                    return;
                _nResultGroup = value;

                Initialize();
            }
        }

        public bool HasNone
        {
            get { return _hasNone; }
            set
            {
                if (_hasNone == value)
                {
                    return;
                }

                _hasNone = value;
                Initialize();
            }
        }

        public PostResultEntityType ResultType
        {
            get { return _resultType; }
            set
            {
                if (_resultType == value)
                    return;
                _resultType = value;

                Initialize();
            }
        }

        public bool GroupMode
        {
            get { return _bGroupMode; }
            set
            {
                if (_bGroupMode == value)
                {
                    return;
                }
                _bGroupMode = value;
                Initialize();
            }
        }

        public List<UPFResultGroup> BannedResultGroupList
        {
            get { return _lstBannedResultGroup; }
        }
        #endregion

        #region method

        private void Initialize()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            // The index and key are read before ResetItem clears the items, so the previous
            // selection can be restored.
            int index = SelectedIndex;
            uint k   = GetCurSelKey();

            uint compId = 0;
            // The component id of the old selection is kept so that, for example, an old entry
            // with nCompID 5 leads to the new entry with nCompID 5 being selected.
            if (0 != k)
            {
                T_PVTIF_CS pv = new T_PVTIF_CS();
                dba.postAdapter.GetPVtif(k, pv);
                compId = pv.nCompID;
            }

            ResetItem();
            bool none = false;
            if (HasNone && ResultGroup != 0)
            {
                AddItem(0, "None");
                none = true;
            }

            // With no parent key, or in group mode, the list holds at most the "None" item, which
            // is then selected.
            if (PLsifK == 0 || GroupMode)
            {
                if(Items.Count > 0)
                    SelectedIndex = 0;
                return;
            }

            uint[] keys = null;
            // When the group lookup finds nothing, the field is cleared directly so the setter's
            // rebuild does not run, and the unfiltered list by PLsifK is used below.
            if (ResultGroup != 0 && dba.postAdapter.GetPVtifKeyListByPLsifKAndResultGroup(PLsifK, false, ResultGroup, out keys) == 0)
            {
                _nResultGroup = 0;
            }

            if (ResultGroup == 0 || keys == null)
                dba.postAdapter.GetPVtifKeyListByPLsifK(PLsifK, false, out keys);
            if (keys.Length > 0)
            {
                uint firstShowK = 0;
                T_PVTIF_CS pv = new T_PVTIF_CS();
                string compName = string.Empty;
                int type;
                foreach (uint pvK in keys)
                {
                    // The record must be readable, shown and outside the banned groups before it
                    // is listed.
                    if (!dba.postAdapter.GetPVtif(pvK, pv) || 
                        !pv.bShow || 
                        BannedResultGroupList.Contains((UPFResultGroup)pv.nResultGroup))
                        continue;

                    if (dba.postAdapter.GetCompNameByPVtifK(pvK, ref compName))
                    {
                        // ResultType Invalid accepts every entity type; otherwise the entity type
                        // must match it.
                        if (ResultType == PostResultEntityType.Invalid || 
                            (dba.postAdapter.GetEntityTypeByPVtifK(pvK, out type) && type == (int)ResultType))
                        {
                            AddItem(pvK, compName);
                            // Each match overwrites firstShowK, so when several entries share the
                            // component the last one is selected.
                            if (pv.nCompID == compId)
                                firstShowK = pvK;
                        }
                    }
                }
                // With no component match, "None" stays selected if it exists, nothing but it was
                // selected before and the index was valid. Otherwise the first key returned by the
                // lookup is used.
                if (0 == firstShowK)
                {
                    if (none && k == 0 && index >= 0)
                    {
                        firstShowK = 0;
                    }
                    else
                        firstShowK = keys[0];
                }
                SetCurrentSelByKey(firstShowK);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // In the designer there is no database to read, so the list is not filled.
            if (ProgramGlobal.InDesignTime)
                return;
            Initialize();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        #endregion
    }
}
