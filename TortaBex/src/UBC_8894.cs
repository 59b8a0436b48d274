/*
 * A user control holding two radio-button groups, one for soil profile type and one for seismic
 * zone factor, built by InitializeComponent in the constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TortaBex
{
    public partial class UBC_8894 : UserControl
    {
        public UBC_8894()
        {
            InitializeComponent();
        }

        private void InitCtrls()
        {

        }

        private bool SetValue()
        {
            return true;
        }

        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            return true;
        }
    }
}
