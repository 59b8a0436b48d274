/*
 * An MEditUnit-based control that adds a position-type setting, which defaults to _NONE, and owns
 * a designer component container that it releases on disposal.
 */
using System.Windows.Forms;
using CDataTools;
using CMgTools.Managers;
using CMgTools.UIs;
using CMgTools.Libs;
using MLib;
using System.ComponentModel;

namespace GTS2D_adp
{
    /// <summary>
    /// 위치 입력 컨트롤
    /// </summary>
    public class PositionEdit : MEditUnit
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stays _NONE until a caller assigns PosType.
        /// </summary>
        private MPositionType _posType = MPositionType._NONE;
        public MPositionType PosType
        {
            set
            {
                _posType = value;
            }
            get
            {
                return _posType;
            }
        }
        /// <summary>
        /// 재정의된 폼의 정리 코드입니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when called with disposing
            // false.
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
        }
        #endregion

        public PositionEdit()
        {
            // Creates the container that Dispose later releases.
            InitializeComponent();
        }

        public void DoAction()
        {
            switch (PosType)
            {
                case MPositionType._NONE:
                    break;
                case MPositionType._CREATE_NODE:
                    break;
                case MPositionType._CREATE_3P_ELEMENT:
                    break;
            }
        }
    }
}
