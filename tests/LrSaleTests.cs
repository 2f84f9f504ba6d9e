/*
 * Drives the LR invoice screen (frmLrSaleMst) end to end against the current and company
 * databases, reading its private controls through reflection. Each test first calls Seed to reset
 * the master and transaction tables, then opens the form with Open. It then acts as a user would:
 * it presses buttons, sets combos and moves focus so that the leave handlers run. Dialogs.Run
 * wraps each step that can raise a message or a child form, and its returned list is compared with
 * the message texts the screen is expected to show. The tests then check the saved SaleMst and
 * SaleDet rows, the printed file and the message texts.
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
    /// xUnit runs the classes of one collection one after another, so tests that delete and reseed
    /// the same tables do not run in parallel.
    /// </summary>
    [Collection("db")]
    public class LrSaleTests
    {
        /// <summary>
        /// Name of the current database, used as the prefix of every transaction table.
        /// </summary>
        static string Cur => GlobalVars.gCurDatabase;
        /// <summary>
        /// Name of the company database; the master tables are seeded into it as well as into the
        /// current one.
        /// </summary>
        static string Com => GlobalVars.gComDatabase;
        /// <summary>
        /// Reads a field by name, public or private, from the object's own type and casts it. A
        /// misspelt name makes GetField return null, so the call fails with a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>A branch, a book, two customers (one in the company's state, one without a state), an item at 12% GST and two unbilled LR challans.</summary>
        public static void Seed()
        {
            // Both databases get the same master rows, so the screen finds states, GST rates and
            // items whichever database it reads them from.
            foreach (var db in new[] { Com, Cur })
                BaseClass.ExecuteSQL($"delete from {db}.AccMst; delete from {db}.StateMst; delete from {db}.HasteMst; delete from {db}.ItemMst; delete from {db}.GstMst;" +
                    $"insert into {db}.StateMst (StateId, StateName) values (1, 'GUJARAT'), (2, 'MAHARASHTRA');" +
                    $"insert into {db}.HasteMst (HasteId, HasteName, MobNo) values (1, 'SURAT', '9800000001'), (2, 'MUMBAI', '9800000002');" +
                    $"insert into {db}.AccMst (AccId, AccName, AccType, StateId, MobNo, BookChr) values (1, 'LR SALES', 'SALES BOOK', 0, '', 'L'), (2, 'RAVI TRANSPORT', 'SALES', 1, '9825012345', ''), (3, 'NO STATE CO', 'SALES', 0, '', ''), (4, 'PUNE ROADWAYS', 'SALES', 2, '', '');" +
                    $"insert into {db}.GstMst (GstId, GstName, SGstPer, CGstPer, IGstPer) values (1, 'GST 12', 6, 6, 12);" +
                    $"insert into {db}.ItemMst (ItemId, ItemName, GstId) values (1, 'FREIGHT', 1);");
            // Sales and challan rows exist only in the current database. Challans 11 and 12 belong
            // to customer 2 and challan 13 to customer 4, so the challan list for a customer shows
            // only that customer's challans.
            BaseClass.ExecuteSQL($"delete from {Cur}.SaleMst; delete from {Cur}.SaleDet; delete from {Cur}.SaleChlnMst;" +
                $"insert into {Cur}.SaleChlnMst (SaleChlnId, Entry, Code, ChlNo, ChlChr, ChlDt, HasteId, OHasteId, DHasteId, AccId, ItemId, Pcs, Wt, Qty, RAmt, TGAmt, NetAmt, LrNo) values " +
                "(11, 'SCHL', 'LR', 501, 'A', '2026-06-01', 1, 1, 2, 2, 1, 10, 500, 500, 1000.4, 1000, 1000, 'LR501'), (12, 'SCHL', 'LR', 502, 'A', '2026-06-02', 1, 1, 2, 2, 1, 4, 200, 200, 400, 400, 400, 'LR502')," +
                "(13, 'SCHL', 'LR', 503, 'A', '2026-06-03', 1, 1, 2, 4, 1, 1, 50, 50, 300, 300, 300, 'LR503')");
        }

        /// <summary>
        /// Entry and Code are set before Show, so they are already in place when the form loads.
        /// UsedNumberIsRefusedOnSave seeds an existing row with this same Entry and Code.
        /// </summary>
        public static Transaction.frmLrSaleMst Open()
        {
            var f = new Transaction.frmLrSaleMst { Entry = "SALE", Code = "LRIN", MenuName = "LR Invoice" };
            f.Show();
            f.Activate();
            // Pumps the message queue so that the load and activate handlers finish before the
            // test touches any control.
            Application.DoEvents();
            return f;
        }

        /// <summary>Leaves From with Challan chosen, ticking every listed challan.</summary>
        static System.Collections.Generic.List<string> ListChallans(Transaction.frmLrSaleMst f)
        {
            // Setting From to Challan and then moving focus away is what makes the screen open its
            // challan list.
            var from = F<ComboBox>(f, "cboFromOrdChl");
            from.Text = "Challan";
            from.Focus();
            Application.DoEvents();
            // The focus change to txtDueDays runs inside Dialogs.Run because leaving the From
            // combo opens the selection list as a child form.
            return Dialogs.Run(() => { F<Control>(f, "txtDueDays").Focus(); Application.DoEvents(); }, onForm: d =>
            {
                // Any other form is left unhandled by returning false; only the selection list is
                // answered here.
                if (!(d is frmSelectionList s)) return false;
                // Every row of every grid in the list gets ColChk set to 1 through its
                // DataRowView, and Accept then bills every listed challan.
                foreach (DataGridView g in s.Controls.OfType<DataGridView>()) foreach (DataRowView r in (DataView)g.DataSource) r["ColChk"] = 1;
                s.Accept();
                return true;
            });
        }

        /// <summary>
        /// Customer 2 is in the company's state, so the tax splits into SGST and CGST. Challans 11
        /// and 12 give a taxable total of 1000 + 400 = 1400, SGST of 6% = 84, and a gross of 1400 +
        /// 84 + 84 = 1568.
        /// </summary>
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
                // Leaving the customer combo fills the next invoice number; on an empty SaleMst it
                // is 1.
                F<Control>(f, "txtInvNo").Focus(); Application.DoEvents();
                Assert.Equal("1", F<Control>(f, "txtInvNo").Text);
                ListChallans(f);
                // One grid row per ticked challan: only 11 and 12 belong to customer 2.
                Assert.Equal(2, F<DataGridView>(f, "grdPurc").Rows.Count);
                // An empty list means the save raised no message at all.
                Assert.Empty(Dialogs.Run(() => f.Button("Save")));
                var m = BaseClass.GetTable($"select * from {Cur}.SaleMst").Rows.Cast<DataRow>().Single();
                Assert.Equal(1, m["InvNo"].ToInt32());
                Assert.Equal(1400, m["TAmt"].ToDouble());
                Assert.Equal(84, m["TSGstAmt"].ToDouble());
                Assert.Equal(1568, m["TGAmt"].ToDouble());
                var d = BaseClass.GetTable($"select * from {Cur}.SaleDet order by SrNo").Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { 11, 12 }, d.Select(r => r["SaleChlnId"].ToInt32()));
                // 60 is 6% of 1000, so the first line is taxed on the challan's TGAmt of 1000 and
                // not on its RAmt of 1000.4. The 1400 total above bears out the same amount.
                Assert.Equal(60, d[0]["SGstAmt"].ToDouble());
                // Same state, so the line carries no IGST.
                Assert.Equal(0, d[0]["IGstAmt"].ToDouble());

                // print to PDF: the file named by PDF_BillNoChr lands in Print
                var pdf = Path.Combine(PrintExcelFile.PrintFolder, BaseClass.PDF_BillNoChr("SALE", "1", "L") + ".pdf.txt");
                // The old file is removed first, so the assertion below can only pass on a file
                // written by this print.
                File.Delete(pdf);
                Dialogs.Run(() => f.Button("Print"), onForm: d2 => { if (!(d2 is frmPrintOption p)) return false; p.Choose("PDF"); return true; });
                // The PDF text must hold the first challan's letter, number and date in this
                // joined form.
                Assert.Contains("A501-01/06/2026", File.ReadAllText(pdf));
                f.Close();
            }
        }

        static void NewInvoice(Transaction.frmLrSaleMst f, int accId)
        {
            f.Button("Add");
            F<ComboBox>(f, "cboBookId").SelectedValue = 1;
            F<ComboBox>(f, "cboHasteId").SelectedValue = 1;
            F<ComboBox>(f, "cboAccId").SelectedValue = accId;
            F<Control>(f, "txtInvNo").Focus(); Application.DoEvents();
            ListChallans(f);
        }

        /// <summary>
        /// Customer 4 is in another state, so its single challan 13 of 300 is taxed as IGST at 12%
        /// = 36, with no SGST.
        /// </summary>
        [Fact]
        public void OtherStateTakesIgstAndTheFrameViewsEditsCancelsAndDeletes()
        {
            Seed();
            using (var f = Open())
            {
                // Add then Cancel stores nothing
                f.Button("Add");
                f.Button("Cancel");
                // Cancel must return the form to browse mode, which is 0.
                Assert.Equal(0, f.nAddEditMode);
                Assert.Equal(0, BaseClass.Scalar($"select count(*) from {Cur}.SaleMst").ToInt32());

                // Only challan 13 is listed for customer 4, so the invoice gets exactly one line.
                NewInvoice(f, 4);
                Dialogs.Run(() => f.Button("Save"));
                var d = BaseClass.GetTable($"select * from {Cur}.SaleDet").Rows.Cast<DataRow>().Single();
                Assert.Equal(36, d["IGstAmt"].ToDouble());
                Assert.Equal(0, d["SGstAmt"].ToDouble());
                int id = BaseClass.Scalar($"select SaleId from {Cur}.SaleMst").ToInt32();

                // View lists the invoices and reopens the one picked
                f.nSearchId = 0; f.FillViewTable();
                // Accept with no other choice takes the list's current row, which is the only
                // invoice.
                Dialogs.Run(() => f.Button("View"), onForm: v => { if (!(v is frmSelectionList s)) return false; s.Accept(); return true; });
                Assert.Equal(id, ((Transaction.Models.SaleMst.SaleMst)F<BindingSource>(f, "bindingSource").Current).SaleId);
                // The new row the grid keeps for input is not counted; the reopened invoice has
                // its one line.
                Assert.Single(F<DataGridView>(f, "grdPurc").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));

                // Edit a line's freight and Save: the stored line and the totals follow
                f.Button("Edit");
                var grid = F<DataGridView>(f, "grdPurc");
                grid.Rows[0].Cells["colAmt"].Value = 350.0;
                // UpdateValues is private and is called directly to recompute the line and the
                // footer, since setting a cell value in code does not end an edit the way typing
                // does.
                typeof(Transaction.frmLrSaleMst).GetMethod("UpdateValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                Dialogs.Run(() => f.Button("Save"));
                // The stored line and the master total both follow the edited 350, not the
                // original 300.
                Assert.Equal(350, BaseClass.Scalar($"select Amt from {Cur}.SaleDet").ToDouble());
                Assert.Equal(350, BaseClass.Scalar($"select TAmt from {Cur}.SaleMst").ToDouble());

                // Delete removes the invoice and its lines
                Dialogs.Run(() => f.Button("Delete"));
                // Summing both counts proves that Delete removed the master row and its detail
                // lines together.
                Assert.Equal(0, BaseClass.Scalar($"select count(*) from {Cur}.SaleMst").ToInt32() + BaseClass.Scalar($"select count(*) from {Cur}.SaleDet").ToInt32());
                f.Close();
            }
        }

        /// <summary>
        /// Customer 3 has StateId 0, which the screen rejects for GST.
        /// </summary>
        [Fact]
        public void CustomerWithoutStateWarnsAndFromWithoutCustomerGoesBack()
        {
            Seed();
            using (var f = Open())
            {
                f.Button("Add");
                var acc = F<ComboBox>(f, "cboAccId");
                // The combo gets focus before its value changes, so moving focus away afterwards
                // fires its leave check.
                acc.Focus(); Application.DoEvents();
                acc.SelectedValue = 3;
                // Any message box raised on leaving is answered OK, and the returned texts are
                // compared below.
                var said = Dialogs.Run(() => { F<Control>(f, "txtInvNo").Focus(); Application.DoEvents(); }, DialogResult.OK);
                Assert.Equal(new[] { "State can not be blank...\nMendatory for GST" }, said);

                // With no customer chosen, leaving From = Challan must not open the list; the
                // screen sends focus back to the customer combo.
                acc.SelectedIndex = -1;
                var from = F<ComboBox>(f, "cboFromOrdChl");
                from.Text = "Challan";
                from.Focus(); Application.DoEvents();
                F<Control>(f, "txtDueDays").Focus(); Application.DoEvents();
                // Focus landing on the customer combo, and not on txtDueDays, shows the screen
                // refused to go on without a customer.
                Assert.True(acc.Focused);
                f.Button("Cancel");
                f.Close();
            }
        }

        [Fact]
        public void PrintPreviewMailAndWhatsAppWithoutCustomer()
        {
            Seed();
            using (var f = Open())
            {
                NewInvoice(f, 2);
                Dialogs.Run(() => f.Button("Save"));
                // Local helper: presses Print, picks the given option on frmPrintOption, and
                // answers OK to any message.
                System.Collections.Generic.List<string> Print(string choice) =>
                    Dialogs.Run(() => f.Button("Print"), DialogResult.OK, d => { if (!(d is frmPrintOption p)) return false; p.Choose(choice); return true; });

                Print("Preview");
                var preview = Application.OpenForms.Cast<Form>().Single(x => x.Name == "frmPreview");
                // The preview grid lists the invoice's two lines, one per billed challan.
                Assert.Equal(2, ((DataTable)preview.Controls.OfType<DataGridView>().Single().DataSource).Rows.Count);
                preview.Close();

                // Old .eml files are cleared first so that Assert.Single counts only the mail
                // written by this print.
                foreach (var eml in Directory.Exists(frmeMailStatus.Outbox) ? Directory.GetFiles(frmeMailStatus.Outbox, "*.eml") : new string[0]) File.Delete(eml);
                Print("Mail");
                Assert.Single(Directory.GetFiles(frmeMailStatus.Outbox, "frmLrSaleMst_*.eml"));

                f.Close();
            }
            // the invoice's customer is no longer among the screen's customers: no mobile number
            BaseClass.ExecuteSQL($"update {Cur}.AccMst set AccType = 'AGENT' where AccId = 2");
            // The customer's AccType no longer matches the screen's customer list, so the reopened
            // form cannot find a mobile number for the invoice.
            using (var f = Open())
            {
                Assert.Equal(new[] { "Mobile Number not found. " }, Dialogs.Run(() => f.Button("Print"), DialogResult.OK, d => { if (!(d is frmPrintOption p)) return false; p.Choose("PDFWA"); return true; }));
                f.Close();
            }
        }

        [Fact]
        public void F2InProductColumnAddsAnItemTheColumnLists()
        {
            Seed();
            using (var f = Open())
            {
                NewInvoice(f, 2);
                var grid = F<DataGridView>(f, "grdPurc");
                // F2 acts on the current cell, so the product column of the first line is made
                // current first.
                grid.CurrentCell = grid.Rows[0].Cells["ColItemId"];
                // OnKeyDown is protected, so it is invoked through reflection on the grid, as if
                // F2 were pressed there.
                var said = Dialogs.Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.F2) }),
                    onForm: d =>
                    {
                        // Only the item master form is handled; it is matched by Name.
                        if (d.Name != "frmItemMstGeneral") return false;
                        d.Controls.Find("txtItemName", true).Single().Text = "LOADING CHARGES";
                        ((frmItemMstGeneral)d).SaveItem();
                        return true;
                    });
                // The combo column's DataSource is read back to check that the new item is now one
                // of its choices.
                var list = (DataTable)((DataGridViewComboBoxColumn)grid.Columns["ColItemId"]).DataSource;
                Assert.Contains(list.Rows.Cast<DataRow>(), r => r["ItemName"].Tostring() == "LOADING CHARGES");
                f.Button("Cancel");
                f.Close();
            }
        }

        [Fact]
        public void UsedNumberIsRefusedOnSave()
        {
            Seed();
            // The existing row has the same Entry and Code the form is opened with and already
            // holds number 42.
            BaseClass.ExecuteSQL($"insert into {Cur}.SaleMst (Entry, Code, InvNo) values ('SALE', 'LRIN', 42)");
            using (var f = Open())
            {
                f.Button("Add");
                var no = F<Control>(f, "txtInvNo");
                no.Focus(); Application.DoEvents();
                no.Text = "42";
                // Save must refuse the typed number; the message is answered OK.
                Assert.Contains("This number alreay Exists", Dialogs.Run(() => f.Button("Save"), DialogResult.OK));
                // Cancel and Close run inside Dialogs.Run with OK as the answer, in case either of
                // them raises a prompt.
                Dialogs.Run(() => { f.Button("Cancel"); f.Close(); }, DialogResult.OK);
            }
            // Still one row: the refused invoice was never stored.
            Assert.Equal(1, BaseClass.Scalar($"select count(*) from {Cur}.SaleMst").ToInt32());
        }
    }
}
