using Liabrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmLRLoadMst : frmNavigation
    {
        /// <summary>
        /// Designer layout only; grid columns, lookup queries and navigation events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLRLoadMst));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.zalverioLabel1 = new Liabrary.ZalverioLabel(this.components);
            this.txtRemarks = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel3 = new Liabrary.ZalverioLabel(this.components);
            this.grdPurc = new Liabrary.ZalverioDataGridView(this.components);
            this.colSrNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColChlChr = new Liabrary.ZalverioTextBoxColumn();
            this.ColChlNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColFromAcc = new Liabrary.ZalverioTextBoxColumn();
            this.ColCityName = new Liabrary.ZalverioTextBoxColumn();
            this.ColToAcc = new Liabrary.ZalverioTextBoxColumn();
            this.ColTCityName = new Liabrary.ZalverioTextBoxColumn();
            this.ColLrNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColItemId = new Liabrary.ZalverioComboColumn();
            this.ColPrefixId = new Liabrary.ZalverioComboColumn();
            this.ColVehicleId = new Liabrary.ZalverioComboColumn();
            this.ColTransportId = new Liabrary.ZalverioComboColumn();
            this.ColUnitId = new Liabrary.ZalverioComboColumn();
            this.ColPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColInvNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColTAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColWt = new Liabrary.ZalverioTextBoxColumn();
            this.ColQty = new Liabrary.ZalverioTextBoxColumn();
            this.ColDeliveryAt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDHasteName = new Liabrary.ZalverioTextBoxColumn();
            this.ColOHasteName = new Liabrary.ZalverioTextBoxColumn();
            this.ColCurrencyAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColNetAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColRemarks = new Liabrary.ZalverioTextBoxColumn();
            this.ColSaleChlnId = new Liabrary.ZalverioTextBoxColumn();
            this.zalverioLabel7 = new Liabrary.ZalverioLabel(this.components);
            this.txtChlDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtChlNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel8 = new Liabrary.ZalverioLabel(this.components);
            this.cboHasteId = new Liabrary.ZalverioMultiCombo(this.components);
            this.cboTHasteId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel2 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel45 = new Liabrary.ZalverioLabel(this.components);
            this.cboDriverId = new Liabrary.ZalverioMultiCombo(this.components);
            this.cboVehicleId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel42 = new Liabrary.ZalverioLabel(this.components);
            this.TextOwner = new Liabrary.ZalverioTextBox(this.components);
            this.TextLicNo = new Liabrary.ZalverioTextBox(this.components);
            this.cboFromOrdChl = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel27 = new Liabrary.ZalverioLabel(this.components);
            this.cboAccId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel4 = new Liabrary.ZalverioLabel(this.components);
            this.txtHireAmt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel5 = new Liabrary.ZalverioLabel(this.components);
            this.cboBookId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel6 = new Liabrary.ZalverioLabel(this.components);
            this.txtTDSAmt = new Liabrary.ZalverioTextBox(this.components);
            this.txtTDSPer = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel61 = new Liabrary.ZalverioLabel(this.components);
            this.txtNetAmt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel32 = new Liabrary.ZalverioLabel(this.components);
            this.txtPaybleAmt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel52 = new Liabrary.ZalverioLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).BeginInit();
            this.SuspendLayout();
            // 
            // zalverioLabel1
            // 
            this.zalverioLabel1.AutoSize = true;
            this.zalverioLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel1.Location = new System.Drawing.Point(12, 9);
            this.zalverioLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel1.Name = "zalverioLabel1";
            this.zalverioLabel1.Size = new System.Drawing.Size(114, 17);
            this.zalverioLabel1.TabIndex = 5;
            this.zalverioLabel1.Text = "From Branch  :";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.txtRemarks.DisplayFormat = "";
            this.txtRemarks.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(86, 607);
            this.txtRemarks.Margin = new System.Windows.Forms.Padding(4);
            this.txtRemarks.MaxLength = 50;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(448, 29);
            this.txtRemarks.TabIndex = 16;
            this.txtRemarks.ToolTip = "";
            // 
            // zalverioLabel3
            // 
            this.zalverioLabel3.AutoSize = true;
            this.zalverioLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel3.Location = new System.Drawing.Point(8, 614);
            this.zalverioLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel3.Name = "zalverioLabel3";
            this.zalverioLabel3.Size = new System.Drawing.Size(80, 17);
            this.zalverioLabel3.TabIndex = 11;
            this.zalverioLabel3.Text = "Remarks :";
            // 
            // grdPurc
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.grdPurc.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdPurc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPurc.BackgroundColor = System.Drawing.Color.White;
            this.grdPurc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPurc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdPurc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPurc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrNo,
            this.ColChlChr,
            this.ColChlNo,
            this.ColFromAcc,
            this.ColCityName,
            this.ColToAcc,
            this.ColTCityName,
            this.ColLrNo,
            this.ColItemId,
            this.ColPrefixId,
            this.ColVehicleId,
            this.ColTransportId,
            this.ColUnitId,
            this.ColPcs,
            this.ColInvNo,
            this.ColTAmt,
            this.ColWt,
            this.ColQty,
            this.ColDeliveryAt,
            this.ColDHasteName,
            this.ColOHasteName,
            this.ColCurrencyAmt,
            this.ColNetAmt,
            this.ColRemarks,
            this.ColSaleChlnId});
            this.grdPurc.ColumnToSkip = -1;
            this.grdPurc.EnableHeadersVisualStyles = false;
            this.grdPurc.Fields_TO_Display = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Display")));
            this.grdPurc.Fields_TO_SubDisplay = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_SubDisplay")));
            this.grdPurc.Fields_TO_Update = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Update")));
            this.grdPurc.FooterTotal = false;
            this.grdPurc.GridColor = System.Drawing.Color.Blue;
            this.grdPurc.Location = new System.Drawing.Point(5, 157);
            this.grdPurc.Margin = new System.Windows.Forms.Padding(4);
            this.grdPurc.Method_For_List = "";
            this.grdPurc.Method_For_SubList = "";
            this.grdPurc.Name = "grdPurc";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPurc.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdPurc.RowHeadersWidth = 20;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdPurc.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdPurc.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdPurc.SelectionList_Width = 0;
            this.grdPurc.Size = new System.Drawing.Size(1242, 292);
            this.grdPurc.SubParameters = ((System.Collections.Generic.List<object>)(resources.GetObject("grdPurc.SubParameters")));
            this.grdPurc.TabIndex = 10;
            this.grdPurc.TabOnEnterKey = true;
            this.grdPurc.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellContentClick);
            this.grdPurc.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellValidated);
            this.grdPurc.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellValueChanged);
            this.grdPurc.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdPurc_RowsAdded);
            this.grdPurc.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdPurc_UserDeletingRow);
            // 
            // colSrNo
            // 
            this.colSrNo.DataPropertyName = "SrNo";
            this.colSrNo.DataType = Liabrary.enumDataType.NUMERIC;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = "0";
            this.colSrNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.colSrNo.HeaderText = "SrNo";
            this.colSrNo.MaxInputLength = 3;
            this.colSrNo.MinimumWidth = 6;
            this.colSrNo.Name = "colSrNo";
            this.colSrNo.ReadOnly = true;
            this.colSrNo.SumThisColumn = true;
            this.colSrNo.TabStop = false;
            this.colSrNo.Width = 40;
            // 
            // ColChlChr
            // 
            this.ColChlChr.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColChlChr.HeaderText = "LR Chr";
            this.ColChlChr.MaxInputLength = 5;
            this.ColChlChr.MinimumWidth = 6;
            this.ColChlChr.Name = "ColChlChr";
            this.ColChlChr.SumThisColumn = false;
            this.ColChlChr.TabStop = true;
            this.ColChlChr.Width = 40;
            // 
            // ColChlNo
            // 
            this.ColChlNo.DataType = Liabrary.enumDataType.NUMERIC;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            this.ColChlNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColChlNo.HeaderText = "LrNo";
            this.ColChlNo.MinimumWidth = 6;
            this.ColChlNo.Name = "ColChlNo";
            this.ColChlNo.SumThisColumn = false;
            this.ColChlNo.TabStop = true;
            this.ColChlNo.Width = 60;
            // 
            // ColFromAcc
            // 
            this.ColFromAcc.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColFromAcc.HeaderText = "Consignor";
            this.ColFromAcc.MinimumWidth = 6;
            this.ColFromAcc.Name = "ColFromAcc";
            this.ColFromAcc.ReadOnly = true;
            this.ColFromAcc.SumThisColumn = false;
            this.ColFromAcc.TabStop = true;
            this.ColFromAcc.Width = 200;
            // 
            // ColCityName
            // 
            this.ColCityName.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColCityName.HeaderText = "Origin";
            this.ColCityName.MinimumWidth = 6;
            this.ColCityName.Name = "ColCityName";
            this.ColCityName.ReadOnly = true;
            this.ColCityName.SumThisColumn = false;
            this.ColCityName.TabStop = true;
            this.ColCityName.Width = 70;
            // 
            // ColToAcc
            // 
            this.ColToAcc.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColToAcc.HeaderText = "Consignee";
            this.ColToAcc.MinimumWidth = 6;
            this.ColToAcc.Name = "ColToAcc";
            this.ColToAcc.ReadOnly = true;
            this.ColToAcc.SumThisColumn = false;
            this.ColToAcc.TabStop = true;
            this.ColToAcc.Width = 200;
            // 
            // ColTCityName
            // 
            this.ColTCityName.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColTCityName.HeaderText = "Destination";
            this.ColTCityName.MinimumWidth = 6;
            this.ColTCityName.Name = "ColTCityName";
            this.ColTCityName.ReadOnly = true;
            this.ColTCityName.SumThisColumn = false;
            this.ColTCityName.TabStop = true;
            this.ColTCityName.Width = 70;
            // 
            // ColLrNo
            // 
            this.ColLrNo.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColLrNo.HeaderText = "BagSrNo";
            this.ColLrNo.MinimumWidth = 6;
            this.ColLrNo.Name = "ColLrNo";
            this.ColLrNo.ReadOnly = true;
            this.ColLrNo.SumThisColumn = false;
            this.ColLrNo.TabStop = true;
            this.ColLrNo.Width = 60;
            // 
            // ColItemId
            // 
            this.ColItemId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColItemId.DataPropertyName = "ItemId";
            this.ColItemId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemId.DispMember = "ItemName";
            this.ColItemId.EntityName = "ItemMst";
            this.ColItemId.Filter = "";
            this.ColItemId.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemId.HeaderText = "Product";
            this.ColItemId.MinimumWidth = 6;
            this.ColItemId.Name = "ColItemId";
            this.ColItemId.ReadOnly = true;
            this.ColItemId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColItemId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColItemId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColItemId.SQLQuery")));
            this.ColItemId.TabStop = true;
            this.ColItemId.ValMember = "ItemId";
            this.ColItemId.Width = 125;
            // 
            // ColPrefixId
            // 
            this.ColPrefixId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColPrefixId.DataPropertyName = "PrefixId";
            this.ColPrefixId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColPrefixId.DispMember = "PrefixName";
            this.ColPrefixId.EntityName = "PrefixMst";
            this.ColPrefixId.Filter = "";
            this.ColPrefixId.FormName_WithDll = "Liabrary.frmPrefixMst";
            this.ColPrefixId.HeaderText = "DelvAt";
            this.ColPrefixId.MinimumWidth = 6;
            this.ColPrefixId.Name = "ColPrefixId";
            this.ColPrefixId.ReadOnly = true;
            this.ColPrefixId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColPrefixId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColPrefixId.SQLQuery")));
            this.ColPrefixId.TabStop = true;
            this.ColPrefixId.ValMember = "PrefixId";
            this.ColPrefixId.Width = 125;
            // 
            // ColVehicleId
            // 
            this.ColVehicleId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColVehicleId.DataPropertyName = "VehicleId";
            this.ColVehicleId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColVehicleId.DispMember = "VehicleNumber";
            this.ColVehicleId.EntityName = "VehicleMst";
            this.ColVehicleId.Filter = "";
            this.ColVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            this.ColVehicleId.HeaderText = "Vehicle";
            this.ColVehicleId.MinimumWidth = 6;
            this.ColVehicleId.Name = "ColVehicleId";
            this.ColVehicleId.ReadOnly = true;
            this.ColVehicleId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColVehicleId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColVehicleId.SQLQuery")));
            this.ColVehicleId.TabStop = true;
            this.ColVehicleId.ValMember = "VehicleId";
            this.ColVehicleId.Width = 125;
            // 
            // ColTransportId
            // 
            this.ColTransportId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColTransportId.DataPropertyName = "TransportId";
            this.ColTransportId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColTransportId.DispMember = "TransportName";
            this.ColTransportId.EntityName = "TransportMst";
            this.ColTransportId.Filter = "";
            this.ColTransportId.FormName_WithDll = "Liabrary.frmTransportMst";
            this.ColTransportId.HeaderText = "Transport";
            this.ColTransportId.MinimumWidth = 6;
            this.ColTransportId.Name = "ColTransportId";
            this.ColTransportId.ReadOnly = true;
            this.ColTransportId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColTransportId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColTransportId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColTransportId.SQLQuery")));
            this.ColTransportId.TabStop = true;
            this.ColTransportId.ValMember = "TransportId";
            this.ColTransportId.Width = 125;
            // 
            // ColUnitId
            // 
            this.ColUnitId.Database = Liabrary.enumDatabase.CurrDb;
            this.ColUnitId.DataPropertyName = "UnitId";
            this.ColUnitId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColUnitId.DispMember = "UnitName";
            this.ColUnitId.EntityName = "UnitMst";
            this.ColUnitId.Filter = "";
            this.ColUnitId.FormName_WithDll = "Liabrary.frmUnitMst";
            this.ColUnitId.HeaderText = "Pack. Type";
            this.ColUnitId.MinimumWidth = 6;
            this.ColUnitId.Name = "ColUnitId";
            this.ColUnitId.ReadOnly = true;
            this.ColUnitId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColUnitId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColUnitId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColUnitId.SQLQuery")));
            this.ColUnitId.TabStop = true;
            this.ColUnitId.ValMember = "UnitId";
            this.ColUnitId.Width = 60;
            // 
            // ColPcs
            // 
            this.ColPcs.DataType = Liabrary.enumDataType.NUMERIC;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            this.ColPcs.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColPcs.HeaderText = "No.Of. Pack";
            this.ColPcs.MinimumWidth = 6;
            this.ColPcs.Name = "ColPcs";
            this.ColPcs.ReadOnly = true;
            this.ColPcs.SumThisColumn = false;
            this.ColPcs.TabStop = true;
            this.ColPcs.Width = 50;
            // 
            // ColInvNo
            // 
            this.ColInvNo.DataType = Liabrary.enumDataType.TEXT_NUMBER;
            this.ColInvNo.HeaderText = "InvNo";
            this.ColInvNo.MinimumWidth = 6;
            this.ColInvNo.Name = "ColInvNo";
            this.ColInvNo.ReadOnly = true;
            this.ColInvNo.SumThisColumn = false;
            this.ColInvNo.TabStop = true;
            this.ColInvNo.Width = 90;
            // 
            // ColTAmt
            // 
            this.ColTAmt.DataType = Liabrary.enumDataType.NUMERIC;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.ColTAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColTAmt.HeaderText = "Inv.Value";
            this.ColTAmt.MinimumWidth = 6;
            this.ColTAmt.Name = "ColTAmt";
            this.ColTAmt.ReadOnly = true;
            this.ColTAmt.SumThisColumn = false;
            this.ColTAmt.TabStop = true;
            this.ColTAmt.Width = 60;
            // 
            // ColWt
            // 
            this.ColWt.DataType = Liabrary.enumDataType.NUMERIC;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N3";
            this.ColWt.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColWt.HeaderText = "Net Wt";
            this.ColWt.MinimumWidth = 6;
            this.ColWt.Name = "ColWt";
            this.ColWt.ReadOnly = true;
            this.ColWt.SumThisColumn = false;
            this.ColWt.TabStop = true;
            this.ColWt.Width = 60;
            // 
            // ColQty
            // 
            this.ColQty.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColQty.HeaderText = "ChargedWt";
            this.ColQty.MinimumWidth = 6;
            this.ColQty.Name = "ColQty";
            this.ColQty.SumThisColumn = false;
            this.ColQty.TabStop = true;
            this.ColQty.Width = 125;
            // 
            // ColDeliveryAt
            // 
            this.ColDeliveryAt.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColDeliveryAt.HeaderText = "DeliveryAt";
            this.ColDeliveryAt.MinimumWidth = 6;
            this.ColDeliveryAt.Name = "ColDeliveryAt";
            this.ColDeliveryAt.ReadOnly = true;
            this.ColDeliveryAt.SumThisColumn = false;
            this.ColDeliveryAt.TabStop = true;
            this.ColDeliveryAt.Width = 70;
            // 
            // ColDHasteName
            // 
            this.ColDHasteName.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColDHasteName.HeaderText = "Destination";
            this.ColDHasteName.MinimumWidth = 6;
            this.ColDHasteName.Name = "ColDHasteName";
            this.ColDHasteName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColDHasteName.SumThisColumn = false;
            this.ColDHasteName.TabStop = true;
            this.ColDHasteName.Width = 125;
            // 
            // ColOHasteName
            // 
            this.ColOHasteName.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColOHasteName.HeaderText = "Origin";
            this.ColOHasteName.MinimumWidth = 6;
            this.ColOHasteName.Name = "ColOHasteName";
            this.ColOHasteName.SumThisColumn = false;
            this.ColOHasteName.TabStop = true;
            this.ColOHasteName.Width = 125;
            // 
            // ColCurrencyAmt
            // 
            this.ColCurrencyAmt.DataType = Liabrary.enumDataType.NUMERIC;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.ColCurrencyAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColCurrencyAmt.HeaderText = "DeclareValue";
            this.ColCurrencyAmt.MinimumWidth = 6;
            this.ColCurrencyAmt.Name = "ColCurrencyAmt";
            this.ColCurrencyAmt.SumThisColumn = false;
            this.ColCurrencyAmt.TabStop = true;
            this.ColCurrencyAmt.Width = 125;
            // 
            // ColNetAmt
            // 
            this.ColNetAmt.DataType = Liabrary.enumDataType.NUMERIC;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.ColNetAmt.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColNetAmt.HeaderText = "LRAmt";
            this.ColNetAmt.MinimumWidth = 6;
            this.ColNetAmt.Name = "ColNetAmt";
            this.ColNetAmt.SumThisColumn = false;
            this.ColNetAmt.TabStop = true;
            this.ColNetAmt.Width = 125;
            // 
            // ColRemarks
            // 
            this.ColRemarks.DataPropertyName = "Remarks";
            this.ColRemarks.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColRemarks.HeaderText = "Remarks";
            this.ColRemarks.MaxInputLength = 199;
            this.ColRemarks.MinimumWidth = 100;
            this.ColRemarks.Name = "ColRemarks";
            this.ColRemarks.ReadOnly = true;
            this.ColRemarks.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRemarks.SumThisColumn = false;
            this.ColRemarks.TabStop = true;
            this.ColRemarks.Width = 125;
            // 
            // ColSaleChlnId
            // 
            this.ColSaleChlnId.DataPropertyName = "SaleChlnId";
            this.ColSaleChlnId.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.ColSaleChlnId.HeaderText = "SaleChlnId";
            this.ColSaleChlnId.MinimumWidth = 6;
            this.ColSaleChlnId.Name = "ColSaleChlnId";
            this.ColSaleChlnId.ReadOnly = true;
            this.ColSaleChlnId.SumThisColumn = false;
            this.ColSaleChlnId.TabStop = true;
            this.ColSaleChlnId.Visible = false;
            this.ColSaleChlnId.Width = 125;
            // 
            // zalverioLabel7
            // 
            this.zalverioLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel7.AutoSize = true;
            this.zalverioLabel7.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel7.Location = new System.Drawing.Point(1075, 46);
            this.zalverioLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel7.Name = "zalverioLabel7";
            this.zalverioLabel7.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel7.TabIndex = 7;
            this.zalverioLabel7.Text = "&Date :";
            // 
            // txtChlDt
            // 
            this.txtChlDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChlDt.BackColor = System.Drawing.Color.White;
            this.txtChlDt.CurrentDateTime = true;
            this.txtChlDt.DataType = Liabrary.enumDataType.DATE;
            this.txtChlDt.DisplayFormat = "dd/MM/yyyy";
            this.txtChlDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChlDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtChlDt.Location = new System.Drawing.Point(1138, 39);
            this.txtChlDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtChlDt.Mask = "00/00/0000";
            this.txtChlDt.Mendatory = true;
            this.txtChlDt.Name = "txtChlDt";
            this.txtChlDt.Size = new System.Drawing.Size(112, 29);
            this.txtChlDt.TabIndex = 2;
            this.txtChlDt.Validated += new System.EventHandler(this.txtChlDt_Validated);
            // 
            // txtChlNo
            // 
            this.txtChlNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChlNo.BackColor = System.Drawing.Color.White;
            this.txtChlNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChlNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChlNo.DataType = Liabrary.enumDataType.NUMERIC;
            this.txtChlNo.DisplayFormat = "N0";
            this.txtChlNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChlNo.Location = new System.Drawing.Point(1138, 4);
            this.txtChlNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtChlNo.MaxLength = 20;
            this.txtChlNo.Name = "txtChlNo";
            this.txtChlNo.Size = new System.Drawing.Size(112, 29);
            this.txtChlNo.TabIndex = 1;
            this.txtChlNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChlNo.ToolTip = "";
            this.txtChlNo.Enter += new System.EventHandler(this.txtChlNo_Enter);
            this.txtChlNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtChlNo_Validating);
            // 
            // zalverioLabel8
            // 
            this.zalverioLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel8.AutoSize = true;
            this.zalverioLabel8.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel8.Location = new System.Drawing.Point(1038, 13);
            this.zalverioLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Size = new System.Drawing.Size(86, 17);
            this.zalverioLabel8.TabIndex = 5;
            this.zalverioLabel8.Text = "Serial No. :";
            // 
            // cboHasteId
            // 
            this.cboHasteId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboHasteId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHasteId.BackColor = System.Drawing.Color.White;
            this.cboHasteId.ColsToDisp = 1;
            this.cboHasteId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboHasteId.DisplayMember = "HasteName";
            this.cboHasteId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboHasteId.EntityName = "HasteMst";
            this.cboHasteId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHasteId.FormattingEnabled = true;
            this.cboHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.cboHasteId.Location = new System.Drawing.Point(134, 3);
            this.cboHasteId.Margin = new System.Windows.Forms.Padding(4);
            this.cboHasteId.Name = "cboHasteId";
            this.cboHasteId.Size = new System.Drawing.Size(448, 30);
            this.cboHasteId.SQLQuery.Add("select  isnull(HasteMst.HasteName,\'\') HasteName,isnull(HasteMst.MobNo,\'\') MobNo,");
            this.cboHasteId.SQLQuery.Add("isnull(HasteMst.HasteId,0) HasteId");
            this.cboHasteId.SQLQuery.Add("from CurrDb.HasteMst order by isnull(HasteMst.HasteName,\'\')");
            this.cboHasteId.TabIndex = 3;
            this.cboHasteId.Tag = "";
            this.cboHasteId.ValueMember = "HasteId";
            // 
            // cboTHasteId
            // 
            this.cboTHasteId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTHasteId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTHasteId.BackColor = System.Drawing.Color.White;
            this.cboTHasteId.ColsToDisp = 1;
            this.cboTHasteId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboTHasteId.DisplayMember = "HasteName";
            this.cboTHasteId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboTHasteId.EntityName = "HasteMst";
            this.cboTHasteId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTHasteId.FormattingEnabled = true;
            this.cboTHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.cboTHasteId.Location = new System.Drawing.Point(134, 39);
            this.cboTHasteId.Margin = new System.Windows.Forms.Padding(4);
            this.cboTHasteId.Name = "cboTHasteId";
            this.cboTHasteId.Size = new System.Drawing.Size(448, 30);
            this.cboTHasteId.SQLQuery.Add("select  isnull(HasteMst.HasteName,\'\') HasteName,isnull(HasteMst.MobNo,\'\') MobNo,");
            this.cboTHasteId.SQLQuery.Add("isnull(HasteMst.HasteId,0) THasteId");
            this.cboTHasteId.SQLQuery.Add("from CurrDb.HasteMst order by isnull(HasteMst.HasteName,\'\')");
            this.cboTHasteId.TabIndex = 4;
            this.cboTHasteId.Tag = "";
            this.cboTHasteId.ValueMember = "THasteId";
            // 
            // zalverioLabel2
            // 
            this.zalverioLabel2.AutoSize = true;
            this.zalverioLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel2.Location = new System.Drawing.Point(31, 46);
            this.zalverioLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel2.Name = "zalverioLabel2";
            this.zalverioLabel2.Size = new System.Drawing.Size(94, 17);
            this.zalverioLabel2.TabIndex = 53;
            this.zalverioLabel2.Text = "To Branch  :";
            // 
            // zalverioLabel45
            // 
            this.zalverioLabel45.AutoSize = true;
            this.zalverioLabel45.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel45.Location = new System.Drawing.Point(64, 118);
            this.zalverioLabel45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel45.Name = "zalverioLabel45";
            this.zalverioLabel45.Size = new System.Drawing.Size(61, 17);
            this.zalverioLabel45.TabIndex = 150;
            this.zalverioLabel45.Text = "Driver :";
            // 
            // cboDriverId
            // 
            this.cboDriverId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDriverId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDriverId.BackColor = System.Drawing.Color.White;
            this.cboDriverId.ColsToDisp = 1;
            this.cboDriverId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboDriverId.DisplayMember = "DriverName";
            this.cboDriverId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboDriverId.EntityName = "DriverMst";
            this.cboDriverId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDriverId.FormattingEnabled = true;
            this.cboDriverId.FormName_WithDll = "Liabrary.frmDriverMst";
            this.cboDriverId.Location = new System.Drawing.Point(134, 112);
            this.cboDriverId.Margin = new System.Windows.Forms.Padding(4);
            this.cboDriverId.Name = "cboDriverId";
            this.cboDriverId.Size = new System.Drawing.Size(211, 30);
            this.cboDriverId.SQLQuery.Add("select  DriverName, isnull(DriverMst.LicNo,\'\') LicNo, DriverId ");
            this.cboDriverId.SQLQuery.Add("from CurrDb.DriverMst");
            this.cboDriverId.SQLQuery.Add("order by DriverName");
            this.cboDriverId.TabIndex = 9;
            this.cboDriverId.ValueMember = "DriverId";
            this.cboDriverId.Validated += new System.EventHandler(this.cboDriverId_Validated);
            // 
            // cboVehicleId
            // 
            this.cboVehicleId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboVehicleId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboVehicleId.BackColor = System.Drawing.Color.White;
            this.cboVehicleId.ColsToDisp = 1;
            this.cboVehicleId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboVehicleId.DisplayMember = "VehicleNumber";
            this.cboVehicleId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboVehicleId.EntityName = "VehicleMst";
            this.cboVehicleId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVehicleId.FormattingEnabled = true;
            this.cboVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            this.cboVehicleId.Location = new System.Drawing.Point(134, 76);
            this.cboVehicleId.Margin = new System.Windows.Forms.Padding(4);
            this.cboVehicleId.Name = "cboVehicleId";
            this.cboVehicleId.Size = new System.Drawing.Size(211, 30);
            this.cboVehicleId.SQLQuery.Add("select  isnull(VehicleMst.VehicleNumber,\'\') VehicleNumber , isnull(VehicleMst.Owner,\'" +
        "\') Owner,");
            this.cboVehicleId.SQLQuery.Add("isnull(VehicleMst.VehicleId,0)  VehicleId,isnull(VehicleMst.DriverId,0) DriverId");
            this.cboVehicleId.SQLQuery.Add("from CurrDb.VehicleMst");
            this.cboVehicleId.SQLQuery.Add("order by isnull(VehicleNumber ,\'\')");
            this.cboVehicleId.TabIndex = 6;
            this.cboVehicleId.ValueMember = "VehicleId";
            this.cboVehicleId.Validated += new System.EventHandler(this.cboVehicleId_Validated);
            // 
            // zalverioLabel42
            // 
            this.zalverioLabel42.AutoSize = true;
            this.zalverioLabel42.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel42.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel42.Location = new System.Drawing.Point(46, 80);
            this.zalverioLabel42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel42.Name = "zalverioLabel42";
            this.zalverioLabel42.Size = new System.Drawing.Size(84, 20);
            this.zalverioLabel42.TabIndex = 149;
            this.zalverioLabel42.Text = "Vehicle :";
            // 
            // TextOwner
            // 
            this.TextOwner.BackColor = System.Drawing.Color.White;
            this.TextOwner.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextOwner.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextOwner.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.TextOwner.DisplayFormat = "";
            this.TextOwner.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextOwner.Location = new System.Drawing.Point(354, 76);
            this.TextOwner.Margin = new System.Windows.Forms.Padding(4);
            this.TextOwner.Name = "TextOwner";
            this.TextOwner.Size = new System.Drawing.Size(228, 29);
            this.TextOwner.TabIndex = 151;
            this.TextOwner.ToolTip = "";
            // 
            // TextLicNo
            // 
            this.TextLicNo.BackColor = System.Drawing.Color.White;
            this.TextLicNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextLicNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextLicNo.DataType = Liabrary.enumDataType.TEXT_STRING;
            this.TextLicNo.DisplayFormat = "";
            this.TextLicNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextLicNo.Location = new System.Drawing.Point(354, 114);
            this.TextLicNo.Margin = new System.Windows.Forms.Padding(4);
            this.TextLicNo.Name = "TextLicNo";
            this.TextLicNo.Size = new System.Drawing.Size(228, 29);
            this.TextLicNo.TabIndex = 152;
            this.TextLicNo.ToolTip = "";
            // 
            // cboFromOrdChl
            // 
            this.cboFromOrdChl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFromOrdChl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFromOrdChl.BackColor = System.Drawing.Color.White;
            this.cboFromOrdChl.ColsToDisp = 1;
            this.cboFromOrdChl.Database = Liabrary.enumDatabase.CurrDb;
            this.cboFromOrdChl.DisplayMember = "FromOrdChl";
            this.cboFromOrdChl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFromOrdChl.Enabled = false;
            this.cboFromOrdChl.EntityName = "";
            this.cboFromOrdChl.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFromOrdChl.FormattingEnabled = true;
            this.cboFromOrdChl.Items.AddRange(new object[] {
            "Direct",
            "Order",
            "Challan"});
            this.cboFromOrdChl.Location = new System.Drawing.Point(1121, 77);
            this.cboFromOrdChl.Margin = new System.Windows.Forms.Padding(4);
            this.cboFromOrdChl.Name = "cboFromOrdChl";
            this.cboFromOrdChl.Size = new System.Drawing.Size(129, 30);
            this.cboFromOrdChl.TabIndex = 5;
            this.cboFromOrdChl.ValueMember = "FromOrdChl";
            this.cboFromOrdChl.Validated += new System.EventHandler(this.cboFromOrdChl_Validated);
            // 
            // zalverioLabel27
            // 
            this.zalverioLabel27.AutoSize = true;
            this.zalverioLabel27.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel27.Location = new System.Drawing.Point(1057, 84);
            this.zalverioLabel27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel27.Name = "zalverioLabel27";
            this.zalverioLabel27.Size = new System.Drawing.Size(60, 17);
            this.zalverioLabel27.TabIndex = 154;
            this.zalverioLabel27.Text = "From  :";
            // 
            // cboAccId
            // 
            this.cboAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAccId.BackColor = System.Drawing.Color.White;
            this.cboAccId.ColsToDisp = 4;
            this.cboAccId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboAccId.DisplayMember = "AccName";
            this.cboAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAccId.Enabled = false;
            this.cboAccId.EntityName = "AccMst";
            this.cboAccId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAccId.FormattingEnabled = true;
            this.cboAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboAccId.Location = new System.Drawing.Point(670, 70);
            this.cboAccId.Margin = new System.Windows.Forms.Padding(4);
            this.cboAccId.Name = "cboAccId";
            this.cboAccId.Size = new System.Drawing.Size(354, 30);
            this.cboAccId.SQLQuery.Add("select  AM.AccName, AM.AccCode, AM.BlockNo,AM.Street,AM.LandMark,isnull(AreaMst.AreaName" +
        ",\'\') AreaName,CM.CityName,AM.AgentId,");
            this.cboAccId.SQLQuery.Add("isnull(AM.AdharNo,\'\') AdharNo,AM.PAN as PAN,isnull(AM.AccType,\'\') AccType,isnull(AM.Ap" +
        "plyTcs,\'\') ApplyTcs,");
            this.cboAccId.SQLQuery.Add("isnull(AgentMst.AccName,\'\') AgentName,isnull(CategoryMst.CategoryName,\'\') Category,");
            this.cboAccId.SQLQuery.Add("isnull(TransportMst.TransportName,\'\') TransportName,isnull(StationMst.CityName,\'\') Sta" +
        "tion,");
            this.cboAccId.SQLQuery.Add("isnull(AcGrpMst.AcGrpName,\'\') AcGrpName,AM.AccId,isnull(AM.CategoryId,0) CategoryId,isnu" +
        "ll(AM.GstNo,\'\') GstNo,isnull(AM.DueDays,0) DueDays,");
            this.cboAccId.SQLQuery.Add("isnull(AM.NewGstNo,\'\') NewGstNo, isnull(AM.AcGrpId,0) AcGrpId,isnull(AM.DiscPer,0) DiscPe" +
        "r,isnull(AM.DiscPer1,0) DiscPer1,");
            this.cboAccId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,\'\') CurCrDr,isnull(AM.MobNo,\'\') MobNo,");
            this.cboAccId.SQLQuery.Add("isnull(AM.IsDnd,\'\') IsDnd,isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) St" +
        "ationId,");
            this.cboAccId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.DrLimitDays,0) DrLimitDays,isnull(AM.CrLimit,0) CrL" +
        "imit,isnull(AM.BlackList,\'\') BlackList,");
            this.cboAccId.SQLQuery.Add("isnull(AM.AccType,\'\') AccType,isnull(AM.CategoryType,\'\') CategoryType,");
            this.cboAccId.SQLQuery.Add("isnull(StateMst.StateName,\'\') StateName,isnull(AM.Range,\'\') Range,isnull(StateMst.StateNa" +
        "me,\'\') StateName,isnull(AM.NewGstNo,\'\') NewGstNo");
            this.cboAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboAccId.SQLQuery.Add("left join CurrDb.AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.TransportMst on TransportMst.TransportId = AM.TransportId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CityMst StationMst on StationMst.CityId = AM.StationId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.StateMst StateMst on StateMst.StateId = AM.StateId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.AreaMst on AreaMst.AreaId = AM.AreaId");
            this.cboAccId.SQLQuery.Add("where AM.AccType  In (\'COMMON\',\'SALES\',\'PURCHASE\',\'CASH\')");
            this.cboAccId.SQLQuery.Add("And isnull(AM.IsActive,\'\') <> \'N\'");
            this.cboAccId.SQLQuery.Add("order by AM.AccName");
            this.cboAccId.TabIndex = 8;
            this.cboAccId.Tag = "CUSTOMER";
            this.cboAccId.ValueMember = "AccId";
            // 
            // zalverioLabel4
            // 
            this.zalverioLabel4.AutoSize = true;
            this.zalverioLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel4.Location = new System.Drawing.Point(590, 78);
            this.zalverioLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel4.Name = "zalverioLabel4";
            this.zalverioLabel4.Size = new System.Drawing.Size(76, 17);
            this.zalverioLabel4.TabIndex = 156;
            this.zalverioLabel4.Text = "Supplier :";
            // 
            // txtHireAmt
            // 
            this.txtHireAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHireAmt.BackColor = System.Drawing.Color.White;
            this.txtHireAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHireAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHireAmt.DataType = Liabrary.enumDataType.NUMERIC;
            this.txtHireAmt.DisplayFormat = "N2";
            this.txtHireAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHireAmt.Location = new System.Drawing.Point(655, 500);
            this.txtHireAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtHireAmt.MaxLength = 50;
            this.txtHireAmt.Name = "txtHireAmt";
            this.txtHireAmt.Size = new System.Drawing.Size(151, 29);
            this.txtHireAmt.TabIndex = 11;
            this.txtHireAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHireAmt.ToolTip = "";
            this.txtHireAmt.Validated += new System.EventHandler(this.txtHireAmt_Validated);
            // 
            // zalverioLabel5
            // 
            this.zalverioLabel5.AutoSize = true;
            this.zalverioLabel5.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel5.Location = new System.Drawing.Point(575, 506);
            this.zalverioLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel5.Name = "zalverioLabel5";
            this.zalverioLabel5.Size = new System.Drawing.Size(75, 17);
            this.zalverioLabel5.TabIndex = 158;
            this.zalverioLabel5.Text = "HireAmt :";
            // 
            // cboBookId
            // 
            this.cboBookId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBookId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBookId.BackColor = System.Drawing.Color.White;
            this.cboBookId.ColsToDisp = 1;
            this.cboBookId.Database = Liabrary.enumDatabase.CurrDb;
            this.cboBookId.DisplayMember = "BookName";
            this.cboBookId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBookId.EntityName = "AccMst";
            this.cboBookId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBookId.FormattingEnabled = true;
            this.cboBookId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboBookId.Location = new System.Drawing.Point(670, 33);
            this.cboBookId.Margin = new System.Windows.Forms.Padding(4);
            this.cboBookId.Name = "cboBookId";
            this.cboBookId.Size = new System.Drawing.Size(354, 30);
            this.cboBookId.SQLQuery.Add("select  AM.AccName as BookName,AM.AccId as BookId,");
            this.cboBookId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,\'\') CurCrDr,");
            this.cboBookId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.BookChr,\'\') BookCh" +
        "r,");
            this.cboBookId.SQLQuery.Add("isnull(AM.ApplyRcm,\'\') ApplyRcm,isnull(AM.TaxType,\'\') TaxType,");
            this.cboBookId.SQLQuery.Add("isnull(AM.ApplyTcs,\'\') ApplyTcs ");
            this.cboBookId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboBookId.SQLQuery.Add("where AM.AccType in  (\'PURCHASE BOOK\',\'COMMON BOOK\')");
            this.cboBookId.SQLQuery.Add("order by AM.AccName");
            this.cboBookId.TabIndex = 7;
            this.cboBookId.Tag = "PURCHASE BOOK";
            this.cboBookId.ValueMember = "BookId";
            // 
            // zalverioLabel6
            // 
            this.zalverioLabel6.AutoSize = true;
            this.zalverioLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel6.Location = new System.Drawing.Point(605, 39);
            this.zalverioLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Size = new System.Drawing.Size(60, 17);
            this.zalverioLabel6.TabIndex = 160;
            this.zalverioLabel6.Text = "Book  :";
            // 
            // txtTDSAmt
            // 
            this.txtTDSAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTDSAmt.BackColor = System.Drawing.Color.White;
            this.txtTDSAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSAmt.DataType = Liabrary.enumDataType.NUMERIC;
            this.txtTDSAmt.DisplayFormat = "N2";
            this.txtTDSAmt.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSAmt.Location = new System.Drawing.Point(716, 569);
            this.txtTDSAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDSAmt.MaxLength = 8;
            this.txtTDSAmt.Name = "txtTDSAmt";
            this.txtTDSAmt.Size = new System.Drawing.Size(119, 29);
            this.txtTDSAmt.TabIndex = 15;
            this.txtTDSAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDSAmt.ToolTip = "";
            this.txtTDSAmt.Validated += new System.EventHandler(this.txtTDSAmt_Validated);
            // 
            // txtTDSPer
            // 
            this.txtTDSPer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTDSPer.BackColor = System.Drawing.Color.White;
            this.txtTDSPer.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSPer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDSPer.DataType = Liabrary.enumDataType.NUMERIC;
            this.txtTDSPer.DisplayFormat = "N2";
            this.txtTDSPer.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSPer.Location = new System.Drawing.Point(655, 570);
            this.txtTDSPer.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDSPer.MaxLength = 6;
            this.txtTDSPer.Name = "txtTDSPer";
            this.txtTDSPer.Size = new System.Drawing.Size(59, 29);
            this.txtTDSPer.TabIndex = 14;
            this.txtTDSPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDSPer.ToolTip = "";
            this.txtTDSPer.Validated += new System.EventHandler(this.txtTDSPer_Validated);
            // 
            // zalverioLabel61
            // 
            this.zalverioLabel61.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel61.AutoSize = true;
            this.zalverioLabel61.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel61.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.zalverioLabel61.Location = new System.Drawing.Point(581, 570);
            this.zalverioLabel61.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel61.Name = "zalverioLabel61";
            this.zalverioLabel61.Size = new System.Drawing.Size(69, 17);
            this.zalverioLabel61.TabIndex = 251;
            this.zalverioLabel61.Text = "TDS % :";
            // 
            // txtNetAmt
            // 
            this.txtNetAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetAmt.BackColor = System.Drawing.Color.White;
            this.txtNetAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNetAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNetAmt.DataType = Liabrary.enumDataType.NUMERIC;
            this.txtNetAmt.DisplayFormat = "N2";
            this.txtNetAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmt.Location = new System.Drawing.Point(655, 535);
            this.txtNetAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtNetAmt.MaxLength = 9;
            this.txtNetAmt.Name = "txtNetAmt";
            this.txtNetAmt.Size = new System.Drawing.Size(151, 29);
            this.txtNetAmt.TabIndex = 13;
            this.txtNetAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNetAmt.ToolTip = "";
            // 
            // zalverioLabel32
            // 
            this.zalverioLabel32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel32.AutoSize = true;
            this.zalverioLabel32.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel32.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.zalverioLabel32.Location = new System.Drawing.Point(546, 534);
            this.zalverioLabel32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel32.Name = "zalverioLabel32";
            this.zalverioLabel32.Size = new System.Drawing.Size(104, 17);
            this.zalverioLabel32.TabIndex = 253;
            this.zalverioLabel32.Text = "Net Amount :";
            // 
            // txtPaybleAmt
            // 
            this.txtPaybleAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPaybleAmt.BackColor = System.Drawing.Color.White;
            this.txtPaybleAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPaybleAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPaybleAmt.DataType = Liabrary.enumDataType.NUMERIC;
            this.txtPaybleAmt.DisplayFormat = "N2";
            this.txtPaybleAmt.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaybleAmt.Location = new System.Drawing.Point(655, 602);
            this.txtPaybleAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtPaybleAmt.MaxLength = 6;
            this.txtPaybleAmt.Name = "txtPaybleAmt";
            this.txtPaybleAmt.Size = new System.Drawing.Size(135, 29);
            this.txtPaybleAmt.TabIndex = 255;
            this.txtPaybleAmt.TabStop = false;
            this.txtPaybleAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaybleAmt.ToolTip = "";
            // 
            // zalverioLabel52
            // 
            this.zalverioLabel52.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel52.AutoSize = true;
            this.zalverioLabel52.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel52.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.zalverioLabel52.Location = new System.Drawing.Point(540, 608);
            this.zalverioLabel52.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel52.Name = "zalverioLabel52";
            this.zalverioLabel52.Size = new System.Drawing.Size(110, 17);
            this.zalverioLabel52.TabIndex = 254;
            this.zalverioLabel52.Text = "Payable Amt. :";
            // 
            // frmLRLoadMst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1257, 687);
            this.Controls.Add(this.txtPaybleAmt);
            this.Controls.Add(this.zalverioLabel52);
            this.Controls.Add(this.txtNetAmt);
            this.Controls.Add(this.zalverioLabel32);
            this.Controls.Add(this.txtTDSAmt);
            this.Controls.Add(this.txtTDSPer);
            this.Controls.Add(this.zalverioLabel61);
            this.Controls.Add(this.cboBookId);
            this.Controls.Add(this.zalverioLabel6);
            this.Controls.Add(this.zalverioLabel5);
            this.Controls.Add(this.txtHireAmt);
            this.Controls.Add(this.cboAccId);
            this.Controls.Add(this.zalverioLabel4);
            this.Controls.Add(this.grdPurc);
            this.Controls.Add(this.cboFromOrdChl);
            this.Controls.Add(this.zalverioLabel27);
            this.Controls.Add(this.TextLicNo);
            this.Controls.Add(this.TextOwner);
            this.Controls.Add(this.zalverioLabel45);
            this.Controls.Add(this.cboDriverId);
            this.Controls.Add(this.cboVehicleId);
            this.Controls.Add(this.zalverioLabel42);
            this.Controls.Add(this.cboTHasteId);
            this.Controls.Add(this.zalverioLabel2);
            this.Controls.Add(this.cboHasteId);
            this.Controls.Add(this.zalverioLabel7);
            this.Controls.Add(this.txtChlDt);
            this.Controls.Add(this.txtChlNo);
            this.Controls.Add(this.zalverioLabel8);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.zalverioLabel3);
            this.Controls.Add(this.zalverioLabel1);
            this.EntityName = "LrLoadMst";
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MinimumSize = new System.Drawing.Size(881, 204);
            this.msgInsertNotify = false;
            this.Name = "frmLRLoadMst";
            this.Text = "LR Load Module";
            this.ViewBoxWidth = 400;
            this.InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_InsertBefore_Click);
            this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_InsertAfter_Click);
            this.EditBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_EditBefore_Click);
            this.EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_EditAfter_Click);
            this.DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_DeleteAfter_Click);
            this.SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_SaveBefore_Click);
            this.SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_SaveAfter_Click);
            this.Print_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_Print_Click);
            this.View_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLRLoadMst_View_Click);
            this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmLRLoadMst_OnLoadNav);
            this.Load += new System.EventHandler(this.frmLRLoadMst_Load);
            this.Controls.SetChildIndex(this.zalverioLabel1, 0);
            this.Controls.SetChildIndex(this.zalverioLabel3, 0);
            this.Controls.SetChildIndex(this.txtRemarks, 0);
            this.Controls.SetChildIndex(this.zalverioLabel8, 0);
            this.Controls.SetChildIndex(this.txtChlNo, 0);
            this.Controls.SetChildIndex(this.txtChlDt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel7, 0);
            this.Controls.SetChildIndex(this.cboHasteId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel2, 0);
            this.Controls.SetChildIndex(this.cboTHasteId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel42, 0);
            this.Controls.SetChildIndex(this.cboVehicleId, 0);
            this.Controls.SetChildIndex(this.cboDriverId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel45, 0);
            this.Controls.SetChildIndex(this.TextOwner, 0);
            this.Controls.SetChildIndex(this.TextLicNo, 0);
            this.Controls.SetChildIndex(this.zalverioLabel27, 0);
            this.Controls.SetChildIndex(this.cboFromOrdChl, 0);
            this.Controls.SetChildIndex(this.grdPurc, 0);
            this.Controls.SetChildIndex(this.zalverioLabel4, 0);
            this.Controls.SetChildIndex(this.cboAccId, 0);
            this.Controls.SetChildIndex(this.txtHireAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel5, 0);
            this.Controls.SetChildIndex(this.zalverioLabel6, 0);
            this.Controls.SetChildIndex(this.cboBookId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel61, 0);
            this.Controls.SetChildIndex(this.txtTDSPer, 0);
            this.Controls.SetChildIndex(this.txtTDSAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel32, 0);
            this.Controls.SetChildIndex(this.txtNetAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel52, 0);
            this.Controls.SetChildIndex(this.txtPaybleAmt, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
