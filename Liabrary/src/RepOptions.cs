/*
 * Base report screen that builds its controls in code; derived reports add filters to Panel1 and
 * bind gridControl1. Clicking Show clears TitleRows and SumRowFieldNames, so they must be filled
 * again on every run. Before binding, SetGridLayoutFromXMLString(true) loads the saved title and
 * grouping. After binding, SetGrandTotalRow rebuilds the rows with sum rows into ShownTable,
 * rebinds, applies the saved columns and draws the titles. Preview and Excel both work from
 * ShownTable. Layouts are kept in one XML file, keyed by the form's Name and the style in
 * cboStyle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ClosedXML.Excel;

namespace Liabrary
{
    /// <summary>The report frame: filters in splitContainer1.Panel1, titles and gridControl1 in Panel2, the
    /// Show, Preview, Excel, Settings, Save Settings and Help buttons, and the layouts saved per style.</summary>
    public class RepOptions : BaseForm
    {
        protected SplitContainer splitContainer1;
        protected GridControl gridControl1;
        protected ZalverioButton btnShow, btnPreview, btnExcel, btnSettings, btnSaveSettings, btnHelp;
        protected ZalverioLabel zalverioLabel5;
        protected ComboBox cboStyle;
        protected CheckBox chkPrintAddress, chkPrintHeadLeft, chkSummary, chkEachPage, ChkCompStamp;
        protected Panel pnlTitle;

        /// <summary>
        /// Each entry names a column in [0] and a format in [2]; [1] is not read here.
        /// </summary>
        public List<string[]> SumRowFieldNames = new List<string[]>();
        public string SumRowGroupColorName = "LightBlue";
        /// <summary>
        /// Each entry holds text [0], font family [1], size [2], colour name [3] and an optional
        /// font style [5]; [4] is not read here.
        /// </summary>
        public List<string[]> TitleRows = new List<string[]>();
        public string RepTitleXML;
        /// <summary>The column whose groups of equal values get a sum row.</summary>
        public string GroupBy;
        /// <summary>The rows shown: the bound rows with the sum rows put in.</summary>
        public DataTable ShownTable { get; private set; }
        /// <summary>
        /// Rows are found by reference, so CellFormatting colours only the sum rows that
        /// SetGrandTotalRow made in its latest run.
        /// </summary>
        readonly HashSet<DataRow> sumRows = new HashSet<DataRow>();
        readonly ToolTip tips = new ToolTip();

        /// <summary>The file beside the program that keeps the layouts of every report and style.</summary>
        public static string LayoutFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportLayouts.xml");

        public RepOptions()
        {
            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "splitContainer1" };
            gridControl1 = new GridControl { Dock = DockStyle.Fill, Name = "gridControl1" };
            // Stays at height 0 until ShowTitles sizes it to its labels.
            pnlTitle = new Panel { Dock = DockStyle.Top, Height = 0 };
            splitContainer1.Panel2.Controls.Add(gridControl1);
            // Added after the grid, the panel is docked first and takes the top, and the grid
            // fills the rest.
            splitContainer1.Panel2.Controls.Add(pnlTitle);
            Button(ref btnShow, "Show", 0); Button(ref btnPreview, "Preview", 1); Button(ref btnExcel, "Excel", 2);
            Button(ref btnSettings, "Settings", 3); Button(ref btnSaveSettings, "Save Settings", 4); Button(ref btnHelp, "Help", 5);
            zalverioLabel5 = new ZalverioLabel { Text = "Style :", AutoSize = true, Location = new Point(1122, 58) };
            cboStyle = new ComboBox { Location = new Point(1180, 53), Size = new Size(191, 26) };
            splitContainer1.Panel1.Controls.Add(zalverioLabel5);
            splitContainer1.Panel1.Controls.Add(cboStyle);
            int n = 0;
            foreach (var c in new[] { chkPrintAddress = new CheckBox { Text = "Address" }, chkPrintHeadLeft = new CheckBox { Text = "Head Left" },
                chkSummary = new CheckBox { Text = "Summary" }, chkEachPage = new CheckBox { Text = "Each Page" }, ChkCompStamp = new CheckBox { Text = "Stamp" } })
            {
                // Two columns 130 apart and rows 23 apart: n=0 goes at (850,5), n=1 at (980,5),
                // n=2 at (850,28) and n=4 at (850,51).
                c.AutoSize = true; c.Location = new Point(850 + n % 2 * 130, 5 + n / 2 * 23); n++;
                splitContainer1.Panel1.Controls.Add(c);
            }
            Controls.Add(splitContainer1);
            // Show only clears the lists here.
            btnShow.Click += (s, e) => { TitleRows.Clear(); SumRowFieldNames.Clear(); };
            // Only the title texts go to Preview, not their fonts or colours.
            btnPreview.Click += (s, e) => PrintExcelFile.Preview(ShownTable, TitleRows.Select(t => t[0]), Text);
            btnExcel.Click += (s, e) =>
            {
                // Nothing is written until a report has been shown; the file name defaults to the
                // form's Name.
                using (var d = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = Name + ".xlsx" })
                    if (ShownTable != null && d.ShowDialog(this) == DialogResult.OK) ExportToExcel(d.FileName);
            };
            btnSettings.Click += (s, e) =>
            {
                // Cancel returns null and leaves the title unchanged.
                var t = InputBox("Report title", RepTitleXML.Tostring());
                if (t != null) RepTitleXML = t;
            };
            btnSaveSettings.Click += (s, e) => { SaveLayout(); MessageBox.Show("Settings saved as " + StyleName, "Alert Box"); };
            btnHelp.Click += (s, e) => MessageBox.Show("Show (arrow): runs the report with the filters above.\nPreview (glass): shows the rows with their titles for printing.\n" +
                "Excel (X): writes the rows to a workbook.\nSettings (lines): edits the report title.\nSave Settings (disk): keeps the column layout and title under the style.", "Help");
            gridControl1.CellFormatting += (s, e) =>
            {
                // The header row has index -1 and is skipped; a body row is coloured only when its
                // underlying DataRow is one of the sum rows.
                if (e.RowIndex >= 0 && gridControl1.Rows[e.RowIndex].DataBoundItem is DataRowView v && sumRows.Contains(v.Row))
                    e.CellStyle.BackColor = Color.FromName(SumRowGroupColorName);
            };
        }

        /// <summary>
        /// The button's Name is "btn" plus its text without spaces, such as btnSaveSettings. It is
        /// placed at x = 1136 + i*39, so i=5 sits at 1331.
        /// </summary>
        void Button(ref ZalverioButton b, string text, int i)
        {
            // icon buttons, as the screens place them 39 apart; the name shows as the tip
            b = new ZalverioButton { Size = new Size(37, 30), Location = new Point(1136 + i * 39, 15), Name = "btn" + text.Replace(" ", ""), AccessibleName = text, Image = Icon(i) };
            tips.SetToolTip(b, text);
            splitContainer1.Panel1.Controls.Add(b);
        }

        /// <summary>Show: run; Preview: glass; Excel: sheet; Settings: title lines; Save Settings: disk; Help: question mark.</summary>
        static Bitmap Icon(int i)
        {
            // Draws a 20 by 20 picture; any index above 4 gives the question mark.
            var bmp = new Bitmap(20, 20);
            using (var g = Graphics.FromImage(bmp))
            using (var pen = new Pen(Color.DarkBlue, 2))
            using (var font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                switch (i)
                {
                    case 0: g.FillPolygon(Brushes.Green, new[] { new Point(5, 3), new Point(17, 10), new Point(5, 17) }); break;
                    case 1: g.DrawEllipse(pen, 2, 2, 11, 11); g.DrawLine(pen, 12, 12, 18, 18); break;
                    case 2: g.FillRectangle(Brushes.SeaGreen, 1, 1, 18, 18); g.DrawString("X", font, Brushes.White, 5, 3); break;
                    // Draws three lines, at y = 4, 10 and 16.
                    case 3: for (int l = 4; l <= 16; l += 6) g.DrawLine(pen, 2, l, 18, l); break;
                    case 4: g.FillRectangle(Brushes.DarkBlue, 2, 2, 16, 16); g.FillRectangle(Brushes.White, 5, 3, 10, 6); break;
                    default: g.DrawString("?", font, Brushes.DarkBlue, 5, 3); break;
                }
            }
            return bmp;
        }

        /// <summary>
        /// A blank style is saved and read as "Default", so the two always use the same name.
        /// </summary>
        string StyleName => cboStyle.Text.Trim() == "" ? "Default" : cboStyle.Text.Trim();

        /// <summary>Checked ids of a tick list, comma-joined for In (...); the selected one when none is ticked.</summary>
        public string GetIds(ZalverioMultiCombo cbo)
        {
            // A list not bound to a DataTable gives "".
            if (!(cbo.DataSource is DataTable dt)) return "";
            // A row counts as ticked when ColChk converts to 1; its ValueMember value is taken, so
            // ticking the rows with ids 3 and 7 gives "3,7".
            var ids = dt.Columns.Contains("ColChk") ? dt.Rows.Cast<DataRow>().Where(r => r["ColChk"].ToInt32() == 1).Select(r => r[cbo.ValueMember].Tostring()).ToList() : new List<string>();
            // an empty box is no choice, whatever row Mono keeps selected behind it
            if (ids.Count == 0 && cbo.SelectedIndex >= 0 && cbo.Text.Trim() != "") ids.Add(cbo.SelectedValue.Tostring());
            // When nothing is ticked or selected the result is "", which the caller must handle
            // before building In (...).
            return string.Join(",", ids);
        }

        /// <summary>
        /// The file is read again on every call; when it is missing, an empty Layouts root is used.
        /// </summary>
        XDocument Layouts() => File.Exists(LayoutFile) ? XDocument.Load(LayoutFile) : new XDocument(new XElement("Layouts"));

        /// <summary>
        /// Takes the first layout whose Form and Style both match.
        /// </summary>
        XElement Layout(XDocument doc) => doc.Root.Elements("Layout").FirstOrDefault(l => (string)l.Attribute("Form") == Name && (string)l.Attribute("Style") == StyleName);

        /// <summary>Fills cboStyle with the styles saved for this report and picks the first.</summary>
        public void FillComboFromXml(bool keepSelection)
        {
            var current = cboStyle.Text;
            cboStyle.Items.Clear();
            // Lists only this form's styles, in file order. With keepSelection the typed text is
            // restored even when it is not one of the items.
            foreach (var l in Layouts().Root.Elements("Layout").Where(l => (string)l.Attribute("Form") == Name)) cboStyle.Items.Add((string)l.Attribute("Style"));
            if (keepSelection) cboStyle.Text = current;
            else if (cboStyle.Items.Count > 0) cboStyle.SelectedIndex = 0;
        }

        /// <summary>Adds the expression columns saved with the style.</summary>
        public void GetCustomFields(DataTable dt)
        {
            var l = Layout(Layouts());
            if (l == null) return;
            // Expression columns are typed double. Names the table already has are skipped, so
            // repeated calls do not throw.
            foreach (var c in l.Elements("Custom"))
                if (!dt.Columns.Contains((string)c.Attribute("Name"))) dt.Columns.Add((string)c.Attribute("Name"), typeof(double), (string)c.Attribute("Expression"));
        }

        /// <summary>Groups the rows by the given column, or by the first name column of the table.</summary>
        public void ResetGroupBy(ref DataTable dt, string groupBy)
        {
            // A null groupBy picks the first column whose name ends in "Name", in any case; with
            // none, GroupBy is null and nothing is grouped.
            GroupBy = groupBy ?? dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).FirstOrDefault(n => n.EndsWith("Name", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Before binding (true): the saved title and grouping; after binding (false): the saved columns.</summary>
        public void SetGridLayoutFromXMLString(bool beforeBinding)
        {
            var l = Layout(Layouts());
            if (l == null) return;
            if (beforeBinding)
            {
                // A layout without a Title gives a null title, while GroupBy is replaced only when
                // one was saved.
                RepTitleXML = (string)l.Attribute("Title");
                if (l.Attribute("GroupBy") != null) GroupBy = (string)l.Attribute("GroupBy");
                return;
            }
            // gridControl1 is used as a DataGridView for its columns.
            var cols = ((DataGridView)gridControl1).Columns;
            foreach (var c in l.Elements("Column"))
            {
                var col = cols[(string)c.Attribute("Name")];
                // Saved columns the grid no longer has are skipped.
                if (col == null) continue;
                col.Visible = (bool)c.Attribute("Visible");
                col.Width = (int)c.Attribute("Width");
                col.HeaderText = (string)c.Attribute("Caption");
                col.DefaultCellStyle.Format = (string)c.Attribute("Format");
                // The saved position is clamped to the last column, so index 12 on an 8-column
                // grid becomes 7.
                col.DisplayIndex = Math.Min((int)c.Attribute("Index"), cols.Count - 1);
            }
        }

        /// <summary>Stores the grid's columns, the title and the grouping under the style in cboStyle.</summary>
        public void SaveLayout()
        {
            var doc = Layouts();
            // The old layout for the same form and style is removed, so each pair keeps one
            // layout.
            Layout(doc)?.Remove();
            // A null GroupBy is saved as "". When read back, "" matches no column, so the report
            // stays ungrouped.
            var l = new XElement("Layout", new XAttribute("Form", Name), new XAttribute("Style", StyleName), new XAttribute("Title", RepTitleXML.Tostring()), new XAttribute("GroupBy", GroupBy.Tostring()));
            foreach (DataGridViewColumn c in ((DataGridView)gridControl1).Columns)
                l.Add(new XElement("Column", new XAttribute("Name", c.Name), new XAttribute("Index", c.DisplayIndex), new XAttribute("Visible", c.Visible),
                    new XAttribute("Width", c.Width), new XAttribute("Caption", c.HeaderText), new XAttribute("Format", c.DefaultCellStyle.Format ?? "")));
            doc.Root.Add(l);
            doc.Save(LayoutFile);
            // Refreshes the style list but keeps the typed style name.
            FillComboFromXml(true);
        }

        /// <summary>Shows the bound rows with a sum row after each group and a grand total, and the titles above.</summary>
        public void SetGrandTotalRow()
        {
            // Accepts a bound DataView or DataTable; with any other source it does nothing.
            var view = gridControl1.DataSource as DataView ?? (gridControl1.DataSource as DataTable)?.DefaultView;
            if (view == null) return;
            // ToTable copies the view's rows in its current sort and filter order.
            var src = view.ToTable();
            // Only numeric columns that exist are summed, each once.
            var sums = SumRowFieldNames.Select(s => s[0]).Distinct().Where(n => src.Columns.Contains(n) && IsNumber(src.Columns[n].DataType)).ToList();
            // Sum-row text goes in GroupBy when that is a text column, otherwise in the first text
            // column; with no text column the sum rows carry no label.
            var label = GroupBy != null && src.Columns.Contains(GroupBy) && src.Columns[GroupBy].DataType == typeof(string) ? GroupBy
                : src.Columns.Cast<DataColumn>().FirstOrDefault(c => c.DataType == typeof(string))?.ColumnName;
            var shown = src.Clone();
            sumRows.Clear();
            var group = new List<DataRow>();
            void AddSum(IEnumerable<DataRow> rows, string text)
            {
                var r = shown.NewRow();
                // Sums are taken as doubles and converted back to the column's type, so an int
                // column with 2 and 3 gets 5 as an int.
                foreach (var n in sums) r[n] = Convert.ChangeType(rows.Sum(x => x[n].ToDouble()), src.Columns[n].DataType);
                if (label != null) r[label] = text;
                shown.Rows.Add(r);
                sumRows.Add(r);
            }
            bool grouped = GroupBy != null && src.Columns.Contains(GroupBy);
            // the rows of a group stand together, in the order the groups first come, so each group gets one sum row
            var rows = grouped ? src.Rows.Cast<DataRow>().GroupBy(r => r[GroupBy]).SelectMany(g => g).ToList() : src.Rows.Cast<DataRow>().ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                shown.ImportRow(rows[i]);
                group.Add(rows[i]);
                // Example: rows A, A, B. After the second A the next value differs, so "Total A"
                // is added; B is the last row, so "Total B" follows it.
                if (grouped && (i == rows.Count - 1 || !Equals(rows[i][GroupBy], rows[i + 1][GroupBy])))
                {
                    AddSum(group, "Total " + rows[i][GroupBy].Tostring());
                    group.Clear();
                }
            }
            // The grand total sums src, not the shown rows, so group totals are not counted twice.
            // It is added only when there is a column to sum and at least one row, whereas group
            // sum rows are added even with no sum columns.
            if (sums.Count > 0 && src.Rows.Count > 0) AddSum(src.Rows.Cast<DataRow>(), "Grand Total");
            ShownTable = shown;
            // Formats are captured before rebinding and put back on columns of the same name,
            // since the rebind can replace the grid's columns.
            var formats = ((DataGridView)gridControl1).Columns.Cast<DataGridViewColumn>().ToDictionary(c => c.Name, c => c.DefaultCellStyle.Format);
            gridControl1.DataSource = shown;
            foreach (DataGridViewColumn c in ((DataGridView)gridControl1).Columns)
                if (formats.TryGetValue(c.Name, out var f) && !string.IsNullOrEmpty(f)) c.DefaultCellStyle.Format = f;
            foreach (var s in SumRowFieldNames)
                if (gridControl1.Columns[s[0]] != null && string.IsNullOrEmpty(gridControl1.Columns[s[0]].FormatSpecifier)) gridControl1.Columns[s[0]].FormatSpecifier = s[2];
            // The saved layout is applied last, so it overrides the formats set above.
            SetGridLayoutFromXMLString(false);
            ShowTitles();
        }

        static bool IsNumber(Type t) => t == typeof(double) || t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(float) || t == typeof(short);

        void ShowTitles()
        {
            pnlTitle.Controls.Clear();
            int y = 0;
            foreach (var t in TitleRows)
            {
                // A style name in [5] is read in any case; a missing or unknown one gives Regular.
                var style = t.Length > 5 && Enum.TryParse<FontStyle>(t[5], true, out var fs) ? fs : FontStyle.Regular;
                // The size is [2] times 0.75, so 16 gives 12, and a size of 0 or unreadable text
                // gives 10. The text is left-aligned when Head Left is ticked, otherwise centred.
                var lbl = new Label { Text = t[0], AutoSize = false, Width = Math.Max(pnlTitle.Width, 800), TextAlign = chkPrintHeadLeft.Checked ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter,
                    Font = new Font(t[1], t[2].ToInt32() > 0 ? t[2].ToInt32() * 0.75f : 10f, style), ForeColor = Color.FromName(t[3]), Location = new Point(0, y), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
                // Each label is its font's height plus 4, and the panel's height is the total of
                // these.
                lbl.Height = lbl.Font.Height + 4;
                y += lbl.Height;
                pnlTitle.Controls.Add(lbl);
            }
            pnlTitle.Height = y;
        }

        /// <summary>Writes the titles and the shown rows to a workbook.</summary>
        public void ExportToExcel(string path)
        {
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Report");
                int row = 1;
                // Titles fill the first rows and the header row comes right after them, so two
                // titles put the header on row 3 and the data from row 4.
                foreach (var t in TitleRows) ws.Cell(row++, 1).Value = t[0];
                // Writes only visible columns, in the order they are shown.
                var cols = ((DataGridView)gridControl1).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                for (int c = 0; c < cols.Count; c++) ws.Cell(row, c + 1).Value = cols[c].HeaderText;
                foreach (DataRow r in ShownTable.Rows)
                {
                    row++;
                    for (int c = 0; c < cols.Count; c++)
                    {
                        var v = r[cols[c].DataPropertyName];
                        // Each value is read from ShownTable by the column's DataPropertyName.
                        // Dates are written as dates, numbers as doubles, and anything else as
                        // text, so DBNull becomes "".
                        if (v is DateTime d) ws.Cell(row, c + 1).Value = d; else if (v != DBNull.Value && IsNumber(v.GetType())) ws.Cell(row, c + 1).Value = v.ToDouble(); else ws.Cell(row, c + 1).Value = v.Tostring();
                    }
                }
                wb.SaveAs(path);
            }
        }

        static string InputBox(string caption, string value)
        {
            using (var f = new Form { Text = caption, Width = 420, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var t = new TextBox { Text = value, Location = new Point(10, 10), Width = 380 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(230, 45) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(315, 45) };
                f.Controls.AddRange(new Control[] { t, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                // OK returns the edited text; Cancel or closing the box returns null.
                return f.ShowDialog() == DialogResult.OK ? t.Text : null;
            }
        }
    }
}
