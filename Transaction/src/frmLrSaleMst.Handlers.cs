/*
 * Runs the SaleMst invoice screen: the header is bound to the current SaleMst through
 * bindingSource, and its SaleDet lines are edited in grdPurc through bindingSourceDet. OnLoadNav
 * opens the latest invoice of this Entry and Code, and InsertAfter starts a new one as Credit,
 * Status P and Direct. Changing a line's freight or charge cells recomputes its GST and gross, and
 * UpdateValues then sums every line into the header totals and round-off. SaveAfter stores the
 * invoice through SaleMstService by add or edit mode and can print it. The account, book, mode and
 * due-days controls fill dependent fields, and printing builds a joined table for a range of
 * invoice numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmLrSaleMst : Liabrary.frmNavigation
    {
        private IContainer components;
        /// <summary>
        /// Lines of the current invoice, taken from DetailSource("SaleDet"); the grid works on
        /// SaleDet objects through this list.
        /// </summary>
        private BindingSource bindingSourceDet;
        /// <summary>
        /// Stores the invoice on save and deletes a line when its row is removed.
        /// </summary>
        protected SaleMstService SalemstService = new SaleMstService();

        public frmLrSaleMst()
        {
            // Same order as the other forms: controls first, then the type-based header source and
            // the line list under the grid, with only designer columns shown.
            InitializeComponent();
            bindingSource.DataSource = typeof(SaleMst);
            bindingSourceDet = DetailSource("SaleDet");
            grdPurc.AutoGenerateColumns = false;
            grdPurc.DataSource = bindingSourceDet;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Null when no record is current; the handlers that can run then check for it.
        /// </summary>
        SaleMst Salemst => bindingSource.Current as SaleMst;

        private void frmLrSaleMst_Load(object sender, EventArgs e)
        {
            Bind(cboBookId, "SelectedValue", "BookId"); Bind(cboHasteId, "SelectedValue", "HasteId"); Bind(cboAccId, "SelectedValue", "AccId");
            // Mode, Status and FromOrdChl are bound by Text, so the record holds the shown word,
            // such as "Credit" or "Direct".
            Bind(cboMode, "Text", "Mode"); Bind(cboStatus, "Text", "Status"); Bind(cboFromOrdChl, "Text", "FromOrdChl");
            Bind(txtInvChr, "Text", "InvChr"); Bind(txtInvNo, "Text", "InvNo"); Bind(txtInvDt, "Text", "InvDt", "dd/MM/yyyy");
            Bind(txtOrdNo, "Text", "OrdNo"); Bind(txtOrdDt, "Text", "OrdDt", "dd/MM/yyyy"); Bind(txtDueDays, "Text", "DueDays"); Bind(txtDueDate, "Text", "DueDate", "dd/MM/yyyy");
            Bind(txtTAmt, "Text", "TAmt", "N2"); Bind(txtTDiscAmt, "Text", "TDiscAmt", "N2"); Bind(txtTDisc1Amt, "Text", "TDisc1Amt", "N2");
            Bind(txtTGAmt, "Text", "TGAmt", "N2"); Bind(txtNetAmt, "Text", "NetAmt", "N2"); Bind(txtRemarks, "Text", "Remarks");
        }

        private void frmLrSaleMst_OnLoadNav(object sender, EventArgs e)
        {
            // Opens on the latest invoice of this series.
            nSearchId = BaseClass.Scalar("Select ifnull(max(SaleId),0) from " + GlobalVars.gCurDatabase + ".SaleMst where Entry = @e and Code = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code)).ToInt32();
            // Shows that invoice; the id is 0 when the series has none.
            FillViewTable();
        }

        private void frmLrSaleMst_Shown(object sender, EventArgs e)
        {
            // Focus starts on the navigator's Add button, so keyboard use begins with a new
            // invoice.
            bindingNavigator.Focus();
            bindingNavigator.Items["btnAdd"].Select();
        }

        private void frmLrSaleMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                // Re-reads the grid's lookup lists when lRefreshAllList is set, so masters added
                // meanwhile appear.
                grdPurc.RefreshLists();
            }
        }

        private void frmLrSaleMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            Salemst.Entry = Entry;
            Salemst.Code = Code;
            Salemst.InvDt = DateTime.Today;
            // Credit with Status "P" matches what cboMode_Validated sets for any mode other than
            // Cash.
            Salemst.Mode = "Credit";
            Salemst.Status = "P";
            Salemst.FromOrdChl = "Direct";
            Salemst.BranchId = GlobalVars.gnBranchId;
            // The values were set on the object, not through the controls, so the controls are
            // refreshed to show them.
            bindingSource.ResetCurrentItem();
            TextAddress.Text = ""; TextCurBal.Text = "";
            // A new invoice starts with the grid closed to typed rows.
            grdPurc.AllowUserToAddRows = false;
            cboBookId.Focus();
        }

        private void frmLrSaleMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
        }

        private void frmLrSaleMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            // On edit, rows may be typed only when From is Direct, compared trimmed and
            // upper-cased so "direct " also opens the grid.
            grdPurc.AllowUserToAddRows = cboFromOrdChl.Text.Trim().ToUpper() == "DIRECT";
            cboBookId.Focus();
        }

        private void frmLrSaleMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
        }

        private void frmLrSaleMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            // Reloads the view once the base has deleted the invoice.
            FillViewTable();
        }

        private void frmLrSaleMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // Totals are recomputed from the lines before the base stores the record.
            UpdateValues();
        }

        private void frmLrSaleMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // Add mode (1) stamps the creator and creates the invoice; any other mode stamps the
            // modifier and edits it.
            if (nAddEditMode == 1)
            {
                Salemst.CrtBy = GlobalVars.gnUserID;
                Salemst.CrtDate = DateTime.Now;
                SalemstService.Create(Salemst);
            }
            else
            {
                Salemst.MdfBy = GlobalVars.gnUserID;
                Salemst.MdfDate = DateTime.Now;
                SalemstService.Edit(Salemst);
            }
            // The saved SaleId becomes the record FillViewTable reopens.
            nSearchId = Salemst.SaleId.ToInt32();
            // The print prompt appears only with lPrintAlert set; Yes is the default button.
            if (lPrintAlert == true && MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }
            FillViewTable();
        }

        private void frmLrSaleMst_View_Click(object sender, CancelEventArgs e)
        {
            // Lists this series' invoices in number order, dates as dd/mm/yy (convert style 3).
            string cStr = "Select isnull(SaleMst.SaleId,0) SaleId, isnull(SaleMst.InvChr,'') InvChr, isnull(SaleMst.InvNo,0) InvNo, convert(varchar(10),SaleMst.InvDt,3) InvDt, " +
                " isnull(AccMst.AccName,'') AccName, isnull(SaleMst.NetAmt,0) NetAmt From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId " +
                " Where isnull(SaleMst.Entry,'') = @e And isnull(SaleMst.Code,'') = @c Order By isnull(SaleMst.InvNo,0)";
            var v = new frmSelectionList("", this.Name, Code, "btnView", data: BaseClass.GetTable(cStr, BaseClass.P("@e", Entry), BaseClass.P("@c", Code)));
            v.ShowDialog();
            if (v.Result != null && v.Result.Count > 0)
            {
                // The picked row's SaleId becomes the shown record; closing without a pick changes
                // nothing.
                nSearchId = v.Result[0]["SaleId"].ToInt32();
                FillViewTable();
            }
        }

        private void frmLrSaleMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView drv = cboAccId.SelectedItem as DataRowView;
            // The address joins block, street, landmark and city with spaces and trims the ends;
            // with no account selected it is cleared.
            TextAddress.Text = drv == null ? "" : (drv["BlockNo"].Tostring() + " " + drv["Street"].Tostring() + " " + drv["LandMark"].Tostring() + " " + drv["CityName"].Tostring()).Trim();
            // The balance shows as an N2 amount plus its Cr/Dr word, e.g. 1500 with "Dr" gives
            // "1,500.00 Dr".
            TextCurBal.Text = drv == null ? "" : drv["CurBal"].ToDouble().ToString("N2") + " " + drv["CurCrDr"].Tostring();
            // Only in add mode, so editing an invoice keeps its own due days; only the box is set
            // here, and txtDueDays_Validated moves the days and the due date into the record.
            if (nAddEditMode == 1 && drv != null && Salemst != null)
            {
                txtDueDays.Text = drv["DueDays"].ToInt32().ToString();
            }
        }

        private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the remarks box goes straight to the Save button.
            if (e.KeyCode == Keys.Enter)
            {
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        private void grdPurc_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Skipped while Save or Cancel is in progress and in view mode.
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            if (nAddEditMode == 0) { return; }
            // Recomputes only when freight (Amt), hamali (TVatAmt), LR charge (TDiscAmt) or other
            // charge (TDisc1Amt) changed; GetPrintTable labels these columns the same way.
            if (grdPurc.LineAt(e.RowIndex) is SaleDet det && new[] { colAmt, ColTVatAmt, ColTDiscAmt, ColTDisc1Amt }.Any(c => c.Index == e.ColumnIndex))
            {
                // the line's gross follows its freight and charges (hamali, LR charge, other), with GST at the line's rates
                double lnAmt1 = det.Amt.ToDouble() + det.TVatAmt.ToDouble() + det.TDiscAmt.ToDouble() + det.TDisc1Amt.ToDouble();
                // Each tax is rounded to three decimals: a base of 1000 + 50 + 20 + 30 = 1100 at
                // SGST 2.5%, CGST 2.5% and IGST 0 gives 27.5, 27.5 and 0, so GAmt is 1155.
                det.SGstAmt = Math.Round(lnAmt1 * det.SGstPer.ToDouble() / 100, 3);
                det.CGstAmt = Math.Round(lnAmt1 * det.CGstPer.ToDouble() / 100, 3);
                det.IGstAmt = Math.Round(lnAmt1 * det.IGstPer.ToDouble() / 100, 3);
                det.GAmt = lnAmt1 + det.SGstAmt.ToDouble() + det.CGstAmt.ToDouble() + det.IGstAmt.ToDouble();
            }
            // Header totals follow every cell edit, not only edits to charge cells.
            UpdateValues();
        }

        private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Bounded by the list count because the new-row placeholder has no SaleDet behind it.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && i < bindingSourceDet.Count; i++)
            {
                // A line with no number gets its position plus one; lines that already have one
                // keep it.
                if (bindingSourceDet[i] is SaleDet det && det.SrNo.ToInt32() == 0) { det.SrNo = i + 1; }
            }
        }

        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (grdPurc.LineAt(e.Row.Index) is SaleDet det)
            {
                // The service deletes the stored line before the grid removes its row.
                SalemstService.DeleteSaleDet(det);
            }
            // Deferred because the row is still in the list while this event runs; called
            // directly, the totals would still include the deleted line.
            BeginInvoke(new Action(UpdateValues));
        }

        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            // Nothing is checked in view mode or for an empty or zero number.
            if (nAddEditMode == 0 || txtInvNo.Text.ToInt32() == 0) { return; }
            // Excluding the invoice's own SaleId lets an edited invoice keep its number.
            string lsWhere = " Where isnull(Entry,'') = @e And isnull(Code,'') = @c And isnull(InvNo,0) = @no And isnull(SaleId,0) <> @id";
            // With BookWise_InvNo "Y" numbers need to be unique only within a book, so two books
            // may both use invoice 10; @book is always passed but used only then.
            if (BookWise_InvNo == "Y")
            {
                lsWhere += " And isnull(BookId,0) = @book";
            }
            if (BaseClass.GetTable("Select SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst" + lsWhere, BaseClass.P("@e", Entry), BaseClass.P("@c", Code),
                BaseClass.P("@no", txtInvNo.Text.ToInt32()), BaseClass.P("@id", Salemst.SaleId.ToInt32()), BaseClass.P("@book", cboBookId.SelectedValue.ToInt32())).Rows.Count > 0)
            {
                MessageBox.Show(this, "This number alreay Exists", "Alert Message!");
                e.Cancel = true;
            }
        }

        private void cboMode_Validated(object sender, EventArgs e)
        {
            if (nAddEditMode == 0 || Salemst == null) { return; }
            // Cash sets Status "C"; any other mode sets "P".
            Salemst.Status = cboMode.Text.Trim().ToUpper() == "CASH" ? "C" : "P";
            // Pushes the new Status to cboStatus.
            bindingSource.ResetCurrentItem();
        }

        private void cboBookId_Validated(object sender, EventArgs e)
        {
            if (nAddEditMode == 0 || Salemst == null) { return; }
            if (cboBookId.SelectedItem is DataRowView drv)
            {
                // The book's BookChr, trimmed, becomes the invoice character in both the box and
                // the record; a book with no list row leaves it unchanged.
                txtInvChr.Text = drv["BookChr"].Tostring().Trim();
                Salemst.InvChr = txtInvChr.Text;
            }
        }

        private void cboStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the status combo moves to remarks.
            if (e.KeyCode == Keys.Enter) { txtRemarks.Focus(); }
        }

        private void txtDueDays_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next control in tab order.
            if (e.KeyCode == Keys.Enter) { SelectNextControl(txtDueDays, true, true, true, true); }
        }

        private void txtDueDays_Validated(object sender, EventArgs e)
        {
            if (nAddEditMode == 0 || Salemst == null) { return; }
            DateTime ldInvDt = txtInvDt.Text.ToDateTime();
            // Days and due date change only when the invoice date's year is above 1911; otherwise
            // the record is left as it was.
            if (ldInvDt.Year > 1911)
            {
                Salemst.DueDays = txtDueDays.Text.ToInt32();
                // The due date is the invoice date plus the days: 10/04 with 30 days gives 10/05.
                Salemst.DueDate = ldInvDt.AddDays(txtDueDays.Text.ToInt32());
                bindingSource.ResetCurrentItem();
            }
        }

        private void cboFromOrdChl_Enter(object sender, EventArgs e)
        {
        }

        private void txtInvChr_Validating(object sender, CancelEventArgs e)
        {
            // The series character is always trimmed and upper-cased before focus leaves the box.
            txtInvChr.Text = txtInvChr.Text.Trim().ToUpper();
        }

        /// <summary>"Order" is not among this screen's choices of From, so there is no order list.</summary>
        private bool ListFromOrder()
        {
            return false;
        }

        /// <summary>Line totals into the footer: amount, charges, taxes, gross and net.</summary>
        private void UpdateValues()
        {
            if (Salemst == null) { return; }
            // Commits a cell still being edited into its line so the sums include it.
            bindingSourceDet.EndEdit();
            var dets = Salemst.SaleDet;
            // Each total is the sum of its line field, rounded to two decimals.
            Salemst.TAmt = Math.Round(dets.Sum(d => d.Amt.ToDouble()), 2);
            Salemst.TDiscAmt = Math.Round(dets.Sum(d => d.TDiscAmt.ToDouble()), 2);
            Salemst.TDisc1Amt = Math.Round(dets.Sum(d => d.TDisc1Amt.ToDouble()), 2);
            Salemst.TSGstAmt = Math.Round(dets.Sum(d => d.SGstAmt.ToDouble()), 2);
            Salemst.TCGstAmt = Math.Round(dets.Sum(d => d.CGstAmt.ToDouble()), 2);
            Salemst.TIGstAmt = Math.Round(dets.Sum(d => d.IGstAmt.ToDouble()), 2);
            Salemst.TGAmt = Math.Round(dets.Sum(d => d.GAmt.ToDouble()), 2);
            // With lNetAmtRndOff, gross 1155.49 nets to 1155 and 1155.50 to 1156; without it net
            // equals gross.
            Salemst.NetAmt = lNetAmtRndOff ? Math.Round(Salemst.TGAmt.ToDouble(), 0, MidpointRounding.AwayFromZero) : Salemst.TGAmt;
            // Round-off is net less gross: -0.49 and +0.50 in those cases, and 0 without
            // round-off.
            Salemst.RndOffAmt = Math.Round(Salemst.NetAmt.ToDouble() - Salemst.TGAmt.ToDouble(), 2);
            Salemst.FinalAmt = Salemst.NetAmt;
            // Pushes the new totals to the bound boxes.
            bindingSource.ResetCurrentItem();
        }

        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr)
        {
            DataTable TblPrint = new DataTable();
            // One row per invoice line with header, company and party fields repeated; the left
            // join keeps an invoice without lines as one row.
            string cStr = "Select isnull(SaleMst.SaleId,0) SaleId, @cname as CompanyName, @cadd1 as CompAdd1, @cstate as CompState, @cgst as CompGstNo, " +
                " isnull(SaleMst.InvNo,0) InvNo, isnull(SaleMst.InvChr,'') InvChr, convert(varchar(10),SaleMst.InvDt,3) InvDt, isnull(BookMst.AccName,'') BookName, isnull(HasteMst.HasteName,'') BranchName, " +
                " isnull(AccMst.AccName,'') AccName, isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(CityMst.CityName,'') CityName, isnull(StateMst.StateName,'') StateName, " +
                " isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.MobNo,'') AccMobNo, isnull(AccMst.Email,'') AccEmail, isnull(SaleMst.Remarks,'') Remarks, " +
                " isnull(SaleDet.SrNo,0) SrNo, isnull(SaleDet.LrNo,'') LrNo, isnull(SaleDet.ChlChr,'') ChlChr, isnull(SaleDet.ChlNo,0) ChlNo, convert(varchar(10),SaleDet.ChlDt,3) ChlDt, " +
                " isnull(OHasteMst.HasteName,'') Origin, isnull(DHasteMst.HasteName,'') Destination, isnull(ItemMst.ItemName,'') ItemName, isnull(VehicleMst.VehicleNumber,'') VehicleNo, " +
                " isnull(SaleDet.Pcs,0) Pcs, isnull(SaleDet.Wt,0) Wt, isnull(SaleDet.Qty,0) Qty, isnull(SaleDet.Rate,0) Rate, isnull(SaleDet.Amt,0) Amt, isnull(SaleDet.TVatAmt,0) Hamali, " +
                " isnull(SaleDet.TDiscAmt,0) LrCharge, isnull(SaleDet.TDisc1Amt,0) OtherChrg, isnull(SaleDet.SGstAmt,0) SGstAmt, isnull(SaleDet.CGstAmt,0) CGstAmt, isnull(SaleDet.IGstAmt,0) IGstAmt, " +
                " isnull(SaleDet.GAmt,0) GAmt, isnull(SaleMst.TAmt,0) TotAmt, isnull(SaleMst.TGAmt,0) TotGAmt, isnull(SaleMst.NetAmt,0) NetAmt " +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleId = SaleMst.SaleId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst on AccMst.AccId = SaleMst.AccId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = SaleMst.HasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst OHasteMst on OHasteMst.HasteId = SaleDet.OHasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst DHasteMst on DHasteMst.HasteId = SaleDet.DHasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleDet.ItemId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleDet.VehicleId " +
                " where isnull(SaleMst.InvNo,0) between @f And @t And isnull(SaleMst.Entry,'') = @e And isnull(SaleMst.Code,'') = @c order by isnull(SaleMst.InvNo,0), isnull(SaleDet.SrNo,0)";
            // The invoice number range is inclusive, and company name, address, state and GST
            // number are passed as parameters.
            BaseClass.FillTable(TblPrint, cStr, BaseClass.P("@cname", GlobalVars.gcCompName), BaseClass.P("@cadd1", GlobalVars.gcCompAdd1), BaseClass.P("@cstate", GlobalVars.gcCompState), BaseClass.P("@cgst", GlobalVars.gcCompGstNo), BaseClass.P("@f", nFInvNo), BaseClass.P("@t", nTInvNo), BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            return TblPrint;
        }

        private void CallPrint(object sender)
        {
            // The current invoice number and series character are the defaults offered by
            // PrintRange; the callback builds the table for the range chosen.
            PrintRange(sender, txtInvNo.Text.Tostring(), txtInvChr.Text.Trim(), Salemst.Entry.Tostring(), "SaleId", cboAccId, v => GetPrintTable(v.nFInvNo, v.nTInvNo, v.cInvChr));
        }
    }
}
