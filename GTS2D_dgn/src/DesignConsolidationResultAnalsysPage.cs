using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_dgn
{
	///<summary>입력 화면</summary>
	public partial class DesignConsolidationResultAnalsysPage : System.Windows.Forms.UserControl, ObserverLanguage
	{
		///<summary>프리로딩 결과치</summary>
		public T_CAOP_SUB_CS PreloadingData { get { return _preLoadingPage.CurData; } }
		///<summary>배수재 간격 결과치</summary>
		public T_CAOP_SUB_CS DrainCTCData { get { return _drainCTCPage.CurData; } }

		///<summary>프리로딩 위제 페이지</summary>
		DesignConsolidationResultAnalysisTabPage _preLoadingPage = new DesignConsolidationResultAnalysisTabPage();
		///<summary>배수재 간격 위젯 페이지</summary>
		DesignConsolidationResultAnalysisTabPage _drainCTCPage = new DesignConsolidationResultAnalysisTabPage();

		public DesignConsolidationResultAnalsysPage()
		{
			InitializeComponent();

			// Replace the designer's fixed text with strings for the current language.
			ApplyLanguage();

			InitHandler();

			// Read at once, so that OK stores what was stored even if the page was never shown.
			LoadData();
		}

		~DesignConsolidationResultAnalsysPage()
		{
			FreeHandler();
		}

		private void ApplyLanguage()
		{
			this.chkAnalysisCase.Text = TM._LS("IDS_DGN_SETTLE_ANALCASE");
			this.tabPagePreLoading.Text = TM._LS("IDS_DGN_PRELOADING");
			this.tabPageDrainCTC.Text = TM._LS("IDS_DRAINCTC2");
		}

		///<summary>위젯 생성</summary>
		public void InitCtrls()
		{
			// Fill docking makes each sub-page take the whole tab area once it is added.
			_preLoadingPage.Dock = DockStyle.Fill;
			_drainCTCPage.Dock = DockStyle.Fill;

			this.tabPagePreLoading.Controls.Add(_preLoadingPage);
			this.tabPageDrainCTC.Controls.Add(_drainCTCPage);
		}

		///<summary>분석 케이스 목록과 저장된 옵션 표시</summary>
		private void LoadData()
		{
			DBAdapter pApp = DBAdapter.GetDocPoint();
			if (pApp.isConnectDB() == false) return;

			uint[] acasKeys;
			T_ACAS_CS acas = new T_ACAS_CS();
			cmbAnalysisCase.ResetItem();
			for (int i = 0, n = pApp.stagAdapter.GetAcasKeyList(out acasKeys); i < n; i++)
			{
				if (pApp.stagAdapter.GetAcas(acasKeys[i], acas)) cmbAnalysisCase.AddItem(acasKeys[i], acas.strName);
			}

			T_CAOP_CS data = new T_CAOP_CS();
			if (pApp.dgnAdapter.GetCaop(data) == false) return;
			chkAnalysisCase.Checked = data.bBaseAcas;
			cmbAnalysisCase.SetCurrentSelByKey(data.BaseAcasK);
			_preLoadingPage.CurData = data.Preloading;
			_drainCTCPage.CurData = data.DrainCTC;
		}

		//핸들 생성/해제 관련

		private void InitHandler()
		{
			this.Load += new EventHandler(OnLoadForm);
		}

		private void FreeHandler()
		{
			this.Load -= new EventHandler(OnLoadForm);
		}

		///<summary>옵저버 등록</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			// Language changes reach LangUpdate only while the handle exists.
			TM.INSTANCE.LangAttach(this);
			base.OnHandleCreated(e);
		}

		///<summary>옵저버 해제</summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			TM.INSTANCE.LangDetach(this);
			base.OnHandleDestroyed(e);
		}

		//이벤트 핸들러

		///<summary>폼 로드 이벤트</summary>
		public void OnLoadForm(object sender, EventArgs e)
		{
			InitCtrls();
		}

		//해석 전처리 메소드

		public bool OnOK()
		{
			DBAdapter pApp = DBAdapter.GetDocPoint();
			// With no database connection nothing is saved and false is returned.
			if (pApp.isConnectDB() == false) return false;

			T_CAOP_CS data = new T_CAOP_CS();

			// The check lists shown on the tab pages go into their data before it is stored.
			_preLoadingPage.Dlg2Data();
			_drainCTCPage.Dlg2Data();
			data.bBaseAcas = chkAnalysisCase.Checked;//공용중 해석케이스 기본적용 여부
			data.BaseAcasK = this.cmbAnalysisCase.GetCurSelKey();//공용중 해석케이스 기본적용 키
			data.Preloading = _preLoadingPage.CurData;//프리로딩 데이터
			data.DrainCTC = _drainCTCPage.CurData;//배수재 간격 데이터

			// The result of AddCaop is passed back as the result of OK.
			return pApp.dgnAdapter.AddCaop(data);
		}

		#region ObserverLanguage 멤버

		///<summary>위젯, UI 변경</summary>
		public void LangUpdate()
		{
			ApplyLanguage();
		}

		#endregion
	}
}
