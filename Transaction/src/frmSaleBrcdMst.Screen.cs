/*
 * Builds a counter-sale screen on the shared navigation form. Its header fields are bound to the
 * current SaleMst, and it has a scan box, an item list and a grid of the sale's SaleDet lines fed
 * through a detail binding source. Insert fills in defaults and the next invoice number for this
 * Entry and Code. Cell edits and save both run grdPurc_CellValidated to drop empty lines, renumber
 * the rest and set the totals. Save then creates or edits the sale through SaleMstService and
 * reloads it by its id.
 */
using System;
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
    public partial class frmSaleBrcdMst : frmNavigation
    {
        private IContainer components;
        private ZalverioMultiCombo cboBookId, cboAccId, ComboItemId;
        private ZalverioTextBox TextPurcSubDetId, txtInvChr, txtInvNo, txtDueDays, txtRemarks, txtTAmt, txtNetAmt;
        private ZalverioMaskTextBox txtInvDt;
        private ZalverioDataGridView grdPurc;
        private ZalverioTextBoxColumn ColSrNo, ColPurcSubDetId, ColMstRate, ColRate, ColPcs, ColRateApp, colAmt, ColGAmt, ColRemarks;
        private ZalverioComboColumn ColItemId;
        private BindingSource bindingSourceDet;
        protected SaleMstService SalemstService = new SaleMstService();

        public frmSaleBrcdMst()
        {
            InitializeComponent();
            // Typing the binding source to SaleMst lets bindings exist before any record does;
            // Salemst reads its Current item.
            bindingSource.DataSource = typeof(SaleMst);
            // The grid reads lines through this source, so lines removed with
            // bindingSourceDet.Remove leave the grid as well.
            bindingSourceDet = DetailSource("SaleDet");
            // Columns are declared by hand with DataPropertyName, so auto-generation is off to
            // avoid a second column for each property.
            grdPurc.AutoGenerateColumns = false;
            grdPurc.DataSource = bindingSourceDet;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the parts created in InitializeComponent, which the constructor
            // always runs.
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
            cboAccId = AddField("Customer :", NewCombo(components, "cboAccId", "AccName", "AccId", "select AM.AccName, AM.AccId, isnull(AM.MobNo,'') MobNo from CurrDb.AccMst AM where AM.AccType in ('SALES','CASH') order by AM.AccName"), 360, 10, 250);
            txtInvChr = AddField("Invoice No :", NewBox(components, "txtInvChr"), 10, 42, 40);
            txtInvNo = NewBox(components, "txtInvNo", true); txtInvNo.Location = new Point(145, 42); txtInvNo.Width = 80; Controls.Add(txtInvNo);
            txtInvDt = AddField("Date :", new ZalverioMaskTextBox(components) { Name = "txtInvDt", Mask = "00/00/0000", DataType = enumDataType.Date, CurrentDateTime = true, FYValidating = true }, 240, 42, 100);
            TextPurcSubDetId = AddField("Scan :", NewBox(components, "TextPurcSubDetId"), 10, 74, 200);
            ComboItemId = AddField("Item :", NewCombo(components, "ComboItemId", "ItemName", "ItemId", "select ItemName, ItemId from CurrDb.ItemMst order by ItemName"), 360, 74, 250);
            grdPurc = new ZalverioDataGridView(components) { Name = "grdPurc", Location = new Point(10, 110), Size = new Size(760, 260), RowHeadersWidth = 24, FooterTotal = true };
            ZalverioTextBoxColumn Col(string name, string member, string header, int width) => new ZalverioTextBoxColumn { Name = name, DataPropertyName = member, HeaderText = header, Width = width };
            ColItemId = new ZalverioComboColumn { Name = "ColItemId", DataPropertyName = "ItemId", HeaderText = "Product", Width = 170, DispMember = "ItemName", ValMember = "ItemId", Database = enumDatabase.CurrDb };
            ColItemId.SQLQuery.Add("select ItemName, ItemId from CurrDb.ItemMst order by ItemName");
            grdPurc.Columns.AddRange(new DataGridViewColumn[] { ColSrNo = Col("ColSrNo", "SrNo", "SNo", 40), ColItemId, ColPurcSubDetId = Col("ColPurcSubDetId", "PurcSubDetId", "Unit", 60),
                ColMstRate = Col("ColMstRate", "MstRate", "M.Rate", 70), ColRate = Col("ColRate", "Rate", "Rate", 80), ColPcs = Col("ColPcs", "Pcs", "Pcs", 50), ColRateApp = Col("ColRateApp", "RateApp", "Per", 50),
                colAmt = Col("colAmt", "Amt", "Amount", 90), ColGAmt = Col("ColGAmt", "GAmt", "Gross", 90), ColRemarks = Col("ColRemarks", "Remarks", "Product No", 110) });
            ColMstRate.Visible = false;
            Controls.Add(grdPurc);
            txtDueDays = AddField("Due Days :", NewBox(components, "txtDueDays", true), 10, 380, 50);
            txtTAmt = AddField("Amt :", NewBox(components, "txtTAmt", true), 360, 380, 100);
            txtRemarks = AddField("Remarks :", NewBox(components, "txtRemarks"), 10, 412, 250);
            txtNetAmt = AddField("Net.Amt :", NewBox(components, "txtNetAmt", true), 360, 412, 100);
            txtTAmt.ReadOnly = txtNetAmt.ReadOnly = true;
            Name = "frmSaleBrcdMst";
            Text = "Sale By Barcode";
            ClientSize = new Size(790, 450);
            EntityName = "SaleMst";
            TextPurcSubDetId.KeyDown += new KeyEventHandler(TextPurcSubDetId_KeyDown);
            TextPurcSubDetId.Validating += new CancelEventHandler(TextPurcSubDetId_Validating);
            grdPurc.CellValidated += new DataGridViewCellEventHandler(grdPurc_CellValidated);
            cboBookId.Validated += (s, e) => { if (nAddEditMode != 0 && cboBookId.SelectedItem is DataRowView drv) { Salemst.InvChr = drv["BookChr"].Tostring().Trim(); } };
            InsertAfter_Click += new eventDelegate(frmSaleBrcdMst_InsertAfter_Click);
            SaveAfter_Click += new eventDelegate(frmSaleBrcdMst_SaveAfter_Click);
            OnLoadNav += (s, e) => { nSearchId = 0; };
            Load += new EventHandler(frmSaleBrcdMst_Load);
        }

        /// <summary>
        /// Null when the binding source has no current item, which grdPurc_CellValidated checks
        /// before any work.
        /// </summary>
        SaleMst Salemst => bindingSource.Current as SaleMst;

        private void frmSaleBrcdMst_Load(object sender, EventArgs e)
        {
            Bind(cboBookId, "SelectedValue", "BookId"); Bind(cboAccId, "SelectedValue", "AccId");
            Bind(txtInvChr, "Text", "InvChr"); Bind(txtInvNo, "Text", "InvNo"); Bind(txtInvDt, "Text", "InvDt", "dd/MM/yyyy");
            Bind(txtDueDays, "Text", "DueDays"); Bind(txtRemarks, "Text", "Remarks"); Bind(txtTAmt, "Text", "TAmt", "N2"); Bind(txtNetAmt, "Text", "NetAmt", "N2");
        }

        /// <summary>A new counter sale starts with one empty line for the first scan.</summary>
        private void frmSaleBrcdMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            Salemst.Entry = Entry;
            Salemst.Code = Code;
            Salemst.TaxType = "TAX INVOICE";
            Salemst.Mode = "Cash";
            Salemst.Status = "C";
            Salemst.InvDt = DateTime.Today;
            Salemst.BranchId = GlobalVars.gnBranchId;
            // The next number is the maximum within this Entry and Code only, so each series
            // counts on its own.
            Salemst.InvNo = BaseClass.GetMaxNumber("SaleMst", "InvNo", " Where isnull(Entry,'') = @e And isnull(Code,'') = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            // Puts the grid cursor on the first line's SNo cell, which needs row 0 to exist,
            // before focus moves to the scan box.
            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, 0];
            TextPurcSubDetId.Focus();
        }

        private void frmSaleBrcdMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // Passing null arguments reuses the pruning, numbering and totals of a cell edit; the
            // handler's body reads neither argument.
            grdPurc_CellValidated(null, null);
            if (Salemst.SaleId.ToInt32() == 0) { SalemstService.Create(Salemst); } else { SalemstService.Edit(Salemst); }
            // nSearchId makes FillViewTable reload this same sale under the id it now has.
            nSearchId = Salemst.SaleId.ToInt32();
            FillViewTable();
        }

        /// <summary>Drops unsaved empty lines, numbers the lines and puts the totals on the sale.</summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (Salemst == null) { return; }
            // ToList copies first, because Remove changes the SaleDet list being walked. Only
            // lines with no item and no SaleDetId go, so a stored line stays even if its item is
            // cleared.
            foreach (var d in Salemst.SaleDet.Where(d => d.ItemId.ToInt32() == 0 && d.SaleDetId.ToInt32() == 0).ToList()) { bindingSourceDet.Remove(d); }
            int nSr = 1;
            foreach (var det in Salemst.SaleDet.Where(d => d.ItemId.ToInt32() > 0)) { det.SrNo = nSr++; }
            Salemst.TAmt = Math.Round(Salemst.SaleDet.Sum(d => d.Amt.ToDouble()), 2);
            Salemst.TGAmt = Math.Round(Salemst.SaleDet.Sum(d => d.GAmt.ToDouble()), 2);
            // Net and final amounts equal the rounded gross total here, with no round-off step.
            Salemst.NetAmt = Salemst.FinalAmt = Salemst.TGAmt;
        }

        /// <summary>The line takes the item chosen in the item list.</summary>
        private void cboGridItemUpdate(int rowIndex, bool found)
        {
            // Nothing changes unless found is true, the index lies inside the detail list and an
            // item is chosen.
            if (found && rowIndex >= 0 && rowIndex < bindingSourceDet.Count && ComboItemId.SelectedValue.ToInt32() > 0)
            {
                ((SaleDet)bindingSourceDet[rowIndex]).ItemId = ComboItemId.SelectedValue.ToInt32();
                // The item was set on the object rather than through the cell, so the row must be
                // repainted by hand.
                grdPurc.InvalidateRow(rowIndex);
            }
        }

        private void CallFooterTotal()
        {
            // ResetCurrentItem makes the bound header boxes reread the totals from the sale.
            bindingSource.ResetCurrentItem();
            grdPurc.Invalidate();
        }
    }
}
