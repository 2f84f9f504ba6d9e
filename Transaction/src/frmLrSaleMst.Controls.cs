/*
 * Declares the controls of the LR invoice form, and InitializeComponent creates, configures and
 * wires them. The header has pickers for book, branch, customer and mode, plus invoice number and
 * date. In the middle, the grid grdPurc has columns bound by DataPropertyName to the fields of
 * each line. The footer holds due days, due date, totals, status and remarks. Every field stays
 * null until InitializeComponent has run.
 */
using Liabrary;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Versioning;

namespace Transaction
{
    public partial class frmLrSaleMst : frmNavigation
    {
        private ZalverioLabel zalverioLabel1;
        private ZalverioLabel zalverioLabel2;
        /// <summary>
        /// Its SQLQuery fills it with accounts whose AccType is SALES or CASH, with AccId as the
        /// value; it is mandatory.
        /// </summary>
        private ZalverioMultiCombo cboAccId;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel3;
        /// <summary>
        /// The line grid; InitializeComponent adds its 42 columns in the same order as the column
        /// fields below.
        /// </summary>
        private ZalverioDataGridView grdPurc;
        private ZalverioLabel zalverioLabel7;
        /// <summary>
        /// Mandatory, starts at the current date and is checked against the financial year; masked
        /// as 00/00/0000 and shown dd/MM/yyyy.
        /// </summary>
        private ZalverioMaskTextBox txtInvDt;
        private ZalverioTextBox txtInvNo;
        private ZalverioLabel zalverioLabel8;
        private ZalverioLabel zalverioLabel9;
        private ZalverioMultiCombo cboMode;
        /// <summary>
        /// Lists only accounts of type SALES BOOK, with BookId as the value.
        /// </summary>
        private ZalverioMultiCombo cboBookId;
        public ZalverioTextBoxColumn ColSrNo;
        /// <summary>
        /// Despite its name, this column binds to the LrNo field and is read-only.
        /// </summary>
        public ZalverioTextBoxColumn ColOrdChl;
        public ZalverioMaskTextBoxColumn ColScmFDate;
        public ZalverioComboColumn ColItemId;
        public ZalverioComboColumn ColAccId;
        public ZalverioComboColumn ColDAccId;
        public ZalverioComboColumn ColOHasteId;
        public ZalverioComboColumn ColDHasteId;
        public ZalverioComboColumn ColCityId;
        public ZalverioComboColumn ColDCityId;
        public ZalverioComboColumn ColVehicleId;
        public ZalverioComboColumn ColPrefixId;
        public ZalverioComboColumn ColHasteId;
        public ZalverioTextBoxColumn ColPcs;
        public ZalverioTextBoxColumn ColWt;
        public ZalverioTextBoxColumn ColQty;
        public ZalverioTextBoxColumn ColRate;
        public ZalverioTextBoxColumn ColTVatAmt;
        public ZalverioTextBoxColumn ColHireRate;
        public ZalverioTextBoxColumn ColTDiscAmt;
        public ZalverioTextBoxColumn ColTDisc1Amt;
        public ZalverioTextBoxColumn ColAddAmt;
        public ZalverioTextBoxColumn ColHireAmt;
        /// <summary>
        /// Offers the fixed choices WT, PCS, FIX and AMT instead of a database lookup.
        /// </summary>
        public ZalverioComboColumn ColRateApp;
        /// <summary>
        /// Offers the fixed choices TBB and TOPAY.
        /// </summary>
        public ZalverioComboColumn ColLocalOgs;
        /// <summary>
        /// Read-only and skipped by Tab; together with ColPcs, one of only two columns marked
        /// SumThisColumn.
        /// </summary>
        public ZalverioTextBoxColumn colAmt;
        public ZalverioTextBoxColumn ColDiscPer;
        public ZalverioTextBoxColumn ColDiscAmt;
        public ZalverioTextBoxColumn ColDisc1Per;
        public ZalverioTextBoxColumn ColDisc1Amt;
        public ZalverioTextBoxColumn ColVatPer;
        public ZalverioTextBoxColumn ColVatAmt;
        public ZalverioTextBoxColumn ColCessPer;
        public ZalverioTextBoxColumn ColCessAmt;
        public ZalverioTextBoxColumn ColSGstPer;
        public ZalverioTextBoxColumn ColSGstAmt;
        public ZalverioTextBoxColumn ColCGstPer;
        public ZalverioTextBoxColumn ColCGstAmt;
        public ZalverioTextBoxColumn ColIGstPer;
        public ZalverioTextBoxColumn ColIGstAmt;
        public ZalverioTextBoxColumn ColGAmt;
        public ZalverioTextBoxColumn ColRemarks;
        private ZalverioTextBox txtTGAmt;
        private ZalverioLabel zalverioLabel13;
        private ZalverioTextBox txtNetAmt;
        private ZalverioLabel zalverioLabel16;
        /// <summary>
        /// Disabled and out of the tab order, so it only displays.
        /// </summary>
        private ZalverioTextBox TextAddress;
        private ZalverioLabel zalverioLabel12;
        private ZalverioLabel zalverioLabel20;
        private ZalverioMaskTextBox txtDueDate;
        private ZalverioLabel zalverioLabel21;
        /// <summary>
        /// Offers the fixed choices P and C.
        /// </summary>
        private ZalverioMultiCombo cboStatus;
        private ZalverioTextBox txtTDiscAmt;
        private ZalverioLabel zalverioLabel23;
        private ZalverioLabel zalverioLabel10;
        private ZalverioTextBox txtDueDays;
        private ZalverioTextBox txtTDisc1Amt;
        private ZalverioLabel zalverioLabel6;
        /// <summary>
        /// Offers the fixed choices Direct and Challan; the form handles its Enter and Leave
        /// events.
        /// </summary>
        private ZalverioMultiCombo cboFromOrdChl;
        private ZalverioLabel zalverioLabel27;
        private ZalverioTextBox txtTAmt;
        private ZalverioLabel zalverioLabel14;
        private ZalverioLabel zalverioLabel26;
        private ZalverioMaskTextBox txtOrdDt;
        private ZalverioTextBox txtOrdNo;
        private ZalverioLabel zalverioLabel35;
        private ZalverioTextBox txtInvChr;
        private ZalverioLabel zalverioLabel40;
        private ZalverioTextBox TextCurBal;
        private ZalverioMultiCombo cboHasteId;
        private ZalverioLabel zalverioLabel4;
    }
}
