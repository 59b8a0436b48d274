/*
 * A response spectrum load case record that refers to a spectrum function by SpfcK. Initialize
 * puts back each field's initializer default and creates new modal and mass damping objects.
 */
namespace gdbAdapter
{
    /// <summary>Response spectrum load case: spectrum function SpfcK in direction nDirection with damping.</summary>
    public class T_SPLC_CS
    {
        public string strName = "";
        public uint SpfcK;
        public int nDirection;
        public double dFactor = 1.0;
        public double dPeriodModFactor = 1.0;
        public int nInterpolateType;
        public bool bCorrectDamping;
        public int nDampingType;
        /// <summary>
        /// The default of 0.05 matches T_SPFC_CS.dDampingRatio.
        /// </summary>
        public double dDampAll = 0.05;
        public T_DAMP_MODAL_CS ModalDamping = new T_DAMP_MODAL_CS();
        public T_DAMP_MASS_CS MassDamping = new T_DAMP_MASS_CS();

        public void Initialize()
        {
            strName = "";
            SpfcK = 0;
            nDirection = 0;
            dFactor = 1.0;
            dPeriodModFactor = 1.0;
            nInterpolateType = 0;
            bCorrectDamping = false;
            nDampingType = 0;
            dDampAll = 0.05;
            // New objects rather than resets in place, so damping objects held elsewhere keep
            // their values.
            ModalDamping = new T_DAMP_MODAL_CS();
            MassDamping = new T_DAMP_MASS_CS();
        }
    }
}
