/*
 * Imports approved travel duties from the travels_portal tables into the current database and
 * checks that each duty becomes one document, once. SeedDuties writes one duty per web code (sale
 * invoice, sale challan, purchase invoice, purchase challan) plus a second sale duty, and clears
 * the target tables. Open runs the import form's load handler by reflection and ticks all four
 * import boxes. Pressing Save then imports everything, and a second press must add nothing.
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
    public class TravelsTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        static int Count(string sql) => BaseClass.Scalar(sql).ToInt32();

        static void SeedDuties()
        {
            // Duties 1 to 4 come from the loop. Each has a base fare of 960 (80 km at 12) and an
            // extra-km charge of 120 (10 km at 12). Duty 2 has an empty booker name.
            var sql = "delete from travels_portal.enquiry; delete from travels_portal.package_grid; delete from travels_portal.purchase_enquiry; delete from travels_portal.purchase_package_grid;";
            int id = 1;
            foreach (var (head, grid, code) in new[] { ("enquiry", "package_grid", "SALE"), ("enquiry", "package_grid", "SCHL"), ("purchase_enquiry", "purchase_package_grid", "PURC"), ("purchase_enquiry", "purchase_package_grid", "PCHL") })
            {
                sql += $"insert into travels_portal.{head} (id, web_code, db_name, status, duty_approved, duty_approved_date, user_type, name, mobile_number, journey_date, end_journey_date, total_days, " +
                    $"booker_name, booker_mobile, booking_id, vendor_name, vehicle, driver_name, vehicle_number, common_remarks, package_category_id, package_km, extra_kilometer, is_rcm) values " +
                    $"({id}, '{code}', '{Cur}', 3, 1, '2026-06-0{id}', 'SELF', 'GUEST {id}', '98765000{id}0', '2026-06-0{id}', '2026-06-0{id}', 1, '{(id == 2 ? "" : "BOOKER " + id)}', '91234000{id}0', {1000 + id}, 'VENDOR CABS', 'INNOVA', 'RAMESH', 'GJ01AB{id}000', 'airport run', 2, 80, 10, 'N');" +
                    $"insert into travels_portal.{grid} (enquiry_id, package_name, charge_name, charge_id, flag, rate, amount) values ({id}, 'LOCAL 80KM', 'BASE FARE', 1, 1, 12, 960), ({id}, 'LOCAL 80KM', 'EXTRA KM', 2, 2, 12, 120);";
                id++;
            }
            // another sale duty, then a charge added later to the first one: its lines are no longer side by side by grid id
            sql += "insert into travels_portal.enquiry (id, web_code, db_name, status, duty_approved, duty_approved_date, user_type, name, total_days, package_category_id, is_rcm) values " +
                $"(5, 'SALE', '{Cur}', 3, 1, '2026-06-05', 'SELF', 'GUEST 5', 1, 2, 'N');" +
                "insert into travels_portal.package_grid (enquiry_id, package_name, charge_name, charge_id, flag, rate, amount) values (5, 'LOCAL 80KM', 'BASE FARE', 1, 1, 12, 960), (1, 'LOCAL 80KM', 'TOLL', 6, 0, 0, 50);";
            BaseClass.ExecuteSQL(sql);
            // Emptying the documents, journal and bill adjustments lets every count below start
            // from zero.
            BaseClass.ExecuteSQL($"delete from {Cur}.SaleMst; delete from {Cur}.SaleDet; delete from {Cur}.SaleChlnMst; delete from {Cur}.SaleChlnDet; delete from {Cur}.PurcMst; delete from {Cur}.PurcDet;" +
                $"delete from {Cur}.PurcChlnMst; delete from {Cur}.PurcChlnDet; delete from {Cur}.JournalMst; delete from {Cur}.AdjBillMst");
        }

        static Transaction.frmTravelsDutyImport Open()
        {
            var f = new Transaction.frmTravelsDutyImport();
            // The form is never shown, so its load handler is invoked directly to run its setup. A
            // renamed handler makes GetMethod return null and the call throw.
            f.GetType().GetMethod("frmTravelsDutyImport_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
            foreach (var c in new[] { "chkImortData", "chkSaleChlnImortData", "chkPurcImortData", "chkPurcChlnImortData" }) ((CheckBox)ImportTests.Find(f, c)).Checked = true;
            return f;
        }

        [Fact]
        public void ProceedImportsEachApprovedDutyOnce()
        {
            SeedDuties();
            using (var f = Open())
            {
                var said = Dialogs.Run(() => ReportTests.Click(ImportTests.Find(f, "btnSave")));
                // There is one message per ticked box, in the order sale invoice, sale challan,
                // purchase invoice, purchase challan.
                Assert.Equal(new[] { "Import Sale Invoice Successfully.", "Import Sale Challan Successfully.", "Import Purc Invoice Successfully.", "Import Purc Challan Successfully." }, said);
                var sale = BaseClass.GetTable($"select * from {Cur}.SaleMst where WebUniqId = 1").Rows.Cast<System.Data.DataRow>().Single();
                // 1130 is duty 1's 960 + 120 + 50, and its three charges become three lines.
                Assert.Equal(1130, sale["TAmt"].ToDouble());
                Assert.Equal(3, Count($"select count(*) from {Cur}.SaleDet where SaleId = {sale["SaleId"]}"));
                Assert.Equal("RAMESH", BaseClass.Scalar($"select DriverName from {GlobalVars.gComDatabase}.DriverMst where DriverId = {sale["DriverId"]}"));
                // The sale's FinalAmt is posted as a journal amount debited to the sale's account.
                Assert.Equal(sale["FinalAmt"].ToDouble(), BaseClass.Scalar($"select Amount from {Cur}.JournalMst where Entry = 'SALE' and DrAcId = {sale["AccId"]}").ToDouble());
                Assert.Equal(1, Count($"select count(*) from {Cur}.AdjBillMst where AdjType = 'RCPT' and RecordId = {sale["SaleId"]}"));
                Assert.Equal(1, Count($"select count(*) from {Cur}.SaleChlnMst where WebUniqId = 2"));
                // the challan's duty has no booker: no account without a name is made
                Assert.Equal(0, Count($"select ifnull(DAccId, 0) from {Cur}.SaleChlnMst where WebUniqId = 2"));
                Assert.Equal(0, Count($"select count(*) from {GlobalVars.gComDatabase}.AccMst where AccName = ''"));
                // a duty of a guest who is no company is bought from its vendor all the same
                Assert.Equal("VENDOR CABS", BaseClass.Scalar($"select a.AccName from {Cur}.PurcMst p join {Cur}.AccMst a on a.AccId = p.AccId where p.WebUniqId = 3"));
                Assert.Equal(1, Count($"select count(*) from {Cur}.AdjBillMst where AdjType = 'PMNT'"));
                Assert.Equal(1, Count($"select count(*) from {Cur}.PurcChlnMst where WebUniqId = 4"));
                Assert.Equal(2, Count($"select count(*) from {Cur}.PurcChlnDet"));

                // Two sale invoices (duties 1 and 5) plus one of each other kind make 5, and a
                // second press leaves the total there.
                Dialogs.Run(() => ReportTests.Click(ImportTests.Find(f, "btnSave")));
                Assert.Equal(5, Count($"select (select count(*) from {Cur}.SaleMst) + (select count(*) from {Cur}.SaleChlnMst) + (select count(*) from {Cur}.PurcMst) + (select count(*) from {Cur}.PurcChlnMst)"));
            }
        }
    }
}
