/*
 * Drives the sale invoice screen end to end: it seeds two delivery notes and bills both through
 * the challan selection list. It then saves the invoice and checks the stored header and lines.
 * Last, it reopens the invoice in Edit, confirms both notes come ticked, saves again and prints to
 * PDF. Screen fields are read by reflection through F, and each step that opens a dialog runs
 * inside Dialogs.Run so the dialog can be answered.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class SaleTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        /// <summary>
        /// Reads a field of any visibility by name and casts it. A misspelt name makes GetField
        /// return null and the call throw, and a wrong T throws on the cast.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>Two delivery notes of a customer in the company's state, one reverse charge; the first has lines at two per-unit rates.</summary>
        static void Seed()
        {
            LrSaleTests.Seed();
            // Note 31 has lines of 600 and 400 at per-unit rates 1 and 2. Note 32 has one line of
            // 300 and WebIsRcm 'Y'. Both notes are for account 2 and book 1, which the test then
            // picks on the screen.
            BaseClass.ExecuteSQL($"delete from {Cur}.SaleChlnMst; delete from {Cur}.SaleChlnDet;" +
                $"insert into {Cur}.SaleChlnMst (SaleChlnId, Entry, Code, ChlNo, ChlChr, ChlDt, AccId, OrderNo, WebIsRcm, BookId, VehicleId) values (31, 'SCHL', 'SCHL', 201, 'S', '2026-06-05', 2, 'T-1', 'N', 1, 0), (32, 'SCHL', 'SCHL', 202, 'S', '2026-06-06', 2, 'T-2', 'Y', 1, 0);" +
                $"insert into {Cur}.SaleChlnDet (SaleChlnId, ItemId, Amt, GAmt, RatePerUnit) values (31, 1, 600, 600, 1), (31, 1, 400, 400, 2), (32, 1, 300, 300, 1)");
        }

        /// <summary>Leaves From with Challan chosen and answers the list with the given action.</summary>
        static void LeaveFrom(Form f, Func<frmSelectionList, bool> answer)
        {
            var from = F<ComboBox>(f, "cboFromOrdChl");
            from.Text = "Challan";
            from.Focus(); Application.DoEvents();
            // Moving focus to the remarks box makes the combo lose focus, so the screen acts on
            // the Challan choice. The handler claims a dialog only when it is the selection list
            // and answer returns true.
            Dialogs.Run(() => { F<Control>(f, "txtRemarks").Focus(); Application.DoEvents(); }, onForm: d => d is frmSelectionList s && answer(s));
        }

        [Fact]
        public void BillTwoNotesAndSeeThemTickedOnEdit()
        {
            Seed();
            var f = new Transaction.frmSaleMst { Entry = "SALE", Code = "SALE", MenuName = "Sale Invoice" };
            f.Show(); f.Activate(); Application.DoEvents();
            f.Button("Add");
            foreach (var (combo, id) in new[] { ("cboBookId", 1), ("cboAccId", 2) })
            {
                var c = F<ComboBox>(f, combo);
                c.Focus(); Application.DoEvents(); c.SelectedValue = id;
                F<Control>(f, "txtRemarks").Focus(); Application.DoEvents();
            }
            LeaveFrom(f, s =>
            {
                foreach (DataRowView r in (DataView)s.Controls.OfType<DataGridView>().Single().DataSource) r["ColChk"] = 1;
                s.Accept();
                return true;
            });
            Dialogs.Run(() => f.Button("Save"));
            var m = BaseClass.GetTable($"select * from {Cur}.SaleMst").Rows.Cast<DataRow>().Single();
            Assert.Equal("201/S,202/S", m["ChlNo"]);
            var d = BaseClass.GetTable($"select * from {Cur}.SaleDet order by SrNo").Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { 31, 32 }, d.Select(r => r["SaleChlnId"].ToInt32()));
            // Note 31's two lines arrive as one invoice line. SGST of 60 on their 1000 and note
            // 32's 18 on 300 are both 6%. The 1120 is 1000 plus twice 60, while note 32's GAmt
            // stays at its 300.
            Assert.Equal(new[] { 60.0, 18 }, d.Select(r => r["SGstAmt"].ToDouble()));
            Assert.Equal(new[] { 1120.0, 300 }, d.Select(r => r["GAmt"].ToDouble()));
            Assert.Equal(new DateTime(2026, 6, 5), d[0]["TDate"]);

            // on Edit the notes of this invoice come ticked; cancelling the list keeps the invoice as it was
            f.Button("Edit");
            int ticked = -1;
            LeaveFrom(f, s =>
            {
                ticked = ((DataView)s.Controls.OfType<DataGridView>().Single().DataSource).Cast<DataRowView>().Count(r => r["ColChk"].ToInt32() == 1);
                s.DialogResult = DialogResult.Cancel; s.Close();
                return true;
            });
            Assert.Equal(2, ticked);
            Dialogs.Run(() => f.Button("Save"));
            // Cancelling the list left the lines as they were: still one per note.
            Assert.Equal(2, BaseClass.Scalar($"select count(*) from {Cur}.SaleDet").ToInt32());

            // File.Delete does nothing for a missing file; deleting first makes the check read
            // only what this print writes.
            var pdf = System.IO.Path.Combine(PrintExcelFile.PrintFolder, BaseClass.PDF_BillNoChr("SALE", "1", "L") + ".pdf.txt");
            System.IO.File.Delete(pdf);
            Dialogs.Run(() => f.Button("Print"), onForm: p => { if (!(p is frmPrintOption o)) return false; o.Choose("PDF"); return true; });
            Assert.Contains("201/S,202/S", System.IO.File.ReadAllText(pdf));
            f.Close();
        }
    }
}
