/*
 * Tests two report forms and the shared frame behind them, without showing any form. Load calls
 * the form's own load handler directly. Tick and Click work the multi-select combos and buttons,
 * and the tests then read ShownTable and TitleRows, the rows and titles the report produced. The
 * stock report is checked for per-item running balances, group and grand totals, and a row per
 * date; the service register for book grouping, balances and its multi-year guard. The frame is
 * checked for saving and restoring column layout, title and style, and for exporting to Excel and
 * preview; GetIds for how ticks and the selected row turn into an id list.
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
    /// Shares the db collection, so these table resets never overlap with the screen tests.
    /// </summary>
    [Collection("db")]
    public class ReportTests
    {
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(o);
        /// <summary>
        /// Calls the handler named after the form's type plus _Load, with the form as sender, so
        /// the report initialises without Show.
        /// </summary>
        static void Load(Form f) => f.GetType().GetMethod(f.GetType().Name + "_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
        /// <summary>
        /// OnClick is protected, so the button's click is raised through reflection.
        /// </summary>
        public static void Click(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        /// <summary>
        /// Finds the row whose display text equals name and ticks it by index in the combo's
        /// DataTable.
        /// </summary>
        static void Tick(ZalverioMultiCombo c, string name) => c.SetTick(((DataTable)c.DataSource).Rows.Cast<DataRow>().ToList().FindIndex(r => r[c.DisplayMember].Tostring() == name), true);

        /// <summary>
        /// BLUE SOAP opens at 5, buys 10 (balance 15) and then sells 3 (balance 12). Only BLUE and
        /// RED are ticked, so GREEN is left out and the grand purchase total is 10 + 4 = 14.
        /// </summary>
        [Fact]
        public void ItemStockListsEachItemByDateWithGroupSumsAndTitles()
        {
            var cur = GlobalVars.gCurDatabase;
            BaseClass.ExecuteSQL($"delete from {cur}.ItemMst; delete from {cur}.PurcMst; delete from {cur}.PurcDet; delete from {cur}.SaleMst; delete from {cur}.SaleDet; delete from {cur}.ItemGrpMst");
            BaseClass.ExecuteSQL($"insert into {cur}.ItemGrpMst (ItemGrpId, ItemGrpName) values (1, 'SOAPS');" +
                $"insert into {cur}.ItemMst (ItemId, ItemName, ItemGrpId, OpPcs) values (11, 'BLUE SOAP', 1, 5), (12, 'RED SOAP', 1, 0), (13, 'GREEN SOAP', 1, 0);" +
                $"insert into {cur}.PurcMst (PurcId, InvNo, InvDt, Entry, Code) values (21, '1', '2026-05-01', 'PURC', 'PURC');" +
                $"insert into {cur}.PurcDet (PurcId, ItemId, Pcs, Amt) values (21, 11, 10, 100), (21, 12, 4, 40), (21, 13, 7, 70);" +
                $"insert into {cur}.SaleMst (SaleId, InvNo, InvDt, Entry, Code) values (31, 1, '2026-06-01', 'SALE', 'SALE');" +
                $"insert into {cur}.SaleDet (SaleId, ItemId, Pcs, Amt) values (31, 11, 3, 45)");
            using (var f = new Reports.RepItemDateWiseEntryStk())
            {
                Load(f);
                Tick(Field<ZalverioMultiCombo>(f, "cboItemId"), "BLUE SOAP");
                Tick(Field<ZalverioMultiCombo>(f, "cboItemId"), "RED SOAP");
                Click(Field<ZalverioButton>(f, "btnShow"));
                var rows = f.ShownTable.Rows.Cast<DataRow>().ToList();
                Assert.DoesNotContain(rows, r => r["ItemName"].Tostring() == "GREEN SOAP");
                var blue = rows.Where(r => r["ItemName"].Tostring() == "BLUE SOAP").ToList();
                // Two rows for BLUE, one per date: the purchase brings 10 and the sale day brings
                // none.
                Assert.Equal(new[] { 10.0, 0 }, blue.Select(r => r["PPcs"].ToDouble()));
                Assert.Equal(new[] { 15.0, 12 }, blue.Select(r => r["BalPcs"].ToDouble()));
                Assert.Equal(3, rows.Single(r => r["ItemName"].Tostring() == "Total BLUE SOAP")["SPcs"].ToDouble());
                Assert.Equal(14, rows.Last()["PPcs"].ToDouble());
                Assert.Equal("Grand Total", rows.Last()["ItemName"]);
                // Three title rows; the third names the report and the period.
                Assert.Equal(3, f.TitleRows.Count);
                Assert.Equal("DateWise Stock For the Period 01/04/2026 To 31/03/2027", f.TitleRows[2][0]);

                // Clearing the from date must stop Show with a message, answered OK.
                Field<ZalverioMaskTextBox>(f, "txtFDate").Text = "";
                Assert.Equal(new[] { "Invalid date period" }, Dialogs.Run(() => Click(Field<ZalverioButton>(f, "btnShow")), DialogResult.OK));
            }
        }

        /// <summary>
        /// PEN balances: 10 after buying 10, unchanged on INK's days, 8 after selling 2, and 13
        /// after buying 5. INK balances: 8 after buying 8, then 5 after selling 3.
        /// </summary>
        [Fact]
        public void ItemStockGivesEachItemARowForEveryDateInOrder()
        {
            var cur = GlobalVars.gCurDatabase;
            BaseClass.ExecuteSQL($"delete from {cur}.ItemMst; delete from {cur}.PurcMst; delete from {cur}.PurcDet; delete from {cur}.SaleMst; delete from {cur}.SaleDet; delete from {cur}.ItemGrpMst");
            // PEN moves on 10/04, 15/05 and 25/06, INK on 05/05 and 28/05: each gets a row on the other's days too
            BaseClass.ExecuteSQL($"insert into {cur}.ItemMst (ItemId, ItemName) values (11, 'PEN'), (12, 'INK');" +
                $"insert into {cur}.PurcMst (PurcId, InvNo, InvDt, Entry, Code) values (21, '1', '2026-04-10', 'PURC', 'PURC'), (22, '2', '2026-05-05', 'PURC', 'PURC'), (23, '3', '2026-06-25', 'PURC', 'PURC');" +
                $"insert into {cur}.PurcDet (PurcId, ItemId, Pcs, Amt) values (21, 11, 10, 100), (22, 12, 8, 80), (23, 11, 5, 50);" +
                $"insert into {cur}.SaleMst (SaleId, InvNo, InvDt, Entry, Code) values (31, 1, '2026-05-15', 'SALE', 'SALE'), (32, 2, '2026-05-28', 'SALE', 'SALE');" +
                $"insert into {cur}.SaleDet (SaleId, ItemId, Pcs, Amt) values (31, 11, 2, 30), (32, 12, 3, 45)");
            using (var f = new Reports.RepItemDateWiseEntryStk())
            {
                Load(f);
                Tick(Field<ZalverioMultiCombo>(f, "cboItemId"), "PEN");
                Tick(Field<ZalverioMultiCombo>(f, "cboItemId"), "INK");
                Click(Field<ZalverioButton>(f, "btnShow"));
                var rows = f.ShownTable.Rows.Cast<DataRow>().ToList();
                // Non-empty dates must be typed DateTime, so that they sort and format as dates.
                Assert.All(rows.Where(r => r["Date"] != DBNull.Value), r => Assert.IsType<DateTime>(r["Date"]));
                // Joins an item's rows as day/month=balance, in the order the report lists them.
                string Dates(string item) => string.Join(",", rows.Where(r => r["ItemName"].Tostring() == item).Select(r => r["Date"].ToDateTime().ToString("dd/MM") + "=" + r["BalPcs"].ToDouble()));
                Assert.Equal("10/04=10,05/05=10,15/05=8,28/05=8,25/06=13", Dates("PEN"));
                // INK's 10/04 row has no movement and no balance, so it is dropped
                Assert.Equal("05/05=8,15/05=8,28/05=5,25/06=5", Dates("INK"));
            }
        }

        /// <summary>
        /// Only SRVC bills are listed, so SALE bill 43 is excluded. Book 1 has bills 1 (500, all
        /// received, balance 0) and 3 (300, 100 received, balance 200); book 3 has bill 2 (70).
        /// Grand totals: net 500 + 300 + 70 = 870, received 500 + 100 + 0 = 600, additions 30, less
        /// 10.
        /// </summary>
        [Fact]
        public void ServiceRegisterListsServiceBillsWithBalances()
        {
            var cur = GlobalVars.gCurDatabase;
            BaseClass.ExecuteSQL($"delete from {cur}.SaleMst; delete from {cur}.AdjBillMst; delete from {cur}.AccMst;" +
                $"insert into {cur}.AccMst (AccId, AccName, AccType) values (1, 'SERVICE BOOK', 'SALES BOOK'), (2, 'RAVI', 'CUSTOMER'), (3, 'AMC BOOK', 'SALES BOOK');" +
                $"insert into {cur}.SaleMst (SaleId, Entry, Code, InvNo, InvDt, BookId, AccId, NetAmt) values (41, 'SRVC', 'SRVC', 1, '2026-05-02', 1, 2, 500), (42, 'SRVC', 'SRVC', 3, '2026-05-03', 1, 2, 300), (43, 'SALE', 'SALE', 4, '2026-05-03', 1, 2, 900), (44, 'SRVC', 'SRVC', 2, '2026-05-03', 3, 2, 70);" +
                $"insert into {cur}.AdjBillMst (RecordId, Entry, Code, Status, RecAmt, TotAdd, TotLess) values (41, 'SRVC', 'SRVC', 'C', 500, 0, 0), (42, 'SRVC', 'SRVC', 'P', 100, 0, 0), (44, 'SRVC', 'SRVC', 'P', 0, 30, 10)");
            using (var f = new Reports.RepServiceReg())
            {
                Load(f);
                Click(Field<ZalverioButton>(f, "btnShow"));
                var rows = f.ShownTable.Rows.Cast<DataRow>().ToList();
                // listed by number, the jobs of a book stand together under one sum row
                Assert.Equal("SERVICE BOOK,SERVICE BOOK,Total SERVICE BOOK,AMC BOOK,Total AMC BOOK,Grand Total", string.Join(",", rows.Select(r => r["BookName"])));
                Assert.Equal(new[] { "1", "3" }, rows.Take(2).Select(r => r["InvNo"].Tostring()));
                Assert.Equal(new[] { 0.0, 200 }, rows.Take(2).Select(r => r["BalAmt"].ToDouble()));
                Assert.Equal(870, rows.Last()["NetAmt"].ToDouble());
                Assert.Equal(600, rows.Last()["RecAmt"].ToDouble());
                Assert.Equal(new[] { 30.0, 10 }, new[] { "TotAdd", "TotLess" }.Select(c => rows.Last()[c].ToDouble()));

                // Multi-year with no company chosen must refuse to show.
                Field<ZalverioCheckBox>(f, "chkMultiYear").Checked = true;
                var said = Dialogs.Run(() => Click(Field<ZalverioButton>(f, "btnShow")));
                Assert.Equal(new[] { "Please select company for multi year" }, said);
            }
        }

        [Fact]
        public void FrameSavesAndRestoresLayoutAndExportsShownRows()
        {
            // The layout file is moved to a temp path and deleted first, so what the second form
            // reads can only come from this test's save.
            RepOptions.LayoutFile = Path.Combine(Path.GetTempPath(), "layouts_test.xml");
            File.Delete(RepOptions.LayoutFile);
            var cur = GlobalVars.gCurDatabase;
            BaseClass.ExecuteSQL($"delete from {cur}.SaleMst; insert into {cur}.SaleMst (SaleId, Entry, Code, InvNo, InvDt, NetAmt) values (51, 'SRVC', 'SRVC', 7, '2026-05-02', 250)");
            using (var f = new Reports.RepServiceReg())
            {
                Load(f);
                Click(Field<ZalverioButton>(f, "btnShow"));
                var grid = (DataGridView)Field<GridControl>(f, "gridControl1");
                grid.Columns["AccName"].HeaderText = "Party";
                grid.Columns["AccName"].Width = 222;
                f.RepTitleXML = "Services Done";
                Field<ComboBox>(f, "cboStyle").Text = "Mine";
                // Saves column header and width, the report title and the style together; the
                // second form below must get all of them back.
                f.SaveLayout();
                var xlsx = Path.Combine(Path.GetTempPath(), "rep_test.xlsx");
                f.ExportToExcel(xlsx);
                using (var wb = new ClosedXML.Excel.XLWorkbook(xlsx))
                {
                    var ws = wb.Worksheet(1);
                    Assert.Equal(f.TitleRows[0][0], ws.Cell(1, 1).GetString());
                    // With the titles and a header above, the single bill's number 7 is expected
                    // in row 5, column 1.
                    Assert.Equal("7", ws.Cell(5, 1).GetString());
                }
                // The preview gets the same table and titles, and must show every shown row.
                var preview = PrintExcelFile.Preview(f.ShownTable, f.TitleRows.Select(t => t[0]), f.Text);
                Assert.Equal(f.ShownTable.Rows.Count, ((DataTable)preview.Controls.OfType<DataGridView>().Single().DataSource).Rows.Count);
                preview.Close();
            }
            using (var f = new Reports.RepServiceReg())
            {
                Load(f);
                // The style is restored at load, before Show is clicked.
                Assert.Equal("Mine", Field<ComboBox>(f, "cboStyle").Text);
                Click(Field<ZalverioButton>(f, "btnShow"));
                var grid = (DataGridView)Field<GridControl>(f, "gridControl1");
                // The column header and width come back only after Show rebuilds the grid.
                Assert.Equal("Party", grid.Columns["AccName"].HeaderText);
                Assert.Equal(222, grid.Columns["AccName"].Width);
                // The saved title text leads the period line.
                Assert.StartsWith("Services Done For the Period", f.TitleRows[2][0]);
            }
        }

        [Fact]
        public void GetIdsTakesTicksElseTheSelectedRow()
        {
            using (var f = new Reports.RepItemDateWiseEntryStk())
            {
                var c = Field<ZalverioMultiCombo>(f, "cboItemId");
                var t = new DataTable();
                t.Columns.Add("ColChk", typeof(int)); t.Columns.Add("ItemName"); t.Columns.Add("ItemId", typeof(int));
                t.Rows.Add(0, "A", 5); t.Rows.Add(0, "B", 6); t.Rows.Add(0, "C", 7);
                c.DisplayMember = "ItemName"; c.ValueMember = "ItemId"; c.DataSource = t;
                // Creates the form's controls without showing the form, before the test sets the
                // selection.
                f.CreateControl();
                c.SelectedIndex = -1;
                // Nothing ticked and no row selected gives an empty string.
                Assert.Equal("", f.GetIds(c));
                c.SelectedIndex = 1;
                // With no ticks, the selected row's ItemId is used.
                Assert.Equal("6", f.GetIds(c));
                c.SetTick(0, true); c.SetTick(2, true);
                // Once rows are ticked, their ids win over the selected row and are joined with
                // commas in row order.
                Assert.Equal("5,7", f.GetIds(c));
                // one tick left, then none: the choice is empty again
                c.SetTick(2, false);
                Assert.Equal("5", f.GetIds(c));
                c.SetTick(0, false);
                Assert.Equal("", f.GetIds(c));
            }
        }
    }
}
