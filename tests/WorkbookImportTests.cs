/*
 * Builds small Excel workbooks with ClosedXML, feeds them to the transaction import screen and
 * checks what lands in the database. A purchase sheet and a cash receipt sheet each merge rows
 * sharing a UniqNumber into one document with its journal postings. A sale sheet lacking required
 * columns is refused. Press clicks an import button inside Dialogs.Run, answers the file dialog
 * with the workbook path and returns the messages shown.
 */
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Liabrary;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class WorkbookImportTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        static int Count(string sql) => BaseClass.Scalar(sql).ToInt32();

        /// <summary>
        /// Writes head into row 1 and each rows entry into the rows below, starting at column 1,
        /// and saves to name.xlsx in the temp folder.
        /// </summary>
        static string Workbook(string name, string[] head, params object[][] rows)
        {
            var path = Path.Combine(Path.GetTempPath(), name + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Sheet1");
                for (int c = 0; c < head.Length; c++) ws.Cell(1, c + 1).Value = head[c];
                for (int r = 0; r < rows.Length; r++) for (int c = 0; c < rows[r].Length; c++) ws.Cell(r + 2, c + 1).Value = rows[r][c];
                wb.SaveAs(path);
            }
            return path;
        }

        /// <summary>
        /// Column headers are kept exactly as spelled here, since the sheet is read by these names.
        /// </summary>
        static readonly string[] ItemHead = { "UniqNumber", "OrdDate", "AccName", "BooKName", "AgentName", "AreaName", "ItemGrpname", "ItemName", "Pcs", "Pac", "Qty",
            "Rate", "Mrp", "MstRate", "Amt", "Gamt", "GstGamt", "SGSTPER", "SGSTAMT", "CGSTPER", "CGSTAMT", "IGSTPER", "IGSTAMT", "Dis1per", "Dis1amt", "Dis2per", "Dis2amt", "Rateperunit" };

        static System.Collections.Generic.List<string> Press(Transaction.frmImportTransaction f, string button, string path) =>
            Dialogs.Run(() => ReportTests.Click(ImportTests.Find(f, button)), onForm: d => Dialogs.PickFile(d, path));

        [Fact]
        public void PurchaseWorkbookMakesOnePostedBillPerUniqNumberOnce()
        {
            BaseClass.ExecuteSQL($"delete from {Cur}.PurcMst; delete from {Cur}.PurcDet; delete from {Cur}.JournalMst; delete from {Cur}.AdjBillMst");
            // Both rows carry P-1, so they form one bill; their Gamt values 2625.4 and 1050 add up
            // to 3675.4.
            var path = Workbook("purchase", ItemHead,
                new object[] { "P-1", "05/06/2026", "KISAN MILLS", "PURCHASE BOOK", "", "SOUTH", "GRAINS", "WHEAT 50KG", 2, 50, 100, 25, 0, 0, 2500, 2625.4, 2625.4, 2.5, 62.7, 2.5, 62.7, 0, 0, 0, 0, 0, 0, 1 },
                new object[] { "P-1", "05/06/2026", "KISAN MILLS", "PURCHASE BOOK", "", "SOUTH", "GRAINS", "RICE 25KG", 1, 25, 25, 40, 0, 0, 1000, 1050, 1050, 2.5, 25, 2.5, 25, 0, 0, 0, 0, 0, 0, 1 });
            using (var f = new Transaction.frmImportTransaction())
            {
                Assert.Equal(new[] { "Import Purchase Successfully" }, Press(f, "btnPurchase", path));
                // The second import of the same sheet must not add a bill: Single below fails on
                // two rows.
                Press(f, "btnPurchase", path);
            }
            var m = BaseClass.GetTable($"select * from {Cur}.PurcMst").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("P-1", m["InvNo"]);
            Assert.Equal(1, m["SerialNo"].ToInt32());
            // 3675.4 rounded gives the final 3675.
            Assert.Equal(3675, m["FinalAmt"].ToDouble());
            Assert.Equal(2, Count($"select count(*) from {Cur}.PurcDet where PurcId = {m["PurcId"]}"));
            // the book is debited, the supplier credited; the bill waits for payment
            Assert.Equal(3675, BaseClass.Scalar($"select Amount from {Cur}.JournalMst where DrAcId = {m["BookId"]} and CrAcId = {m["AccId"]}").ToDouble());
            Assert.Equal(3675, BaseClass.Scalar($"select Amt from {Cur}.AdjBillMst where RecordId = {m["PurcId"]} and AdjType = 'PMNT'").ToDouble());
            // the round-off (3675 for 3675.40) stands between the book and ROUND OFF A/C: the supplier carries 3675
            Assert.Equal(1, Count($"select count(*) from {Cur}.JournalMst where {m["AccId"]} in (DrAcId, CrAcId)"));
            // The 0.4 left by rounding is credited to the round-off account against the book,
            // compared to two decimals.
            Assert.Equal(0.4, BaseClass.Scalar($"select Amount from {Cur}.JournalMst j join {Cur}.AccMst a on a.AccId = j.CrAcId where DrAcId = {m["BookId"]} and a.AccName = 'ROUND OFF A/C'").ToDouble(), 2);
        }

        [Fact]
        public void CashReceiptWorkbookMakesOneVoucherWithALineARow()
        {
            BaseClass.ExecuteSQL($"delete from {Cur}.BankMst; delete from {Cur}.BankDet; delete from {Cur}.JournalMst");
            var path = Workbook("cashreceipt", new[] { "UniqNumber", "OrdDate", "BooKName", "AccName", "Amt", "Remarks" },
                new object[] { "CR-9", "07/06/2026", "CASH", "RAVI TRADERS", 500, "part payment" },
                new object[] { "CR-9", "07/06/2026", "CASH", "ANIL STORES", 300, "bill 4" });
            using (var f = new Transaction.frmImportTransaction())
                Assert.Equal(new[] { "Import Cash Receipt Successfully" }, Press(f, "btnCashReceipt", path));
            var v = BaseClass.GetTable($"select * from {Cur}.BankMst").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("CRCT", v["Entry"]);
            Assert.Equal(800, v["Amt"].ToDouble());
            Assert.Equal(2, Count($"select count(*) from {Cur}.BankDet where BankId = {v["BankId"]}"));
            // a receipt debits the cash book and credits each party
            Assert.Equal(2, Count($"select count(*) from {Cur}.JournalMst where DrAcId = {v["BookId"]} and Entry = 'CRCT'"));
        }

        [Fact]
        public void SheetWithoutTheColumnsIsRefusedAndStoresNothing()
        {
            BaseClass.ExecuteSQL($"delete from {Cur}.SaleMst");
            // Only three of the required headers are present, so the import stops before storing
            // anything.
            var path = Workbook("badsale", new[] { "UniqNumber", "OrdDate", "AccName" }, new object[] { "S-1", "05/06/2026", "RAVI" });
            using (var f = new Transaction.frmImportTransaction())
            {
                var said = Press(f, "btnSaleImport", path);
                Assert.Single(said);
                // Only the start of the message is checked, so the test holds whatever missing
                // names follow these two.
                Assert.StartsWith("Columns missing in the sheet : BooKName, AgentName", said[0]);
            }
            Assert.Equal(0, Count($"select count(*) from {Cur}.SaleMst"));
        }
    }
}
