/*
 * Fills a combo box with the names of the records listed under the key in POsifK, each item keyed
 * by its record key. Setting POsifK to a new value rebuilds the list, and so does creating the
 * window handle, except at design time. The rebuild clears the list first, leaves it empty for a
 * zero key and otherwise selects the first listed key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using gdbAdapter;
using MLib;

namespace GTS2D_adp
{
	   
	public class PLsifComboBox : MComboBoxStrNData
	{
		#region member variables

		// private members
		private IContainer components;

	    #endregion


		#region class constructor / destructor

		public PLsifComboBox()
		{
			InitializeComponent();
		}

		public PLsifComboBox(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		~PLsifComboBox()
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

        private uint _POsifK;
        public uint POsifK
        {
            get { return _POsifK; }
            set
            {
                // Setting the same value returns early, so the list is rebuilt only when the key
                // actually changes.
                if (_POsifK == value)
                    return;
                _POsifK = value;

                Initialize();
            }
        }
        #endregion

        #region method

        private void Initialize()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            ResetItem();

            // A zero key means no parent, so the list stays empty after ResetItem.
            if (POsifK == 0)
            {
                return;
            }

            uint[] keys;
            if (dba.postAdapter.GetPLsifKeyListByPOsifK(POsifK, out keys) > 0)
            {
                T_PLSIF_CS pv = new T_PLSIF_CS();
                foreach (uint pvK in keys)
                {
                    // Keys whose record cannot be read are skipped, so fewer items than keys can
                    // be shown.
                    if (!dba.postAdapter.GetPLsif(pvK, pv))
                        continue;
                    AddItem(pvK, pv.strName);
                }

                // first one selected defalut.
                SetCurrentSelByKey(keys[0]);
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
