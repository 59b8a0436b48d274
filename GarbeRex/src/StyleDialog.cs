/*
 * Base of a column style dialog whose own grid is bound to a DataTable from GetDataTable, one line
 * per target column. Name and Type are read only, and Align and Format are combo boxes over enum
 * values. OnLoad loads the lines. Default rewrites the format of real-number lines. OK writes
 * width, alignment and format string into the target table's column styles between BeginApplyStyle
 * and EndApplyStyle, then closes. MakeFormat turns a line's format and places into a format
 * string; parseFormat reads one back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

namespace GarbeRex
{
    /// <summary>
    /// Column style dialog of a table: one line per column of the target table with its width,
    /// alignment and, for real numbers, the number format and decimal places. OK applies the lines
    /// to the target table's columns. Subclasses (PreStyleDialog, PostStyleDialog) give the lines
    /// and reach the target table.
    /// </summary>
    public abstract class StyleDialog : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// Column names of the lines table, used by GetDtDefault, LoadLines, SetDefault and
        /// ApplyStyle alike; a subclass's table must carry them.
        /// </summary>
        protected static readonly string ID_NAME = "Name";
        protected static readonly string ID_TYPE = "Type";
        protected static readonly string ID_WIDTH = "Width";
        protected static readonly string ID_ALIGN = "Align";
        protected static readonly string ID_FORMAT = "Format";
        protected static readonly string ID_PLACE = "Place";

        /// <summary>The dialog's own grid, one row per target column.</summary>
        protected GridPreManager _gridManager;

        private NORBEVIAGridPreComponent _grid;
        private Button _btnOK;
        private Button _btnCancel;
        private Button _btnDefault;
        /// <summary>
        /// Set by LoadLines; SetDefault and ApplyStyle read it, so they rely on OnLoad having run.
        /// </summary>
        private DataTable _dt;

        protected StyleDialog()
        {
            InitializeComponent();
            _gridManager = _grid.GridManager;
        }

        #region what subclasses give

        protected abstract int GetTargetColumnCount();

        /// <summary>The lines: a copy of GetDtDefault's columns with one row per target column.</summary>
        protected abstract DataTable GetDataTable();

        /// <summary>Line <paramref name="rowIndex"/> of the dialog's grid was loaded (e.g. hide it for a hidden column).</summary>
        protected abstract void InitializeRowStyle(int rowIndex);

        /// <summary>
        /// ApplyStyle skips a line for which this gives a negative index.
        /// </summary>
        protected abstract int ColNameToColIndex(string colName);

        protected abstract GridStyleInfo GetTargetTableColumnStyle(int colIndex);

        /// <summary>
        /// ApplyStyle changes the returned style object in place.
        /// </summary>
        protected abstract GridStyleInfo GetTargetTableColumnStyle(string colName);

        /// <summary>
        /// Its ColWidths are indexed by ColNameToColIndex.
        /// </summary>
        protected abstract GridModel GetTargetTableModel();

        /// <summary>Decimal places the Default button gives real numbers.</summary>
        protected abstract int GetDefaultPlace();

        /// <summary>
        /// ApplyStyle calls this before its loop and EndApplyStyle in a finally, so the end call
        /// runs even when a line throws.
        /// </summary>
        protected abstract void BeginApplyStyle();

        protected abstract void EndApplyStyle();

        #endregion

        /// <summary>The columns of the lines, no rows.</summary>
        protected DataTable GetDtDefault()
        {
            DataTable dt = new DataTable("Style");
            dt.Columns.Add(ID_NAME, typeof(string));
            dt.Columns.Add(ID_TYPE, typeof(string));
            dt.Columns.Add(ID_WIDTH, typeof(int));
            dt.Columns.Add(ID_ALIGN, typeof(GridHorizontalAlignment));
            dt.Columns.Add(ID_FORMAT, typeof(FormatName));
            dt.Columns.Add(ID_PLACE, typeof(int));
            // Name is the key, so a second line with the same column name is refused by the
            // DataTable.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[ID_NAME] };
            return dt;
        }

        /// <summary>
        /// Reads a number format: "F4" is Fixed with 4 places, "E3" Exponential with 3, anything else
        /// General; a format without a place count gives -1.
        /// </summary>
        protected static void parseFormat(string format, ref FormatName formatName, ref int place)
        {
            // Null or blank reads as General with -1 places.
            format = (format ?? string.Empty).Trim();
            formatName = FormatName.General;
            place = -1;
            if (format.Length == 0)
                return;
            char kind = char.ToUpperInvariant(format[0]);
            // "N" also reads as Fixed: "N2" gives Fixed 2, which MakeFormat writes back as "F2".
            if (kind == 'F' || kind == 'N')
                formatName = FormatName.Fixed;
            else if (kind == 'E')
                formatName = FormatName.Exponential;
            else
                return;
            int n;
            // NumberStyles.None takes digits only, so "E3" gives 3, while "F-1", "F 2" or a count
            // too large for int leave -1.
            if (format.Length > 1 && int.TryParse(format.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out n))
                place = n;
        }

        /// <summary>The format string of a number format and place count: Fixed 2 is "F2", Exponential 3 "E3", General "G".</summary>
        protected static string MakeFormat(FormatName formatName, int place)
        {
            // General ignores places.
            if (formatName == FormatName.General)
                return "G";
            // Any value other than Fixed becomes "E"; with -1 places the letter stands alone, as
            // "F".
            string kind = formatName == FormatName.Fixed ? "F" : "E";
            return place >= 0 ? kind + place.ToString(CultureInfo.InvariantCulture) : kind;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, once the form is set up, and fills the lines before the
            // dialog shows.
            LoadLines();
        }

        /// <summary>
        /// The base call comes first, then caption and buttons take their localized texts.
        /// </summary>
        protected override void ApplyLanguage()
        {
            base.ApplyLanguage();
            Text = GTS2D_adp.TM._LS("IDS_TB_STYLE");
            _btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            _btnCancel.Text = GTS2D_adp.TM._LS("IDS_CANCEL");
            _btnDefault.Text = GTS2D_adp.TM._LS("IDS_DEFAULT");
        }

        /// <summary>Fills the dialog's grid with the target table's columns.</summary>
        public void LoadLines()
        {
            _dt = GetDataTable();
            // Lines must match the target's columns, so the grid offers no new row.
            _gridManager.AllowAddNewRow(false);
            _gridManager.SetDataTable(_dt);
            GridModel model = _gridManager.GetGridModel();
            _gridManager.SetReadOnly(_gridManager.ColNameToColIndex(ID_NAME), true);
            _gridManager.SetReadOnly(_gridManager.ColNameToColIndex(ID_TYPE), true);
            model.ColWidths[_gridManager.ColNameToColIndex(ID_NAME)] = 140;
            // Each combo box lists every enum value shown by its name, built by EnumTable.
            DataTableHelper.SetStyleComboBoxDataTable(_gridManager.GetInternalColumnStyleInfo(ID_ALIGN), EnumTable(typeof(GridHorizontalAlignment)));
            DataTableHelper.SetStyleComboBoxDataTable(_gridManager.GetInternalColumnStyleInfo(ID_FORMAT), EnumTable(typeof(FormatName)));
            // Data rows are passed as 1 to GetDataRowCount.
            for (int r = 1; r <= _gridManager.GetDataRowCount(); r++)
                InitializeRowStyle(r);
        }

        private static DataTable EnumTable(Type enumType)
        {
            DataTable dt = DataTableHelper.GetValueDisplayDataTable(enumType, typeof(string));
            foreach (object v in Enum.GetValues(enumType))
                dt.Rows.Add(v, v.ToString());
            return dt;
        }

        /// <summary>Gives every real-number line the default format (Fixed, GetDefaultPlace places).</summary>
        public void SetDefault()
        {
            foreach (DataRow row in _dt.Rows)
            {
                // A line with no format is taken as a column that is not a real number and keeps
                // its values.
                if (row[ID_FORMAT] is DBNull)
                    continue;
                row[ID_FORMAT] = FormatName.Fixed;
                row[ID_PLACE] = GetDefaultPlace();
            }
            // Redraws the grid, since the changes went into the DataTable rather than through it.
            _gridManager.Refresh();
        }

        /// <summary>Applies every line to its column of the target table: width, alignment, number format.</summary>
        public void ApplyStyle()
        {
            // Commits a cell still being edited so its typed value is applied.
            _gridManager.SaveCurrentEditing();
            GridModel target = GetTargetTableModel();
            BeginApplyStyle();
            try
            {
                foreach (DataRow row in _dt.Rows)
                {
                    string name = (string)row[ID_NAME];
                    int colIndex = ColNameToColIndex(name);
                    if (colIndex < 0)
                        continue;
                    GridStyleInfo style = GetTargetTableColumnStyle(name);
                    if (!(row[ID_WIDTH] is DBNull))
                        target.ColWidths[colIndex] = Math.Max(0, (int)row[ID_WIDTH]);
                    if (!(row[ID_ALIGN] is DBNull))
                        style.HorizontalAlignment = (GridHorizontalAlignment)row[ID_ALIGN];
                    if (!(row[ID_FORMAT] is DBNull))
                        style.Format = MakeFormat((FormatName)row[ID_FORMAT], row[ID_PLACE] is DBNull ? -1 : (int)row[ID_PLACE]);
                }
            }
            finally
            {
                EndApplyStyle();
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            // If ApplyStyle throws, the dialog stays open with no result set.
            ApplyStyle();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // Closes without applying; the target table is left as it was.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            _grid = new NORBEVIAGridPreComponent();
            _btnOK = new Button();
            _btnCancel = new Button();
            _btnDefault = new Button();
            SuspendLayout();

            _grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _grid.Location = new Point(8, 8);
            _grid.Size = new Size(464, 250);
            _grid.Name = "gridStyle";

            _btnDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnDefault.Location = new Point(8, 266);
            _btnDefault.Size = new Size(80, 23);
            _btnDefault.Text = "Default";
            _btnDefault.Click += (s, e) => SetDefault();

            _btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnOK.Location = new Point(306, 266);
            _btnOK.Size = new Size(80, 23);
            _btnOK.Text = "OK";
            _btnOK.Click += OnOK;

            _btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.Location = new Point(392, 266);
            _btnCancel.Size = new Size(80, 23);
            _btnCancel.Text = "Cancel";
            _btnCancel.Click += OnCancel;

            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            ClientSize = new Size(480, 297);
            Controls.Add(_grid);
            Controls.Add(_btnDefault);
            Controls.Add(_btnOK);
            Controls.Add(_btnCancel);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Style";
            ResumeLayout(false);
        }
    }
}
