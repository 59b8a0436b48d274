/*
 * Shows a double UnitValue in a TextBox with a chosen number of decimal places, keeps UnitValue in
 * step with typed text, and reconverts it when a unit-system change is broadcast. Code writes its
 * own text through GetValueString, shielded by _IsDataChanging so that TextChanged does not
 * reparse it, though SetValue raises that shield only when original-value display is on. While its
 * window handle exists the control is connected to NotifyCtrl, and notifyUpdate runs UpdateText,
 * which converts UnitValue for UnitType through the DB adapter and rewrites the text. With
 * ShowOriginalValue on, entering shows the raw value and leaving reformats it.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp.Resources;
using System.ComponentModel;

namespace GTS2D_adp
{
    /// <summary>
    /// Unit을 지원하는 텍스트폼
    /// </summary>
    public class UnitText : System.Windows.Forms.TextBox, DBUpdateConnector
    {
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Unit category passed to the conversion; _NONE skips conversion in UpdateText and
        /// notifyUpdate.
        /// </summary>
        private int _unitType;
        public int UnitType
        {
            set
            {
                _unitType = value;
            }
            get
            {
                return _unitType;
            }
        }

        /// <summary>
        /// Number behind the text; typed text, SetValue and unit conversion all write it, and
        /// unparsable text resets it to 0.
        /// </summary>
        private double _unitValue;
        public double UnitValue
        {
            set
            {
                _unitValue = value;
            }
            get
            {
                return _unitValue;
            }
        }

        private bool _isDouble = true;
        public bool valueTypeDouble
        {
            set
            {
                _isDouble = value;
            }
            get
            {
                return _isDouble;
            }
        }

        /// <summary>
        /// When false, doubles are shown with default formatting instead of fixed decimals.
        /// </summary>
        private bool _isTransValue = true;
        public bool TransValue
        {
            set
            {
                _isTransValue = value;
            }
            get
            {
                return _isTransValue;
            }
        }


        /// <summary>
        /// Decimal places used by GetValueString; 3 unless changed.
        /// </summary>
        private uint _pointOffset = 3;

        public UnitText()
        {
            // 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.

            InitializeComponent();
        }

        public UnitText(System.ComponentModel.IContainer container)
        {
            // Adding this control to the container lets the container dispose it.
            container.Add(this);

            InitializeComponent();
        }

        ~UnitText()
        {
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드 
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TextChanged += new EventHandler(this.OnTextChanged);
        }
        #endregion

        /// <summary>
        /// Set while code writes Text, so OnTextChanged leaves UnitValue alone.
        /// </summary>
        private bool _IsDataChanging = false;

        private bool _IsShowOriginalValue = false;

        /// <summary>
        /// Enter, Leave 이벤트 트리거를 On/Off 한다.
        /// </summary>
        public void ShowOriginalValue(bool OnOff)
        {
            _IsShowOriginalValue = OnOff;

            if (_IsShowOriginalValue)
            {
                // Each true call adds another pair of handlers, and each false call removes one
                // pair.
                this.Enter += new EventHandler(UnitText_Enter);
                this.Leave += new EventHandler(UnitText_Leave);
            }
            else
            {
                this.Enter -= new EventHandler(UnitText_Enter);
                this.Leave -= new EventHandler(UnitText_Leave);
            }
        }

        /// <summary>
        /// 유닛텍스트의 스타일을 설정한다.
        /// </summary>
        /// <param name="nOffset">소숫점 자리</param>
        /// <param name="isDouble">실수 설정</param>
        /// <param name="useEvent">포커싱 시 값 변경 설정</param>
        public void SetStyle(uint nOffset, bool isDouble, bool useEvent)
        {
            _pointOffset = nOffset;
            valueTypeDouble = isDouble;

            ShowOriginalValue(useEvent);
        }

        /// <summary>
        /// 소수점 자리수를 설정한다.
        /// </summary>
        /// <param name="nOffset">소수점자리</param>
        public void SetPointOffset(uint nOffset)
        {
            _pointOffset = nOffset;
        }

        /// <summary>
        /// 유니트타입을 설정한다.
        /// </summary>
        /// <param name="nUnitType">유니트타입</param>
        public void SetUnitType(int nUnitType)
        {
            this.UnitType = nUnitType;
            // Changing the unit type at once converts UnitValue and rewrites the text through
            // UpdateText.
            UpdateText();
        }

        /// <summary>
        /// 실수타입을 설정한다.
        /// </summary>
        /// <param name="isDouble">실수값여부</param>
        public void SetValueType(bool isDouble)
        {
            valueTypeDouble = isDouble;
            // Text is set without the _IsDataChanging shield, so the formatted text is parsed back
            // into UnitValue; in integer mode 2.9 becomes 2.
            this.Text = GetValueString();
        }

        /// <summary>
        /// 유니트텍스트에서 반환되는 값을 반환하는 메소드이다. -_-;;
        /// </summary>
        /// <returns>유니트 텍스트 값</returns>
        public double GetValue()
        {
            return UnitValue;
        }

        /// <summary>
        /// 값이 Double타입 유효한지 검사한다.
        /// </summary>
        /// <param name="strErrorMessage">잘못된 값일 경우 출력할 메세지</param>
        public bool CheckValue(string strErrorMessage)
        {
            double dValue = 0;
            if (!double.TryParse(this.Text, out dValue))
            {
                // An empty message gives the generic text; any other string, null included, is
                // formatted into the detailed message.
                if (strErrorMessage == string.Empty)
                {
                    MessageBox.Show(TM._LS("IDS_ADP_UNITTEXT_ERROR_TEXT"), DBAdapter.GetProductName());
                }
                else
                {
                    MessageBox.Show(String.Format(TM._LS("IDS_ADP_UNITTEXT_ERROR_TEXT_"), strErrorMessage), DBAdapter.GetProductName());
                }

                return false;
            }
            return true;
        }

        /// <summary>
        /// 유니트값을 텍스트용으로 반환한다.
        /// </summary>
        /// <returns>포맷팅된 결과</returns>
        public string GetValueString()
        {
            string result = string.Empty;
            double Abs_value = Math.Abs(UnitValue);


            // Integer mode truncates toward zero: 2.9 shows 2 and -2.9 shows -2.
            if (valueTypeDouble == false)
            {
                int nVal = (int)UnitValue;
                result = string.Format("{0}", nVal);

                return result;
            }

            if (_isTransValue && valueTypeDouble)
            {
                string sFormat = "{0:";
                // Threshold of 10^-offset; with offset 3 it is 0.001.
                double dStandard = 1.0 / Math.Pow((double)10, _pointOffset);

                // Nonzero values below the threshold would show only zeros in fixed format, so
                // they use exponent form: 0.0004 with offset 3 gives 4.000E-004, while 12.3456
                // gives 12.346 and 0 gives 0.000.
                if (Abs_value > 0 && Abs_value < dStandard == true)
                {
                    sFormat = sFormat + string.Format("E{0}", _pointOffset);
                    sFormat = sFormat + "}";

                    result = string.Format(sFormat, UnitValue);
                }
                else
                {
                    sFormat = sFormat + string.Format("F{0}", _pointOffset);
                    sFormat = sFormat + "}";

                    result = string.Format(sFormat, UnitValue);
                }
            }
            else
            {
                result = string.Format("{0}", UnitValue);
            }

            return result;
        }

        /// <summary>
        /// 유니트텍스트의 Value 프로퍼티를 변경한다.
        /// </summary>
        /// <param name="strVal">입력문자열</param>
        public void SetValue(string strVal)
        {
            double dValue = 0.0;
            // Unparsable input stores 0.
            if (Double.TryParse(strVal, out dValue))
            {
                UnitValue = dValue;
            }else{
                UnitValue = 0;
            }

            // The shield is raised only in original-value mode; otherwise TextChanged reparses the
            // formatted text, so SetValue(12.3456) with offset 3 leaves UnitValue at 12.346.
            if (this._IsShowOriginalValue) this._IsDataChanging = true;

            this.Text = GetValueString();

            if (this._IsShowOriginalValue) this._IsDataChanging = false;
        }

        /// <summary>
        /// 유니트텍스트의 Value 프로퍼티를 변경한다.
        /// </summary>
        /// <param name="dVal">입력실수값</param>
        public void SetValue(double dVal)
        {
            UnitValue = dVal;

            if (this._IsShowOriginalValue) this._IsDataChanging = true;

            this.Text = GetValueString();

            if (this._IsShowOriginalValue) this._IsDataChanging = false;
        }

        /// <summary>
        /// 유닛을 변경하면 텍스트도 갱신된다.
        /// </summary>
        private void UpdateText()
        {
            // Nothing changes while no database is connected.
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (pDoc.isConnectDB() == false) return;

            //이전에 저장된 유닛텍스트값을 갱신한다.
            double dValue = 0.0;
            double Temp_Converted_Value;
            // The text is parsed only as a gate; the value converted is UnitValue.
            if (Double.TryParse(this.Text, out dValue))
            {
                //유니트타입이 _NONE일때는다른단위계로의 변환이 없다. 텍스트 박스와 관련있음
                if (this.UnitType == gdbAdapter.D_UNITSYS._NONE)
                {
                    Temp_Converted_Value = UnitValue;
                }
                else
                {
                    Temp_Converted_Value = pDoc.mainAdapter.ConvertUnitDataPrevious(this.UnitType, UnitValue);
                    this.UnitValue = Temp_Converted_Value;
                }

                SetValue(Temp_Converted_Value);
            }

            // Forces an immediate repaint of the rewritten text.
            this.Update();
        }

        #region DBUpdateConnector 멤버
        /// <summary>
        /// 단위계 갱신이 있을 경우 단위계 타입에 따라서 텍스트를 다시 변경한다.
        /// </summary>
        /// <param name="lHint"></param>
        /// <param name="nDBID"></param>
        /// <param name="nCMD"></param>
        /// <param name="bDirectDrawLabel"></param>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only unit-system updates are handled here.
            if (lHint != gdbAdapter.D_UPDATE._UNIT) return;
            if (this.UnitType == gdbAdapter.D_UNITSYS._NONE) return;    //유니트타입이 _NONE일때는 other unit로의 변환이 없다. 텍스트를 그대로 유지시킴

            // Shields the rewritten text from being parsed back by OnTextChanged.
            _IsDataChanging = true;
            UpdateText();
            _IsDataChanging = false;
        }

        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registration follows the handle's lifetime, so a recreated handle registers again
            // and a destroyed one stops receiving updates.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        public void OnTextChanged(object sender, EventArgs e)
        {
            // Writes made by code are skipped; user edits update UnitValue, with 0 for text that
            // does not parse.
            if (_IsDataChanging == true) return;

            double dValue = 0;
            if (Double.TryParse(Text, out dValue))
            {
                UnitValue = dValue;
            }else
            {
                UnitValue = 0;
            }
        }

        /// <summary>
        /// 텍스트 포커싱을 받았을 경우 입력된 단위계를 기본 단위계로 변화하여 보여준다.
        /// </summary>
        private void UnitText_Enter(object sender, EventArgs e)
        {
            _IsDataChanging = true;

            // While focused, the value is shown at full precision without formatting, and the
            // shield keeps it from being reparsed.
            Text = UnitValue.ToString();

            _IsDataChanging = false;
        }

        private void UnitText_Leave(object sender, EventArgs e)
        {
            double dValue = 0;
            if (Double.TryParse(Text, out dValue))
            {
                // Parsable text is stored and reformatted; otherwise UnitValue becomes 0 and the
                // text stays as typed.
                SetValue(dValue);
            }else{
                UnitValue = 0;
            }
        }
    }
}
