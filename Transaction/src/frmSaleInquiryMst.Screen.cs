/*
 * Builds a sale inquiry screen on the shared navigation form, with header fields bound to the
 * current SaleInqMst and a grid of its SaleInqDet lines. Picking a customer fills the unbound,
 * disabled address box from that customer's combo row. Each validated grid cell recomputes that
 * line's Amount as Pcs times Rate and refreshes the total. Insert and edit open the grid for
 * typing. Before save, itemless lines are dropped, the rest renumbered and totals set; after save
 * the record is created or edited with user and time stamps and reloaded by its id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.SaleInqMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmSaleInquiryMst : frmNavigation
    {
        private IContainer components;
        private ZalverioMultiCombo cboBookId, cboAccId, cboAgentId, cboTransportId, cboLocalOgs;
        private ZalverioTextBox txtOrdChr, txtOrdNo, TextAddress, txtRemarks, txtTAmt;
        private ZalverioMaskTextBox txtOrdDt;
        private ZalverioDataGridView grdPurc;
        private ZalverioTextBoxColumn ColSrNo, ColPCase, ColPcs, ColRate, ColAmount, ColRemarks;
        private ZalverioComboColumn ColItemCode, ColItemId;
        private BindingSource bindingSourceDet;
        protected SaleInqMstService SaleInqmstService = new SaleInqMstService();

        public frmSaleInquiryMst()
        {
            InitializeComponent();
            bindingSource.DataSource = typeof(SaleInqMst);
            // Lines are bound through this detail source, so grid rows and SaleInqDet entries stay
            // in step.
            bindingSourceDet = DetailSource("SaleInqDet");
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
            cboBookId = AddField("Book :", NewCombo(components, "cboBookId", "BookName", "BookId", "select AM.AccName as BookName, AM.AccId as BookId from CurrDb.AccMst AM where AM.AccType = 'SALES BOOK' order by AM.AccName"), 10, 10, 250);
            txtOrdChr = AddField("Inquiry No :", NewBox(components, "txtOrdChr"), 360, 10, 40);
            txtOrdNo = NewBox(components, "txtOrdNo", true); txtOrdNo.Location = new Point(495, 10); txtOrdNo.Width = 80; Controls.Add(txtOrdNo);
            txtOrdDt = AddField("Date :", new ZalverioMaskTextBox(components) { Name = "txtOrdDt", Mask = "00/00/0000", DataType = enumDataType.Date, InsertKeyMode = InsertKeyMode.Overwrite }, 600, 10, 100);
            cboAccId = AddField("Customer :", NewCombo(components, "cboAccId", "AccName", "AccId", "select AM.AccName, AM.AccId, isnull(AM.AgentId,0) AgentId, isnull(AM.TransportId,0) TransportId, isnull(AM.MobNo,'') MobNo, " +
                "concat(isnull(AM.Add1,''), ' ', isnull(AM.Add2,'')) Address, isnull(StateMst.StateName,'') StateName from CurrDb.AccMst AM left join CurrDb.StateMst on StateMst.StateId = AM.StateId " +
                "where AM.AccType in ('SALES','CASH') order by AM.AccName"), 10, 42, 250);
            cboAccId.Mendatory = true;
            TextAddress = AddField("Address :", NewBox(components, "TextAddress"), 360, 42, 340);
            TextAddress.Enabled = false;
            cboAgentId = AddField("Agent :", NewCombo(components, "cboAgentId", "AgentName", "AgentId", "select AccName as AgentName, AccId as AgentId from CurrDb.AccMst where isnull(AccType,'') = 'AGENT' order by AccName"), 10, 74, 250);
            cboTransportId = AddField("Transport :", NewCombo(components, "cboTransportId", "TransportName", "TransportId", "select TransportName, TransportId from CurrDb.TransportMst order by TransportName"), 360, 74, 200);
            cboLocalOgs = AddField("Local/Ogs :", NewCombo(components, "cboLocalOgs", "LocalOgs", "LocalOgs"), 650, 74, 80);
            cboLocalOgs.Items.AddRange(new object[] { "Local", "Ogs" });
            grdPurc = new ZalverioDataGridView(components) { Name = "grdPurc", Location = new Point(10, 110), Size = new Size(760, 260), RowHeadersWidth = 24, FooterTotal = true };
            ZalverioTextBoxColumn Col(string name, string member, string header, int width, bool sum = false) => new ZalverioTextBoxColumn { Name = name, DataPropertyName = member, HeaderText = header, Width = width, SumThisColumn = sum };
            ZalverioComboColumn Item(string name, string display, string header, int width)
            {
                var c = new ZalverioComboColumn { Name = name, DataPropertyName = "ItemId", HeaderText = header, Width = width, DispMember = display, ValMember = "ItemId", Database = enumDatabase.CurrDb };
                c.SQLQuery.Add("select isnull(ItemCode,'') ItemCode, ItemName, ItemId from CurrDb.ItemMst order by " + display);
                return c;
            }
            grdPurc.Columns.AddRange(new DataGridViewColumn[] { ColSrNo = Col("ColSrNo", "SrNo", "SNo", 40), ColItemCode = Item("ColItemCode", "ItemCode", "Code", 80), ColItemId = Item("ColItemId", "ItemName", "Product", 180),
                ColPCase = Col("ColPCase", "PCase", "Case", 60, true), ColPcs = Col("ColPcs", "Pcs", "Pcs", 60, true), ColRate = Col("ColRate", "Rate", "Rate", 80), ColAmount = Col("ColAmount", "Amount", "Amount", 90, true),
                ColRemarks = Col("ColRemarks", "Remarks", "Remarks", 150) });
            Controls.Add(grdPurc);
            txtRemarks = AddField("Remarks :", NewBox(components, "txtRemarks"), 10, 380, 400);
            txtTAmt = AddField("Amount :", NewBox(components, "txtTAmt", true), 560, 380, 110);
            txtTAmt.ReadOnly = true;
            Name = "frmSaleInquiryMst";
            Text = "Sale Inquiry";
            ClientSize = new Size(840, 420);
            EntityName = "SaleInqMst";
            txtOrdNo.Enter += new EventHandler(txtOrdNo_Enter);
            txtOrdNo.Validating += new CancelEventHandler(txtOrdNo_Validating);
            txtOrdDt.Enter += new EventHandler(txtOrdDt_Enter);
            txtOrdDt.Validating += new CancelEventHandler(txtOrdDt_Validating);
            cboAccId.Enter += new EventHandler(cboAccId_Enter);
            cboAccId.Validated += new EventHandler(cboAccId_Validated);
            cboAccId.SelectedIndexChanged += (s, e) => TextAddress.Text = (cboAccId.SelectedItem as DataRowView)?["Address"].Tostring().Trim() ?? "";
            cboAgentId.KeyDown += new KeyEventHandler(cboAgentId_KeyDown);
            cboTransportId.KeyDown += new KeyEventHandler(cboTransportId_KeyDown);
            cboLocalOgs.KeyDown += new KeyEventHandler(cboLocalOgs_KeyDown);
            txtRemarks.KeyDown += new KeyEventHandler(txtRemarks_KeyDown);
            grdPurc.KeyPress += new KeyPressEventHandler(grdPurc_KeyPress);
            grdPurc.KeyDown += new KeyEventHandler(grdPurc_KeyDown);
            grdPurc.CellFormatting += new DataGridViewCellFormattingEventHandler(grdPurc_CellFormatting);
            grdPurc.CellEnter += new DataGridViewCellEventHandler(grdPurc_CellEnter);
            grdPurc.CellValidated += (s, e) => { if (nAddEditMode != 0) { if (grdPurc.LineAt(e.RowIndex) is SaleInqDet det) { det.Amount = Math.Round(det.Pcs.ToDouble() * det.Rate.ToDouble(), 2); } CallFooterTotal(); } };
            InsertBefore_Click += new eventDelegate(frmSaleInquiryMst_InsertBefore_Click);
            InsertAfter_Click += new eventDelegate(frmSaleInquiryMst_InsertAfter_Click);
            EditAfter_Click += (s, e) => { grdPurc.ReadOnly = false; grdPurc.AllowUserToAddRows = true; };
            SaveBefore_Click += new eventDelegate(frmSaleInquiryMst_SaveBefore_Click);
            SaveAfter_Click += new eventDelegate(frmSaleInquiryMst_SaveAfter_Click);
            View_Click += new eventDelegate(frmSaleInquiryMst_View_Click);
            Print_Click += new eventDelegate(frmSaleInquiryMst_Print_Click);
            Load += new EventHandler(frmSaleInquiryMst_Load);
        }

        /// <summary>
        /// Null when no record is current; CallFooterTotal checks for that before summing.
        /// </summary>
        SaleInqMst SaleInqmst => bindingSource.Current as SaleInqMst;

        /// <summary>The inquiries of this series, for the View list.</summary>
        DataTable TblSaleInqMst => BaseClass.GetTable("select SaleInqMst.SaleInqId, isnull(SaleInqMst.OrdChr,'') OrdChr, SaleInqMst.OrdNo, convert(varchar(10),SaleInqMst.OrdDt,3) OrdDt, " +
            " isnull(AccMst.AccName,'') AccName from " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleInqMst.AccId " +
            " where SaleInqMst.Entry = @e and SaleInqMst.Code = @c order by SaleInqMst.OrdNo", BaseClass.P("@e", Entry), BaseClass.P("@c", Code));

        private void frmSaleInquiryMst_Load(object sender, EventArgs e)
        {
            // Bindings are made on Load, after the constructor has typed the binding source.
            // cboLocalOgs binds Text because its items are plain strings with no value member.
            Bind(cboBookId, "SelectedValue", "BookId"); Bind(cboAccId, "SelectedValue", "AccId"); Bind(cboAgentId, "SelectedValue", "AgentId");
            Bind(cboTransportId, "SelectedValue", "TransportId"); Bind(cboLocalOgs, "Text", "LocalOgs");
            // The dd/MM/yyyy format matches the 00/00/0000 mask of the date box.
            Bind(txtOrdChr, "Text", "OrdChr"); Bind(txtOrdNo, "Text", "OrdNo"); Bind(txtOrdDt, "Text", "OrdDt", "dd/MM/yyyy");
            Bind(txtRemarks, "Text", "Remarks"); Bind(txtTAmt, "Text", "TAmt", "N2");
        }

        private void frmSaleInquiryMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Entry and Code tie the new inquiry to this screen's series, the same pair
            // TblSaleInqMst filters on.
            SaleInqmst.Entry = Entry;
            SaleInqmst.Code = Code;
            SaleInqmst.BranchId = GlobalVars.gnBranchId;
            // The address box has no binding, so a new record must clear it by hand.
            TextAddress.Text = "";
            // The grid opens for typing here on insert and in EditAfter_Click on edit.
            grdPurc.ReadOnly = false;
            grdPurc.AllowUserToAddRows = true;
            cboBookId.Focus();
        }

        private void frmSaleInquiryMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // Itemless lines, including blank grid rows, go first, so SrNo runs 1..n over the kept
            // lines only.
            SaleInqmst.SaleInqDet.RemoveAll(d => d.ItemId.ToInt32() == 0);
            int nSr = 1;
            // Amount is recomputed on every line even if a cell was never validated: Pcs 12 at
            // Rate 7.5 gives 90.00.
            foreach (var det in SaleInqmst.SaleInqDet) { det.SrNo = nSr++; det.Amount = Math.Round(det.Pcs.ToDouble() * det.Rate.ToDouble(), 2); }
            // TAmt and NetAmt both get the sum of the rounded line amounts, with no further
            // rounding.
            SaleInqmst.TAmt = SaleInqmst.NetAmt = SaleInqmst.SaleInqDet.Sum(d => d.Amount.ToDouble());
        }

        private void frmSaleInquiryMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // A zero SaleInqId marks a new inquiry, which gets creator fields; a stored one gets
            // modifier fields.
            if (SaleInqmst.SaleInqId.ToInt32() == 0)
            {
                SaleInqmst.CrtBy = GlobalVars.gnUserID; SaleInqmst.CrtDate = DateTime.Now;
                SaleInqmstService.Create(SaleInqmst);
            }
            else
            {
                SaleInqmst.MdfBy = GlobalVars.gnUserID; SaleInqmst.MdfDate = DateTime.Now;
                SaleInqmstService.Edit(SaleInqmst);
            }
            // The id set by the service becomes the search key, so the saved inquiry is shown
            // again.
            nSearchId = SaleInqmst.SaleInqId.ToInt32();
            FillViewTable();
        }

        /// <summary>Shows the inquiry nSearchId.</summary>
        private Task FilterSaleInqMst()
        {
            // Runs at once on the calling thread and hands back an already completed task.
            FillViewTable();
            return Task.CompletedTask;
        }

        private void CallFooterTotal()
        {
            // Unlike the save step, this running total leaves NetAmt as it was.
            if (SaleInqmst != null) { SaleInqmst.TAmt = SaleInqmst.SaleInqDet.Sum(d => d.Amount.ToDouble()); }
            grdPurc.Invalidate();
        }
    }
}
