/*
 * Shows rows from a given table, or from a query when no table is given, in a grid with a search
 * box above it. Typing in the box filters the table's DefaultView across every string column. In
 * tick mode, a bool ColTick column backs the checkboxes and is mirrored into ColChk. Accept is
 * reached by OK, Enter or a double-click in single mode. It gathers the chosen rows into Result
 * and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>A modal list over a query or a given table. When the rows carry ColChk they are ticked
    /// (several may be); otherwise one row is picked. Result holds the picked rows, null when cancelled.</summary>
    public class frmSelectionList : Form
    {
        public List<DataRowView> Result { get; private set; }
        readonly DataTable table;
        readonly DataGridView grid;
        readonly TextBox txtSearch;
        /// <summary>
        /// Checked again on every use, so the mode always follows whether the table has a ColChk
        /// column.
        /// </summary>
        bool Ticks => table.Columns.Contains("ColChk");

        public frmSelectionList(string sql, string callerFormName, string code, string key, ZalverioMultiCombo combo = null, char filter = '\0', Point location = default,
            ComboBox comboBox = null, DataTable data = null, BindingSource source = null, string searchOn = "", DataGridViewComboBoxCell cell = null, bool search = false)
        {
            Name = "frmSelectionList"; Text = "Selection List"; Width = 800; Height = 450; StartPosition = FormStartPosition.CenterParent; KeyPreview = true;
            // A table passed in takes precedence, and the query is then not run.
            table = data ?? BaseClass.GetTable(sql);
            // Each ColChk is rewritten through ToInt32, so the later comparisons with 1 always
            // meet the same form.
            if (Ticks) foreach (DataRow r in table.Rows) r["ColChk"] = r["ColChk"].ToInt32();
            txtSearch = new TextBox { Dock = DockStyle.Top, Name = "txtSearch" };
            grid = new DataGridView { Dock = DockStyle.Fill, Name = "grdList", AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 24 };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", Name = "btnCancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", Name = "btnOk" };
            ok.Click += (s, e) => Accept();
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(grid); Controls.Add(txtSearch); Controls.Add(buttons);
            CancelButton = cancel;
            if (Ticks)
            {
                // the ticks show and turn through a yes/no column (Mono shows no tick for a number), kept in ColChk
                var tick = table.Columns.Contains("ColTick") ? table.Columns["ColTick"] : table.Columns.Add("ColTick", typeof(bool));
                foreach (DataRow r in table.Rows) r[tick] = r["ColChk"].ToInt32() == 1;
                table.ColumnChanged += (s, e) => { if (e.Column == tick) e.Row["ColChk"] = e.ProposedValue is bool b && b ? 1 : 0; };
                // This grid column is named ColChk but bound to ColTick, so ticking it changes the
                // bool, and the ColumnChanged handler above writes 1 or 0 back into ColChk.
                grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "ColChk", HeaderText = "", DataPropertyName = "ColTick", Width = 30 });
            }
            grid.DataSource = table.DefaultView;
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    // Only checkbox columns stay editable, so in single mode nothing in the grid
                    // can be edited.
                    c.ReadOnly = !(c is DataGridViewCheckBoxColumn);
                    // Hides the column generated for the numeric ColChk, leaving only the checkbox
                    // bound to ColTick in view.
                    if (c.DataPropertyName == "ColChk" && !(c is DataGridViewCheckBoxColumn)) c.Visible = false;
                }
            };
            // Double-click picks a row only in single mode, and a header click (row -1) is
            // ignored.
            grid.CellDoubleClick += (s, e) => { if (!Ticks && e.RowIndex >= 0) Accept(); };
            // Commits a tick as soon as it is clicked, so the table and ColChk change at once, not
            // when the cell loses focus.
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            txtSearch.TextChanged += (s, e) =>
            {
                // Quotes are doubled for the string literal, and [, * and % are bracketed so they
                // match literally in LIKE. For example, typing 50% becomes 50[%].
                var text = txtSearch.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                // Each string column gets one LIKE and the clauses are joined with or; with Name
                // and City this gives "[Name] like '%ab%' or [City] like '%ab%'". A table with no
                // string column yields an empty filter, which shows every row.
                table.DefaultView.RowFilter = text == "" ? "" : string.Join(" or ", table.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(string)).Select(c => "[" + c.ColumnName + "] like '%" + text + "%'"));
            };
            // KeyPreview lets Enter accept even while the search box has focus.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Accept(); } };
        }

        /// <summary>Takes the ticked rows, or the current one, and closes.</summary>
        public void Accept()
        {
            // Pushes any unfinished cell edit into the table before the rows are read.
            grid.EndEdit();
            // Ticked rows are read through DefaultView, so a ticked row hidden by the current
            // search is not returned. In single mode the list holds the current row, or is empty
            // when there is none. Result stays null only when the form is cancelled.
            Result = Ticks ? table.DefaultView.Cast<DataRowView>().Where(v => v["ColChk"].ToInt32() == 1).ToList()
                : grid.CurrentRow?.DataBoundItem is DataRowView v1 ? new List<DataRowView> { v1 } : new List<DataRowView>();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
