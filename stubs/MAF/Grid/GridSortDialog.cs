// Stand-in for the maker's grid framework: the sort dialog of the grid managers. Up to three
// columns, each ascending or descending.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MAF.UI.Forms.Grid
{
    internal class GridSortDialog : Form
    {
        private readonly ComboBox[] _columns = new ComboBox[3];
        private readonly CheckBox[] _descending = new CheckBox[3];
        private readonly List<KeyValuePair<int, string>> _choices;

        public GridSortDialog(List<KeyValuePair<int, string>> columns, List<int[]> order)
        {
            _choices = columns;
            Text = "Sort";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(330, 150);
            for (int i = 0; i < 3; i++)
            {
                Label label = new Label { Text = (i == 0 ? "Sort by" : "Then by"), Location = new Point(10, 14 + i * 32), AutoSize = true };
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 10 + i * 32), Width = 150 };
                combo.Items.Add("");
                foreach (KeyValuePair<int, string> c in columns)
                    combo.Items.Add(c.Value);
                combo.SelectedIndex = 0;
                if (i < order.Count)
                {
                    int at = columns.FindIndex(c => c.Key == order[i][0]);
                    if (at >= 0)
                        combo.SelectedIndex = at + 1;
                }
                CheckBox desc = new CheckBox { Text = "Descending", Location = new Point(230, 10 + i * 32), AutoSize = true };
                desc.Checked = i < order.Count && order[i].Length > 1 && order[i][1] != 0;
                _columns[i] = combo;
                _descending[i] = desc;
                Controls.Add(label);
                Controls.Add(combo);
                Controls.Add(desc);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(160, 112) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(245, 112) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The chosen keys: {column, 0 ascending / 1 descending}.</summary>
        public List<int[]> SortOrder
        {
            get
            {
                List<int[]> order = new List<int[]>();
                for (int i = 0; i < 3; i++)
                {
                    int at = _columns[i].SelectedIndex - 1;
                    if (at >= 0)
                        order.Add(new[] { _choices[at].Key, _descending[i].Checked ? 1 : 0 });
                }
                return order;
            }
        }
    }
}
