/*
 * Collects an earthquake record file path, name, description and two numeric factors in a dialog
 * laid out in code. Browse fills in the path and, when the name is blank, the name as well. OK
 * runs Apply, which checks the text and copies it into the public properties. The dialog closes
 * with DialogResult.OK only when Apply succeeds, so callers read the properties only after
 * ShowDialog returns OK.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex
{
    /// <summary>
    /// Picks an earthquake record file for the time-history function dialogs, with its name, description and the
    /// factors that CDynaAdapter.ReadTHEQData applies: SCALE multiplies the values; AMPLI, when above 0, is the
    /// peak absolute value the record is scaled to.
    /// </summary>
    public class EarthquakeForm : SFormBase
    {
        private TextBox txtFilePath, txtName, txtDesc, txtScale, txtAmpli;
        private Button btnBrowse, btnOK, btnCancel;

        public string FilePath { get; private set; } = string.Empty;
        public string EqName { get; private set; } = string.Empty;
        public string EqDesc { get; private set; } = string.Empty;
        public double SCALE { get; private set; } = 1.0;
        public double AMPLI { get; private set; }

        public EarthquakeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows start at y 10 and each AddRow adds 26, so the five rows sit at 10, 36, 62, 88 and
        /// 114, the buttons at 146, and the client height is 180.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            int y = 10;
            txtFilePath = AddRow("File", ref y, 220);
            btnBrowse = new Button { Text = "...", Location = new System.Drawing.Point(330, txtFilePath.Top - 1), Size = new System.Drawing.Size(30, 22) };
            btnBrowse.Click += OnClickBrowse;
            Controls.Add(btnBrowse);
            txtName = AddRow("Name", ref y, 250);
            txtDesc = AddRow("Description", ref y, 250);
            txtScale = AddRow("Scale factor", ref y, 100);
            txtScale.Text = "1";
            txtAmpli = AddRow("Max. amplitude (0: none)", ref y, 100);
            txtAmpli.Text = "0";
            btnOK = new Button { Text = "OK", Location = new System.Drawing.Point(200, y + 6), Size = new System.Drawing.Size(75, 23) };
            btnCancel = new Button { Text = "Cancel", Location = new System.Drawing.Point(285, y + 6), Size = new System.Drawing.Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += OnClickOK;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(372, y + 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "EarthquakeForm";
            Text = TM._LS("IDS_EARTHQUAKE");
            ResumeLayout(false);
        }

        private TextBox AddRow(string label, ref int y, int width)
        {
            Controls.Add(new Label { Text = label, AutoSize = true, Location = new System.Drawing.Point(8, y + 4) });
            var box = new TextBox { Location = new System.Drawing.Point(110, y), Size = new System.Drawing.Size(width, 20) };
            Controls.Add(box);
            y += 26;
            return box;
        }

        private void OnClickBrowse(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Earthquake Data (*.thd;*.txt)|*.thd;*.txt|All Files (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                txtFilePath.Text = dlg.FileName;
                // The name is taken from the file only when its box is empty, so a typed name
                // survives a new browse.
                if (txtName.Text.Length == 0) txtName.Text = Path.GetFileNameWithoutExtension(dlg.FileName);
            }
        }

        /// <summary>Takes the input; false (the dialog stays open) when the file is missing or a factor is not a number.</summary>
        public bool Apply()
        {
            double scale, ampli;
            // Both factors are parsed with the invariant culture, so "0.5" reads the same on every
            // locale; a negative amplitude is refused here.
            if (!File.Exists(txtFilePath.Text)
                || !double.TryParse(txtScale.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out scale)
                || !double.TryParse(txtAmpli.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out ampli) || ampli < 0)
                return false;
            FilePath = txtFilePath.Text;
            // A blank name falls back to the file name without its extension, e.g. "data\el.txt"
            // gives "el".
            EqName = txtName.Text.Length > 0 ? txtName.Text : Path.GetFileNameWithoutExtension(FilePath);
            EqDesc = txtDesc.Text;
            SCALE = scale;
            AMPLI = ampli;
            return true;
        }

        private void OnClickOK(object sender, EventArgs e)
        {
            if (!Apply())
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ADP_DBADAPTER_ERROR_FILE_"), txtFilePath.Text), DBAdapter.GetProductName());
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
