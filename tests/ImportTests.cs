/*
 * Drives the web import form against a tenant database that each test rebuilds. OpenWithWebOrders
 * creates the tenant's tables, user and grant, links the company to an email, seeds orders W1 (two
 * lines) and W2 (one line), empties the current year's sale, journal and adjustment tables, then
 * runs the form's Load handler. Each test clicks an import button inside Dialogs.Run, checks the
 * messages it returns and the rows written, and clicks again to show that a second import adds
 * nothing. The last test points at an unreachable web server and restores the address in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class ImportTests
    {
        /// <summary>
        /// Read on each use, so it always names the current database set by the shared prepare
        /// step.
        /// </summary>
        static string Cur => GlobalVars.gCurDatabase;
        static int Count(string sql) => BaseClass.Scalar(sql).ToInt32();
        /// <summary>
        /// Calls a private instance handler by name, with the form as sender. A renamed handler
        /// makes GetMethod return null, so the call fails with a NullReferenceException.
        /// </summary>
        static void Invoke(Form f, string method) => f.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
        /// <summary>
        /// Searches nested controls as well, and Single throws unless exactly one control has that
        /// name.
        /// </summary>
        public static Control Find(Form f, string name) => f.Controls.Find(name, true).Single();

        /// <summary>A web tenant for the test company with two orders: W1 of two lines, W2 of one.</summary>
        public static Transaction.frmImportTransaction OpenWithWebOrders()
        {
            // The tenant database is named after the company database, and its tables are created
            // LIKE those in app_user_entcom, so that database must already exist on the server.
            var tenant = "app_user_" + GlobalVars.gComDatabase;
            // The order of statements matters: tables come before their inserts. The login row,
            // the company's ExRCMCNo and every order line carry the same email, and the tenant's
            // compmst row ties CompId 7, used by every line, to the current database name.
            new MySql.Data.MySqlClient.MySqlCommand($"DROP DATABASE IF EXISTS {tenant}; CREATE DATABASE {tenant}; CREATE TABLE {tenant}.compmst LIKE app_user_entcom.compmst; CREATE TABLE {tenant}.saleordermst LIKE app_user_entcom.saleordermst;" +
                $"CREATE USER IF NOT EXISTS '{tenant}'@'%' IDENTIFIED BY '<tenant-password>'; ALTER USER '{tenant}'@'%' REQUIRE SSL; GRANT SELECT ON {tenant}.* TO '{tenant}'@'%';" +
                $"delete from app_user.estrongapplogin where compmaindb = '{GlobalVars.gComDatabase}'; insert into app_user.estrongapplogin (entryemail, compmaindb) values ('shop@test.in', '{GlobalVars.gComDatabase}');" +
                $"update {GlobalVars.gComDatabase}.CompMst set ExRCMCNo = 'shop@test.in';" +
                $"insert into {tenant}.compmst values (7, '{Cur}');" +
                $"insert into {tenant}.saleordermst (EntryEmail, CompId, UniqNumber, OrdDate, BooKName, AccName, AgentName, AreaName, ItemGrpname, ItemName, Pcs, Pac, Qty, Rate, Amt, Gamt, GstGamt, SGSTPER, SGSTAMT, CGSTPER, CGSTAMT) values " +
                "('shop@test.in', 7, 'W1', '2026-05-10', 'WEB SALES', 'RAVI TRADERS', 'MOHAN', 'NORTH', 'SOAPS', 'BLUE SOAP', 1, 12, 12, 10, 120, 126.4, 126.4, 2.5, 3, 2.5, 3)," +
                "('shop@test.in', 7, 'W1', '2026-05-10', 'WEB SALES', 'RAVI TRADERS', 'MOHAN', 'NORTH', 'SOAPS', 'RED SOAP', 2, 6, 12, 5, 60, 63, 63, 2.5, 1.5, 2.5, 1.5)," +
                "('shop@test.in', 7, 'W2', '2026-05-11', 'WEB SALES', 'ANIL STORES', '', 'NORTH', 'SOAPS', 'BLUE SOAP', 1, 12, 12, 10, 120, 126, 126, 2.5, 3, 2.5, 3)", BaseClass.Connection).ExecuteNonQuery();
            // Emptying these tables makes document numbers and counts start from scratch in each
            // test, whatever order the tests run in.
            BaseClass.ExecuteSQL($"delete from {Cur}.SaleOrdMst; delete from {Cur}.SaleOrdDet; delete from {Cur}.SaleMst; delete from {Cur}.SaleDet; delete from {Cur}.SaleChlnMst; delete from {Cur}.SaleChlnDet; delete from {Cur}.JournalMst; delete from {Cur}.AdjBillMst");
            var f = new Transaction.frmImportTransaction();
            // Load is run here because it is what first contacts the web server, as the
            // no-connection test shows.
            Invoke(f, "frmImportTransaction_Load");
            return f;
        }

        /// <summary>One more web line of order uniq (a pen at 10), sent after the others.</summary>
        static void AddWebLine(string uniq, string party) =>
            new MySql.Data.MySqlClient.MySqlCommand($"insert into app_user_{GlobalVars.gComDatabase}.saleordermst (EntryEmail, CompId, UniqNumber, OrdDate, BooKName, AccName, AreaName, ItemGrpname, ItemName, Pcs, Pac, Qty, Rate, Amt, Gamt, GstGamt) values " +
                $"('shop@test.in', 7, '{uniq}', '2026-05-10', 'WEB SALES', '{party}', 'NORTH', 'SOAPS', 'PEN', 1, 1, 1, 10, 10, 10, 10)", BaseClass.Connection).ExecuteNonQuery();

        /// <summary>
        /// Three orders are imported: W1, W2 and "W3 " with its trailing space, numbered 1, 2 and 3
        /// in order. W1's two lines plus one each for W2 and W3 give 4 detail rows. A party new to
        /// the company master is created there once and stays single after a second import, which
        /// adds no orders.
        /// </summary>
        [Fact]
        public void SaleOrdersFromWebAreImportedOncePerOrderNumberedPerBook()
        {
            using (var f = OpenWithWebOrders())
            {
                // an order number sent with a trailing space
                AddWebLine("W3 ", "SUNIL STORES");
                // Dialogs.Run returns the texts of the message boxes shown during the action;
                // exactly one success message is expected.
                Assert.Equal(new[] { "Import Sale Order Successfully" }, Dialogs.Run(() => ReportTests.Click(Find(f, "btnSaleOrderFromWeb"))));
                Assert.Equal("1,2,3", BaseClass.Scalar($"select group_concat(OrdNo order by OrdNo) from {Cur}.SaleOrdMst").Tostring());
                Assert.Equal(4, Count($"select count(*) from {Cur}.SaleOrdDet d join {Cur}.SaleOrdMst m on m.SaleOrdId = d.SaleOrdId"));
                Assert.Equal(1, Count($"select count(*) from {GlobalVars.gComDatabase}.AccMst where AccName = 'RAVI TRADERS'"));
                // The order row must point, by AccId in the current year's account table, to the
                // party its web lines named.
                Assert.Equal(1, Count($"select count(*) from {Cur}.SaleOrdMst m join {Cur}.AccMst a on a.AccId = m.AccId where a.AccName = 'RAVI TRADERS' and m.WebUniqNumber = 'W1'"));
                Dialogs.Run(() => ReportTests.Click(Find(f, "btnSaleOrderFromWeb")));
                Assert.Equal(3, Count($"select count(*) from {Cur}.SaleOrdMst"));
                Assert.Equal(1, Count($"select count(*) from {GlobalVars.gComDatabase}.AccMst where AccName = 'RAVI TRADERS'"));
            }
        }

        /// <summary>
        /// A late W1 line must still land on W1's invoice. The invoice must round its net amount,
        /// post the party and round-off journal rows, and open a pending receipt bill for the final
        /// amount. A second click must add no invoices.
        /// </summary>
        [Fact]
        public void SaleInvoicesFromWebPostJournalRoundOffAndOpenBill()
        {
            using (var f = OpenWithWebOrders())
            {
                // a line of W1 sent after W2's: it still joins W1's invoice
                AddWebLine("W1", "RAVI TRADERS");
                Assert.Equal(new[] { "Import Sale Invoice Successfully" }, Dialogs.Run(() => ReportTests.Click(Find(f, "btnSaleInvoiceFromWeb"))));
                var w1 = BaseClass.GetTable($"select * from {Cur}.SaleMst where WebUniqNumber = 'W1'").Rows[0];
                // 126.4 + 63 from W1's first two lines plus 10 for the late pen gives 199.4. It is
                // rounded to a final amount of 199, so the round-off is 199 - 199.4 = -0.4.
                Assert.Equal(199.4, w1["NetAmt"].ToDouble(), 3);
                Assert.Equal(199, w1["FinalAmt"].ToDouble());
                // the round off posted below is stored on the invoice too
                Assert.Equal(-0.4, w1["RndOffAmt"].ToDouble(), 3);
                Assert.Equal(3, Count($"select count(*) from {Cur}.SaleDet where SaleId = {w1["SaleId"]}"));
                // party debited with the final amount, round off credited to the book side
                Assert.Equal(199, BaseClass.Scalar($"select Amount from {Cur}.JournalMst where Id = {w1["SaleId"]} and DrAcId = {w1["AccId"]}").ToDouble());
                // The round-off account is found by name as the debit account of the invoice's
                // journal row, with the 0.4 difference.
                Assert.Equal(0.4, BaseClass.Scalar($"select j.Amount from {Cur}.JournalMst j join {Cur}.AccMst a on a.AccId = j.DrAcId where j.Id = {w1["SaleId"]} and a.AccName = 'ROUND OFF A/C'").ToDouble(), 3);
                // The receipt-side adjustment row for the invoice is pending (status P) and
                // carries the rounded 199, not 199.4.
                Assert.Equal(199, BaseClass.Scalar($"select Amt from {Cur}.AdjBillMst where RecordId = {w1["SaleId"]} and AdjType = 'RCPT' and Status = 'P'").ToDouble());
                Dialogs.Run(() => ReportTests.Click(Find(f, "btnSaleInvoiceFromWeb")));
                Assert.Equal(2, Count($"select count(*) from {Cur}.SaleMst"));
            }
        }

        /// <summary>
        /// Challans are numbered 1 and 2, one per order. W1's total is the sum of its lines'
        /// pre-tax Amt, 120 + 60 = 180, and 3 detail lines are stored even after a second click.
        /// </summary>
        [Fact]
        public void SaleChallansFromWebAreImportedOnce()
        {
            using (var f = OpenWithWebOrders())
            {
                Assert.Equal(new[] { "Import Sale Challan Successfully" }, Dialogs.Run(() => ReportTests.Click(Find(f, "btnSaleChallan"))));
                Dialogs.Run(() => ReportTests.Click(Find(f, "btnSaleChallan")));
                Assert.Equal("1,2", BaseClass.Scalar($"select group_concat(ChlNo order by ChlNo) from {Cur}.SaleChlnMst").Tostring());
                Assert.Equal(180, BaseClass.Scalar($"select TAmt from {Cur}.SaleChlnMst where WebUniqNumber = 'W1'").ToDouble());
                Assert.Equal(3, Count($"select count(*) from {Cur}.SaleChlnDet"));
            }
        }

        [Fact]
        public void NoWebServerSaysCheckConnection()
        {
            // The address is kept and restored in finally, so later tests in the shared collection
            // still reach the real web server.
            var web = GlobalVars.gWebServer;
            GlobalVars.gWebServer = "127.0.0.2";
            try
            {
                Transaction.frmImportTransaction f = null;
                // The form is built inside the action so that the message Load shows is captured.
                // The click that follows gives a differently worded message.
                Assert.Equal(new[] { "Check your Internet Connection!" }, Dialogs.Run(() => { f = new Transaction.frmImportTransaction(); Invoke(f, "frmImportTransaction_Load"); }));
                Assert.Equal(new[] { "Please Check your Internet Connection." }, Dialogs.Run(() => ReportTests.Click(Find(f, "btnSaleOrderFromWeb"))));
                f.Dispose();
                // The travel duty import form gives the same no-connection message when Save runs
                // with its import box ticked.
                var t = new Transaction.frmTravelsDutyImport();
                ((CheckBox)Find(t, "chkImortData")).Checked = true;
                Assert.Equal(new[] { "Please Check your Internet Connection." }, Dialogs.Run(() => ReportTests.Click(Find(t, "btnSave"))));
                t.Dispose();
            }
            finally { GlobalVars.gWebServer = web; }
        }
    }
}
