/*
 * Drives the purchase invoice screen (frmPurcMst), which bills a supplier's delivery notes into
 * one invoice. Seed builds on LrSaleTests.Seed for states, the GST rate and the item, then adds
 * the supplier, the book and the notes. BillNotes chains Pick, the From = Challan leave, and
 * Space, which ticks rows in the note list as a user would. The tests check the invoice's lines,
 * IGST and reverse-charge gross, and the due date. They also check how an existing invoice's notes
 * come back ticked, the prompts that guard editing, and the print options.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Same xUnit collection as the other screen tests, so these never run in parallel with them on
    /// the shared tables.
    /// </summary>
    [Collection("db")]
    public class PurcTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        static string Com => GlobalVars.gComDatabase;
        /// <summary>
        /// Same reflection reader as in LrSaleTests: any instance field by exact name, failing with
        /// NullReferenceException when the name is not found.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        static int Count(string sql) => BaseClass.Scalar(sql).ToInt32();

        /// <summary>A supplier in another state, a purchase book and two delivery notes of the supplier (one reverse charge, one with lines at
        /// two per-unit rates), item 1 at 12% GST.</summary>
        static void Seed()
        {
            // The shared seed must run first, since the supplier's state 2 and item 1 at 12% come
            // from it.
            LrSaleTests.Seed();
            foreach (var db in new[] { Com, Cur })
                BaseClass.ExecuteSQL($"insert into {db}.AccMst (AccId, AccName, AccType, StateId, MobNo, BookChr) values (7, 'KHAN TRAVELS', 'PURCHASE', 2, '9812300000', ''), (8, 'TRIP PURCHASE', 'PURCHASE BOOK', 0, '', 'P')");
            // Note 21 has two lines and note 22 one line, yet the tests below expect one invoice
            // line per note.
            BaseClass.ExecuteSQL($"delete from {Cur}.PurcMst; delete from {Cur}.PurcDet; delete from {Cur}.PurcChlnMst; delete from {Cur}.PurcChlnDet; delete from {Cur}.PurcRtnAdjDet;" +
                $"insert into {Cur}.PurcChlnMst (PurcChlnId, Entry, Code, ChlNo, ChlChr, ChlDt, AccId, OrdNo, WebIsRcm, BookId) values (21, 'PCHL', 'PCHL', 101, 'A', '2026-06-01', 7, 'B-77', 'N', 8), (22, 'PCHL', 'PCHL', 102, 'A', '2026-06-02', 7, 'B-78', 'Y', 8);" +
                $"insert into {Cur}.PurcChlnDet (PurcChlnId, ItemId, Amt, GAmt, RatePerUnit) values (21, 1, 1200, 1200, 1), (21, 1, 800, 800, 2), (22, 1, 500, 500, 1)");
        }

        static Transaction.frmPurcMst Open()
        {
            // Entry and Code are set before Show so the form loads with them in place.
            var f = new Transaction.frmPurcMst { Entry = "PURC", Code = "PURC", MenuName = "Purchase Invoice" };
            f.Show(); f.Activate(); Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Focuses the combo, sets its value, then leaves to txtRemarks, so that the combo's leave
        /// handler runs as it would for a user.
        /// </summary>
        static void Pick(Form f, string combo, int id)
        {
            var c = F<ComboBox>(f, combo);
            c.Focus(); Application.DoEvents();
            c.SelectedValue = id;
            F<Control>(f, "txtRemarks").Focus(); Application.DoEvents();
        }

        /// <summary>Space on a note's row of the list, as a user ticks or unticks it.</summary>
        static void Space(DataGridView grid, int row)
        {
            // The tick column's cell is made current because the key handler acts on the current
            // cell.
            grid.Focus(); grid.CurrentCell = grid["ColChk", row];
            // OnKeyDown is protected, so Space is delivered by reflection, going through the
            // list's own tick toggling rather than writing ColChk directly.
            typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
        }

        /// <summary>Leaves From = Challan on a new invoice; the list's notes are ticked with Space, unless look does its own.</summary>
        static void BillNotes(Transaction.frmPurcMst f, Action<frmSelectionList> look = null)
        {
            // Book 8 and supplier 7 are picked before From is left, because the note list depends
            // on the chosen supplier.
            f.Button("Add");
            Pick(f, "cboBookId", 8);
            Pick(f, "cboAccId", 7);
            var from = F<ComboBox>(f, "cboFromOrdChl");
            from.Text = "Challan";
            from.Focus(); Application.DoEvents();
            Dialogs.Run(() => { F<Control>(f, "txtDueDays").Focus(); Application.DoEvents(); }, onForm: d =>
            {
                if (!(d is frmSelectionList s)) return false;
                var grid = s.Controls.OfType<DataGridView>().Single();
                // Without look, every row is toggled once; as no row starts ticked on a new
                // invoice, this ticks them all.
                if (look != null) look(s); else for (int i = 0; i < grid.Rows.Count; i++) Space(grid, i);
                s.Accept();
                return true;
            });
        }

        /// <summary>
        /// Typing 1100 as the first line's rate gives footer 1100 + 500 = 1600. Supplier 7 is in
        /// another state, so IGST is 12%: 132 on 1100 and 60 on 500. The first gross is 1100 + 132
        /// = 1232, while reverse-charge note 22 keeps a gross of 500.
        /// </summary>
        [Fact]
        public void BillTwoNotesWithDueDate()
        {
            Seed();
            using (var f = Open())
            {
                BillNotes(f);
                // Two rows for three note lines: each note becomes one invoice line.
                Assert.Equal(2, F<DataGridView>(f, "grdPurc").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // a new rate typed on the first line: its amount, GST and gross follow, and the footer
                Dialogs.TypeCell(F<DataGridView>(f, "grdPurc"), "ColRate", 0, "1100");
                Assert.Equal("1,600.00", F<Control>(f, "txtTAmt").Text);
                // credit days typed (the box marks itself modified, as typing does), then the box is left
                var due = F<TextBox>(f, "txtDueDays");
                due.Focus(); Application.DoEvents();
                due.Text = "15"; due.Modified = true;
                F<Control>(f, "txtRemarks").Focus(); Application.DoEvents();
                // Leaving the days box sets the due date to today plus 15.
                Assert.Equal(DateTime.Today.AddDays(15).ToShortDateString(), F<Control>(f, "txtDueDate").Text);
                Assert.Empty(Dialogs.Run(() => f.Button("Save")));
                f.Close();
            }
            var m = BaseClass.GetTable($"select * from {Cur}.PurcMst").Rows.Cast<DataRow>().Single();
            // The invoice's ChlNo joins each billed note's number and letter, separated by commas.
            Assert.Equal("101/A,102/A", m["ChlNo"]);
            Assert.Equal(DateTime.Today.AddDays(15), m["DueDate"]);
            var d = BaseClass.GetTable($"select * from {Cur}.PurcDet order by SrNo").Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { 1100.0, 500 }, d.Select(r => r["Amt"].ToDouble()));
            // another state: IGST 12%; the reverse-charge note is billed without the tax in its gross
            Assert.Equal(new[] { 132.0, 60 }, d.Select(r => r["IGstAmt"].ToDouble()));
            Assert.Equal(new[] { 1232.0, 500 }, d.Select(r => r["GAmt"].ToDouble()));
            Assert.Equal(1600, m["TAmt"].ToDouble());
        }

        [Fact]
        public void NotesShowTheirTicksSpaceUnticksAndEditListsTheInvoicesNotes()
        {
            Seed();
            using (var f = Open())
            {
                bool[] shown = null;
                // a new invoice owns no note, so none comes ticked; Space ticks both, then unticks the second, so OK bills only the first
                BillNotes(f, s =>
                {
                    var grid = s.Controls.OfType<DataGridView>().Single();
                    // Captures each row's tick before any Space, so the test can show that none
                    // came ticked.
                    shown = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColChk"].Value is bool b && b).ToArray();
                    // Row 0 is toggled once and ends ticked; row 1 is toggled twice and ends
                    // unticked.
                    foreach (var row in new[] { 0, 1, 1 }) Space(grid, row);
                    Assert.True(grid.Rows[0].Cells["ColChk"].Value is bool b && b);
                });
                Assert.Equal(new[] { false, false }, shown);
                Dialogs.Run(() => f.Button("Save"));
                // Only note 21 was billed, so ChlNo holds just its number and letter.
                Assert.Equal("101/A", BaseClass.Scalar($"select ChlNo from {Cur}.PurcMst"));
                // One PurcDet row for note 21, although the note has two lines.
                Assert.Equal(new[] { 21 }, BaseClass.GetTable($"select PurcChlnId from {Cur}.PurcDet").Rows.Cast<DataRow>().Select(r => r[0].ToInt32()));

                // Edit, leaving From = Challan again: the list opens with the invoice's note ticked, and only it
                f.Button("Edit");
                // From still reads Challan from the saved invoice; focusing it and leaving reopens
                // the list.
                F<ComboBox>(f, "cboFromOrdChl").Focus(); Application.DoEvents();
                int ticked = -1;
                Dialogs.Run(() => { F<Control>(f, "txtDueDays").Focus(); Application.DoEvents(); }, onForm: d =>
                {
                    if (!(d is frmSelectionList s)) return false;
                    // Counts rows whose ColChk is 1: the invoice's own note must come back ticked.
                    ticked = ((DataView)s.Controls.OfType<DataGridView>().Single().DataSource).Cast<DataRowView>().Count(r => r["ColChk"].ToInt32() == 1);
                    // The list is closed with Cancel so that the edit keeps its existing lines.
                    s.DialogResult = DialogResult.Cancel; s.Close();
                    return true;
                });
                Assert.Equal(1, ticked);
                f.Button("Cancel");
                f.Close();
            }
        }

        [Fact]
        public void EditGuardAndPrintChoices()
        {
            Seed();
            using (var f = Open())
            {
                BillNotes(f);
                Dialogs.Run(() => f.Button("Save"));
                int id = BaseClass.Scalar($"select PurcId from {Cur}.PurcMst").ToInt32();

                // a purchase return adjusted against the bill refers to it
                BaseClass.ExecuteSQL($"insert into {Cur}.PurcRtnAdjDet (PurcRtnId, PurcId) values (1, {id})");
                // A return adjusted against the bill makes Edit ask first; answering No must leave
                // the form in browse mode.
                Assert.Equal(new[] { "Modify this ?" }, Dialogs.Run(() => f.Button("Edit"), DialogResult.No));
                Assert.Equal(0, f.nAddEditMode);
                // Clearing the adjustment and setting Mode to Cash swaps one guard for the other.
                BaseClass.ExecuteSQL($"delete from {Cur}.PurcRtnAdjDet; update {Cur}.PurcMst set Mode = 'Cash'");
                // FillViewTable reloads the record so that the form sees the changed Mode before
                // Edit is pressed again.
                f.FillViewTable();
                Assert.Equal(new[] { "This Invoice has been closed.\nModify this ?" }, Dialogs.Run(() => f.Button("Edit"), DialogResult.No));
                Assert.Equal(0, f.nAddEditMode);

                // The file name is built from the PURC entry, invoice number 1 and book letter P;
                // deleting it first ensures the check reads this print's output.
                var pdf = Path.Combine(PrintExcelFile.PrintFolder, BaseClass.PDF_BillNoChr("PURC", "1", "P") + ".pdf.txt");
                File.Delete(pdf);
                Dialogs.Run(() => f.Button("Print"), onForm: d => { if (!(d is frmPrintOption p)) return false; p.Choose("PDF"); return true; });
                Assert.Contains("KHAN TRAVELS", File.ReadAllText(pdf));
                Assert.Equal(new[] { "Record Not Found" }, Dialogs.Run(() => f.Button("Print"), DialogResult.OK, d =>
                {
                    if (!(d is frmPrintOption p)) return false;
                    // A from/to range of 99 matches no invoice, so printing reports that no record
                    // was found.
                    foreach (var n in new[] { "txtFrom", "txtTo" }) F<NumericUpDown>(p, n).Value = 99;
                    p.Choose("Print");
                    return true;
                }));
                f.Close();
            }
            // After this change the reopened screen no longer finds the supplier's mobile number,
            // so PDFWA stops with a message.
            BaseClass.ExecuteSQL($"update {Cur}.AccMst set AccType = 'AGENT' where AccId = 7");
            using (var f = Open())
            {
                Assert.Equal(new[] { "Mobile Number not found. " }, Dialogs.Run(() => f.Button("Print"), DialogResult.OK, d => { if (!(d is frmPrintOption p)) return false; p.Choose("PDFWA"); return true; }));
                f.Close();
            }
        }
    }
}
