using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>The document screen: a navigator with Add, Edit, Save, Cancel, Delete, View, Print and Exit over
    /// bindingSource, whose Current is the document; events before and after each button (a Before handler's
    /// e.Cancel stops the action). nAddEditMode is 0 when browsing, 1 when adding, 2 when editing.</summary>
    public class frmNavigation : BaseForm
    {
        public delegate void eventDelegate(object sender, CancelEventArgs e);
        public delegate void LoadDelegate(object sender, EventArgs e);

        public event eventDelegate InsertBefore_Click, InsertAfter_Click, EditBefore_Click, EditAfter_Click, SaveBefore_Click, SaveAfter_Click,
            DeleteBefore_Click, DeleteAfter_Click, View_Click, Print_Click;
        public event LoadDelegate OnLoadNav;

        protected BindingNavigator bindingNavigator;
        protected BindingSource bindingSource;
        public int nAddEditMode;
        public int nSearchId;
        public string Entry { get; set; } = "";
        public string Code { get; set; } = "";
        public string MenuName { get; set; } = "";
        public string EntityName { get; set; } = "";
        public object ParamCombo { get; set; }
        public object CurrentDocument => bindingSource.Current;
        public bool msgInsertNotify { get; set; }
        public int ViewBoxWidth { get; set; }

        public frmNavigation()
        {
            bindingSource = new BindingSource();
            bindingNavigator = new BindingNavigator(true) { Dock = DockStyle.Top, Name = "bindingNavigator", BindingSource = bindingSource };
            foreach (var name in new[] { "Add", "Edit", "Save", "Cancel", "Delete", "View", "Print", "Exit" })
            {
                var b = new ToolStripButton(name) { Name = "btn" + name, DisplayStyle = ToolStripItemDisplayStyle.Text };
                b.Click += (s, e) => Button(name, s);
                bindingNavigator.Items.Add(b);
            }
            foreach (var item in new[] { bindingNavigator.AddNewItem, bindingNavigator.DeleteItem }) if (item != null) bindingNavigator.Items.Remove(item);
            bindingNavigator.AddNewItem = null; bindingNavigator.DeleteItem = null;
            Controls.Add(bindingNavigator);
            KeyPreview = true;
            bindingSource.CurrentChanged += (s, e) => Watch(bindingSource.Current as INotifyPropertyChanged);
            bindingSource.ListChanged += (s, e) => Watch(bindingSource.Current as INotifyPropertyChanged);
            bindingSource.PositionChanged += (s, e) => Watch(bindingSource.Current as INotifyPropertyChanged);
        }

        /// <summary>A list over the current year's masters: display and value members and its query.</summary>
        protected static ZalverioMultiCombo NewCombo(IContainer components, string name, string display, string value, params string[] sql)
        {
            var c = new ZalverioMultiCombo(components) { Name = name, DisplayMember = display, ValueMember = value, Database = enumDatabase.CurrDb };
            if (sql != null) c.SQLQuery.AddRange(sql);
            return c;
        }

        protected static ZalverioTextBox NewBox(IContainer components, string name, bool number = false) =>
            new ZalverioTextBox(components) { Name = name, TextAlign = number ? HorizontalAlignment.Right : HorizontalAlignment.Left };

        protected static ZalverioMaskTextBox NewDate(IContainer components, string name) =>
            new ZalverioMaskTextBox(components) { Name = name, Mask = "00/00/0000", DataType = enumDataType.Date, InsertKeyMode = InsertKeyMode.Overwrite };

        /// <summary>Places a caption and its control at (x, y) on the screen.</summary>
        protected T AddField<T>(string caption, T control, int x, int y, int width) where T : Control
        {
            Controls.Add(new Label { Text = caption, AutoSize = true, Location = new System.Drawing.Point(x, y + 4) });
            control.Location = new System.Drawing.Point(x + 90, y);
            control.Width = width;
            Controls.Add(control);
            return control;
        }

        /// <summary>Binds a control's property to a member of the document.</summary>
        protected void Bind(Control c, string property, string member, string format = null)
        {
            var b = new Binding(property, bindingSource, member, true, DataSourceUpdateMode.OnValidation, property == "SelectedValue" ? null : "", format ?? "") { DataSourceNullValue = null };
            // Mono's binding leaves the format out: numbers show in it and read back without its group separators
            if (!string.IsNullOrEmpty(format) && format.StartsWith("N"))
            {
                b.Format += (s, e) => { if (e.Value is IFormattable f) e.Value = f.ToString(format, null); };
                b.Parse += (s, e) => { if (e.Value is string t) { t = t.Replace(",", "").Trim(); e.Value = t == "" ? null : t.ToType(e.DesiredType); } };
            }
            c.DataBindings.Add(b);
            // Mono's binding sets Cancel from its own push, clearing one that the screen's Validating handlers set
            // before it (a used number, a date outside the year): the binding's handler goes first
            var key = typeof(Control).GetField("ValidatingEvent", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            if (key != null && events[key] is CancelEventHandler all)
                events[key] = (CancelEventHandler)Delegate.Combine(all.GetInvocationList().OrderBy(d => d.Target is Binding ? 0 : 1).ToArray());
        }

        /// <summary>A binding source over the document's lines (its list property member), kept in step with Current.</summary>
        protected BindingSource DetailSource(string member)
        {
            var det = new BindingSource();
            void Follow()
            {
                var list = bindingSource.Current?.GetType().GetProperty(member)?.GetValue(bindingSource.Current);
                if (list != null && ReferenceEquals((det.DataSource as System.ComponentModel.IBindingList)?.GetType().GetProperty("Items", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(det.DataSource), list)) return;
                // a BindingList over the same lines, so a line set in code shows at once in the grid
                det.DataSource = list == null ? (object)new System.Collections.ArrayList() : Activator.CreateInstance(typeof(BindingList<>).MakeGenericType(list.GetType().GetGenericArguments()[0]), list);
            }
            var hooked = new System.Collections.Generic.HashSet<INotifyPropertyChanged>();
            det.ListChanged += (s, e) =>
            {
                // an added line becomes the current one, as code that fills it through Current expects
                if (e.ListChangedType == ListChangedType.ItemAdded && det.Position != e.NewIndex) det.Position = e.NewIndex;
                // a line set in code shows at once in the grid
                foreach (var item in det.List.OfType<INotifyPropertyChanged>().Where(hooked.Add))
                    item.PropertyChanged += (o, a) => { int i = det.IndexOf(o); if (i >= 0 && !refreshing) { refreshing = true; try { det.ResetItem(i); } finally { refreshing = false; } } };
            };
            bindingSource.CurrentChanged += (s, e) => Follow();
            bindingSource.ListChanged += (s, e) => Follow();
            bindingSource.PositionChanged += (s, e) => Follow();
            return det;
        }

        INotifyPropertyChanged watched;
        bool refreshing;

        /// <summary>A property of the document set in code shows at once in its bound controls.</summary>
        void Watch(INotifyPropertyChanged doc)
        {
            if (watched == doc) return;
            if (watched != null) watched.PropertyChanged -= Changed;
            watched = doc;
            if (watched != null) watched.PropertyChanged += Changed;
        }

        void Changed(object sender, PropertyChangedEventArgs e)
        {
            if (refreshing) return;
            refreshing = true;
            try
            {
                foreach (Control c in AllControls(this))
                    foreach (Binding b in c.DataBindings)
                        if (b.DataSource == bindingSource && b.BindingMemberInfo.BindingField == e.PropertyName) b.ReadValue();
            }
            finally { refreshing = false; }
        }

        static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        protected override void OnLoad(EventArgs e)
        {
            // The screen's own controls sit below the navigator.
            foreach (Control c in Controls) if (c != bindingNavigator && c.Dock == DockStyle.None) c.Top += bindingNavigator.Height;
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + bindingNavigator.Height);
            // and fit inside the window: it widens to the rightmost one, the anchors held meanwhile
            int right = Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None).Select(c => c.Right + 4).DefaultIfEmpty(0).Max();
            if (right > ClientSize.Width)
            {
                var anchors = Controls.Cast<Control>().ToDictionary(c => c, c => c.Anchor);
                foreach (var c in anchors.Keys) c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                ClientSize = new System.Drawing.Size(right, ClientSize.Height);
                foreach (var a in anchors) a.Key.Anchor = a.Value;
            }
            base.OnLoad(e);
            SetMode(0);
            OnLoadNav?.Invoke(this, e);
        }

        ToolStripButton Item(string name) => (ToolStripButton)bindingNavigator.Items["btn" + name];

        static bool Raise(eventDelegate ev, object sender)
        {
            var a = new CancelEventArgs();
            ev?.Invoke(sender, a);
            return !a.Cancel;
        }

        /// <summary>Enables the entry controls while adding or editing and shows which buttons apply.</summary>
        protected void SetMode(int mode)
        {
            nAddEditMode = mode;
            foreach (Control c in Controls) if (c != bindingNavigator) c.Enabled = mode != 0;
            Item("Add").Enabled = Item("Edit").Enabled = Item("Delete").Enabled = Item("View").Enabled = Item("Print").Enabled = mode == 0;
            Item("Save").Enabled = Item("Cancel").Enabled = mode != 0;
        }

        /// <summary>The binding sources of the screen (the document's and its lines').</summary>
        BindingSource[] Sources() => GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Where(f => typeof(BindingSource).IsAssignableFrom(f.FieldType)).Select(f => f.GetValue(this) as BindingSource).Where(b => b != null).OrderBy(b => b == bindingSource ? 1 : 0).ToArray();

        /// <summary>Presses a navigator button as the user does.</summary>
        public void Button(string name, object sender = null)
        {
            sender = sender ?? Item(name);
            switch (name)
            {
                case "Add":
                    if (!Raise(InsertBefore_Click, sender)) return;
                    bindingSource.Clear();
                    bindingSource.AddNew();
                    SetMode(1);
                    Raise(InsertAfter_Click, sender);
                    SelectNextControl(bindingNavigator, true, true, true, true);
                    break;
                case "Edit":
                    if (bindingSource.Current == null || !Raise(EditBefore_Click, sender)) return;
                    SetMode(2);
                    Raise(EditAfter_Click, sender);
                    break;
                case "Save":
                    // the boxes are checked (a used number, a date outside the year) before the save starts
                    var grids = AllControls(this).OfType<ZalverioDataGridView>().ToList();
                    grids.ForEach(g => g.EndEdit());
                    if (!ValidateChildren()) return;
                    Item("Save").Checked = true;
                    try
                    {
                        var blank = AllControls(this).FirstOrDefault(c => c is ComboBox && c.GetType().GetProperty("Mendatory")?.GetValue(c) is bool m && m && c.Text.Trim() == "");
                        if (blank != null) { MessageBox.Show(this, "Value can not be blank", "Alert Message!"); blank.Focus(); return; }
                        grids.ForEach(g => g.DropUntouched());
                        foreach (var b in Sources()) if (b.Count > 0 && b.Position >= 0) b.EndEdit();
                        if (!Raise(SaveBefore_Click, sender)) return;
                        Raise(SaveAfter_Click, sender);
                        SetMode(0);
                    }
                    finally { Item("Save").Checked = false; }
                    break;
                case "Cancel":
                    Item("Cancel").Checked = true;
                    try
                    {
                        foreach (var b in Sources()) if (b.Count > 0 && b.Position >= 0) b.CancelEdit();
                        bindingSource.Clear();
                        SetMode(0);
                        FillViewTable();
                    }
                    finally { Item("Cancel").Checked = false; }
                    break;
                case "Delete":
                    if (bindingSource.Current == null || MessageBox.Show(this, "Delete this record ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                    if (!Raise(DeleteBefore_Click, sender)) return;
                    ModelService.Remove(bindingSource.Current);
                    Raise(DeleteAfter_Click, sender);
                    bindingSource.Clear();
                    nSearchId = 0;
                    break;
                case "View":
                    Raise(View_Click, sender);
                    break;
                case "Print":
                    if (bindingSource.Current != null) Raise(Print_Click, sender);
                    break;
                case "Exit":
                    Close();
                    break;
            }
        }

        /// <summary>Closing (Exit or the window's close box) leaves the boxes unchecked, as Cancel does: Mono's close
        /// validates every box on the form, disabled ones too, and a refused box kept the screen open.</summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 0x0010) { base.WndProc(ref m); return; }
            var boxes = AllControls(this).Where(c => c.CausesValidation).ToList();
            boxes.ForEach(c => c.CausesValidation = false);
            base.WndProc(ref m);
            if (!IsDisposed) boxes.ForEach(c => c.CausesValidation = true);
        }

        /// <summary>The Print button's step: for each layout the print choices ask a range of numbers (from no), then the
        /// rows of table(choices) are mailed, or printed, previewed or made a PDF, sent to the party's WhatsApp number for
        /// "PDF to WhatsApp". emptyRefused: a range without rows says "Record Not Found" instead.</summary>
        protected void PrintRange(object sender, string no, string chr, string entry, string idField, ComboBox party, Func<frmPrintOption, DataTable> table, bool emptyRefused = false)
        {
            foreach (string cRptName in BaseClass.GetPrintFileName(sender, Name, MenuName, 0, 0))
            {
                DataRow R = BaseClass.GetFormExcelRow(Name, MenuName, cRptName);
                string cPrinterName = "";
                int Copy = 1;
                if (R != null && R["DefCopy"].ToInt32() > 0)
                {
                    Copy = R["DefCopy"].ToInt32();
                    cPrinterName = R["DefPrinter"].Tostring().Trim();
                }
                if (cRptName == "") { return; }
                var v = new frmPrintOption(sender, no.ToInt32(), no.ToInt32(), chr, "", Copy);
                v.ShowDialog();
                string choice = v.Tag.Tostring().Trim();
                if (choice == "" || choice == "Cancel") { return; }
                DataTable TblPrint = table(v);
                if (choice == "Mail")
                {
                    new frmeMailStatus(TblPrint, cRptName, idField).ShowDialog();
                    continue;
                }
                if (emptyRefused && TblPrint.Rows.Count == 0)
                {
                    MessageBox.Show("Record Not Found", "Alert Message!");
                    continue;
                }
                bool bSendPDFWA = choice.ToUpper() == "PDFWA";
                string bCustWANo = "";
                if (bSendPDFWA)
                {
                    if (!(party.SelectedItem is DataRowView CBRow))
                    {
                        MessageBox.Show("Mobile Number not found. ");
                        return;
                    }
                    bCustWANo = CBRow["MobNo"].ToString().Trim();
                    if (bCustWANo.Length == 10) { bCustWANo = "91" + bCustWANo; }
                }
                PrintExcelFile.OpenExcelPrint(TblPrint, cRptName, idField, choice == "Preview", v.nCopy, false, "", cPrinterName, true, choice == "PDF", bSendPDFWA, false, false, bCustWANo,
                    BaseClass.PDF_BillNoChr(entry, no.Trim(), chr));
            }
        }

        /// <summary>Shows the document nSearchId, read again from the database.</summary>
        public void FillViewTable()
        {
            var type = bindingSource.DataSource as Type ?? bindingSource.Current?.GetType();
            bindingSource.Clear();
            if (type == null || nSearchId <= 0) return;
            var doc = ModelService.Load(type, nSearchId);
            if (doc != null) bindingSource.Add(doc);
        }
    }
}
