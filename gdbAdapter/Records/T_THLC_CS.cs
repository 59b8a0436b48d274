/*
 * Holds the settings of one time-history load case, and Initialize returns every field to the
 * value its initializer gives, including new modal and mass damping objects.
 */
namespace gdbAdapter
{
    /// <summary>Time-history load case: analysis type/method, time steps and damping.</summary>
    public class T_THLC_CS
    {
        public string strName = "";
        /// <summary>0: linear, 1: nonlinear.</summary>
        public int nAnalType;
        /// <summary>0: modal, 1: direct integration, 2: complex response.</summary>
        public int nAnalMethod;
        /// <summary>0: transient, 1: periodic.</summary>
        public int nTimeHistoryType;
        public double dEndTime = 1.0;
        public double dDelta = 0.01;
        public int nOutputStep = 1;
        public int nDampingType;
        public double dDampAll = 0.05;
        public T_DAMP_MODAL_CS ModalDamping = new T_DAMP_MODAL_CS();
        public T_DAMP_MASS_CS MassDamping = new T_DAMP_MASS_CS();

        public void Initialize()
        {
            strName = "";
            nAnalType = 0;
            nAnalMethod = 0;
            nTimeHistoryType = 0;
            dEndTime = 1.0;
            dDelta = 0.01;
            nOutputStep = 1;
            nDampingType = 0;
            dDampAll = 0.05;
            // New damping objects are created rather than reset, so damping objects still
            // referenced elsewhere keep their values.
            ModalDamping = new T_DAMP_MODAL_CS();
            MassDamping = new T_DAMP_MASS_CS();
        }
    }
}
