/*
 * Runs Start.Program.Prepare on scratch databases and checks what it builds: one base table per
 * ProjectClass entry, the views, the company globals, a repeat run that keeps one company row, and
 * the stock views over hand-inserted rows. A second test opens every document screen on empty
 * databases and exits it. Each test ends by preparing the shared fixture databases again so later
 * tests in the db collection find them.
 */
using System.Linq;
using Liabrary;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class StartTests
    {
        [Fact]
        public void PrepareMakesTablesViewsAndCompanyAndStockViewSumsPurchase()
        {
            // drop: true starts both databases from nothing.
            Start.Program.Prepare(DbFixture.Settings("t_start_com", "t_start_cur", drop: true));
            var tables = BaseClass.GetTable("select table_name from information_schema.tables where table_schema = 't_start_cur' and table_type = 'BASE TABLE'")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0].Tostring().ToLower()).ToList();
            // Table names are compared in lower case, with the first cell of each GetTables entry
            // holding the name.
            foreach (var t in new Transaction.ProjectClass().GetTables()) Assert.Contains(t[0, 0].ToLower(), tables);
            Assert.Equal(48, new Transaction.ProjectClass().GetTables().Count);
            Assert.Equal(3, BaseClass.Scalar("select count(*) from information_schema.views where table_schema = 't_start_cur'").ToInt32());
            Assert.Equal("TEST TRADERS", GlobalVars.gcCompName);
            Assert.Equal(2026, GlobalVars.FyStartDate.Year);

            // a second start recreates nothing and keeps the one company row
            Start.Program.Prepare(DbFixture.Settings("t_start_com", "t_start_cur"));
            // Without drop, the repeat run keeps existing objects, so the company table still has
            // one row.
            Assert.Equal(1, BaseClass.Scalar("select count(*) from t_start_com.CompMst").ToInt32());

            BaseClass.ExecuteSQL("insert into t_start_cur.dbo.ItemMst (ItemName) values ('SOAP')");
            BaseClass.ExecuteSQL("insert into t_start_cur.dbo.PurcMst (InvNo, InvDt, Entry) values ('1', '2026-05-01', 'PURC')");
            BaseClass.ExecuteSQL("insert into t_start_cur.dbo.PurcDet (PurcId, ItemId, Pcs, Amt) values (1, 1, 12, 120)");
            var row = BaseClass.GetTable("select ItemName, PPcs, NetAmt from t_start_cur.dbo.View_ItemStock where ItemId = 1").Rows[0];
            Assert.Equal("SOAP", row["ItemName"]);
            Assert.Equal(12, row["PPcs"].ToDouble());
            // A purchase of 12 pieces worth 120 shows as 12 purchased pieces and a net amount of
            // -120.
            Assert.Equal(-120, row["NetAmt"].ToDouble());
            // the summary view carries received stock too
            BaseClass.ExecuteSQL("insert into t_start_cur.dbo.RcvdMst (Entry) values ('RCVD'); insert into t_start_cur.dbo.RcvdDet (RcvdId, ItemId, Pcs) values (1, 1, 5)");
            Assert.Equal(5, BaseClass.Scalar("select sum(RecPcs) from t_start_cur.dbo.View_ItemStockSumm where ItemId = 1").ToDouble());
            // an e-invoice record keeps a five-letter invoice prefix, as the sale header allows
            BaseClass.ExecuteSQL("insert into t_start_cur.dbo.SaleMst_EInvDel (SaleId, InvChr, InvNo) values (1, 'GSTAB', 1)");
            Assert.Equal("GSTAB", BaseClass.Scalar("select InvChr from t_start_cur.dbo.SaleMst_EInvDel"));
            // Points the globals back at the fixture databases used by the other tests.
            Start.Program.Prepare(DbFixture.Settings(DbFixture.Com, DbFixture.Cur));
        }

        /// <summary>On new databases a document screen shows no document: Exit closes it with none of its boxes'
        /// checks, and so does Exit while adding.</summary>
        [Fact]
        public void ExitClosesADocumentScreenWithoutADocument()
        {
            Start.Program.Prepare(DbFixture.Settings("t_exit_com", "t_exit_cur", drop: true));
            try
            {
                // Both passes, plain and after Add, must close the screen. Dialogs.Run returns the
                // messages shown, which must be none, and the caption names the failing screen.
                foreach (var s in Start.Program.Screens.Where(s => s.Name.EndsWith("Mst")))
                    foreach (var add in new[] { false, true })
                    {
                        var f = (frmNavigation)s.Create();
                        f.Show(); System.Windows.Forms.Application.DoEvents();
                        if (add) Dialogs.Run(() => f.Button("Add"));
                        Assert.Empty(Dialogs.Run(() => { f.Button("Exit"); System.Windows.Forms.Application.DoEvents(); }));
                        Assert.True(f.IsDisposed, s.Caption);
                    }
            }
            finally { Start.Program.Prepare(DbFixture.Settings(DbFixture.Com, DbFixture.Cur)); }
        }
    }
}
