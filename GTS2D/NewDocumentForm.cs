/*
 * Shows a modal list of analysis modules and returns the module and sub-module of the chosen row.
 * Choices holds the pairs, and the list shows ModuleName of each pair in the same order, so a list
 * index is also a row index of Choices.
 */
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace GTS2D
{
    /// <summary>File New: the analysis module (D_PGM_MODULE_TYPE, and the FLIP or LIQCA sub-module) of the new document.</summary>
    public class NewDocumentForm : Form
    {
        /// <summary>
        /// The module of row 0, the row the list preselects. Program.Start uses it with sub-module
        /// 0 when no document path is given.
        /// </summary>
        public const uint DefaultModule = (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD;

        /// <summary>Module and sub-module of each choice, in the order the list shows them.</summary>
        private static readonly uint[,] Choices =
        {
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LD_LD, 0 },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_CS_LD, 0 },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_EXCAVATION, 0 },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_CONSTRUCTION, 0 },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_BUILD, 0 },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC, 0 },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, (uint)D_PRODUCT_MOVING._FLIP },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC, (uint)D_PRODUCT_MOVING._LIQCA },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LFK, 0 },
            { (uint)D_PGM_MODULE_TYPE._PGM_TYPE_LFD, 0 },
        };

        private readonly ListBox _modules = new ListBox();

        public NewDocumentForm()
        {
            Text = TM._LS("IDS_NEW");
            ClientSize = new Size(280, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            _modules.Dock = DockStyle.Fill;
            for (int i = 0; i < Choices.GetLength(0); i++)
            {
                _modules.Items.Add(FormMain.ModuleName(Choices[i, 0], Choices[i, 1]));
            }
            // Preselecting row 0 gives Module and SubModule a valid row to read from the start.
            _modules.SelectedIndex = 0;
            // A double click accepts the row just as OK does; setting DialogResult closes the
            // modal dialog.
            _modules.DoubleClick += (s, e) => DialogResult = DialogResult.OK;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button cancel = new Button { Text = TM._LS("IDS_CANCEL"), DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = TM._LS("IDS_OK"), DialogResult = DialogResult.OK };
            // With right-to-left flow, Cancel is placed at the right edge and OK to its left.
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_modules);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public uint Module
        {
            get { return Choices[_modules.SelectedIndex, 0]; }
        }

        public uint SubModule
        {
            // Sub-module is 0 for every row except the two nonlinear dynamic rows, which differ
            // only here.
            get { return Choices[_modules.SelectedIndex, 1]; }
        }

        public static bool Choose(IWin32Window owner, out uint module, out uint subModule)
        {
            using (NewDocumentForm form = new NewDocumentForm())
            {
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so its
                // list can still be read here. The out values are set even on Cancel; only the
                // return value tells the caller whether to use them.
                bool ok = form.ShowDialog(owner) == DialogResult.OK;
                module = form.Module;
                subModule = form.SubModule;
                return ok;
            }
        }
    }
}
