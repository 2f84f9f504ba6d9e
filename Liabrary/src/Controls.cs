using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>Fills a list control from its SQLQuery: "CurrDb." stands for the database that Database names.</summary>
    static class ListQuery
    {
        public static DataTable Fill(List<string> sql, enumDatabase database)
        {
            if (sql == null || sql.Count == 0) return null;
            var db = (database == enumDatabase.ComDb ? GlobalVars.gComDatabase : GlobalVars.gCurDatabase) + ".dbo.";
            var text = string.Join(" ", sql);
            foreach (var p in new[] { "CurrDb.", "CurDb.", "CurrDB.", "ComDb." }) text = text.Replace(p, db);
            var dt = new DataTable();
            BaseClass.FillTable(dt, text);
            // ids come back as 64-bit from ifnull(...); the models hold them as int
            foreach (var c in dt.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(long) || c.DataType == typeof(decimal)).ToList())
            {
                var n = dt.Columns.Add(c.ColumnName + "_", typeof(int));
                foreach (DataRow r in dt.Rows) r[n] = r[c].ToInt32();
                int at = c.Ordinal; dt.Columns.Remove(c); n.ColumnName = c.ColumnName; n.SetOrdinal(at);
            }
            return dt;
        }
    }

    public class ZalverioLabel : Label
    {
        public ZalverioLabel() { }
        public ZalverioLabel(IContainer container) { container.Add(this); }
    }

    public class ZalverioButton : Button
    {
        public ZalverioButton() { }
        public ZalverioButton(IContainer container) { container.Add(this); }
    }

    public class ZalverioCheckBox : CheckBox
    {
        public ZalverioCheckBox() { }
        public ZalverioCheckBox(IContainer container) { container.Add(this); }
    }

    public class ZalverioRadioButton : RadioButton
    {
        public ZalverioRadioButton() { }
        public ZalverioRadioButton(IContainer container) { container.Add(this); }
    }

    public class ZalverioGroupBox : GroupBox
    {
        public ZalverioGroupBox() { }
        public ZalverioGroupBox(IContainer container) { container.Add(this); }
    }

    public class ZalverioProgressBar : ProgressBar
    {
        public ZalverioProgressBar() { }
        public ZalverioProgressBar(IContainer container) { container.Add(this); }
    }

    /// <summary>A date or number box: Mendatory refuses a blank value, FYValidating a date outside the
    /// financial year, CurrentDateTime puts today into a blank date.</summary>
    public class ZalverioMaskTextBox : MaskedTextBox
    {
        public ZalverioMaskTextBox() { }
        public ZalverioMaskTextBox(IContainer container) { container.Add(this); }
        public enumDataType DataType { get; set; }
        public string DisplayFormat { get; set; } = "";
        public bool CurrentDateTime { get; set; }
        public bool Mendatory { get; set; }
        public bool FYValidating { get; set; }

        bool Blank => base.Text.Replace("/", "").Replace(" ", "").Replace(":", "") == "";

        /// <summary>A blank date reads as empty text.</summary>
        public override string Text { get => Blank ? "" : base.Text; set => base.Text = value; }

        protected override void OnEnter(EventArgs e)
        {
            if (CurrentDateTime && Blank) Text = DateTime.Today.ToString("dd/MM/yyyy");
            if (!Focused && IsHandleCreated) { BeginInvoke(new Action(() => { if (Focused) base.OnEnter(e); })); return; }
            base.OnEnter(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (Mendatory && Blank) { MessageBox.Show("Value can not be blank", "Alert Box"); e.Cancel = true; return; }
            if (FYValidating && !Blank)
            {
                var d = Text.ToDateTime();
                if (d < GlobalVars.FyStartDate || d > GlobalVars.FyEndDate) { MessageBox.Show("Date must be within financial year", "Alert Box"); e.Cancel = true; return; }
            }
            base.OnValidating(e);
        }
    }

    /// <summary>A list box whose rows carry ColChk: the drop-down shows tick boxes and keeps the ticks in that column.</summary>
    public class ZalverioMultiCombo : ComboBox
    {
        public ZalverioMultiCombo() { DropDown += OpenTicks; }
        public ZalverioMultiCombo(IContainer container) : this() { container.Add(this); }
        public int ColsToDisp { get; set; }
        public enumDatabase Database { get; set; }
        public string EntityName { get; set; } = "";
        public string FormName_WithDll { get; set; } = "";
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<string> SQLQuery { get; set; } = new List<string>();
        public List<string> Fields_TO_Display { get; set; } = new List<string>();
        public bool Mendatory { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (DataSource == null && SQLQuery.Count > 0 && GlobalVars.gCurDatabase != null) { DataSource = ListQuery.Fill(SQLQuery, Database); SelectedIndex = -1; }
        }

        /// <summary>Mono clears the selection, but not the name shown, on any key typed into the box (Return after
        /// a pick with Down too): the row named is selected again before the value is read.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (SelectedIndex < 0 && Text.Trim() != "" && FindStringExact(Text) >= 0) SelectedIndex = FindStringExact(Text);
            base.OnValidating(e);
        }

        /// <summary>An owner-drawn box draws its rows itself: the name, and the list's next columns beside it up to ColsToDisp.</summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Font.Height + 2;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                var texts = new List<string> { GetItemText(Items[e.Index]) };
                if (Items[e.Index] is DataRowView row && row.Row.Table.Columns.Contains(DisplayMember))
                    for (int c = row.Row.Table.Columns[DisplayMember].Ordinal + 1; texts.Count < ColsToDisp && c < row.Row.Table.Columns.Count; c++) texts.Add(row[c].Tostring());
                // the name takes half the row when other columns stand beside it
                int nameWidth = texts.Count == 1 ? e.Bounds.Width : e.Bounds.Width / 2, x = e.Bounds.X;
                for (int i = 0; i < texts.Count; i++)
                {
                    int w = i == 0 ? nameWidth : (e.Bounds.Width - nameWidth) / (texts.Count - 1);
                    TextRenderer.DrawText(e.Graphics, texts[i], e.Font, new Rectangle(x, e.Bounds.Y, w, e.Bounds.Height), e.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    x += w;
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        DataTable Table => DataSource as DataTable;
        bool Ticks => Table != null && Table.Columns.Contains("ColChk");

        /// <summary>Sets the tick of the row at index and shows the ticked names.</summary>
        public void SetTick(int index, bool on)
        {
            Table.Rows[index]["ColChk"] = on ? 1 : 0;
            ShowTicks();
        }

        void ShowTicks()
        {
            var names = Table.Rows.Cast<DataRow>().Where(r => r["ColChk"].ToInt32() == 1).Select(r => r[DisplayMember].Tostring()).ToList();
            // no tick left: no row stays selected, so the choice is empty again (all rows)
            SelectedIndex = -1; Text = string.Join(", ", names);
        }

        void OpenTicks(object sender, EventArgs e)
        {
            if (!Ticks) return;
            BeginInvoke(new Action(() =>
            {
                DroppedDown = false;
                var list = new CheckedListBox { CheckOnClick = true, Width = Math.Max(Width, 250), Height = 250, IntegralHeight = false };
                foreach (DataRow r in Table.Rows) list.Items.Add(r[DisplayMember].Tostring(), r["ColChk"].ToInt32() == 1);
                list.ItemCheck += (o, a) => Table.Rows[a.Index]["ColChk"] = a.NewValue == CheckState.Checked ? 1 : 0;
                var host = new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Margin = Padding.Empty, Padding = Padding.Empty };
                var drop = new ToolStripDropDown { Padding = Padding.Empty };
                drop.Items.Add(host);
                drop.Closed += (o, a) => ShowTicks();
                drop.Show(this, 0, Height);
            }));
        }
    }

    public class ZalverioCombo : ZalverioMultiCombo
    {
        public ZalverioCombo() { }
        public ZalverioCombo(IContainer container) : base(container) { }
    }

    /// <summary>The report grid: a DataGridView bound through SetDataBinding, whose Columns[name] is null for a missing column.</summary>
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            ReadOnly = true; AllowUserToAddRows = false; AllowUserToDeleteRows = false; RowHeadersWidth = 24;
            Columns = new GridColumns(this);
        }

        public new GridColumns Columns { get; }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataMember = dataMember ?? "";
            DataSource = dataSource;
        }

        public class GridColumns
        {
            readonly GridControl grid;
            public GridColumns(GridControl g) { grid = g; }
            public GridColumn this[string name] => ((DataGridView)grid).Columns.Contains(name) ? new GridColumn(((DataGridView)grid).Columns[name]) : null;
        }

        public class GridColumn
        {
            public DataGridViewColumn Column { get; }
            public GridColumn(DataGridViewColumn c) { Column = c; }
            public string FormatSpecifier { get => Column.DefaultCellStyle.Format; set => Column.DefaultCellStyle.Format = value; }
        }
    }
}

namespace Liabrary
{
    public class ZalverioTextBox : TextBox
    {
        public ZalverioTextBox() { }
        public ZalverioTextBox(IContainer container) { container.Add(this); }
        public CharacterCasing Charactercasing { get => CharacterCasing; set => CharacterCasing = value; }
        public enumDataType DataType { get; set; }
        public string DisplayFormat { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public bool Mendatory { get; set; }

        /// <summary>Enter is raised once the box holds the focus, as the screens' handlers check.</summary>
        protected override void OnEnter(EventArgs e)
        {
            if (!Focused && IsHandleCreated) { BeginInvoke(new Action(() => { if (Focused) base.OnEnter(e); })); return; }
            base.OnEnter(e);
        }
    }

    /// <summary>The document lines grid: its combo columns fill their lists from their SQLQuery.</summary>
    public class ZalverioDataGridView : DataGridView
    {
        public ZalverioDataGridView() { ItemMasterSaved += RefreshLists; }
        public ZalverioDataGridView(IContainer container) : this() { container.Add(this); }
        public int ColumnToSkip { get; set; }
        public List<string> Fields_TO_Display { get; set; } = new List<string>();
        public List<string> Fields_TO_SubDisplay { get; set; } = new List<string>();
        public List<string> Fields_TO_Update { get; set; } = new List<string>();
        public List<object> SubParameters { get; set; } = new List<object>();
        public bool FooterTotal { get; set; }
        public string Method_For_List { get; set; } = "";
        public string Method_For_SubList { get; set; } = "";
        public int SelectionList_Width { get; set; }
        public bool TabOnEnterKey { get; set; }

        /// <summary>Raised when a master is saved from a grid (F2), so the lists show it.</summary>
        public static event Action ItemMasterSaved;
        public static void OnItemMasterSaved() => ItemMasterSaved?.Invoke();

        protected override void Dispose(bool disposing) { ItemMasterSaved -= RefreshLists; base.Dispose(disposing); }

        /// <summary>Fills every combo column's list from its query.</summary>
        public void RefreshLists()
        {
            if (GlobalVars.gCurDatabase == null) return;
            foreach (var c in Columns.OfType<ZalverioComboColumn>()) c.Fill();
        }

        protected override void OnBindingContextChanged(EventArgs e) { RefreshLists(); base.OnBindingContextChanged(e); }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) => e.ThrowException = false;

        // Mono's grid loses typed rows when it is bound to a list, so the grid stays unbound and keeps one row a line
        // of the binding source: a line is added when the user enters the new row, and the current row is Current.
        BindingSource lines;
        bool syncing;
        readonly HashSet<object> untouched = new HashSet<object>();

        /// <summary>The binding source of the lines.</summary>
        public new object DataSource
        {
            get => lines;
            set
            {
                if (lines != null) { lines.ListChanged -= LinesChanged; lines.PositionChanged -= LinePositionChanged; }
                lines = value as BindingSource;
                if (lines != null) { lines.ListChanged += LinesChanged; lines.PositionChanged += LinePositionChanged; }
                ResetRows();
            }
        }

        /// <summary>The line that the row at rowIndex shows; null for the new row.</summary>
        public object LineAt(int rowIndex) => lines != null && rowIndex >= 0 && rowIndex < lines.Count ? lines[rowIndex] : null;

        internal void Touched(object line) { if (line != null) untouched.Remove(line); }

        /// <summary>Drops the lines the user added and left empty.</summary>
        public void DropUntouched()
        {
            foreach (var line in untouched.ToList()) if (lines != null && lines.IndexOf(line) >= 0) lines.Remove(line);
            untouched.Clear();
        }

        void Sync(Action act)
        {
            bool was = syncing;
            syncing = true;
            try { act(); } finally { syncing = was; }
        }

        void ResetRows()
        {
            if (Columns.Count == 0) return;
            Sync(() =>
            {
                untouched.Clear();
                if (IsCurrentCellInEditMode) CancelEdit();
                CurrentCell = null;
                bool add = AllowUserToAddRows;
                AllowUserToAddRows = false;
                Rows.Clear();
                if (lines != null && lines.Count > 0) Rows.Add(lines.Count);
                AllowUserToAddRows = add;
            });
            LinePositionChanged(this, EventArgs.Empty);
        }

        void LinesChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { if (e.NewIndex >= 0 && e.NewIndex < Rows.Count) InvalidateRow(e.NewIndex); return; }
            if (syncing || e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) return;
            if (e.ListChangedType == ListChangedType.ItemAdded && AllowUserToAddRows && e.NewIndex == Rows.Count && e.NewIndex == lines.Count - 1) Sync(CommitNewRow);
            if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex <= Rows.Count - (AllowUserToAddRows ? 1 : 0)) { Sync(() => Rows.Insert(e.NewIndex, 1)); LinePositionChanged(this, e); }
            else if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex < Rows.Count && !Rows[e.NewIndex].IsNewRow) Sync(() => Rows.RemoveAt(e.NewIndex));
            else ResetRows();
        }

        /// <summary>The current line is the current row.</summary>
        void LinePositionChanged(object sender, EventArgs e)
        {
            if (syncing || lines == null || lines.Position < 0 || lines.Position >= Rows.Count || CurrentCell?.RowIndex == lines.Position) return;
            var col = CurrentCell?.OwningColumn ?? Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (col != null) Sync(() => CurrentCell = this[col.Index, lines.Position]);
        }

        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            if (!syncing && lines != null && e.RowIndex < lines.Count && lines.Position != e.RowIndex) Sync(() => lines.Position = e.RowIndex);
            base.OnRowEnter(e);
        }

        /// <summary>Entering the new row adds a line for it; the row stays the new row until a cell of it is committed.</summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            bool add = lines?.List is IBindingList && !syncing && e.Row.Index == lines.Count;
            if (add) Sync(() => { untouched.Add(lines.AddNew()); lines.Position = lines.Count - 1; });
            base.OnUserAddedRow(e);
            if (add) OnRowsAdded(new DataGridViewRowsAddedEventArgs(e.Row.Index, 1));
        }

        /// <summary>Leaving the new row untouched (or Esc) drops its line.</summary>
        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e)
        {
            if (lines != null && !syncing && e.Row.IsNewRow && e.Row.Index < lines.Count) Sync(() => lines.RemoveAt(e.Row.Index));
            base.OnUserDeletedRow(e);
        }

        /// <summary>A line added in code after the new row's line makes that row a line of its own, under a fresh new row.</summary>
        void CommitNewRow()
        {
            foreach (var (field, value) in new[] { ("new_row_editing", (object)false), ("editing_row", null) })
                typeof(DataGridView).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(this, value);
            AllowUserToAddRows = false;
            AllowUserToAddRows = true;
        }

        /// <summary>Delete removes the selected lines, asking the screen first, as the UserDeletingRow event does.</summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || lines == null || !AllowUserToDeleteRows || IsCurrentCellInEditMode) return base.ProcessDataGridViewKey(e);
            foreach (var row in SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Index < lines.Count).OrderByDescending(r => r.Index).ToList())
            {
                var a = new DataGridViewRowCancelEventArgs(row);
                OnUserDeletingRow(a);
                if (!a.Cancel) lines.RemoveAt(row.Index);
            }
            return true;
        }

        bool newRowEnded;

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            newRowEnded = e.RowIndex == NewRowIndex;
            base.OnCellEndEdit(e);
        }

        /// <summary>Mono moves to a fresh new row once a cell of the new row is committed; the user stays on the row typed.</summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool skip = newRowEnded && rowIndex == NewRowIndex && CurrentCell != null && rowIndex == CurrentCell.RowIndex + 1;
            newRowEnded = false;
            return skip || base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        /// <summary>Mono raises CellValidated before it stores the value: store it first, so the handlers read what was typed.</summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (e.Cancel || !IsCurrentCellInEditMode || CurrentCell == null || CurrentCell.RowIndex != e.RowIndex || CurrentCell.ColumnIndex != e.ColumnIndex) return;
            CurrentCell.Value = e.FormattedValue;
            if (e.FormattedValue.Tostring().Trim() != "") Touched(LineAt(e.RowIndex));
        }

        /// <summary>Bound cells show the line's current value, and list cells its name.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var col = e.ColumnIndex >= 0 ? base.Columns[e.ColumnIndex] : null;
            object item = null;
            var prop = col == null ? null : BoundCell.Property(this, e.RowIndex, col.DataPropertyName, out item);
            if (prop != null)
            {
                var v = prop.GetValue(item);
                if (col is DataGridViewComboBoxColumn cc && cc.DataSource is DataTable dt && cc.ValueMember != "" && cc.DisplayMember != "")
                {
                    var r = v == null ? null : dt.Rows.Cast<DataRow>().FirstOrDefault(x => x[cc.ValueMember].Tostring() == v.Tostring());
                    e.Value = r?[cc.DisplayMember].Tostring() ?? "";
                }
                else if (v is IFormattable f && !string.IsNullOrEmpty(e.CellStyle.Format)) e.Value = f.ToString(e.CellStyle.Format, null);
                else if (v is DateTime d) e.Value = d.ToString("dd/MM/yyyy");
                else e.Value = v.Tostring();
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }
    }

    /// <summary>A bound cell's value is the line's current value.</summary>
    static class BoundCell
    {
        /// <summary>The property that a bound grid row's line holds for the member; null for unbound rows and members.</summary>
        public static System.Reflection.PropertyInfo Property(DataGridView grid, int rowIndex, string member, out object item)
        {
            item = null;
            if (grid == null || rowIndex < 0 || rowIndex >= grid.Rows.Count || string.IsNullOrEmpty(member)) return null;
            item = (grid as ZalverioDataGridView)?.LineAt(rowIndex);
            return item == null || item is DataRowView ? null : item.GetType().GetProperty(member, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
        }

        public static object Value(DataGridViewCell cell, int rowIndex, Func<object> stored)
        {
            var prop = Property(cell.DataGridView, rowIndex, cell.OwningColumn?.DataPropertyName, out var item);
            return prop == null ? stored() : prop.GetValue(item);
        }

        /// <summary>A value put into a bound cell goes into the line.</summary>
        public static void Set(DataGridViewCell cell, int rowIndex, object v)
        {
            var prop = Property(cell.DataGridView, rowIndex, cell.OwningColumn?.DataPropertyName, out var item);
            if (prop == null || !prop.CanWrite) return;
            object nv = v == null || v == DBNull.Value || (v is string sv && sv.Trim() == "" && prop.PropertyType != typeof(string)) ? null : v.ToType(prop.PropertyType);
            if (nv != null) ((ZalverioDataGridView)cell.DataGridView).Touched(item);
            if (!Equals(prop.GetValue(item), nv)) prop.SetValue(item, nv);
        }
    }

    public class ZalverioTextBoxCell : DataGridViewTextBoxCell
    {
        protected override object GetValue(int rowIndex) => BoundCell.Value(this, rowIndex, () => base.GetValue(rowIndex));
        protected override bool SetValue(int rowIndex, object value) { BoundCell.Set(this, rowIndex, value); return base.SetValue(rowIndex, value); }
    }

    public class ZalverioComboCell : DataGridViewComboBoxCell
    {
        protected override object GetValue(int rowIndex) => BoundCell.Value(this, rowIndex, () => base.GetValue(rowIndex));
        protected override bool SetValue(int rowIndex, object value) { BoundCell.Set(this, rowIndex, value); return base.SetValue(rowIndex, value); }

        /// <summary>The name picked in the list stands for its value (Mono parses the name itself).</summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) =>
            OwningColumn is DataGridViewComboBoxColumn c && c.DataSource is DataTable dt && c.DisplayMember != "" && c.ValueMember != ""
                ? dt.Rows.Cast<DataRow>().FirstOrDefault(r => r[c.DisplayMember].Tostring() == formattedValue.Tostring())?[c.ValueMember]
                : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
    }

    public class ZalverioTextBoxColumn : DataGridViewTextBoxColumn
    {
        public ZalverioTextBoxColumn() { CellTemplate = new ZalverioTextBoxCell(); }
        public enumDataType DataType { get; set; }
        public bool SumThisColumn { get; set; }
        public bool TabStop { get; set; } = true;
        public bool AllowNegative { get; set; }
        public override object Clone() { var c = (ZalverioTextBoxColumn)base.Clone(); c.DataType = DataType; c.SumThisColumn = SumThisColumn; c.TabStop = TabStop; c.AllowNegative = AllowNegative; return c; }
    }

    public class ZalverioMaskTextBoxColumn : DataGridViewTextBoxColumn
    {
        public ZalverioMaskTextBoxColumn() { CellTemplate = new ZalverioTextBoxCell(); }
        public enumDataType DataType { get; set; }
        public string Mask { get; set; } = "";
        public bool TabStop { get; set; } = true;
    }

    /// <summary>A list column: SQLQuery gives the rows, DispMember shows and ValMember is stored.</summary>
    public class ZalverioComboColumn : DataGridViewComboBoxColumn
    {
        public ZalverioComboColumn() { CellTemplate = new ZalverioComboCell(); }
        public enumDatabase Database { get; set; }
        public string DispMember { get; set; } = "";
        public string ValMember { get; set; } = "";
        public string EntityName { get; set; } = "";
        public string Filter { get; set; } = "";
        public string FormName_WithDll { get; set; } = "";
        public List<string> SQLQuery { get; set; } = new List<string>();
        public bool TabStop { get; set; } = true;

        public void Fill()
        {
            if (SQLQuery == null || SQLQuery.Count == 0 || DispMember == "") return;
            var dt = ListQuery.Fill(SQLQuery, Database);
            DisplayMember = DispMember; ValueMember = ValMember;
            DataSource = dt;
            // Mono's cells keep the list they were made with
            if (DataGridView != null)
                foreach (DataGridViewRow r in DataGridView.Rows)
                    if (r.Cells[Index] is DataGridViewComboBoxCell cell) { cell.DisplayMember = DispMember; cell.ValueMember = ValMember; cell.DataSource = dt; }
        }

        public override object Clone()
        {
            var c = (ZalverioComboColumn)base.Clone();
            c.Database = Database; c.DispMember = DispMember; c.ValMember = ValMember; c.EntityName = EntityName; c.Filter = Filter; c.FormName_WithDll = FormName_WithDll; c.SQLQuery = SQLQuery; c.TabStop = TabStop;
            return c;
        }
    }
}
