/*
 * Walks the sale inquiry form through one session as a user would. It adds an inquiry, focuses
 * each box so its enter and leave handling runs, picks book and party, types grid lines, saves,
 * views, prints to PDF and then tries a used number and an out-of-year date. Seed builds on the LR
 * sale data and links party 2 to an agent and a transport, so picking that party fills both
 * combos. Private controls are reached through F, and the saved rows are read back from the
 * database.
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
    [Collection("db")]
    public class InquiryTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        /// <summary>
        /// Reads a field by name whether public or not. A wrong name gives a
        /// NullReferenceException, and a wrong type fails the cast.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        static void Seed()
        {
            LrSaleTests.Seed();
            // Party 2 gets agent 9 and transport 1, which the form must copy into its own combos
            // once that party is chosen.
            BaseClass.ExecuteSQL($"delete from {Cur}.SaleInqMst; delete from {Cur}.SaleInqDet; delete from {Cur}.TransportMst;" +
                $"insert into {Cur}.TransportMst (TransportId, TransportName) values (1, 'VRL LOGISTICS');" +
                $"insert into {Cur}.AccMst (AccId, AccName, AccType) values (9, 'SUNIL AGENCIES', 'AGENT');" +
                $"update {Cur}.AccMst set AgentId = 9, TransportId = 1 where AccId = 2");
        }

        /// <summary>
        /// Focusing and pumping messages first lets the box's enter handling run before any text is
        /// set. Leaving the box is left to whatever gets focus next.
        /// </summary>
        static void Enter(Form f, string box, string text = null)
        {
            var c = F<Control>(f, box);
            c.Focus(); Application.DoEvents();
            if (text != null) c.Text = text;
        }

        [Fact]
        public void SaveAnInquiryViewItBackAndRefuseMistakes()
        {
            Seed();
            var f = new Transaction.frmSaleInquiryMst { Entry = "SINQ", Code = "SINQ", MenuName = "Sale Inquiry" };
            f.Show(); f.Activate(); Application.DoEvents();
            f.Button("Add");
            Enter(f, "txtOrdNo");
            // The number box fills itself with 1 on focus, since Seed emptied SaleInqMst.
            Assert.Equal("1", F<Control>(f, "txtOrdNo").Text);
            Enter(f, "txtOrdDt");
            Assert.Equal(DateTime.Today.ToShortDateString(), F<Control>(f, "txtOrdDt").Text);
            // the book picked with the keyboard: Down shows it, then Return, which Mono takes as typing into the box
            var book = F<ComboBox>(f, "cboBookId");
            book.Focus(); Application.DoEvents();
            book.SelectedIndex = book.FindStringExact("LR SALES");
            var box = typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(book);
            // The Return key press is delivered to the combo's inner text box, found by its
            // private field, so the form's key handling sees it as typed there.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
            var acc = F<ComboBox>(f, "cboAccId");
            acc.Focus(); Application.DoEvents(); acc.SelectedValue = 2;
            Enter(f, "txtRemarks");
            // Moving focus to the remarks box leaves the party combo, after which agent and
            // transport must hold the party's seeded links.
            Assert.Equal(9, F<ComboBox>(f, "cboAgentId").SelectedValue.ToInt32());
            Assert.Equal(1, F<ComboBox>(f, "cboTransportId").SelectedValue.ToInt32());
            var grid = F<DataGridView>(f, "grdPurc");
            // two lines typed into the grid's new row: product picked by name, pcs and rate typed, Tab between
            foreach (var (row, pcs) in new[] { (0, "10"), (1, "4") })
            {
                Dialogs.TypeCell(grid, "ColItemId", row, "FREIGHT");
                Dialogs.TypeCell(grid, "ColPcs", row, pcs);
                Dialogs.TypeCell(grid, "ColRate", row, "25");
            }
            // The two typed lines plus the grid's empty new row.
            Assert.Equal(3, grid.Rows.Count);
            // 10 × 25 + 4 × 25 = 350, shown with two decimals.
            Assert.Equal("350.00", F<Control>(f, "txtTAmt").Text);
            F<Control>(f, "txtRemarks").Text = "urgent";
            // Return is delivered through OnKeyDown, so the remarks box's key handler runs as for
            // a real key press before Save.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(F<Control>(f, "txtRemarks"), new object[] { new KeyEventArgs(Keys.Return) });
            Dialogs.Run(() => f.Button("Save"));
            var m = BaseClass.GetTable($"select * from {Cur}.SaleInqMst").Rows.Cast<DataRow>().Single();
            Assert.Equal(1, m["OrdNo"].ToInt32());
            Assert.Equal("urgent", m["Remarks"]);
            Assert.Equal(9, m["AgentId"].ToInt32());
            Assert.Equal(1, m["BookId"].ToInt32());
            // Each detail row reads as SrNo:ItemId:Pcs:Rate:Amount, with amounts 10 × 25 = 250 and
            // 4 × 25 = 100.
            Assert.Equal("1:1:10:25:250,2:1:4:25:100", BaseClass.Scalar($"select group_concat(concat_ws(':', SrNo, ItemId, Pcs, Rate, Amount) order by SrNo) from {Cur}.SaleInqDet").Tostring());

            // View lists the inquiries and opens the one picked, read-only
            f.nSearchId = 0; f.FillViewTable();
            // The onForm callback returns false for forms it does not handle. The selection list
            // opened by View is accepted, and the form's binding source must then sit on the saved
            // inquiry with its grid read-only.
            Dialogs.Run(() => f.Button("View"), onForm: d => { if (!(d is frmSelectionList s)) return false; s.Accept(); return true; });
            Assert.Equal(m["SaleInqId"].ToInt32(), ((Transaction.Models.SaleInqMst.SaleInqMst)F<BindingSource>(f, "bindingSource").Current).SaleInqId);
            Assert.True(grid.ReadOnly);

            // The path is built the way the print names its PDF text file, and deleted first so
            // the checks below read only this print's output.
            var pdf = Path.Combine(PrintExcelFile.PrintFolder, BaseClass.PDF_BillNoChr("SINQ", "1", "") + ".pdf.txt");
            File.Delete(pdf);
            // inquiry 1 under another prefix is not printed with this one; a company name with an apostrophe prints
            BaseClass.ExecuteSQL($"insert into {Cur}.SaleInqMst (Entry, Code, OrdChr, OrdNo, AccId) values ('SINQ', 'SINQ', 'X', 1, 4)");
            var name = GlobalVars.gcCompName;
            // The apostrophe name is set only around the print and restored in finally, since the
            // company name is global and shared with the other tests.
            GlobalVars.gcCompName = "SHAH'S TRADING";
            try { Dialogs.Run(() => f.Button("Print"), onForm: d => { if (!(d is frmPrintOption p)) return false; p.Choose("PDF"); return true; }); }
            finally { GlobalVars.gcCompName = name; }
            Assert.Contains("RAVI TRANSPORT", File.ReadAllText(pdf));
            Assert.Contains("SHAH'S TRADING", File.ReadAllText(pdf));
            Assert.DoesNotContain("PUNE ROADWAYS", File.ReadAllText(pdf));

            // a used number and a date outside the year are refused
            f.Button("Add");
            Enter(f, "txtOrdNo", "1");
            // Passing DialogResult.OK answers the message box. Moving focus to remarks is what
            // makes the number box check the number on leaving.
            Assert.Equal(new[] { "This number alreay Exists" }, Dialogs.Run(() => { F<Control>(f, "txtRemarks").Focus(); Application.DoEvents(); }, DialogResult.OK));
            // the same number under a prefix of its own is free
            F<Control>(f, "txtOrdChr").Text = "Y";
            Enter(f, "txtOrdNo", "1");
            // No message at all is expected here.
            Assert.Empty(Dialogs.Run(() => { F<Control>(f, "txtRemarks").Focus(); Application.DoEvents(); }, DialogResult.OK));
            Enter(f, "txtOrdNo", "2");
            Enter(f, "txtOrdDt", "01/01/2020");
            Assert.Equal(new[] { "Date must be within financial year" }, Dialogs.Run(() => { F<Control>(f, "txtRemarks").Focus(); Application.DoEvents(); }, DialogResult.OK));
            // The date is set back to today before Cancel and Close end the session.
            F<Control>(f, "txtOrdDt").Text = DateTime.Today.ToShortDateString();
            f.Button("Cancel");
            f.Close();
        }
    }
}
