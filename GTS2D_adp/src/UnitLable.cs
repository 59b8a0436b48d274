/*
 * A label that shows the unit text cAdapter.GetUnitSystem returns for its UnitType, and registers
 * with NotifyCtrl while its handle exists. SetUnitType stores the type and redraws at once; a
 * unit-change notification refreshes the text unless the type is _NONE.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using gdbAdapter;

namespace GTS2D_adp
{
    public class UnitLable : Label, DBUpdateConnector
    {
        /// <summary>
        /// Unit type code passed to cAdapter.GetUnitSystem; setting it through the property alone
        /// does not change the text.
        /// </summary>
        private int _unitType;

        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
        }

        //-----------------------------------// 
        #region 프로퍼티들 void, set 함수들

        public int UnitType { get { return _unitType; } set { _unitType = value; } }

        #endregion

        //생성자 & 소멸자
        public UnitLable()
        {
            InitializeComponent();
        }

        public UnitLable(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        ~UnitLable() { }

        /// <summary>
        /// Stores the type and refreshes the text straight away, unlike setting the UnitType
        /// property.
        /// </summary>
        public void SetUnitType(int nUnitType)
        {
            this.UnitType = nUnitType;
            UpdateText();
        }

        private void UpdateText()
        {
            // Update() repaints the label right away instead of waiting for the next paint cycle.
            this.Text = cAdapter.GetUnitSystem(UnitType);
            this.Update();
        }

        //----------------------------------------------//
        //a.Connect to DBAdapter //
        //a.Connect to DBAdapter //
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect( this );
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

		/// <summary>
		/// Reacts only to the unit hint. A label whose type is _NONE keeps its current text.
		/// </summary>
		public void notifyUpdate( int lHint, int nDBID, int nCMD, bool bDirectDrawLabel )
		{          
			if ( lHint != D_UPDATE._UNIT)
                return;

            if (UnitType == D_UNITSYS._NONE) return;

            UpdateText();
		}

		
    }
}
