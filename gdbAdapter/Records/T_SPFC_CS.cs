/*
 * A response spectrum function record: paired period and value lists with scale, gravity and
 * damping settings. Initialize puts back the same defaults the field initializers give.
 */
using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Response spectrum function: Sa (or Sv, Sd) aValue at the periods aPeriod.</summary>
    public class T_SPFC_CS
    {
        public string strName = "";
        public string strDesc = "";
        /// <summary>0: normalized acceleration, 1: acceleration, 2: velocity, 3: displacement.</summary>
        public int nSpecFuncType;
        public int nScaleMethod;
        public double dScaleFactor = 1.0;
        public double dMaxValue;
        /// <summary>
        /// Standard gravity in metres per second squared.
        /// </summary>
        public double dGravity = 9.80665;
        /// <summary>
        /// A damping ratio of 0.05 is 5 percent of critical damping.
        /// </summary>
        public double dDampingRatio = 0.05;
        /// <summary>
        /// Kept in step with aValue: aValue[i] is the spectrum value at period aPeriod[i].
        /// </summary>
        public List<double> aPeriod = new List<double>();
        public List<double> aValue = new List<double>();

        public void Initialize()
        {
            strName = "";
            strDesc = "";
            nSpecFuncType = 0;
            nScaleMethod = 0;
            dScaleFactor = 1.0;
            dMaxValue = 0;
            dGravity = 9.80665;
            dDampingRatio = 0.05;
            // New lists rather than Clear, so lists taken from this record earlier keep their
            // data.
            aPeriod = new List<double>();
            aValue = new List<double>();
        }
    }
}
