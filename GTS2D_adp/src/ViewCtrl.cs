namespace GTS2D_adp
{
	/// <summary>
	/// <B>기능</B> : 도면의 원하는 위치에서 마우스 클릭 이벤트가 있을 경우 마우스 클릭 위치의 도면 좌표를
	///			얻기 위함.
	///	
	/// <B>구현</B> : 1) 포인터를 설정하여 도면갱신 함수에서 포인터 사용 유무에 따라 
	///					도면 좌표 값을 얻는다.
	///				2) 도면의 좌표 값은 before와 after인 경우에만 eyeon이 좌표 값처럼 의미.
	///				3) 포인터와 도면좌표는 delgate형식으로 정의.
	///				4) 그외 그 도면 좌표 값을 받아 수행하는 Event 처리는 Connector에서 알아서..
	/// </summary>
	public class ViewCtrl
	{
		//DeleGate형식 정의
		public delegate void DelegateGetPoints(double[] aValueType);
		public delegate void DelegateCadModeEnded();
        public delegate void GetFSTRTngtRadius(double dRadius);
		
		private DelegateGetPoints getPoints;
		/// <summary>
		/// Single handler slot; assigning replaces the previous receiver of clicked drawing
		/// coordinates.
		/// </summary>
		public DelegateGetPoints GetPoints
		{
			get
			{
				return getPoints;
			} set
			{
				getPoints = value;
			}
		}
        
        /// <summary>
        /// Same null guard as SendPoints: the radius is dropped when GetRadius has no handler.
        /// </summary>
        public void SendRadius(double aValueType)
        {
            if (getFSTRRad == null)
            {
                return;
            }
            getFSTRRad(aValueType);
        }

        private GetFSTRTngtRadius getFSTRRad;
        public GetFSTRTngtRadius GetRadius
        {
            get
            {
                return getFSTRRad;
            }
            set
            {
                getFSTRRad = value;
            }
        }  
		/// <summary>
		/// Does nothing while no handler is set, so clicks made before a receiver registers are
		/// dropped.
		/// </summary>
		public void SendPoints(double[] aValueType)
		{
			if(getPoints == null){
				return;
			}
			getPoints(aValueType);
		}

		/// <summary>
		/// FOUNDATION에서 사용한 ViewCtrl을 설정.
		/// </summary>
        private ViewCtrl()
		{
		}

		/// <summary>
		/// ViewCtrl 에 대한 자신의 Object를 설정.
		/// </summary>
		private static ViewCtrl instance;

		/// <summary>
		/// ViewCtrl Object를 증가.
		/// </summary>
		public static ViewCtrl Instance
		{
			// Created on first access and kept for the life of the process; the private
			// constructor forces all use through here.
			get
			{
				if(instance == null){
					instance = new ViewCtrl();
				}
				return instance;
			}
		}

		/// <summary>
		/// Class 내부에서 Instance를 쓰기위하여 사용.
		/// </summary>
		/// <returns></returns>
		public static ViewCtrl GetInstance()
		{
			return ViewCtrl.Instance;
		}
		
		/// <summary>
		/// FOUNDATION에 사용되는 ViewCtrl delegate.
		/// </summary>
		private DelegateCadModeEnded cadModeEnded;

		/// <summary>
		/// FOUNDATION에 사용되는 ViewCtrl delegate를 설정(get/set)
		/// </summary>
		public DelegateCadModeEnded CadModeEnded
		{
			get
			{
				return cadModeEnded;
			}
			set
			{
				cadModeEnded = value;
			}
		}

		/// <summary>
		/// FOUNDATION에 사용되는 ViewCtrl :ViewCtrl delegate 을 보냄.
		/// </summary>
		public void SendCadModeEnded()
		{
			if(cadModeEnded == null){
				return;
			}
			cadModeEnded();
		}
	}
}
