using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MAF;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_dgn
{
	///<summary>입력 화면</summary>
	public partial class DesignBeamRebarPage : System.Windows.Forms.UserControl, GTS2D_adp.DBUpdateConnector
	{
		///<summary>철근 타입 플래그(개별, 갯수)</summary>
		public bool _bNum = false;			//개별(false), 갯수(true)

		///<summary>b1</summary>
		public List<Double> _dDt = new List<Double>();				//b1
		///<summary>b2</summary>
		public List<Double> _dDb = new List<Double>();				//b2
		///<summary>top bar 철근수</summary>
		public List<Double> _dTopBarNum = new List<Double>();		//top bar 철근수
		///<summary>bot bar 철근수</summary>
		public List<Double> _dBotBarNum = new List<Double>();		//bot bar 철근수
		///<summary>top bar 철근간격</summary>
		public List<Double> _dTopBarCTC = new List<Double>();		//top bar 철근간격
		///<summary>bot bar 철근간격</summary>
		public List<Double> _dBotBarCTC = new List<Double>();		//bot bar 철근간격
		///<summary>top 철근사양 1</summary>
		public List<String> _strTopBarNa1 = new List<String>();	//top 철근사양 1
		///<summary>top 철근사양 2</summary>
		public List<String> _strTopBarNa2 = new List<String>();	//top 철근사양 2
		///<summary>bot 철근사양 1</summary>
		public List<String> _strBotBarNa1 = new List<String>();	//bot 철근사양 1
		///<summary>bot 철근사양 2</summary>
		public List<String> _strBotBarNa2 = new List<String>();	//bot 철근사양 2
		
		public DesignBeamRebarPage()
		{
			InitializeComponent();
		}
		
		~DesignBeamRebarPage()
		{
		}

		//업데이터 동기화 작업

		///<summary>알림 공지</summary>
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only unit-system changes are handled here; every other hint is ignored.
			if (lHint == D_UPDATE._UNIT)
			{
				UpdateRebarUnitData();
			}
		}

		//DB 데이터 변환함수

		///<summary>입력 화면 위젯 리스트 초기화</summary>
		public void InitRebarData()
		{
			// Count mode is the default until SetRebarData copies the stored flag.
			_bNum = true;			//철근배근 개별(false), 갯수(true)

			_dDt.Clear();
			_dDb.Clear();
			_dTopBarNum.Clear();
			_dBotBarNum.Clear();
			_dTopBarCTC.Clear();
			_dBotBarCTC.Clear();
			_strTopBarNa1.Clear();
			_strTopBarNa2.Clear();
			_strBotBarNa1.Clear();
			_strBotBarNa2.Clear();
		}

		///<summary>DB에서 전달받은 해석 데이터 이용하여 구조물 단면 입력화면 설정</summary>
		public void SetRebarData(T_DTNL_CS DtnlD)
		{
			InitRebarData();

			_bNum = DtnlD.bNum;							//철근배근 개별(false), 갯수(true)

			// Exactly five entries are copied, so every array in DtnlD must hold at least five,
			// and each list ends up with five items.
			for (int i = 0; i < 5; i++)
			{
				_dDt.Add(DtnlD.dDt[i]);							//b1
				_dDb.Add(DtnlD.dDb[i]);							//b2
				_dTopBarNum.Add(DtnlD.dTopBarNum[i]);			//top bar 철근수
				_dBotBarNum.Add(DtnlD.dBotBarNum[i]);			//bot bar 철근수
				_dTopBarCTC.Add(DtnlD.dTopBarCTC[i]);			//top bar 철근간격
				_dBotBarCTC.Add(DtnlD.dBotBarCTC[i]);			//bot bar 철근간격
				_strTopBarNa1.Add(DtnlD.strTopBarNa1[i]);		//top 철근사양 1
				_strTopBarNa2.Add(DtnlD.strTopBarNa2[i]);		//top 철근사양 2
				_strBotBarNa1.Add(DtnlD.strBotBarNa1[i]);		//bot 철근사양 1
				_strBotBarNa2.Add(DtnlD.strBotBarNa2[i]);		//bot 철근사양 2
			}

			// Redraw the grid from the freshly filled lists.
			designBeamRebarGrid.UpdateRebarData();			//그리드 갱신
		}

		///<summary>위젯에서 해석케이스 리스트에 저장</summary>
		public void SaveRebarData(ref T_DTNL_CS DtnlD)
		{
			// Pull the grid's edits into the lists first, or the stored data would miss the latest
			// input.
			designBeamRebarGrid.SaveRebarData();

			DtnlD.bNum = _bNum;							//철근배근 개별(false), 갯수(true)

			// All five slots are always written; a list shorter than five leaves the remaining
			// slots as 0 or an empty string.
			for (int i = 0, n = 5; i < n; i++)
			{
				DtnlD.dDt[i] = i < _dDt.Count ? _dDt[i] : 0;							//b1
				DtnlD.dDb[i] = i < _dDt.Count ? _dDb[i] : 0;							//b2
				DtnlD.dTopBarNum[i] = i < _dTopBarNum.Count ? _dTopBarNum[i] : 0;		//top bar 철근수
				DtnlD.dBotBarNum[i] = i < _dBotBarNum.Count ? _dBotBarNum[i] : 0;		//bot bar 철근수
				DtnlD.dTopBarCTC[i] = i < _dTopBarCTC.Count ? _dTopBarCTC[i] : 0;		//top bar 철근간격
				DtnlD.dBotBarCTC[i] = i < _dBotBarCTC.Count ? _dBotBarCTC[i] : 0;		//bot bar 철근간격
				DtnlD.strTopBarNa1[i] = i < _strTopBarNa1.Count ? _strTopBarNa1[i] : "";	//top 철근사양 1
				DtnlD.strTopBarNa2[i] = i < _strTopBarNa2.Count ? _strTopBarNa2[i] : "";	//top 철근사양 2
				DtnlD.strBotBarNa1[i] = i < _strBotBarNa1.Count ? _strBotBarNa1[i] : "";	//bot 철근사양 1
				DtnlD.strBotBarNa2[i] = i < _strBotBarNa2.Count ? _strBotBarNa2[i] : "";	//bot 철근사양 2
			}
		}

		///<summary>옵저버 등록</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Unit notifications reach this page only while its window handle exists.
			NotifyCtrl.connect(this);
		}

		///<summary>옵저버 해제</summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);
		}

		private void OnLoadForm(object sender, EventArgs e)
		{
			designBeamRebarGrid.InitGrid(this);
		}

		//내부 메소드

		///<summary>갱신</summary>
		private void UpdateRebarUnitData()
		{
			DBAdapter pApp = DBAdapter.GetDocPoint();
			// Without a database connection nothing is converted and the values stay in the
			// previous unit.
			if (pApp.isConnectDB() == false)
				return;

			// Grid edits are copied into the lists before converting, so unsaved input is
			// converted as well.
			designBeamRebarGrid.SaveRebarData();

			int i = 0;
			for (i = 0; i < _dDt.Count; i++)
			{
				// Only lengths (b1, b2 and the bar spacings) are converted; bar counts and specs
				// carry no unit.
				_dDt[i] = pApp.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, _dDt[i]);
			}

			for (i = 0; i < _dDb.Count; i++)
			{
				_dDb[i] = pApp.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, _dDb[i]);
			}

			for (i = 0; i < _dTopBarCTC.Count; i++)
			{
				_dTopBarCTC[i] = pApp.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, _dTopBarCTC[i]);
			}

			for (i = 0; i < _dBotBarCTC.Count; i++)
			{
				_dBotBarCTC[i] = pApp.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, _dBotBarCTC[i]);
			}

			// Show the converted values in the grid.
			designBeamRebarGrid.UpdateRebarData();
		}
	}
}
