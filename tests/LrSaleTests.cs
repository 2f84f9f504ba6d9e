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
    public class LrSaleTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        static string Com => GlobalVars.gComDatabase;
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>A branch, a book, two customers (one in the company's state, one without a state), an item at 12% GST and two unbilled LR challans.</summary>
        public static void Seed()
        {
            foreach (var db in new[] { Com, Cur })
                BaseClass.ExecuteSQL($"delete from {db}.AccMst; delete from {db}.StateMst; delete from {db}.HasteMst; delete from {db}.ItemMst; delete from {db}.GstMst;" +
                    $"insert into {db}.StateMst (StateId, StateName) values (1, 'GUJARAT'), (2, 'MAHARASHTRA');" +
                    $"insert into {db}.HasteMst (HasteId, HasteName, MobNo) values (1, 'SURAT', '9800000001'), (2, 'MUMBAI', '9800000002');" +
                    $"insert into {db}.AccMst (AccId, AccName, AccType, StateId, MobNo, BookChr) values (1, 'LR SALES', 'SALES BOOK', 0, '', 'L'), (2, 'RAVI TRANSPORT', 'SALES', 1, '9825012345', ''), (3, 'NO STATE CO', 'SALES', 0, '', ''), (4, 'PUNE ROADWAYS', 'SALES', 2, '', '');" +
                    $"insert into {db}.GstMst (GstId, GstName, SGstPer, CGstPer, IGstPer) values (1, 'GST 12', 6, 6, 12);" +
                    $"insert into {db}.ItemMst (ItemId, ItemName, GstId) values (1, 'FREIGHT', 1);");
            BaseClass.ExecuteSQL($"delete from {Cur}.SaleMst; delete from {Cur}.SaleDet; delete from {Cur}.SaleChlnMst;" +
                $"insert into {Cur}.SaleChlnMst (SaleChlnId, Entry, Code, ChlNo, ChlChr, ChlDt, HasteId, OHasteId, DHasteId, AccId, ItemId, Pcs, Wt, Qty, RAmt, TGAmt, NetAmt, LrNo) values " +
                "(11, 'SCHL', 'LR', 501, 'A', '2026-06-01', 1, 1, 2, 2, 1, 10, 500, 500, 1000.4, 1000, 1000, 'LR501'), (12, 'SCHL', 'LR', 502, 'A', '2026-06-02', 1, 1, 2, 2, 1, 4, 200, 200, 400, 400, 400, 'LR502')");
        }

        public static Transaction.frmLrSaleMst Open()
        {
            var f = new Transaction.frmLrSaleMst { Entry = "SALE", Code = "LRIN", MenuName = "LR Invoice" };
            f.Show();
            f.Activate();
            Application.DoEvents();
            return f;
        }

        /// <summary>Leaves From with Challan chosen, ticking every listed challan.</summary>
        static System.Collections.Generic.List<string> ListChallans(Transaction.frmLrSaleMst f)
        {
            var from = F<ComboBox>(f, "cboFromOrdChl");
            from.Text = "Challan";
            from.Focus();
            Application.DoEvents();
            return Dialogs.Run(() => { F<Control>(f, "txtDueDays").Focus(); Application.DoEvents(); }, onForm: d =>
            {
                if (!(d is frmSelectionList s)) return false;
                foreach (DataGridView g in s.Controls.OfType<DataGridView>()) foreach (DataRowView r in (DataView)g.DataSource) r["ColChk"] = 1;
                s.Accept();
                return true;
            });
        }

        [Fact]
        public void InvoiceFromTwoChallansIsSavedWithGstAndPrintsToPdf()
        {
            Seed();
            using (var f = Open())
            {
                f.Button("Add");
                F<ComboBox>(f, "cboBookId").SelectedValue = 1;
                F<ComboBox>(f, "cboHasteId").SelectedValue = 1;
                F<ComboBox>(f, "cboAccId").SelectedValue = 2;
                F<Control>(f, "txtInvNo").Focus(); Application.DoEvents();
                Assert.Equal("1", F<Control>(f, "txtInvNo").Text);
                ListChallans(f);
                Assert.Equal(2, F<DataGridView>(f, "grdPurc").Rows.Count);
                Assert.Empty(Dialogs.Run(() => f.Button("Save")));
                var m = BaseClass.GetTable($"select * from {Cur}.SaleMst").Rows.Cast<DataRow>().Single();
                Assert.Equal(1, m["InvNo"].ToInt32());
                Assert.Equal(1400, m["TAmt"].ToDouble());
                Assert.Equal(84, m["TSGstAmt"].ToDouble());
                Assert.Equal(1568, m["TGAmt"].ToDouble());
                var d = BaseClass.GetTable($"select * from {Cur}.SaleDet order by SrNo").Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { 11, 12 }, d.Select(r => r["SaleChlnId"].ToInt32()));
                Assert.Equal(60, d[0]["SGstAmt"].ToDouble());
                Assert.Equal(0, d[0]["IGstAmt"].ToDouble());

                // print to PDF: the file named by PDF_BillNoChr lands in Print
                var pdf = Path.Combine(PrintExcelFile.PrintFolder, BaseClass.PDF_BillNoChr("SALE", "1", "L") + ".pdf.txt");
                File.Delete(pdf);
                Dialogs.Run(() => f.Button("Print"), onForm: d2 => { if (!(d2 is frmPrintOption p)) return false; p.Choose("PDF"); return true; });
                Assert.Contains("A501-01/06/2026", File.ReadAllText(pdf));
                f.Close();
            }
        }
    }
}
