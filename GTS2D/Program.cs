using System;
using System.Windows.Forms;
using GTS2D_adp;

namespace GTS2D
{
    public static class Program
    {
        /// <summary>
        /// The start: the host sequence the parts expect, then the document named on the command
        /// line, or a new one of the first module.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain form = Start(args.Length > 0 ? args[0] : null);
            Application.Run(form);
        }

        /// <summary>Runs the host sequence and returns the main window with the document open.</summary>
        public static FormMain Start(string documentPath)
        {
            ProgramGlobal.InRunTime = true;
            DBAdapter.SetProductInfo();
            TM tm = TM.INSTANCE;
            CommonParam._font = TM.Font;
            CommonParam.SetCommonParam();
            FormMain form = new FormMain();
            DBAdapter.GetDocPoint().CtrlManager.SetAllControl(form, form.CommandLine, null, null, null, null, null);
            NotifyCtrl.TempControl = form;
            if (string.IsNullOrEmpty(documentPath))
            {
                form.NewDocument(NewDocumentForm.DefaultModule, 0);
            }
            else
            {
                form.OpenDocument(documentPath);
            }
            return form;
        }
    }
}
