/*
 * Builds the sale invoice screen on the shared navigation form, with header fields bound to the
 * current SaleMst, a grid of SaleDet lines with item and vehicle lists, and read-only total boxes.
 * On opening it loads the newest invoice of this Entry and Code; insert fills defaults and the
 * next invoice number. Editing Rate or Qty runs Models.GstLine.Update on that line, and every
 * validated cell recomputes all invoice totals in UpdateValues, then refreshes the bound boxes.
 * Save renumbers lines, recomputes totals, creates or edits through SaleMstService with user
 * stamps and reloads the invoice. View and print query the same Entry and Code series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        private IContainer components;
        private ZalverioMultiCombo cboBookId, cboAccId, cboMode, cboTransportId, cboFromOrdChl;
        private ZalverioTextBox txtInvChr, txtInvNo, txtChlNo, txtIsRcm, txtTAmt, txtTGAmt, txtNetAmt, txtRemarks;
        private ZalverioMaskTextBox txtInvDt;
        private ZalverioDataGridView grdPurc;
        private ZalverioTextBoxColumn ColTDate, ColSrNo, ColRemarks, ColPCase, ColRateApp, ColRate, ColAmt, ColSGstAmt, ColCGstAmt, ColIGstAmt, ColGAmt;
        private ZalverioComboColumn ColItemId, ColVehicleId;
        private BindingSource bindingSourceDet;
        protected SaleMstService SalemstService = new SaleMstService();

        public frmSaleMst()
        {
            InitializeComponent();
            bindingSource.DataSource = typeof(SaleMst);
            // Grid rows and SaleDet objects share this source, so totals read the same lines the
            // user edits.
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

        private void InitializeComponent()
        {
            components = new Container();
            cboBookId = AddField("Book :", NewCombo(components, "cboBookId", "BookName", "BookId", "select AM.AccName as BookName, AM.AccId as BookId, isnull(AM.BookChr,'') BookChr from CurrDb.AccMst AM where AM.AccType = 'SALES BOOK' order by AM.AccName"), 10, 10, 250);
            cboAccId = AddField("Customer :", NewCombo(components, "cboAccId", "AccName", "AccId", "select AM.AccName, AM.AccId, isnull(AM.MobNo,'') MobNo, isnull(AM.DueDays,0) DueDays, isnull(StateMst.StateName,'') StateName",
                "from CurrDb.AccMst AM left join CurrDb.StateMst on StateMst.StateId = AM.StateId where AM.AccType in ('SALES','CASH') order by AM.AccName"), 360, 10, 250);
            cboAccId.Mendatory = true;
            cboMode = AddField("Mode :", NewCombo(components, "cboMode", "Mode", "Mode"), 710, 10, 100);
            cboMode.Items.AddRange(new object[] { "Credit", "Cash" });
            txtInvChr = AddField("Invoice No :", NewBox(components, "txtInvChr"), 10, 42, 40);
            txtInvNo = NewBox(components, "txtInvNo", true); txtInvNo.Location = new Point(145, 42); txtInvNo.Width = 80; Controls.Add(txtInvNo);
            txtInvDt = AddField("Date :", NewDate(components, "txtInvDt"), 240, 42, 100);
            txtInvDt.CurrentDateTime = txtInvDt.FYValidating = txtInvDt.Mendatory = true;
            cboFromOrdChl = AddField("From :", NewCombo(components, "cboFromOrdChl", "FromOrdChl", "FromOrdChl"), 10, 74, 100);
            cboFromOrdChl.Items.AddRange(new object[] { "Direct", "Challan" });
            txtChlNo = AddField("Challans :", NewBox(components, "txtChlNo"), 210, 74, 200);
            txtIsRcm = AddField("RCM :", NewBox(components, "txtIsRcm"), 510, 74, 30);
            cboTransportId = AddField("Transport :", NewCombo(components, "cboTransportId", "TransportName", "TransportId", "select TransportName, TransportId from CurrDb.TransportMst order by TransportName"), 640, 74, 170);
            grdPurc = new ZalverioDataGridView(components) { Name = "grdPurc", Location = new Point(10, 110), Size = new Size(900, 300), RowHeadersWidth = 24, FooterTotal = true };
            ZalverioTextBoxColumn Col(string name, string member, string header, int width, bool sum = false) =>
                new ZalverioTextBoxColumn { Name = name, DataPropertyName = member, HeaderText = header, Width = width, SumThisColumn = sum, DataType = sum ? enumDataType.NUMERIC : enumDataType.TEXT_STRING };
            ColItemId = new ZalverioComboColumn { Name = "ColItemId", DataPropertyName = "ItemId", HeaderText = "Product", Width = 150, DispMember = "ItemName", ValMember = "ItemId", Database = enumDatabase.CurrDb };
            ColItemId.SQLQuery.Add("select ItemName, ItemId from CurrDb.ItemMst order by ItemName");
            ColVehicleId = new ZalverioComboColumn { Name = "ColVehicleId", DataPropertyName = "VehicleId", HeaderText = "Vehicle", Width = 110, DispMember = "VehicleNumber", ValMember = "VehicleId", Database = enumDatabase.CurrDb };
            ColVehicleId.SQLQuery.Add("select VehicleNumber, VehicleId from CurrDb.VehicleMst order by VehicleNumber");
            ColTDate = new ZalverioTextBoxColumn { Name = "ColTDate", DataPropertyName = "TDate", HeaderText = "Date", Width = 80, DataType = enumDataType.DATE };
            grdPurc.Columns.AddRange(new DataGridViewColumn[] { ColSrNo = Col("ColSrNo", "SrNo", "SNo", 40), ColTDate, ColItemId, ColVehicleId, ColRemarks = Col("ColRemarks", "Remarks", "Order No", 80),
                ColPCase = Col("ColPCase", "PCase", "Qty", 50, true), ColRateApp = Col("ColRateApp", "RateApp", "Per", 50), ColRate = Col("ColRate", "Rate", "Rate", 80), ColAmt = Col("ColAmt", "Amt", "Amount", 90, true),
                ColSGstAmt = Col("ColSGstAmt", "SGstAmt", "SGST", 70, true), ColCGstAmt = Col("ColCGstAmt", "CGstAmt", "CGST", 70, true), ColIGstAmt = Col("ColIGstAmt", "IGstAmt", "IGST", 70, true), ColGAmt = Col("ColGAmt", "GAmt", "Gross", 90, true) });
            Controls.Add(grdPurc);
            txtTAmt = AddField("Amt :", NewBox(components, "txtTAmt", true), 360, 420, 100);
            txtTGAmt = AddField("Grs.Amt :", NewBox(components, "txtTGAmt", true), 560, 420, 100);
            txtRemarks = AddField("Remarks :", NewBox(components, "txtRemarks"), 10, 452, 400);
            txtNetAmt = AddField("Net.Amt :", NewBox(components, "txtNetAmt", true), 560, 452, 100);
            foreach (var t in new[] { txtTAmt, txtTGAmt, txtNetAmt, txtIsRcm }) t.ReadOnly = true;
            Name = "frmSaleMst";
            Text = "Sale Invoice";
            ClientSize = new Size(930, 490);
            EntityName = "SaleMst";
            cboFromOrdChl.Enter += new EventHandler(cboFromOrdChl_Enter);
            cboFromOrdChl.Leave += new EventHandler(cboFromOrdChl_Leave);
            cboBookId.Validated += new EventHandler(cboBookId_Validated);
            grdPurc.CellValidated += new DataGridViewCellEventHandler(grdPurc_CellValidated);
            grdPurc.UserDeletingRow += new DataGridViewRowCancelEventHandler(grdPurc_UserDeletingRow);
            InsertAfter_Click += new eventDelegate(frmSaleMst_InsertAfter_Click);
            SaveBefore_Click += new eventDelegate(frmSaleMst_SaveBefore_Click);
            SaveAfter_Click += new eventDelegate(frmSaleMst_SaveAfter_Click);
            View_Click += new eventDelegate(frmSaleMst_View_Click);
            Print_Click += new eventDelegate(frmSaleMst_Print_Click);
            OnLoadNav += new LoadDelegate(frmSaleMst_OnLoadNav);
            Load += new EventHandler(frmSaleMst_Load);
        }

        /// <summary>
        /// Null when nothing is current; UpdateValues returns early in that case.
        /// </summary>
        SaleMst Salemst => bindingSource.Current as SaleMst;

        private void frmSaleMst_Load(object sender, EventArgs e)
        {
            // Mode and FromOrdChl bind Text because their combos hold plain strings, with no value
            // member.
            Bind(cboBookId, "SelectedValue", "BookId"); Bind(cboAccId, "SelectedValue", "AccId"); Bind(cboMode, "Text", "Mode");
            Bind(cboTransportId, "SelectedValue", "TransportId"); Bind(cboFromOrdChl, "Text", "FromOrdChl");
            Bind(txtInvChr, "Text", "InvChr"); Bind(txtInvNo, "Text", "InvNo"); Bind(txtInvDt, "Text", "InvDt", "dd/MM/yyyy"); Bind(txtChlNo, "Text", "ChlNo"); Bind(txtIsRcm, "Text", "IsRcm");
            Bind(txtRemarks, "Text", "Remarks");
            Bind(txtTAmt, "Text", "TAmt", "N2"); Bind(txtTGAmt, "Text", "TGAmt", "N2"); Bind(txtNetAmt, "Text", "NetAmt", "N2");
        }

        private void frmSaleMst_OnLoadNav(object sender, EventArgs e)
        {
            // The highest SaleId of this Entry and Code opens the screen on the latest invoice, or
            // 0 when the series has none.
            nSearchId = BaseClass.Scalar("Select ifnull(max(SaleId),0) from " + GlobalVars.gCurDatabase + ".SaleMst where Entry = @e and Code = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code)).ToInt32();
            FillViewTable();
        }

        private void frmSaleMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            Salemst.Entry = Entry;
            Salemst.Code = Code;
            Salemst.TaxType = "TAX INVOICE";
            Salemst.Mode = "Credit";
            Salemst.Status = "P";
            Salemst.IsRcm = "N";
            // Direct is the default; choosing Challan in cboFromOrdChl acts when focus leaves that
            // combo.
            Salemst.FromOrdChl = "Direct";
            Salemst.InvDt = DateTime.Today;
            Salemst.BranchId = GlobalVars.gnBranchId;
            // The next number counts within this Entry and Code only, so each series numbers on
            // its own.
            Salemst.InvNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", " Where isnull(Entry,'') = @e And isnull(Code,'') = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            txtChlNo.Enabled = txtChlNo.TabStop = true;
            // Lets the user add lines to the new invoice from the grid's blank row.
            grdPurc.AllowUserToAddRows = true;
            cboBookId.Focus();
        }

        private void cboBookId_Validated(object sender, EventArgs e)
        {
            // Only while adding or editing does the invoice prefix follow the chosen book's
            // trimmed BookChr; browsing leaves it alone.
            if (nAddEditMode != 0 && cboBookId.SelectedItem is DataRowView drv) { Salemst.InvChr = drv["BookChr"].Tostring().Trim(); }
        }

        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            // When focus leaves because Save or Cancel is being pressed, their buttons show
            // Checked and nothing more is done.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
            // Acts only in add or edit mode and only while this combo still holds focus.
            if (nAddEditMode == 0 || !cboFromOrdChl.Focused) { return; }
            // A customer must come first; with none chosen, focus goes back to cboAccId and
            // nothing is listed.
            if (cboAccId.SelectedValue.ToInt32() == 0) { cboAccId.Focus(); return; }
            // The Challan choice is matched after trimming and upper-casing, so any letter case
            // works.
            if (cboFromOrdChl.Text.Trim().ToUpper() == "CHALLAN")
            {
                ListFromChallan();
            }
        }

        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // The same Save and Cancel check keeps totals from being rerun while those buttons are
            // handled.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
            // Browsing mode never changes totals.
            if (nAddEditMode == 0) { return; }
            // e is null when called from code, and then only the totals run. Line taxes are redone
            // only for the Rate or Qty column, so edits elsewhere keep the line's tax amounts.
            if (e != null && grdPurc.LineAt(e.RowIndex) is SaleDet det && (e.ColumnIndex == ColRate.Index || e.ColumnIndex == ColPCase.Index)) { Models.GstLine.Update(det); }
            // Totals come first so the refreshed boxes show the new values.
            UpdateValues();
            CallFooterTotal();
        }

        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The line is deleted through the service as its row goes; the event is never
            // cancelled here.
            if (grdPurc.LineAt(e.Row.Index) is SaleDet det) { SalemstService.DeleteSaleDet(det); }
        }

        private void frmSaleMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            int nSr = 1;
            // Numbers every line in list order, 1..n, and drops none.
            foreach (var det in Salemst.SaleDet) { det.SrNo = nSr++; }
            // Totals are recomputed so the saved header matches its lines even if a last cell was
            // never validated.
            UpdateValues();
        }

        private void frmSaleMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // A zero SaleId marks a new invoice, which gets creator fields; a stored one gets
            // modifier fields.
            if (Salemst.SaleId.ToInt32() == 0)
            {
                Salemst.CrtBy = GlobalVars.gnUserID; Salemst.CrtDate = DateTime.Now;
                SalemstService.Create(Salemst);
            }
            else
            {
                Salemst.MdfBy = GlobalVars.gnUserID; Salemst.MdfDate = DateTime.Now;
                SalemstService.Edit(Salemst);
            }
            // The id set by the service becomes the search key, so the saved invoice is reloaded.
            nSearchId = Salemst.SaleId.ToInt32();
            FillViewTable();
        }

        private void frmSaleMst_View_Click(object sender, CancelEventArgs e)
        {
            string cStr = "Select isnull(SaleMst.SaleId,0) SaleId, isnull(SaleMst.InvChr,'') InvChr, isnull(SaleMst.InvNo,0) InvNo, convert(varchar(10),SaleMst.InvDt,3) InvDt, " +
                " isnull(AccMst.AccName,'') AccName, isnull(SaleMst.ChlNo,'') ChlNo, isnull(SaleMst.NetAmt,0) NetAmt From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId " +
                " Where isnull(SaleMst.Entry,'') = @e And isnull(SaleMst.Code,'') = @c Order By isnull(SaleMst.InvNo,0)";
            // The list shows this series' invoices in number order; the chosen row's SaleId
            // becomes nSearchId.
            var v = new frmSelectionList("", this.Name, Code, "btnView", data: BaseClass.GetTable(cStr, BaseClass.P("@e", Entry), BaseClass.P("@c", Code)));
            v.ShowDialog();
            // Closing the list with no row chosen leaves the current invoice on screen.
            if (v.Result != null && v.Result.Count > 0)
            {
                nSearchId = v.Result[0]["SaleId"].ToInt32();
                FillViewTable();
            }
        }

        /// <summary>Invoice totals from its lines: amount, taxes, gross and net.</summary>
        private void UpdateValues()
        {
            if (Salemst == null) { return; }
            // EndEdit commits a pending grid edit to its SaleDet object before the sums read it.
            bindingSourceDet.EndEdit();
            var dets = Salemst.SaleDet;
            // Each total is the sum of its line column rounded to 2 places, so tiny floating-point
            // leftovers do not show.
            Salemst.TAmt = Math.Round(dets.Sum(d => d.Amt.ToDouble()), 2);
            Salemst.TSGstAmt = Math.Round(dets.Sum(d => d.SGstAmt.ToDouble()), 2);
            Salemst.TCGstAmt = Math.Round(dets.Sum(d => d.CGstAmt.ToDouble()), 2);
            Salemst.TIGstAmt = Math.Round(dets.Sum(d => d.IGstAmt.ToDouble()), 2);
            Salemst.TGAmt = Math.Round(dets.Sum(d => d.GAmt.ToDouble()), 2);
            // With lNetAmtRndOff set, net is gross rounded to a whole number with halves away from
            // zero, so 1234.50 gives 1235; otherwise net equals gross.
            Salemst.NetAmt = lNetAmtRndOff ? Math.Round(Salemst.TGAmt.ToDouble(), 0, MidpointRounding.AwayFromZero) : Salemst.TGAmt;
            // Round-off is net minus gross: 1235 − 1234.50 gives 0.50, and it is 0 when rounding
            // is off.
            Salemst.RndOffAmt = Math.Round(Salemst.NetAmt.ToDouble() - Salemst.TGAmt.ToDouble(), 2);
            Salemst.FinalAmt = Salemst.NetAmt;
        }

        /// <summary>Shows the totals of the summed columns in the footer boxes.</summary>
        private void CallFooterTotal()
        {
            // ResetCurrentItem makes the bound header boxes reread the totals just set on the
            // sale.
            bindingSource.ResetCurrentItem();
            grdPurc.Invalidate();
        }

        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType)
        {
            DataTable TblPrint = new DataTable();
            // Company name, address and tax number come in as parameters and repeat on every row.
            // Each invoice in the number range gives one row per line, ordered by invoice number
            // then SrNo, and the left join keeps an invoice with no lines as a single row.
            string cStr = "Select isnull(SaleMst.SaleId,0) SaleId, @cname as CompanyName, @cadd1 as CompAdd1, @cgst as CompGstNo, isnull(SaleMst.InvNo,0) InvNo, isnull(SaleMst.InvChr,'') InvChr, convert(varchar(10),SaleMst.InvDt,3) InvDt, " +
                " isnull(SaleMst.ChlNo,'') ChlNo, isnull(BookMst.AccName,'') BookName, isnull(AccMst.AccName,'') AccName, isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.MobNo,'') AccMobNo, " +
                " isnull(AccMst.Email,'') AccEmail, isnull(StateMst.StateName,'') StateName, isnull(SaleMst.IsRcm,'') IsRcm, isnull(SaleDet.SrNo,0) SrNo, convert(varchar(10),SaleDet.TDate,3) TDate, " +
                " isnull(ItemMst.ItemName,'') ItemName, isnull(VehicleMst.VehicleNumber,'') VehicleNo, isnull(SaleDet.Remarks,'') OrderNo, isnull(SaleDet.PCase,0) PCase, isnull(SaleDet.RateApp,'') RateApp, " +
                " isnull(SaleDet.Rate,0) Rate, isnull(SaleDet.Amt,0) Amt, isnull(SaleDet.SGstAmt,0) SGstAmt, isnull(SaleDet.CGstAmt,0) CGstAmt, isnull(SaleDet.IGstAmt,0) IGstAmt, " +
                " isnull(SaleDet.GAmt,0) GAmt, isnull(SaleMst.NetAmt,0) NetAmt " +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleId = SaleMst.SaleId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst on AccMst.AccId = SaleMst.AccId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleDet.ItemId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleDet.VehicleId " +
                " where isnull(SaleMst.InvNo,0) between @f And @t And isnull(SaleMst.Entry,'') = @e And isnull(SaleMst.Code,'') = @c order by isnull(SaleMst.InvNo,0), isnull(SaleDet.SrNo,0)";
            BaseClass.FillTable(TblPrint, cStr, BaseClass.P("@cname", GlobalVars.gcCompName), BaseClass.P("@cadd1", GlobalVars.gcCompAdd1), BaseClass.P("@cgst", GlobalVars.gcCompGstNo), BaseClass.P("@f", nFInvNo), BaseClass.P("@t", nTInvNo), BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            return TblPrint;
        }

        private void CallPrint(object sender)
        {
            // The range starts from the invoice number and prefix on screen, and the callback
            // turns the chosen range into rows through GetPrintTable.
            PrintRange(sender, txtInvNo.Text.Tostring(), txtInvChr.Text.Trim(), Salemst.Entry.Tostring(), "SaleId", cboAccId, v => GetPrintTable(v.nFInvNo, v.nTInvNo, v.cInvChr, v.cTaxType), emptyRefused: true);
        }
    }
}
