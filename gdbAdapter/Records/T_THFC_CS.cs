/*
 * Holds a time-history function as matching time and value lists plus scaling settings, and
 * Initialize restores all nine fields to their initializer defaults.
 */
using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Time-history function: aValue at aTime; nThlcDataType is D_THLCSELECT.</summary>
    public class T_THFC_CS
    {
        public string strName = "";
        public string strDesc = "";
        public int nThlcDataType;
        public int nScaleMethod;
        public double dScaleFactor = 1.0;
        public double dMaxValue;
        public double dGravity = 9.80665;
        public List<double> aTime = new List<double>();
        public List<double> aValue = new List<double>();

        public void Initialize()
        {
            strName = "";
            strDesc = "";
            nThlcDataType = 0;
            nScaleMethod = 0;
            dScaleFactor = 1.0;
            dMaxValue = 0;
            dGravity = 9.80665;
            // Fresh lists replace the old ones, so a list a caller still holds keeps its samples.
            aTime = new List<double>();
            aValue = new List<double>();
        }
    }
}
