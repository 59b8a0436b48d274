/*
 * A panel for choosing between an allowable angular displacement and an allowable settlement, and
 * for entering the value of each. The choice and both values are held in three fields. SetData and
 * Data2Dlg copy the fields into the controls, and Dlg2Data and GetData copy the controls back, so
 * the fields match the screen only after one of these runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GTS2D_adp;

namespace GTS2D_dgn
{
    public partial class DesignAdjacentBuildingUserDefinedPage : System.Windows.Forms.UserControl, ObserverLanguage
    {
        #region 생성자 파괴자
        public DesignAdjacentBuildingUserDefinedPage()
        {
            InitializeComponent();
            ApplyLanguage();
            InitCtrls();
            // At this point the fields still hold their defaults, so the page opens with the
            // settlement option checked and both values at 0.
            Data2Dlg();

        }
        #endregion

        #region 언어설정
        private void ApplyLanguage()
        {
            rdoDisp.Text = TM._LS("허용각변위(δ/L)", "IDS_DGN_DISP_ALLOW_ANGLE");
            rdoSettle.Text = TM._LS("허용침하량", "IDS_DGN_FDNOPTION_SETTLE");

        }
        #endregion

        #region DATA<->DLG
        // 데이터->다이얼로그
        public void SetData(bool bUseDisp, double dUserDisp, double dUserSettle)
        {
            _bUseDisp = bUseDisp;
            _dUserDisp = dUserDisp;
            _dUserSettle = dUserSettle;
            Data2Dlg();
        }
        /// <summary>
        /// Both values are returned whichever option is chosen, so the caller must use bUseDisp to
        /// pick the one that applies.
        /// </summary>
        public void GetData(ref bool bUseDisp, ref double dUserDisp, ref double dUserSettle)
        {
            // The fields are refreshed from the controls first, so the caller gets what is on
            // screen rather than what SetData last stored.
            this.Dlg2Data();
            bUseDisp = _bUseDisp;
            dUserDisp = _dUserDisp;
            dUserSettle = _dUserSettle;
        }

        // 새로운 데이타를 구조체나 데이타베이스 등 영구적 기억장치로
        public bool Dlg2Data()
        {
            this._bUseDisp = this.rdoDisp.Checked;              //허용각변위 사용여부
            this._dUserDisp = this.txtDisp.GetValue();          // 허용각변위 입력값
            this._dUserSettle = this.txtSettle.GetValue();        // 허용침하량 

            return true;
        }

        // 현재 데이타를 다이얼로그로
        public void Data2Dlg()
        {
            // Both buttons are set explicitly so that exactly one ends up checked even if neither
            // was checked before. Any change raises rdoChecked_Changed, which updates which inputs
            // are enabled.
            rdoDisp.Checked = this._bUseDisp;                                               //허용각변위 사용여부

            rdoSettle.Checked = !this._bUseDisp;                                            //허용침하량 사용여부

            txtDisp.SetValue(this._dUserDisp);                                              // 허용각변위 입력값
            txtSettle.SetValue(this._dUserSettle);                                          // 허용침하량 입력값
        }
        #endregion
        #region 컨트롤 정보 초기화
        public void InitCtrls()
        {
            // The designer gives this label type _NONE with fixed text, and here it is switched to
            // the length unit type.
            untSettle.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);                                // 허용침하량 단위
        }
        #endregion

        #region 핸들 생성 및 파기
        protected override void OnHandleCreated(System.EventArgs e)
        {
            // Registration is tied to the handle's lifetime, and LangUpdate then reapplies the
            // captions while the page has a window.
            GTS2D_adp.TM.INSTANCE.LangAttach(this);                                // 언어 핸들 생성(언어 변경시 CALLBACK 활성화됨)
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);                                // 언어 핸들 파기(언어 변경시 CALLBACK 활성화됨)
            base.OnHandleDestroyed(e);
        }
        #endregion
        #region 라디오 버튼
        /// <summary>
        /// Both radio buttons share this handler, so each input and its label is enabled only while
        /// its own option is checked.
        /// </summary>
        private void rdoChecked_Changed(object sender, EventArgs e)
        {
            txtDisp.Enabled = lblDisp.Enabled = rdoDisp.Checked;
            txtSettle.Enabled = untSettle.Enabled = rdoSettle.Checked;
        }
        #endregion
        public void LangUpdate()
        {
            this.ApplyLanguage();
        }
    }
}
