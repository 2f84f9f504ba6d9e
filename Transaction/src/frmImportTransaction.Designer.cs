using System;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using DataTable = System.Data.DataTable;
using DataTableExtensions = System.Data.DataTableExtensions;
using Liabrary;

namespace Transaction
{
    public partial class frmImportTransaction : BaseForm
    {
        #region Designer generated code
        /// <summary>
        /// Bank Payment, Bank Receipt, Cash Receipt and Cash Payment all share
        /// btnBankPayment_Click, so that handler has to tell the four apart by sender; renaming or
        /// rewiring one button changes what it imports.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSaleImport = new Liabrary.ZalverioButton(this.components);
            this.btnPurchase = new Liabrary.ZalverioButton(this.components);
            this.btnBankPayment = new Liabrary.ZalverioButton(this.components);
            this.btnBankReceipt = new Liabrary.ZalverioButton(this.components);
            this.btnCashReceipt = new Liabrary.ZalverioButton(this.components);
            this.btnCashPayment = new Liabrary.ZalverioButton(this.components);
            this.btnPurcReturn = new Liabrary.ZalverioButton(this.components);
            this.btnSaleReturn = new Liabrary.ZalverioButton(this.components);
            this.btnBranchIssue = new Liabrary.ZalverioButton(this.components);
            this.btnSaleOrder = new Liabrary.ZalverioButton(this.components);
            this.chkNetAmtRndOff = new System.Windows.Forms.CheckBox();
            this.btnSaleOrderFromWeb = new Liabrary.ZalverioButton(this.components);
            this.btnSaleInvoiceFromWeb = new Liabrary.ZalverioButton(this.components);
            this.btnSaleChallan = new Liabrary.ZalverioButton(this.components);
            this.SuspendLayout();
            // 
            // btnSaleImport
            // 
            this.btnSaleImport.BackColor = System.Drawing.Color.Turquoise;
            this.btnSaleImport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleImport.Location = new System.Drawing.Point(172, 16);
            this.btnSaleImport.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaleImport.Name = "btnSaleImport";
            this.btnSaleImport.Size = new System.Drawing.Size(149, 47);
            this.btnSaleImport.TabIndex = 2;
            this.btnSaleImport.Text = "Sales";
            this.btnSaleImport.UseVisualStyleBackColor = false;
            this.btnSaleImport.Click += new System.EventHandler(this.btnSaleImport_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackColor = System.Drawing.Color.Turquoise;
            this.btnPurchase.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPurchase.Location = new System.Drawing.Point(15, 16);
            this.btnPurchase.Margin = new System.Windows.Forms.Padding(4);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(149, 47);
            this.btnPurchase.TabIndex = 3;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.UseVisualStyleBackColor = false;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnBankPayment
            // 
            this.btnBankPayment.BackColor = System.Drawing.Color.Turquoise;
            this.btnBankPayment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBankPayment.Location = new System.Drawing.Point(15, 72);
            this.btnBankPayment.Margin = new System.Windows.Forms.Padding(4);
            this.btnBankPayment.Name = "btnBankPayment";
            this.btnBankPayment.Size = new System.Drawing.Size(149, 47);
            this.btnBankPayment.TabIndex = 8;
            this.btnBankPayment.Text = "Bank Payment";
            this.btnBankPayment.UseVisualStyleBackColor = false;
            this.btnBankPayment.Click += new System.EventHandler(this.btnBankPayment_Click);
            // 
            // btnBankReceipt
            // 
            this.btnBankReceipt.BackColor = System.Drawing.Color.Turquoise;
            this.btnBankReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBankReceipt.Location = new System.Drawing.Point(172, 72);
            this.btnBankReceipt.Margin = new System.Windows.Forms.Padding(4);
            this.btnBankReceipt.Name = "btnBankReceipt";
            this.btnBankReceipt.Size = new System.Drawing.Size(149, 47);
            this.btnBankReceipt.TabIndex = 9;
            this.btnBankReceipt.Text = "Bank Receipt";
            this.btnBankReceipt.UseVisualStyleBackColor = false;
            this.btnBankReceipt.Click += new System.EventHandler(this.btnBankPayment_Click);
            // 
            // btnCashReceipt
            // 
            this.btnCashReceipt.BackColor = System.Drawing.Color.Turquoise;
            this.btnCashReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCashReceipt.Location = new System.Drawing.Point(172, 129);
            this.btnCashReceipt.Margin = new System.Windows.Forms.Padding(4);
            this.btnCashReceipt.Name = "btnCashReceipt";
            this.btnCashReceipt.Size = new System.Drawing.Size(149, 47);
            this.btnCashReceipt.TabIndex = 11;
            this.btnCashReceipt.Text = "Cash Receipt";
            this.btnCashReceipt.UseVisualStyleBackColor = false;
            this.btnCashReceipt.Click += new System.EventHandler(this.btnBankPayment_Click);
            // 
            // btnCashPayment
            // 
            this.btnCashPayment.BackColor = System.Drawing.Color.Turquoise;
            this.btnCashPayment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCashPayment.Location = new System.Drawing.Point(15, 129);
            this.btnCashPayment.Margin = new System.Windows.Forms.Padding(4);
            this.btnCashPayment.Name = "btnCashPayment";
            this.btnCashPayment.Size = new System.Drawing.Size(149, 47);
            this.btnCashPayment.TabIndex = 10;
            this.btnCashPayment.Text = "Cash Payment";
            this.btnCashPayment.UseVisualStyleBackColor = false;
            this.btnCashPayment.Click += new System.EventHandler(this.btnBankPayment_Click);
            // 
            // btnPurcReturn
            // 
            this.btnPurcReturn.BackColor = System.Drawing.Color.Turquoise;
            this.btnPurcReturn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPurcReturn.Location = new System.Drawing.Point(329, 72);
            this.btnPurcReturn.Margin = new System.Windows.Forms.Padding(4);
            this.btnPurcReturn.Name = "btnPurcReturn";
            this.btnPurcReturn.Size = new System.Drawing.Size(149, 47);
            this.btnPurcReturn.TabIndex = 15;
            this.btnPurcReturn.Text = "Purchase Return";
            this.btnPurcReturn.UseVisualStyleBackColor = false;
            this.btnPurcReturn.Click += new System.EventHandler(this.btnPurcReturn_Click);
            // 
            // btnSaleReturn
            // 
            this.btnSaleReturn.BackColor = System.Drawing.Color.Turquoise;
            this.btnSaleReturn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleReturn.Location = new System.Drawing.Point(329, 16);
            this.btnSaleReturn.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaleReturn.Name = "btnSaleReturn";
            this.btnSaleReturn.Size = new System.Drawing.Size(149, 47);
            this.btnSaleReturn.TabIndex = 14;
            this.btnSaleReturn.Text = "Sales Return";
            this.btnSaleReturn.UseVisualStyleBackColor = false;
            this.btnSaleReturn.Click += new System.EventHandler(this.btnSaleReturn_Click);
            // 
            // btnBranchIssue
            // 
            this.btnBranchIssue.BackColor = System.Drawing.Color.Turquoise;
            this.btnBranchIssue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBranchIssue.Location = new System.Drawing.Point(329, 129);
            this.btnBranchIssue.Margin = new System.Windows.Forms.Padding(4);
            this.btnBranchIssue.Name = "btnBranchIssue";
            this.btnBranchIssue.Size = new System.Drawing.Size(149, 47);
            this.btnBranchIssue.TabIndex = 16;
            this.btnBranchIssue.Text = "Branch Issue";
            this.btnBranchIssue.UseVisualStyleBackColor = false;
            this.btnBranchIssue.Click += new System.EventHandler(this.BtnBranchIssue_Click);
            // 
            // btnSaleOrder
            // 
            this.btnSaleOrder.BackColor = System.Drawing.Color.Turquoise;
            this.btnSaleOrder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleOrder.Location = new System.Drawing.Point(15, 186);
            this.btnSaleOrder.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaleOrder.Name = "btnSaleOrder";
            this.btnSaleOrder.Size = new System.Drawing.Size(149, 47);
            this.btnSaleOrder.TabIndex = 17;
            this.btnSaleOrder.Text = "Sales Order";
            this.btnSaleOrder.UseVisualStyleBackColor = false;
            this.btnSaleOrder.Click += new System.EventHandler(this.btnSaleOrder_Click);
            // 
            // chkNetAmtRndOff
            // 
            this.chkNetAmtRndOff.AutoSize = true;
            this.chkNetAmtRndOff.Checked = true;
            this.chkNetAmtRndOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNetAmtRndOff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNetAmtRndOff.ForeColor = System.Drawing.Color.Red;
            this.chkNetAmtRndOff.Location = new System.Drawing.Point(15, 295);
            this.chkNetAmtRndOff.Margin = new System.Windows.Forms.Padding(4);
            this.chkNetAmtRndOff.Name = "chkNetAmtRndOff";
            this.chkNetAmtRndOff.Size = new System.Drawing.Size(207, 21);
            this.chkNetAmtRndOff.TabIndex = 484;
            this.chkNetAmtRndOff.Text = "Net Amount Round Off";
            this.chkNetAmtRndOff.UseVisualStyleBackColor = true;
            // 
            // btnSaleOrderFromWeb
            // 
            this.btnSaleOrderFromWeb.BackColor = System.Drawing.Color.Turquoise;
            this.btnSaleOrderFromWeb.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleOrderFromWeb.Location = new System.Drawing.Point(172, 184);
            this.btnSaleOrderFromWeb.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaleOrderFromWeb.Name = "btnSaleOrderFromWeb";
            this.btnSaleOrderFromWeb.Size = new System.Drawing.Size(149, 47);
            this.btnSaleOrderFromWeb.TabIndex = 485;
            this.btnSaleOrderFromWeb.Text = "Sales Order from Web";
            this.btnSaleOrderFromWeb.UseVisualStyleBackColor = false;
            this.btnSaleOrderFromWeb.Click += new System.EventHandler(this.btnSaleOrderFromWeb_Click);
            // 
            // btnSaleInvoiceFromWeb
            // 
            this.btnSaleInvoiceFromWeb.BackColor = System.Drawing.Color.Turquoise;
            this.btnSaleInvoiceFromWeb.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleInvoiceFromWeb.Location = new System.Drawing.Point(15, 240);
            this.btnSaleInvoiceFromWeb.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaleInvoiceFromWeb.Name = "btnSaleInvoiceFromWeb";
            this.btnSaleInvoiceFromWeb.Size = new System.Drawing.Size(149, 47);
            this.btnSaleInvoiceFromWeb.TabIndex = 486;
            this.btnSaleInvoiceFromWeb.Text = "Sales Invoice from Web";
            this.btnSaleInvoiceFromWeb.UseVisualStyleBackColor = false;
            this.btnSaleInvoiceFromWeb.Click += new System.EventHandler(this.btnSaleInvoiceFromWeb_Click);
            // 
            // btnSaleChallan
            // 
            this.btnSaleChallan.BackColor = System.Drawing.Color.Turquoise;
            this.btnSaleChallan.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaleChallan.Location = new System.Drawing.Point(329, 184);
            this.btnSaleChallan.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaleChallan.Name = "btnSaleChallan";
            this.btnSaleChallan.Size = new System.Drawing.Size(149, 47);
            this.btnSaleChallan.TabIndex = 487;
            this.btnSaleChallan.Text = "Sales Challan from Web";
            this.btnSaleChallan.UseVisualStyleBackColor = false;
            this.btnSaleChallan.Click += new System.EventHandler(this.btnSaleChallan_Click);
            // 
            // frmImportTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 341);
            this.Controls.Add(this.btnSaleChallan);
            this.Controls.Add(this.btnSaleInvoiceFromWeb);
            this.Controls.Add(this.btnSaleOrderFromWeb);
            this.Controls.Add(this.chkNetAmtRndOff);
            this.Controls.Add(this.btnSaleOrder);
            this.Controls.Add(this.btnBranchIssue);
            this.Controls.Add(this.btnPurcReturn);
            this.Controls.Add(this.btnSaleReturn);
            this.Controls.Add(this.btnCashReceipt);
            this.Controls.Add(this.btnCashPayment);
            this.Controls.Add(this.btnBankReceipt);
            this.Controls.Add(this.btnBankPayment);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.btnSaleImport);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "frmImportTransaction";
            this.Text = "Transaction Import";
            this.Load += new System.EventHandler(this.frmImportTransaction_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private ZalverioButton btnSaleImport;
        private ZalverioButton btnPurchase;
        private ZalverioButton btnBankPayment;
        private ZalverioButton btnBankReceipt;
        private ZalverioButton btnCashReceipt;
        private ZalverioButton btnCashPayment;
        private ZalverioButton btnPurcReturn;
        private ZalverioButton btnSaleReturn;
        private ZalverioButton btnBranchIssue;
        private ZalverioButton btnSaleOrder;
        /// <summary>
        /// The designer sets this checked, so net amounts are rounded off unless the user clears it
        /// before importing.
        /// </summary>
        private CheckBox chkNetAmtRndOff;
        private ZalverioButton btnSaleOrderFromWeb;
        private ZalverioButton btnSaleInvoiceFromWeb;
        private ZalverioButton btnSaleChallan;
    }
}
