/*
 * Tests the LR load form against seeded challans, vehicles and accounts. NewLoad fills a new load
 * through the UI: header combos, two challan lines typed into the grid, a refused number and its
 * deletion, then hire and TDS. The tests save it, switching global settings on in Set and back off
 * in finally because the settings are shared. They check the hire purchase bill, its journal and
 * adjustment rows, the SMS file and the PDF. Edits and deletes are checked both while that bill is
 * open and once it is closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class LrLoadTests
    {
        static string Cur => GlobalVars.gCurDatabase;
        static string Com => GlobalVars.gComDatabase;
        /// <summary>
        /// Reads a field by name whether public or not. A wrong name gives a
        /// NullReferenceException, and a wrong type fails the cast.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        static int Count(string sql) => BaseClass.Scalar(sql).ToInt32();

        static void Seed()
        {
            LrSaleTests.Seed();
            // Driver, vehicle and the two accounts are put in both the company and the current
            // database. Account 5 has the vehicle's owner name, and 6 is the purchase book.
            foreach (var db in new[] { Com, Cur })
                BaseClass.ExecuteSQL($"delete from {db}.VehicleMst; delete from {db}.DriverMst;" +
                    $"insert into {db}.DriverMst (DriverId, DriverName, LicNo) values (1, 'RAMESH', 'GJ05 2011 123');" +
                    $"insert into {db}.VehicleMst (VehicleId, VehicleNumber, Owner, DriverId) values (1, 'GJ05AB1234', 'SHAH CARRIERS', 1);" +
                    $"insert into {db}.AccMst (AccId, AccName, AccType) values (5, 'SHAH CARRIERS', 'PURCHASE'), (6, 'HIRE BOOK', 'PURCHASE BOOK')");
            // Clearing loads, purchases, journal and adjustments makes numbers start at 1 and
            // makes the single-row reads below valid.
            BaseClass.ExecuteSQL($"delete from {Cur}.LRLoadMst; delete from {Cur}.LRLoadDet; delete from {Cur}.PurcMst; delete from {Cur}.PurcDet; delete from {Cur}.JournalMst; delete from {Cur}.AdjBillMst");
        }

        /// <summary>
        /// Writes name/value pairs into the shared global settings; an odd trailing name is
        /// ignored.
        /// </summary>
        static void Set(params string[] kv) { for (int i = 0; i + 1 < kv.Length; i += 2) GlobalVars.Settings[kv[i]] = kv[i + 1]; }

        static Transaction.frmLRLoadMst Open()
        {
            var f = new Transaction.frmLRLoadMst { Entry = "LRLD", Code = "LRLD", MenuName = "LR Load" };
            f.Show(); f.Activate(); Application.DoEvents();
            return f;
        }

        /// <summary>Types a value into a box as a user does: focus it, type, leave it.</summary>
        static void Type(Form f, string box, string text, string next = "txtRemarks")
        {
            // Focusing next after setting the text makes the box's leave handling run, which is
            // what recalculates dependent amounts.
            var c = F<Control>(f, box);
            c.Focus(); Application.DoEvents();
            c.Text = text;
            F<Control>(f, next).Focus(); Application.DoEvents();
        }

        static void NewLoad(Transaction.frmLRLoadMst f)
        {
            f.Button("Add");
            F<Control>(f, "txtChlNo").Focus(); Application.DoEvents();
            // Each combo is focused, set by id and then left for remarks, so its leave handling
            // runs. Owner, for example, must follow from vehicle 1.
            foreach (var (combo, id) in new[] { ("cboHasteId", 1), ("cboTHasteId", 2), ("cboVehicleId", 1), ("cboBookId", 6), ("cboAccId", 5) })
            {
                var c = F<ComboBox>(f, combo);
                c.Focus(); Application.DoEvents();
                c.SelectedValue = id;
                F<Control>(f, "txtRemarks").Focus(); Application.DoEvents();
            }
            // the LR challans are typed into the grid's new row: the row fills from each challan on leaving its number
            var grid = F<DataGridView>(f, "grdPurc");
            foreach (var (no, row) in new[] { (501, 0), (502, 1) })
            {
                Dialogs.TypeCell(grid, "ColChlChr", row, "A");
                Dialogs.TypeCell(grid, "ColChlNo", row, no.ToString());
                // Leaving the challan number fills the row from that challan, e.g. prefix A,
                // number 501 gives LR no "LR501".
                Assert.Equal("LR" + no, grid.Rows[row].Cells["ColLrNo"].Value);
            }
            // a number with no challan is refused; Delete then removes that line
            Assert.Equal(new[] { "Record Not found" }, Dialogs.Run(() => { Dialogs.TypeCell(grid, "ColChlChr", 2, "A"); Dialogs.TypeCell(grid, "ColChlNo", 2, "999"); }));
            grid.ClearSelection(); grid.Rows[2].Selected = true;
            // Delete is sent through the grid's key processing with the bad row selected. Two
            // lines and the new row remain.
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.Equal(3, grid.Rows.Count);
            // Moving to the empty new row leaves no half-edited line before the amounts are typed.
            grid.CurrentCell = grid["ColChlChr", 2]; // the new row, left empty: not stored
            Type(f, "txtHireAmt", "12345");
            // TDS at 1% of 12345 is 123.45, shown as 123, so the payable amount is 12345 - 123 =
            // 12222.
            Type(f, "txtTDSPer", "1");
        }

        [Fact]
        public void LoadChallanWithHireBillTdsAndSms()
        {
            Seed();
            // Turns on the purchase bill for hire on loading, net amount round-off and SMS alerts,
            // with a template whose {ChlNo} is filled from the load.
            Set("lLrLoadingPurch", "Y", "lNetAmtRndOff", "Y", "lSMSAlert", "Y", "SmsMsgAddNew", "LR load {ChlNo} dispatched");
            var sms = Path.Combine(frmeMailStatus.Outbox, "sms.txt");
            // The SMS file is removed first so the checks read only what this test sends.
            if (File.Exists(sms)) File.Delete(sms);
            try
            {
                using (var f = Open())
                {
                    NewLoad(f);
                    // a bill of another entry already holds serial 1: the hire bill's line and postings are not put on it
                    BaseClass.ExecuteSQL($"insert into {Cur}.PurcMst (PurcId, Entry, Code, SerialNo, InvNo) values (90, 'PRTN', 'PRTN', 1, '1')");
                    Assert.Equal("1", F<Control>(f, "txtChlNo").Text);
                    Assert.Equal("SHAH CARRIERS", F<Control>(f, "TextOwner").Text);
                    Assert.Equal(123, F<Control>(f, "txtTDSAmt").Text.ToDouble());
                    var said = Dialogs.Run(() => f.Button("Save"));
                    // The bill message comes first, then the SMS question.
                    Assert.Equal(new[] { "Purchase Bill Saved With SerialNo : 1", "Send SMS ?" }, said);
                    // saved again: the pending hire bill is rebuilt, not doubled
                    f.Button("Edit");
                    // Saving after Edit must rebuild the same bill, as the single PURC row read
                    // later shows.
                    Assert.Contains("Purchase Bill Saved With SerialNo : 1", Dialogs.Run(() => f.Button("Save")));
                    // the stored lines show their challans again
                    Assert.Equal("LR502", F<DataGridView>(f, "grdPurc").Rows[1].Cells["ColLrNo"].Value);
                    var pdf = Path.Combine(PrintExcelFile.PrintFolder, BaseClass.PDF_BillNoChr("LRLD", "1", "") + ".pdf.txt");
                    File.Delete(pdf);
                    Dialogs.Run(() => f.Button("Print"), onForm: d => { if (!(d is frmPrintOption p)) return false; p.Choose("PDF"); return true; });
                    Assert.Contains("GJ05AB1234", File.ReadAllText(pdf));
                    // hire received against the bill: an edit is refused and the challan keeps its hire
                    BaseClass.ExecuteSQL($"update {Cur}.PurcMst set Status = 'C' where Entry = 'PURC'");
                    f.Button("Edit");
                    Type(f, "txtHireAmt", "99999");
                    Assert.Equal(new[] { "Hire Amount Received against this bill\n Modification not possible" }, Dialogs.Run(() => f.Button("Save"), DialogResult.OK));
                    f.Button("Cancel");
                    Assert.Equal(12345, BaseClass.Scalar($"select HireAmt from {Cur}.LRLoadMst").ToDouble());
                    f.Button("Add");
                    // After Add the grid holds only its new row, with no lines left from the
                    // stored load.
                    Assert.True(F<DataGridView>(f, "grdPurc").Rows.Cast<DataGridViewRow>().Single().IsNewRow);
                    // a used number is refused on Save (one load is stored, below)
                    var no = F<Control>(f, "txtChlNo");
                    no.Focus(); Application.DoEvents();
                    no.Text = "1";
                    // Number 1 belongs to the stored load, so Save refuses it.
                    Assert.Equal(new[] { "This number alreay Exists" }, Dialogs.Run(() => f.Button("Save"), DialogResult.OK));
                    f.Button("Cancel");
                    f.Close();
                }
                var m = BaseClass.GetTable($"select * from {Cur}.LRLoadMst").Rows.Cast<DataRow>().Single();
                Assert.Equal(12345, m["NetAmt"].ToDouble());
                Assert.Equal(12222, m["PaybleAmt"].ToDouble());
                Assert.Equal("11,12", BaseClass.Scalar($"select group_concat(SaleChlnId order by SrNo) from {Cur}.LRLoadDet").Tostring());
                var p = BaseClass.GetTable($"select * from {Cur}.PurcMst where Entry = 'PURC'").Rows.Cast<DataRow>().Single();
                // The hire bill's InvNo is the load number followed by L.
                Assert.Equal("1L", p["InvNo"]);
                Assert.Equal(123, p["TDSAmt"].ToDouble());
                // Detail, journal and adjustment counts for the hire bill are 1, 3 and 1. Two of
                // the journal rows are checked by amount below.
                Assert.Equal("1,3,1", $"{Count($"select count(*) from {Cur}.PurcDet where PurcId = {p["PurcId"]}")},{Count($"select count(*) from {Cur}.JournalMst where Id = {p["PurcId"]}")},{Count($"select count(*) from {Cur}.AdjBillMst where RecordId = {p["PurcId"]}")}");
                Assert.Equal("VEHICLE HIRE CHARGES", BaseClass.Scalar($"select i.ItemName from {Cur}.PurcDet d join {Cur}.ItemMst i on i.ItemId = d.ItemId").Tostring());
                // hire: book debited, owner credited; TDS: owner debited
                Assert.Equal(12345, BaseClass.Scalar($"select Amount from {Cur}.JournalMst where DrAcId = 6 and CrAcId = 5").ToDouble());
                Assert.Equal(123, BaseClass.Scalar($"select Amount from {Cur}.JournalMst where DrAcId = 5").ToDouble());
                // The pending payment is hire less TDS, 12345 - 123 = 12222.
                Assert.Equal(12222, BaseClass.Scalar($"select Amt from {Cur}.AdjBillMst where AdjType = 'PMNT'").ToDouble());
                // The SMS file must hold the seeded recipient number and the template with {ChlNo}
                // replaced by 1.
                Assert.Contains("9800000002", File.ReadAllText(sms));
                Assert.Contains("LR load 1 dispatched", File.ReadAllText(sms));
            }
            finally { Set("lLrLoadingPurch", "N", "lNetAmtRndOff", "N", "lSMSAlert", "N", "SmsMsgAddNew", ""); }
        }

        [Fact]
        public void HeaderListsDrawTheirRowsAndAmountsShowTheirFormat()
        {
            Seed();
            using (var f = Open())
            {
                NewLoad(f);
                // the Supplier list's row, drawn as the open list draws it, shows its name: dark text on the white row
                var acc = F<ZalverioMultiCombo>(f, "cboAccId");
                // FindStringExact gives -1 when no row has that text, which would make the draw
                // and the pick below fail.
                int row = acc.FindStringExact("SHAH CARRIERS");
                using (var bmp = new Bitmap(acc.Width, acc.Font.Height + 2))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The row is drawn onto a white bitmap with no state flags, black text and
                    // white back colour.
                    typeof(ComboBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(acc, new object[] {
                        new DrawItemEventArgs(g, acc.Font, new Rectangle(Point.Empty, bmp.Size), row, DrawItemState.None, Color.Black, Color.White) });
                    // At least one pixel darker than half brightness means text was drawn.
                    Assert.Contains(Enumerable.Range(0, bmp.Width * bmp.Height), i => bmp.GetPixel(i % bmp.Width, i / bmp.Width).GetBrightness() < 0.5);
                }
                // that row picked from the list is stored on Save
                acc.Focus(); Application.DoEvents();
                // SelectedIndex is reset to -1 first because NewLoad already chose this account,
                // and setting an unchanged index raises no change event.
                acc.SelectedIndex = -1; acc.SelectedIndex = row;
                F<Control>(f, "txtRemarks").Focus(); Application.DoEvents();
                // Amounts show thousands separators and two decimals. TDS 123 and payable 12222
                // follow from hire 12345 at 1%.
                Assert.Equal(new[] { "12,345.00", "1.00", "123.00", "12,222.00" }, new[] { "txtHireAmt", "txtTDSPer", "txtTDSAmt", "txtPaybleAmt" }.Select(b => F<Control>(f, b).Text));
                Dialogs.Run(() => f.Button("Save"));
                f.Close();
            }
            var m = BaseClass.GetTable($"select * from {Cur}.LRLoadMst").Rows.Cast<DataRow>().Single();
            Assert.Equal("5,12345,12222", $"{m["AccId"]},{m["HireAmt"].ToDouble()},{m["PaybleAmt"].ToDouble()}");
        }

        /// <summary>
        /// With the hire bill setting on, Save creates the bill. Once it is marked closed (C), a
        /// save after Edit is refused and the bill stays closed. Once it is reopened (P), Delete
        /// removes both the load and its bill.
        /// </summary>
        [Fact]
        public void ClosedHireBillRefusesModification()
        {
            Seed();
            Set("lLrLoadingPurch", "Y");
            try
            {
                using (var f = Open())
                {
                    NewLoad(f);
                    Dialogs.Run(() => f.Button("Save"));
                    BaseClass.ExecuteSQL($"update {Cur}.PurcMst set Status = 'C'");
                    f.Button("Edit");
                    Assert.Equal(new[] { "Hire Amount Received against this bill\n Modification not possible" }, Dialogs.Run(() => f.Button("Save")));
                    Assert.Equal(1, Count($"select count(*) from {Cur}.PurcMst where Status = 'C'"));

                    // Delete keeps a closed hire bill; an open one goes with the challan
                    BaseClass.ExecuteSQL($"update {Cur}.PurcMst set Status = 'P'");
                    Dialogs.Run(() => f.Button("Delete"));
                    // The sum is 0 only when both tables are empty.
                    Assert.Equal(0, Count($"select count(*) from {Cur}.LRLoadMst") + Count($"select count(*) from {Cur}.PurcMst"));
                    f.Close();
                }
            }
            finally { Set("lLrLoadingPurch", "N"); }
        }
    }
}
