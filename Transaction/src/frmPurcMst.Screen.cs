/*
 * Builds and drives a purchase invoice entry screen: a header bound to the current PurcMst in
 * bindingSource and a line grid bound to its PurcDet list. Navigation events from the base form
 * set defaults on insert, reload the view after saving and pick records from a selection list.
 * Grid edits recompute GST per line and then the invoice totals, which flow back to the read-only
 * total boxes through the bindings. Saving numbers the lines, recomputes totals and hands the
 * record to PurcMstService for create or edit, while GetPrintTable flattens a range of invoices
 * for printing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.PurcMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        private IContainer components;
        private ZalverioMultiCombo cboBookId, cboAccId, cboMode, cboTransportId, cboFromOrdChl;
        private ZalverioTextBox txtSerialChr, txtSerialNo, txtInvNo, txtChlNo, txtIsRcm, txtDueDays, txtTAmt, txtTGAmt, txtNetAmt, txtRemarks;
        private ZalverioMaskTextBox txtSerialDt, txtInvDt, txtDueDate;
        private ZalverioDataGridView grdPurc;
        private ZalverioTextBoxColumn ColSrNo, ColRemarks, ColPCase, ColRateApp, ColRate, ColAmt, ColSGstAmt, ColCGstAmt, ColIGstAmt, ColGAmt;
        private ZalverioComboColumn ColItemId, ColVehicleId;
        /// <summary>
        /// Feeds the grid from the PurcDet collection of the current master record, so grid rows
        /// and Purcmst.PurcDet stay one list.
        /// </summary>
        private BindingSource bindingSourceDet;
        protected PurcMstService PurcmstService = new PurcMstService();

        public frmPurcMst()
        {
            InitializeComponent();
            // Binding to the type lets the field bindings resolve property names before any record
            // is loaded.
            bindingSource.DataSource = typeof(PurcMst);
            bindingSourceDet = DetailSource("PurcDet");
            // Turned off so the grid shows only the declared columns and not every PurcDet
            // property.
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
        /// Builds every control in code; the numbers after each field are its left, top and width
        /// on the form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            cboBookId = AddField("Book :", NewCombo(components, "cboBookId", "BookName", "BookId", "select AM.AccName as BookName, AM.AccId as BookId, isnull(AM.BookChr,'') BookChr from CurrDb.AccMst AM where AM.AccType = 'PURCHASE BOOK' order by AM.AccName"), 10, 10, 250);
            cboAccId = AddField("Supplier :", NewCombo(components, "cboAccId", "AccName", "AccId", "select AM.AccName, AM.AccId, isnull(AM.MobNo,'') MobNo, isnull(AM.DueDays,0) DueDays, isnull(StateMst.StateName,'') StateName",
                "from CurrDb.AccMst AM left join CurrDb.StateMst on StateMst.StateId = AM.StateId where AM.AccType in ('PURCHASE','COMMON') order by AM.AccName"), 360, 10, 250);
            cboAccId.Mendatory = true;
            cboMode = AddField("Mode :", NewCombo(components, "cboMode", "Mode", "Mode"), 710, 10, 100);
            cboMode.Items.AddRange(new object[] { "Credit", "Cash" });
            txtSerialChr = AddField("Serial No :", NewBox(components, "txtSerialChr"), 10, 42, 40);
            txtSerialNo = NewBox(components, "txtSerialNo", true); txtSerialNo.Location = new Point(145, 42); txtSerialNo.Width = 80; Controls.Add(txtSerialNo);
            txtSerialDt = AddField("Date :", NewDate(components, "txtSerialDt"), 240, 42, 100);
            txtSerialDt.CurrentDateTime = txtSerialDt.FYValidating = txtSerialDt.Mendatory = true;
            txtInvNo = AddField("Bill No :", NewBox(components, "txtInvNo"), 440, 42, 100);
            txtInvDt = AddField("Bill Date :", NewDate(components, "txtInvDt"), 640, 42, 100);
            txtInvDt.CurrentDateTime = true;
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
            grdPurc.Columns.AddRange(new DataGridViewColumn[] { ColSrNo = Col("ColSrNo", "SrNo", "SNo", 40), ColItemId, ColVehicleId, ColRemarks = Col("ColRemarks", "Remarks", "Order No", 80),
                ColPCase = Col("ColPCase", "PCase", "Qty", 50, true), ColRateApp = Col("ColRateApp", "RateApp", "Per", 50), ColRate = Col("ColRate", "Rate", "Rate", 80), ColAmt = Col("ColAmt", "Amt", "Amount", 90, true),
                ColSGstAmt = Col("ColSGstAmt", "SGstAmt", "SGST", 70, true), ColCGstAmt = Col("ColCGstAmt", "CGstAmt", "CGST", 70, true), ColIGstAmt = Col("ColIGstAmt", "IGstAmt", "IGST", 70, true), ColGAmt = Col("ColGAmt", "GAmt", "Gross", 90, true) });
            Controls.Add(grdPurc);
            txtDueDays = AddField("Due Days :", NewBox(components, "txtDueDays", true), 10, 420, 50);
            txtDueDate = AddField("Due Date :", NewDate(components, "txtDueDate"), 160, 420, 100);
            txtTAmt = AddField("Amt :", NewBox(components, "txtTAmt", true), 360, 420, 100);
            txtTGAmt = AddField("Grs.Amt :", NewBox(components, "txtTGAmt", true), 560, 420, 100);
            txtRemarks = AddField("Remarks :", NewBox(components, "txtRemarks"), 10, 452, 400);
            txtNetAmt = AddField("Net.Amt :", NewBox(components, "txtNetAmt", true), 560, 452, 100);
            foreach (var t in new[] { txtTAmt, txtTGAmt, txtNetAmt, txtIsRcm }) t.ReadOnly = true;
            Name = "frmPurcMst";
            Text = "Purchase Invoice";
            ClientSize = new Size(930, 490);
            EntityName = "PurcMst";
            txtDueDays.Validated += new EventHandler(txtDueDays_Validated);
            cboTransportId.SelectedIndexChanged += new EventHandler(cboTransportId_SelectedIndexChanged);
            cboFromOrdChl.Leave += new EventHandler(cboFromOrdChl_Leave);
            cboBookId.Validated += new EventHandler(cboBookId_Validated);
            grdPurc.CellValidated += new DataGridViewCellEventHandler(grdPurc_CellValidated);
            grdPurc.UserDeletingRow += new DataGridViewRowCancelEventHandler(grdPurc_UserDeletingRow);
            EditBefore_Click += new eventDelegate(frmPurcMst_EditBefore_Click);
            InsertAfter_Click += new eventDelegate(frmPurcMst_InsertAfter_Click);
            SaveBefore_Click += new eventDelegate(frmPurcMst_SaveBefore_Click);
            SaveAfter_Click += new eventDelegate(frmPurcMst_SaveAfter_Click);
            View_Click += new eventDelegate(frmPurcMst_View_Click);
            Print_Click += new eventDelegate(frmPurcMst_Print_Click);
            OnLoadNav += new LoadDelegate(frmPurcMst_OnLoadNav);
            Load += new EventHandler(frmPurcMst_Load);
        }

        /// <summary>
        /// Null when no record is current, which is why UpdateValues checks it first.
        /// </summary>
        PurcMst Purcmst => bindingSource.Current as PurcMst;

        private void frmPurcMst_Load(object sender, EventArgs e)
        {
            Bind(cboBookId, "SelectedValue", "BookId"); Bind(cboAccId, "SelectedValue", "AccId"); Bind(cboMode, "Text", "Mode");
            Bind(cboTransportId, "SelectedValue", "TransportId"); Bind(cboFromOrdChl, "Text", "FromOrdChl");
            Bind(txtSerialChr, "Text", "SerialChr"); Bind(txtSerialNo, "Text", "SerialNo"); Bind(txtSerialDt, "Text", "SerialDt", "dd/MM/yyyy");
            Bind(txtInvNo, "Text", "InvNo"); Bind(txtInvDt, "Text", "InvDt", "dd/MM/yyyy"); Bind(txtChlNo, "Text", "ChlNo"); Bind(txtIsRcm, "Text", "IsRcm");
            Bind(txtDueDays, "Text", "DueDays"); Bind(txtDueDate, "Text", "DueDate", "dd/MM/yyyy"); Bind(txtRemarks, "Text", "Remarks");
            Bind(txtTAmt, "Text", "TAmt", "N2"); Bind(txtTGAmt, "Text", "TGAmt", "N2"); Bind(txtNetAmt, "Text", "NetAmt", "N2");
        }

        private void frmPurcMst_OnLoadNav(object sender, EventArgs e)
        {
            // Positions on the newest invoice for this Entry and Code, or 0 when none exists yet.
            nSearchId = BaseClass.Scalar("Select ifnull(max(PurcId),0) from " + GlobalVars.gCurDatabase + ".PurcMst where Entry = @e and Code = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code)).ToInt32();
            FillViewTable();
        }

        private void frmPurcMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Entry and Code scope both the serial numbering and every lookup query on this form.
            Purcmst.Entry = Entry;
            Purcmst.Code = Code;
            Purcmst.TaxType = "TAX INVOICE";
            Purcmst.Mode = "Credit";
            Purcmst.Status = "P";
            Purcmst.IsRcm = "N";
            Purcmst.FromOrdChl = "Direct";
            Purcmst.SerialDt = Purcmst.InvDt = DateTime.Today;
            Purcmst.BranchId = GlobalVars.gnBranchId;
            // The next serial is counted only among invoices with the same Entry and Code.
            Purcmst.SerialNo = BaseClass.GetMaxNumber("PurcMst", "SerialNo", " Where isnull(Entry,'') = @e And isnull(Code,'') = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            txtChlNo.Enabled = txtChlNo.TabStop = true;
            grdPurc.AllowUserToAddRows = true;
            cboBookId.Focus();
        }

        private void cboBookId_Validated(object sender, EventArgs e)
        {
            // Copies the book's BookChr (empty when null in the data) into the serial prefix; in
            // view mode the record is left untouched.
            if (nAddEditMode != 0 && cboBookId.SelectedItem is DataRowView drv) { Purcmst.SerialChr = drv["BookChr"].Tostring().Trim(); }
        }

        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            // Leaving the combo by clicking Save or Cancel must not start the challan lookup.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
            if (nAddEditMode == 0 || !cboFromOrdChl.Focused) { return; }
            // Loading challans needs a supplier, so focus goes back to the supplier box until one
            // is picked.
            if (cboAccId.SelectedValue.ToInt32() == 0) { cboAccId.Focus(); return; }
            // Compared case-insensitively after trimming, so only the Challan choice loads lines
            // and Direct does nothing.
            if (cboFromOrdChl.Text.Trim().ToUpper() == "CHALLAN")
            {
                ListFromChallan();
            }
        }

        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }
            if (nAddEditMode == 0) { return; }
            // GST is recomputed for the edited line only when its quantity or rate changes; every
            // other edit still refreshes the totals below.
            if (e != null && grdPurc.LineAt(e.RowIndex) is PurcDet det && (e.ColumnIndex == ColRate.Index || e.ColumnIndex == ColPCase.Index)) { Models.GstLine.Update(det); }
            UpdateValues();
            CallFooterTotal();
        }

        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Hands the line to the service before the grid removes it; the deletion itself is
            // never cancelled here.
            if (grdPurc.LineAt(e.Row.Index) is PurcDet det) { PurcmstService.DeletePurcDet(det); }
        }

        private void frmPurcMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            int nSr = 1;
            foreach (var det in Purcmst.PurcDet) { det.SrNo = nSr++; }
            UpdateValues();
        }

        private void frmPurcMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // A PurcId that converts to 0 marks a record not yet stored, so it is created;
            // otherwise it is edited with modifier stamps.
            if (Purcmst.PurcId.ToInt32() == 0)
            {
                Purcmst.CrtBy = GlobalVars.gnUserID; Purcmst.CrtDate = DateTime.Now;
                PurcmstService.Create(Purcmst);
            }
            else
            {
                Purcmst.MdfBy = GlobalVars.gnUserID; Purcmst.MdfDate = DateTime.Now;
                PurcmstService.Edit(Purcmst);
            }
            // Uses PurcId as it stands after the service call so FillViewTable reloads the saved
            // invoice.
            nSearchId = Purcmst.PurcId.ToInt32();
            FillViewTable();
        }

        private void frmPurcMst_View_Click(object sender, CancelEventArgs e)
        {
            string cStr = "Select isnull(PurcMst.PurcId,0) PurcId, isnull(PurcMst.SerialChr,'') SerialChr, isnull(PurcMst.SerialNo,0) SerialNo, convert(varchar(10),PurcMst.SerialDt,3) SerialDt, " +
                " isnull(PurcMst.InvNo,'') InvNo, isnull(AccMst.AccName,'') AccName, isnull(PurcMst.NetAmt,0) NetAmt From " + GlobalVars.gCurDatabase + ".dbo.PurcMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcMst.AccId " +
                " Where isnull(PurcMst.Entry,'') = @e And isnull(PurcMst.Code,'') = @c Order By isnull(PurcMst.SerialNo,0)";
            var v = new frmSelectionList("", this.Name, Code, "btnView", data: BaseClass.GetTable(cStr, BaseClass.P("@e", Entry), BaseClass.P("@c", Code)));
            v.ShowDialog();
            // A closed dialog with no selection leaves the current record unchanged; with several
            // rows only the first is used.
            if (v.Result != null && v.Result.Count > 0)
            {
                nSearchId = v.Result[0]["PurcId"].ToInt32();
                FillViewTable();
            }
        }

        private void frmPurcMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        /// <summary>Invoice totals from its lines: amount, taxes, gross and net.</summary>
        private void UpdateValues()
        {
            if (Purcmst == null) { return; }
            // Commits the grid's pending edit so the row being typed in is included in the sums.
            bindingSourceDet.EndEdit();
            var dets = Purcmst.PurcDet;
            Purcmst.TAmt = Math.Round(dets.Sum(d => d.Amt.ToDouble()), 2);
            Purcmst.TSGstAmt = Math.Round(dets.Sum(d => d.SGstAmt.ToDouble()), 2);
            Purcmst.TCGstAmt = Math.Round(dets.Sum(d => d.CGstAmt.ToDouble()), 2);
            Purcmst.TIGstAmt = Math.Round(dets.Sum(d => d.IGstAmt.ToDouble()), 2);
            Purcmst.TGAmt = Math.Round(dets.Sum(d => d.GAmt.ToDouble()), 2);
            Purcmst.NetAmt = lNetAmtRndOff ? Math.Round(Purcmst.TGAmt.ToDouble(), 0, MidpointRounding.AwayFromZero) : Purcmst.TGAmt;
            Purcmst.RndOffAmt = Math.Round(Purcmst.NetAmt.ToDouble() - Purcmst.TGAmt.ToDouble(), 2);
            Purcmst.FinalAmt = Purcmst.NetAmt;
        }

        /// <summary>Shows the totals of the summed columns in the footer boxes.</summary>
        private void CallFooterTotal()
        {
            bindingSource.ResetCurrentItem();
            grdPurc.Invalidate();
        }

        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType)
        {
            DataTable TblPrint = new DataTable();
            string cStr = "Select isnull(PurcMst.PurcId,0) PurcId, @cname as CompanyName, @cadd1 as CompAdd1, @cgst as CompGstNo, isnull(PurcMst.SerialNo,0) SerialNo, isnull(PurcMst.SerialChr,'') SerialChr, convert(varchar(10),PurcMst.SerialDt,3) SerialDt, " +
                " isnull(PurcMst.InvNo,'') InvNo, convert(varchar(10),PurcMst.InvDt,3) InvDt, isnull(PurcMst.ChlNo,'') ChlNo, isnull(BookMst.AccName,'') BookName, isnull(AccMst.AccName,'') AccName, " +
                " isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.MobNo,'') AccMobNo, isnull(AccMst.Email,'') AccEmail, isnull(StateMst.StateName,'') StateName, isnull(PurcMst.IsRcm,'') IsRcm, " +
                " isnull(PurcDet.SrNo,0) SrNo, isnull(ItemMst.ItemName,'') ItemName, isnull(VehicleMst.VehicleNumber,'') VehicleNo, isnull(PurcDet.Remarks,'') OrderNo, isnull(PurcDet.PCase,0) PCase, " +
                " isnull(PurcDet.RateApp,'') RateApp, isnull(PurcDet.Rate,0) Rate, isnull(PurcDet.Amt,0) Amt, isnull(PurcDet.SGstAmt,0) SGstAmt, isnull(PurcDet.CGstAmt,0) CGstAmt, " +
                " isnull(PurcDet.IGstAmt,0) IGstAmt, isnull(PurcDet.GAmt,0) GAmt, isnull(PurcMst.NetAmt,0) NetAmt, convert(varchar(10),PurcMst.DueDate,3) DueDate " +
                " From " + GlobalVars.gCurDatabase + ".dbo.PurcMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcId = PurcMst.PurcId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcMst.BookId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst on AccMst.AccId = PurcMst.AccId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = PurcDet.ItemId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = PurcDet.VehicleId " +
                " where isnull(PurcMst.SerialNo,0) between @f And @t And isnull(PurcMst.Entry,'') = @e And isnull(PurcMst.Code,'') = @c order by isnull(PurcMst.SerialNo,0), isnull(PurcDet.SrNo,0)";
            BaseClass.FillTable(TblPrint, cStr, BaseClass.P("@cname", GlobalVars.gcCompName), BaseClass.P("@cadd1", GlobalVars.gcCompAdd1), BaseClass.P("@cgst", GlobalVars.gcCompGstNo), BaseClass.P("@f", nFInvNo), BaseClass.P("@t", nTInvNo), BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            return TblPrint;
        }
    }
}
