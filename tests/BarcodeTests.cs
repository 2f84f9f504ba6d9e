/*
 * Drives the sale-by-barcode form against the test database. Seed lays down one purchase of three
 * serialised units, Open sets lBarcodeProdSr and starts a new entry, and Scan types a code into
 * the scan box, then moves focus away so the form reacts to it. One test scans by product number
 * and tries to sell a unit twice; the other scans by unit id and by item code. Both end by reading
 * SaleMst, SaleDet and PurcSubDet to check the stored sale and which units were marked sold.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, which these need because they
    /// share the database and the static GlobalVars.Settings.
    /// </summary>
    [Collection("db")]
    public class BarcodeTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        /// <summary>
        /// Reads a form field by name, public or not; for a name that does not exist GetField
        /// returns null, and the GetValue call then throws.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>A purchase of three serialised phones (units 41-43) sold at 15000, item code MX1.</summary>
        static void Seed()
        {
            LrSaleTests.Seed();
            BaseClass.ExecuteSQL($"insert into {Cur}.ItemMst (ItemId, ItemName, ItemCode) values (9, 'PHONE X1', 'MX1');" +
                $"delete from {Cur}.PurcMst; delete from {Cur}.PurcDet; delete from {Cur}.PurcSubDet;" +
                $"insert into {Cur}.PurcMst (PurcId, Entry, Code, SerialNo) values (1, 'PURC', 'PURC', 1);" +
                $"insert into {Cur}.PurcDet (PurcDetId, PurcId, ItemId, Pcs, SaleRate) values (5, 1, 9, 3, 15000);" +
                $"insert into {Cur}.PurcSubDet (PurcSubDetId, PurcDetId, ProdNo) values (41, 5, 'SN-1001'), (42, 5, 'SN-1002'), (43, 5, 'SN-1003')");
        }

        static Transaction.frmSaleBrcdMst Open(bool prodSr)
        {
            GlobalVars.Settings["lBarcodeProdSr"] = prodSr ? "Y" : "N";
            var f = new Transaction.frmSaleBrcdMst { Entry = "SALE", Code = "BRCD", MenuName = "Sale By Barcode" };
            f.Show(); f.Activate(); Application.DoEvents();
            f.Button("Add");
            return f;
        }

        /// <summary>Types a code into the scan box and leaves it, as a scanner does.</summary>
        static System.Collections.Generic.List<string> Scan(Form f, string code) => Dialogs.Run(() =>
        {
            var box = F<Control>(f, "TextPurcSubDetId");
            box.Focus(); Application.DoEvents();
            box.Text = code;
            // Focusing txtRemarks is what makes the scan box lose focus. The returned list is
            // empty for an accepted scan and holds the message for a refused one.
            F<Control>(f, "txtRemarks").Focus(); Application.DoEvents();
        }, DialogResult.OK);

        [Fact]
        public void ScanByProductNumberSellsUnitsAndRefusesASoldOne()
        {
            Seed();
            using (var f = Open(true))
            {
                // F2 lists the unsold units; the pick puts its product number in the box
                var box = F<Control>(f, "TextPurcSubDetId");
                box.Focus(); Application.DoEvents();
                // OnKeyDown is protected, so it is invoked by reflection to deliver F2 to the box;
                // the callback accepts only a frmSelectionList and returns false for any other
                // form.
                Dialogs.Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.F2) }),
                    onForm: d => { if (!(d is frmSelectionList s)) return false; s.Accept(); return true; });
                Assert.Equal("SN-1001", box.Text);
                box.Text = "";

                // a line typed by hand has no unit; a scan then adds its own line and leaves that one as it is
                var grid = F<DataGridView>(f, "grdPurc");
                Dialogs.TypeCell(grid, "ColItemId", 0, "FREIGHT");
                Dialogs.TypeCell(grid, "ColPcs", 0, "1");
                Assert.Empty(Scan(f, "SN-1001"));
                Assert.Empty(Scan(f, "SN-1003"));
                // SN-1001 is already sold, so scanning it again is refused and adds no line.
                Assert.Equal(new[] { "Record Not found" }, Scan(f, "SN-1001"));
                f.Button("Cancel");
                f.Close();
            }
            var sale = BaseClass.GetTable($"select * from {Cur}.SaleMst").Rows.Cast<DataRow>().Single();
            var lines = BaseClass.GetTable($"select * from {Cur}.SaleDet where ItemId = 9 order by SaleDetId").Rows.Cast<DataRow>().ToList();
            Assert.Equal(1, BaseClass.Scalar($"select count(*) from {Cur}.SaleDet where ItemId = 1").ToInt32());
            Assert.Equal(new[] { 41, 43 }, lines.Select(r => r["PurcSubDetId"].ToInt32()));
            Assert.All(lines, r => Assert.Equal(15000, r["Rate"].ToDouble()));
            Assert.Equal(new[] { "SN-1001", "SN-1003" }, lines.Select(r => r["Remarks"].Tostring()));
            // Each sold unit's PurcSubDet row points back at the SaleDet line that sold it, in the
            // same order as the lines.
            Assert.Equal(lines.Select(r => r["SaleDetId"].ToInt32()), BaseClass.GetTable($"select SaleDetId from {Cur}.PurcSubDet where PurcSubDetId in (41, 43) order by PurcSubDetId").Rows.Cast<DataRow>().Select(r => r[0].ToInt32()));
            Assert.Equal(0, BaseClass.Scalar($"select ifnull(SaleDetId,0) from {Cur}.PurcSubDet where PurcSubDetId = 42").ToInt32());
        }

        [Fact]
        public void ScanByUnitIdOrItemCode()
        {
            Seed();
            // unit 44 goes with unit 41: selling 41 sells both
            BaseClass.ExecuteSQL($"insert into {Cur}.PurcSubDet (PurcSubDetId, PurcDetId, ProdNo, PrevPurcSubDetId) values (44, 5, 'SN-1004', 41)");
            using (var f = Open(false))
            {
                Assert.Empty(Scan(f, "41"));
                // Unit 44 was sold together with 41, so scanning it alone is refused.
                Assert.Equal(new[] { "Record Not found" }, Scan(f, "44"));
                Assert.Empty(Scan(f, "MX1"));
                Assert.Empty(Scan(f, "MX1"));
                f.Button("Cancel");
                f.Close();
            }
            GlobalVars.Settings["lBarcodeProdSr"] = "N";
            // the item code takes an unsold unit of the item each time, the unit id that unit: three lines, four units sold
            Assert.Equal(3, BaseClass.Scalar($"select count(distinct PurcSubDetId) from {Cur}.SaleDet").ToInt32());
            Assert.Equal(4, BaseClass.Scalar($"select count(*) from {Cur}.PurcSubDet where SaleDetId > 0").ToInt32());
        }
    }
}
