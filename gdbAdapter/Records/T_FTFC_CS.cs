using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>FLIP/LIQCA seismic function: an earthquake record (nFuncType 0) or a sine wave (1).</summary>
    public class T_FTFC_CS
    {
        public string strName = "";
        public int nFuncType;
        public List<double> aTime = new List<double>();
        public List<double> aValue = new List<double>();
        /// <summary>0: scale by dScaleFactor, 1: scale to the peak dMaxValue.</summary>
        public int nScaleMethod;
        public double dScaleFactor = 1.0;
        public double dMaxValue;
        public double dSinA3;
        public double dSinF;
        public double dSinL;
        public double dSinPhi;
        public double dSinMinT;
        public double dSinMaxT;

        public void Initialize()
        {
            strName = "";
            nFuncType = 0;
            aTime = new List<double>();
            aValue = new List<double>();
            nScaleMethod = 0;
            dScaleFactor = 1.0;
            dMaxValue = 0;
            dSinA3 = dSinF = dSinL = dSinPhi = dSinMinT = dSinMaxT = 0;
        }
    }
}
