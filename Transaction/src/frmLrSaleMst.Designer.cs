using Liabrary;

namespace Transaction
{
    public partial class frmLrSaleMst : frmNavigation
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLrSaleMst));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            this.zalverioLabel1 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel2 = new Liabrary.ZalverioLabel(this.components);
            this.cboAccId = new Liabrary.ZalverioMultiCombo(this.components);
            this.txtRemarks = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel3 = new Liabrary.ZalverioLabel(this.components);
            this.grdPurc = new Liabrary.ZalverioDataGridView(this.components);
            this.zalverioLabel7 = new Liabrary.ZalverioLabel(this.components);
            this.txtInvDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtInvNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel8 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel9 = new Liabrary.ZalverioLabel(this.components);
            this.cboMode = new Liabrary.ZalverioMultiCombo(this.components);
            this.cboBookId = new Liabrary.ZalverioMultiCombo(this.components);
            this.txtTGAmt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel13 = new Liabrary.ZalverioLabel(this.components);
            this.txtNetAmt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel16 = new Liabrary.ZalverioLabel(this.components);
            this.TextAddress = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel12 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel20 = new Liabrary.ZalverioLabel(this.components);
            this.txtDueDate = new Liabrary.ZalverioMaskTextBox(this.components);
            this.zalverioLabel21 = new Liabrary.ZalverioLabel(this.components);
            this.cboStatus = new Liabrary.ZalverioMultiCombo(this.components);
            this.txtTDiscAmt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel23 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel10 = new Liabrary.ZalverioLabel(this.components);
            this.txtDueDays = new Liabrary.ZalverioTextBox(this.components);
            this.txtTDisc1Amt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel6 = new Liabrary.ZalverioLabel(this.components);
            this.cboFromOrdChl = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel27 = new Liabrary.ZalverioLabel(this.components);
            this.txtTAmt = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel14 = new Liabrary.ZalverioLabel(this.components);
            this.zalverioLabel26 = new Liabrary.ZalverioLabel(this.components);
            this.txtOrdDt = new Liabrary.ZalverioMaskTextBox(this.components);
            this.txtOrdNo = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel35 = new Liabrary.ZalverioLabel(this.components);
            this.txtInvChr = new Liabrary.ZalverioTextBox(this.components);
            this.zalverioLabel40 = new Liabrary.ZalverioLabel(this.components);
            this.TextCurBal = new Liabrary.ZalverioTextBox(this.components);
            this.cboHasteId = new Liabrary.ZalverioMultiCombo(this.components);
            this.zalverioLabel4 = new Liabrary.ZalverioLabel(this.components);
            this.ColSrNo = new Liabrary.ZalverioTextBoxColumn();
            this.ColOrdChl = new Liabrary.ZalverioTextBoxColumn();
            this.ColScmFDate = new Liabrary.ZalverioMaskTextBoxColumn();
            this.ColItemId = new Liabrary.ZalverioComboColumn();
            this.ColAccId = new Liabrary.ZalverioComboColumn();
            this.ColDAccId = new Liabrary.ZalverioComboColumn();
            this.ColOHasteId = new Liabrary.ZalverioComboColumn();
            this.ColDHasteId = new Liabrary.ZalverioComboColumn();
            this.ColCityId = new Liabrary.ZalverioComboColumn();
            this.ColDCityId = new Liabrary.ZalverioComboColumn();
            this.ColVehicleId = new Liabrary.ZalverioComboColumn();
            this.ColPrefixId = new Liabrary.ZalverioComboColumn();
            this.ColHasteId = new Liabrary.ZalverioComboColumn();
            this.ColPcs = new Liabrary.ZalverioTextBoxColumn();
            this.ColWt = new Liabrary.ZalverioTextBoxColumn();
            this.ColQty = new Liabrary.ZalverioTextBoxColumn();
            this.ColRate = new Liabrary.ZalverioTextBoxColumn();
            this.ColTVatAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColHireRate = new Liabrary.ZalverioTextBoxColumn();
            this.ColTDiscAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColTDisc1Amt = new Liabrary.ZalverioTextBoxColumn();
            this.ColAddAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColHireAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColRateApp = new Liabrary.ZalverioComboColumn();
            this.ColLocalOgs = new Liabrary.ZalverioComboColumn();
            this.colAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDiscPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColDiscAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc1Per = new Liabrary.ZalverioTextBoxColumn();
            this.ColDisc1Amt = new Liabrary.ZalverioTextBoxColumn();
            this.ColVatPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColVatAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColCessPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColCessAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColSGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColSGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColCGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColCGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColIGstPer = new Liabrary.ZalverioTextBoxColumn();
            this.ColIGstAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColGAmt = new Liabrary.ZalverioTextBoxColumn();
            this.ColRemarks = new Liabrary.ZalverioTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).BeginInit();
            this.SuspendLayout();
            // 
            // zalverioLabel1
            // 
            this.zalverioLabel1.AutoSize = true;
            this.zalverioLabel1.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel1.Location = new System.Drawing.Point(39, 14);
            this.zalverioLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel1.Name = "zalverioLabel1";
            this.zalverioLabel1.Size = new System.Drawing.Size(60, 17);
            this.zalverioLabel1.TabIndex = 5;
            this.zalverioLabel1.Text = "Book  :";
            // 
            // zalverioLabel2
            // 
            this.zalverioLabel2.AutoSize = true;
            this.zalverioLabel2.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel2.Location = new System.Drawing.Point(9, 50);
            this.zalverioLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel2.Name = "zalverioLabel2";
            this.zalverioLabel2.Size = new System.Drawing.Size(88, 17);
            this.zalverioLabel2.TabIndex = 7;
            this.zalverioLabel2.Text = "Customer :";
            // 
            // cboAccId
            // 
            this.cboAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAccId.BackColor = System.Drawing.Color.White;
            this.cboAccId.ColsToDisp = 1;
            this.cboAccId.Database = Liabrary.enumDatabase.CurrDB;
            this.cboAccId.DisplayMember = "AccName";
            this.cboAccId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboAccId.EntityName = "AccMst";
            this.cboAccId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAccId.FormattingEnabled = true;
            this.cboAccId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboAccId.Location = new System.Drawing.Point(105, 44);
            this.cboAccId.Margin = new System.Windows.Forms.Padding(4);
            this.cboAccId.Mendatory = true;
            this.cboAccId.Name = "cboAccId";
            this.cboAccId.Size = new System.Drawing.Size(323, 30);
            this.cboAccId.SQLQuery.Add("select  AM.AccName,  AM.BlockNo,AM.Street,AM.LandMark,CM.CityName,AM.AgentId,");
            this.cboAccId.SQLQuery.Add("isnull(StateMst.StateName,\'\') StateName,isnull(AM.Range,\'\') Range,");
            this.cboAccId.SQLQuery.Add("AM.AccId,isnull(AM.CategoryId,0) CategoryId,isnull(AM.GstNo,\'\') GstNo,isnull(AM.DueDays,0) DueDays,");
            this.cboAccId.SQLQuery.Add("isnull(AM.TransportId,0) TransportId,isnull(AM.AcGrpId,0) AcGrpId,");
            this.cboAccId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,\'\') CurCrDr,isnull(AM.MobNo,\'\') MobNo,");
            this.cboAccId.SQLQuery.Add("isnull(AM.IsDnd,\'\') IsDnd,");
            this.cboAccId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,\'\') BlackList,");
            this.cboAccId.SQLQuery.Add("isnull(AM.AccType,\'\') AccType");
            this.cboAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            this.cboAccId.SQLQuery.Add("left join CurrDb.StateMst on StateMst.StateId = AM.StateId");
            this.cboAccId.SQLQuery.Add("where AM.AccType  IN( \'SALES\',\'CASH\')");
            this.cboAccId.SQLQuery.Add("order by AM.AccName");
            this.cboAccId.TabIndex = 3;
            this.cboAccId.Tag = "CUSTOMER";
            this.cboAccId.ValueMember = "AccId";
            this.cboAccId.SelectedIndexChanged += new System.EventHandler(this.cboAccId_SelectedIndexChanged);
            this.cboAccId.Enter += new System.EventHandler(this.cboAccId_Enter);
            this.cboAccId.Validating += new System.ComponentModel.CancelEventHandler(this.cboAccId_Validating);
            this.cboAccId.Validated += new System.EventHandler(this.cboAccId_Validated);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.DataType = Liabrary.enumDataType.VARCHAR;
            this.txtRemarks.DisplayFormat = "";
            this.txtRemarks.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(247, 596);
            this.txtRemarks.Margin = new System.Windows.Forms.Padding(4);
            this.txtRemarks.MaxLength = 50;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(250, 29);
            this.txtRemarks.TabIndex = 20;
            this.txtRemarks.ToolTip = "";
            this.txtRemarks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarks_KeyDown);
            // 
            // zalverioLabel3
            // 
            this.zalverioLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel3.AutoSize = true;
            this.zalverioLabel3.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel3.Location = new System.Drawing.Point(157, 603);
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
            this.ColSrNo,
            this.ColOrdChl,
            this.ColScmFDate,
            this.ColItemId,
            this.ColAccId,
            this.ColDAccId,
            this.ColOHasteId,
            this.ColDHasteId,
            this.ColCityId,
            this.ColDCityId,
            this.ColVehicleId,
            this.ColPrefixId,
            this.ColHasteId,
            this.ColPcs,
            this.ColWt,
            this.ColQty,
            this.ColRate,
            this.ColTVatAmt,
            this.ColHireRate,
            this.ColTDiscAmt,
            this.ColTDisc1Amt,
            this.ColAddAmt,
            this.ColHireAmt,
            this.ColRateApp,
            this.ColLocalOgs,
            this.colAmt,
            this.ColDiscPer,
            this.ColDiscAmt,
            this.ColDisc1Per,
            this.ColDisc1Amt,
            this.ColVatPer,
            this.ColVatAmt,
            this.ColCessPer,
            this.ColCessAmt,
            this.ColSGstPer,
            this.ColSGstAmt,
            this.ColCGstPer,
            this.ColCGstAmt,
            this.ColIGstPer,
            this.ColIGstAmt,
            this.ColGAmt,
            this.ColRemarks});
            this.grdPurc.ColumnToSkip = -1;
            this.grdPurc.EnableHeadersVisualStyles = false;
            this.grdPurc.Fields_TO_Display = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Display")));
            this.grdPurc.Fields_TO_SubDisplay = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_SubDisplay")));
            this.grdPurc.Fields_TO_Update = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Update")));
            this.grdPurc.FooterTotal = false;
            this.grdPurc.GridColor = System.Drawing.Color.Blue;
            this.grdPurc.Location = new System.Drawing.Point(13, 177);
            this.grdPurc.Margin = new System.Windows.Forms.Padding(4);
            this.grdPurc.Method_For_List = "";
            this.grdPurc.Method_For_SubList = "";
            this.grdPurc.Name = "grdPurc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPurc.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdPurc.RowHeadersWidth = 30;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdPurc.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.grdPurc.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdPurc.SelectionList_Width = 0;
            this.grdPurc.Size = new System.Drawing.Size(1138, 177);
            this.grdPurc.SubParameters = ((System.Collections.Generic.List<object>)(resources.GetObject("grdPurc.SubParameters")));
            this.grdPurc.TabIndex = 11;
            this.grdPurc.TabOnEnterKey = true;
            this.grdPurc.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellEnter);
            this.grdPurc.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdPurc_CellFormatting);
            this.grdPurc.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellValidated);
            this.grdPurc.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdPurc_RowsAdded);
            this.grdPurc.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdPurc_UserDeletingRow);
            this.grdPurc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdPurc_KeyDown);
            this.grdPurc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdPurc_KeyPress);
            // 
            // zalverioLabel7
            // 
            this.zalverioLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel7.AutoSize = true;
            this.zalverioLabel7.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel7.Location = new System.Drawing.Point(975, 52);
            this.zalverioLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel7.Name = "zalverioLabel7";
            this.zalverioLabel7.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel7.TabIndex = 7;
            this.zalverioLabel7.Text = "&Date :";
            // 
            // txtInvDt
            // 
            this.txtInvDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvDt.BackColor = System.Drawing.Color.White;
            this.txtInvDt.CurrentDateTime = true;
            this.txtInvDt.DataType = Liabrary.enumDataType.DATETIME;
            this.txtInvDt.DisplayFormat = "dd/MM/yyyy";
            this.txtInvDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvDt.FYValidating = true;
            this.txtInvDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtInvDt.Location = new System.Drawing.Point(1034, 46);
            this.txtInvDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtInvDt.Mask = "00/00/0000";
            this.txtInvDt.Mendatory = true;
            this.txtInvDt.Name = "txtInvDt";
            this.txtInvDt.Size = new System.Drawing.Size(116, 29);
            this.txtInvDt.TabIndex = 7;
            // 
            // txtInvNo
            // 
            this.txtInvNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvNo.BackColor = System.Drawing.Color.White;
            this.txtInvNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInvNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInvNo.DataType = Liabrary.enumDataType.INT;
            this.txtInvNo.DisplayFormat = "N0";
            this.txtInvNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvNo.Location = new System.Drawing.Point(872, 46);
            this.txtInvNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtInvNo.MaxLength = 20;
            this.txtInvNo.Name = "txtInvNo";
            this.txtInvNo.Size = new System.Drawing.Size(85, 29);
            this.txtInvNo.TabIndex = 6;
            this.txtInvNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInvNo.ToolTip = "";
            this.txtInvNo.Enter += new System.EventHandler(this.txtInvNo_Enter);
            this.txtInvNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtInvNo_Validating);
            // 
            // zalverioLabel8
            // 
            this.zalverioLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel8.AutoSize = true;
            this.zalverioLabel8.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel8.Location = new System.Drawing.Point(733, 54);
            this.zalverioLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Size = new System.Drawing.Size(97, 17);
            this.zalverioLabel8.TabIndex = 5;
            this.zalverioLabel8.Text = "Invoice No. :";
            // 
            // zalverioLabel9
            // 
            this.zalverioLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel9.AutoSize = true;
            this.zalverioLabel9.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel9.Location = new System.Drawing.Point(966, 16);
            this.zalverioLabel9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel9.Name = "zalverioLabel9";
            this.zalverioLabel9.Size = new System.Drawing.Size(61, 17);
            this.zalverioLabel9.TabIndex = 16;
            this.zalverioLabel9.Text = "Mode  :";
            // 
            // cboMode
            // 
            this.cboMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMode.BackColor = System.Drawing.Color.White;
            this.cboMode.ColsToDisp = 1;
            this.cboMode.Database = Liabrary.enumDatabase.CurrDB;
            this.cboMode.DisplayMember = "Mode";
            this.cboMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboMode.EntityName = "";
            this.cboMode.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Items.AddRange(new object[] {
            "Credit",
            "Cash"});
            this.cboMode.Location = new System.Drawing.Point(1034, 8);
            this.cboMode.Margin = new System.Windows.Forms.Padding(4);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(116, 30);
            this.cboMode.TabIndex = 4;
            this.cboMode.ValueMember = "Mode";
            this.cboMode.Validated += new System.EventHandler(this.cboMode_Validated);
            // 
            // cboBookId
            // 
            this.cboBookId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBookId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBookId.BackColor = System.Drawing.Color.White;
            this.cboBookId.ColsToDisp = 1;
            this.cboBookId.Database = Liabrary.enumDatabase.CurrDB;
            this.cboBookId.DisplayMember = "BookName";
            this.cboBookId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBookId.EntityName = "AccMst";
            this.cboBookId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBookId.FormattingEnabled = true;
            this.cboBookId.FormName_WithDll = "Liabrary.frmAccount";
            this.cboBookId.Location = new System.Drawing.Point(105, 8);
            this.cboBookId.Margin = new System.Windows.Forms.Padding(4);
            this.cboBookId.Name = "cboBookId";
            this.cboBookId.Size = new System.Drawing.Size(323, 30);
            this.cboBookId.SQLQuery.Add("select  AM.AccName as BookName,AM.AccId as BookId,");
            this.cboBookId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,\'\') CurCrDr,");
            this.cboBookId.SQLQuery.Add("isnull(AM.IsDnd,\'\') IsDnd,isnull(AM.BookChr,\'\') BookChr,");
            this.cboBookId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit");
            this.cboBookId.SQLQuery.Add("from CurrDb.AccMst AM");
            this.cboBookId.SQLQuery.Add("where AM.AccType = \'SALES BOOK\'");
            this.cboBookId.SQLQuery.Add("order by AM.AccName");
            this.cboBookId.TabIndex = 1;
            this.cboBookId.Tag = "SALES BOOK";
            this.cboBookId.ValueMember = "BookId";
            this.cboBookId.Validated += new System.EventHandler(this.cboBookId_Validated);
            // 
            // txtTGAmt
            // 
            this.txtTGAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTGAmt.BackColor = System.Drawing.Color.White;
            this.txtTGAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTGAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTGAmt.DataType = Liabrary.enumDataType.INT;
            this.txtTGAmt.DisplayFormat = "N2";
            this.txtTGAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTGAmt.Location = new System.Drawing.Point(662, 432);
            this.txtTGAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTGAmt.MaxLength = 6;
            this.txtTGAmt.Name = "txtTGAmt";
            this.txtTGAmt.Size = new System.Drawing.Size(139, 29);
            this.txtTGAmt.TabIndex = 17;
            this.txtTGAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTGAmt.ToolTip = "";
            // 
            // zalverioLabel13
            // 
            this.zalverioLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel13.AutoSize = true;
            this.zalverioLabel13.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel13.Location = new System.Drawing.Point(369, 399);
            this.zalverioLabel13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel13.Name = "zalverioLabel13";
            this.zalverioLabel13.Size = new System.Drawing.Size(53, 17);
            this.zalverioLabel13.TabIndex = 23;
            this.zalverioLabel13.Text = "Amt. :";
            // 
            // txtNetAmt
            // 
            this.txtNetAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetAmt.BackColor = System.Drawing.Color.White;
            this.txtNetAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNetAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNetAmt.DataType = Liabrary.enumDataType.INT;
            this.txtNetAmt.DisplayFormat = "N2";
            this.txtNetAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmt.Location = new System.Drawing.Point(1048, 594);
            this.txtNetAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtNetAmt.MaxLength = 6;
            this.txtNetAmt.Name = "txtNetAmt";
            this.txtNetAmt.Size = new System.Drawing.Size(102, 29);
            this.txtNetAmt.TabIndex = 25;
            this.txtNetAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNetAmt.ToolTip = "";
            // 
            // zalverioLabel16
            // 
            this.zalverioLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel16.AutoSize = true;
            this.zalverioLabel16.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel16.Location = new System.Drawing.Point(959, 603);
            this.zalverioLabel16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel16.Name = "zalverioLabel16";
            this.zalverioLabel16.Size = new System.Drawing.Size(82, 17);
            this.zalverioLabel16.TabIndex = 31;
            this.zalverioLabel16.Text = "Net.Amt. :";
            // 
            // TextAddress
            // 
            this.TextAddress.BackColor = System.Drawing.Color.White;
            this.TextAddress.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextAddress.DataType = Liabrary.enumDataType.VARCHAR;
            this.TextAddress.DisplayFormat = "";
            this.TextAddress.Enabled = false;
            this.TextAddress.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextAddress.Location = new System.Drawing.Point(105, 81);
            this.TextAddress.Margin = new System.Windows.Forms.Padding(4);
            this.TextAddress.MaxLength = 10;
            this.TextAddress.Multiline = true;
            this.TextAddress.Name = "TextAddress";
            this.TextAddress.Size = new System.Drawing.Size(323, 63);
            this.TextAddress.TabIndex = 40;
            this.TextAddress.TabStop = false;
            this.TextAddress.ToolTip = "";
            // 
            // zalverioLabel12
            // 
            this.zalverioLabel12.AutoSize = true;
            this.zalverioLabel12.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel12.Location = new System.Drawing.Point(22, 88);
            this.zalverioLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel12.Name = "zalverioLabel12";
            this.zalverioLabel12.Size = new System.Drawing.Size(77, 17);
            this.zalverioLabel12.TabIndex = 39;
            this.zalverioLabel12.Text = "Address :";
            // 
            // zalverioLabel20
            // 
            this.zalverioLabel20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel20.AutoSize = true;
            this.zalverioLabel20.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel20.Location = new System.Drawing.Point(163, 400);
            this.zalverioLabel20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel20.Name = "zalverioLabel20";
            this.zalverioLabel20.Size = new System.Drawing.Size(85, 17);
            this.zalverioLabel20.TabIndex = 45;
            this.zalverioLabel20.Text = "Due.Date :";
            // 
            // txtDueDate
            // 
            this.txtDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDueDate.BackColor = System.Drawing.Color.White;
            this.txtDueDate.DataType = Liabrary.enumDataType.DATETIME;
            this.txtDueDate.DisplayFormat = "dd/MM/yyyy";
            this.txtDueDate.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDueDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDueDate.Location = new System.Drawing.Point(255, 392);
            this.txtDueDate.Margin = new System.Windows.Forms.Padding(4);
            this.txtDueDate.Mask = "00/00/0000";
            this.txtDueDate.Name = "txtDueDate";
            this.txtDueDate.Size = new System.Drawing.Size(107, 29);
            this.txtDueDate.TabIndex = 13;
            // 
            // zalverioLabel21
            // 
            this.zalverioLabel21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel21.AutoSize = true;
            this.zalverioLabel21.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel21.Location = new System.Drawing.Point(48, 604);
            this.zalverioLabel21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel21.Name = "zalverioLabel21";
            this.zalverioLabel21.Size = new System.Drawing.Size(66, 17);
            this.zalverioLabel21.TabIndex = 47;
            this.zalverioLabel21.Text = "Status :";
            // 
            // cboStatus
            // 
            this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStatus.BackColor = System.Drawing.Color.White;
            this.cboStatus.ColsToDisp = 1;
            this.cboStatus.Database = Liabrary.enumDatabase.CurrDB;
            this.cboStatus.DisplayMember = "Status";
            this.cboStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboStatus.EntityName = "";
            this.cboStatus.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Items.AddRange(new object[] {
            "P",
            "C"});
            this.cboStatus.Location = new System.Drawing.Point(118, 596);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(37, 30);
            this.cboStatus.TabIndex = 18;
            this.cboStatus.ValueMember = "Status";
            this.cboStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStatus_KeyDown);
            // 
            // txtTDiscAmt
            // 
            this.txtTDiscAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTDiscAmt.BackColor = System.Drawing.Color.White;
            this.txtTDiscAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDiscAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDiscAmt.DataType = Liabrary.enumDataType.INT;
            this.txtTDiscAmt.DisplayFormat = "N2";
            this.txtTDiscAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDiscAmt.Location = new System.Drawing.Point(662, 395);
            this.txtTDiscAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDiscAmt.MaxLength = 6;
            this.txtTDiscAmt.Name = "txtTDiscAmt";
            this.txtTDiscAmt.Size = new System.Drawing.Size(139, 29);
            this.txtTDiscAmt.TabIndex = 15;
            this.txtTDiscAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDiscAmt.ToolTip = "";
            // 
            // zalverioLabel23
            // 
            this.zalverioLabel23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel23.AutoSize = true;
            this.zalverioLabel23.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel23.Location = new System.Drawing.Point(572, 399);
            this.zalverioLabel23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel23.Name = "zalverioLabel23";
            this.zalverioLabel23.Size = new System.Drawing.Size(82, 17);
            this.zalverioLabel23.TabIndex = 51;
            this.zalverioLabel23.Text = "Disc.Amt :";
            // 
            // zalverioLabel10
            // 
            this.zalverioLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel10.AutoSize = true;
            this.zalverioLabel10.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel10.Location = new System.Drawing.Point(15, 398);
            this.zalverioLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel10.Name = "zalverioLabel10";
            this.zalverioLabel10.Size = new System.Drawing.Size(87, 17);
            this.zalverioLabel10.TabIndex = 60;
            this.zalverioLabel10.Text = "Due.Days :";
            // 
            // txtDueDays
            // 
            this.txtDueDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDueDays.BackColor = System.Drawing.Color.White;
            this.txtDueDays.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDueDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDueDays.DataType = Liabrary.enumDataType.INT;
            this.txtDueDays.DisplayFormat = "N0";
            this.txtDueDays.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDueDays.Location = new System.Drawing.Point(109, 391);
            this.txtDueDays.Margin = new System.Windows.Forms.Padding(4);
            this.txtDueDays.MaxLength = 6;
            this.txtDueDays.Name = "txtDueDays";
            this.txtDueDays.Size = new System.Drawing.Size(48, 29);
            this.txtDueDays.TabIndex = 12;
            this.txtDueDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDueDays.ToolTip = "";
            this.txtDueDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDueDays_KeyDown);
            this.txtDueDays.Validated += new System.EventHandler(this.txtDueDays_Validated);
            // 
            // txtTDisc1Amt
            // 
            this.txtTDisc1Amt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTDisc1Amt.BackColor = System.Drawing.Color.White;
            this.txtTDisc1Amt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc1Amt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDisc1Amt.DataType = Liabrary.enumDataType.INT;
            this.txtTDisc1Amt.DisplayFormat = "N2";
            this.txtTDisc1Amt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDisc1Amt.Location = new System.Drawing.Point(427, 432);
            this.txtTDisc1Amt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTDisc1Amt.MaxLength = 6;
            this.txtTDisc1Amt.Name = "txtTDisc1Amt";
            this.txtTDisc1Amt.Size = new System.Drawing.Size(139, 29);
            this.txtTDisc1Amt.TabIndex = 16;
            this.txtTDisc1Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDisc1Amt.ToolTip = "";
            // 
            // zalverioLabel6
            // 
            this.zalverioLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel6.AutoSize = true;
            this.zalverioLabel6.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel6.Location = new System.Drawing.Point(329, 438);
            this.zalverioLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Size = new System.Drawing.Size(91, 17);
            this.zalverioLabel6.TabIndex = 63;
            this.zalverioLabel6.Text = "Disc1.Amt :";
            // 
            // cboFromOrdChl
            // 
            this.cboFromOrdChl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFromOrdChl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFromOrdChl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFromOrdChl.BackColor = System.Drawing.Color.White;
            this.cboFromOrdChl.ColsToDisp = 1;
            this.cboFromOrdChl.Database = Liabrary.enumDatabase.CurrDB;
            this.cboFromOrdChl.DisplayMember = "FromOrdChl";
            this.cboFromOrdChl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFromOrdChl.EntityName = "";
            this.cboFromOrdChl.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFromOrdChl.FormattingEnabled = true;
            this.cboFromOrdChl.Items.AddRange(new object[] {
            "Direct",
            "Challan"});
            this.cboFromOrdChl.Location = new System.Drawing.Point(1034, 118);
            this.cboFromOrdChl.Margin = new System.Windows.Forms.Padding(4);
            this.cboFromOrdChl.Name = "cboFromOrdChl";
            this.cboFromOrdChl.Size = new System.Drawing.Size(116, 30);
            this.cboFromOrdChl.TabIndex = 10;
            this.cboFromOrdChl.ValueMember = "FromOrdChl";
            this.cboFromOrdChl.Enter += new System.EventHandler(this.cboFromOrdChl_Enter);
            this.cboFromOrdChl.Leave += new System.EventHandler(this.cboFromOrdChl_Leave);
            // 
            // zalverioLabel27
            // 
            this.zalverioLabel27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel27.AutoSize = true;
            this.zalverioLabel27.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel27.Location = new System.Drawing.Point(967, 126);
            this.zalverioLabel27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel27.Name = "zalverioLabel27";
            this.zalverioLabel27.Size = new System.Drawing.Size(60, 17);
            this.zalverioLabel27.TabIndex = 66;
            this.zalverioLabel27.Text = "From  :";
            // 
            // txtTAmt
            // 
            this.txtTAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTAmt.BackColor = System.Drawing.Color.White;
            this.txtTAmt.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTAmt.DataType = Liabrary.enumDataType.INT;
            this.txtTAmt.DisplayFormat = "N2";
            this.txtTAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAmt.Location = new System.Drawing.Point(427, 394);
            this.txtTAmt.Margin = new System.Windows.Forms.Padding(4);
            this.txtTAmt.MaxLength = 6;
            this.txtTAmt.Name = "txtTAmt";
            this.txtTAmt.Size = new System.Drawing.Size(139, 29);
            this.txtTAmt.TabIndex = 14;
            this.txtTAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTAmt.ToolTip = "";
            // 
            // zalverioLabel14
            // 
            this.zalverioLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalverioLabel14.AutoSize = true;
            this.zalverioLabel14.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel14.Location = new System.Drawing.Point(572, 437);
            this.zalverioLabel14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel14.Name = "zalverioLabel14";
            this.zalverioLabel14.Size = new System.Drawing.Size(83, 17);
            this.zalverioLabel14.TabIndex = 68;
            this.zalverioLabel14.Text = "Grs.Amt. :";
            // 
            // zalverioLabel26
            // 
            this.zalverioLabel26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel26.AutoSize = true;
            this.zalverioLabel26.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel26.Location = new System.Drawing.Point(975, 88);
            this.zalverioLabel26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel26.Name = "zalverioLabel26";
            this.zalverioLabel26.Size = new System.Drawing.Size(52, 17);
            this.zalverioLabel26.TabIndex = 75;
            this.zalverioLabel26.Text = "&Date :";
            // 
            // txtOrdDt
            // 
            this.txtOrdDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrdDt.BackColor = System.Drawing.Color.White;
            this.txtOrdDt.DataType = Liabrary.enumDataType.DATETIME;
            this.txtOrdDt.DisplayFormat = "dd/MM/yyyy";
            this.txtOrdDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrdDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtOrdDt.Location = new System.Drawing.Point(1034, 81);
            this.txtOrdDt.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrdDt.Mask = "00/00/0000";
            this.txtOrdDt.Name = "txtOrdDt";
            this.txtOrdDt.Size = new System.Drawing.Size(116, 29);
            this.txtOrdDt.TabIndex = 9;
            // 
            // txtOrdNo
            // 
            this.txtOrdNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrdNo.BackColor = System.Drawing.Color.White;
            this.txtOrdNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrdNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrdNo.DataType = Liabrary.enumDataType.VARCHAR;
            this.txtOrdNo.DisplayFormat = "";
            this.txtOrdNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrdNo.Location = new System.Drawing.Point(841, 82);
            this.txtOrdNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrdNo.MaxLength = 30;
            this.txtOrdNo.Name = "txtOrdNo";
            this.txtOrdNo.Size = new System.Drawing.Size(116, 29);
            this.txtOrdNo.TabIndex = 8;
            this.txtOrdNo.ToolTip = "";
            // 
            // zalverioLabel35
            // 
            this.zalverioLabel35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel35.AutoSize = true;
            this.zalverioLabel35.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel35.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel35.Location = new System.Drawing.Point(760, 89);
            this.zalverioLabel35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel35.Name = "zalverioLabel35";
            this.zalverioLabel35.Size = new System.Drawing.Size(74, 17);
            this.zalverioLabel35.TabIndex = 74;
            this.zalverioLabel35.Text = "Ord No. :";
            // 
            // txtInvChr
            // 
            this.txtInvChr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvChr.BackColor = System.Drawing.Color.White;
            this.txtInvChr.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInvChr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInvChr.DataType = Liabrary.enumDataType.VARCHAR;
            this.txtInvChr.DisplayFormat = "";
            this.txtInvChr.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvChr.Location = new System.Drawing.Point(838, 46);
            this.txtInvChr.Margin = new System.Windows.Forms.Padding(4);
            this.txtInvChr.MaxLength = 3;
            this.txtInvChr.Name = "txtInvChr";
            this.txtInvChr.Size = new System.Drawing.Size(25, 29);
            this.txtInvChr.TabIndex = 5;
            this.txtInvChr.ToolTip = "";
            this.txtInvChr.Validating += new System.ComponentModel.CancelEventHandler(this.txtInvChr_Validating);
            // 
            // zalverioLabel40
            // 
            this.zalverioLabel40.AutoSize = true;
            this.zalverioLabel40.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel40.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalverioLabel40.Location = new System.Drawing.Point(433, 24);
            this.zalverioLabel40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel40.Name = "zalverioLabel40";
            this.zalverioLabel40.Size = new System.Drawing.Size(62, 17);
            this.zalverioLabel40.TabIndex = 88;
            this.zalverioLabel40.Text = "Cur.Bal.";
            // 
            // TextCurBal
            // 
            this.TextCurBal.BackColor = System.Drawing.Color.White;
            this.TextCurBal.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextCurBal.DataType = Liabrary.enumDataType.VARCHAR;
            this.TextCurBal.DisplayFormat = "";
            this.TextCurBal.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextCurBal.Location = new System.Drawing.Point(437, 46);
            this.TextCurBal.Margin = new System.Windows.Forms.Padding(4);
            this.TextCurBal.MaxLength = 6;
            this.TextCurBal.Name = "TextCurBal";
            this.TextCurBal.Size = new System.Drawing.Size(154, 29);
            this.TextCurBal.TabIndex = 87;
            this.TextCurBal.ToolTip = "";
            // 
            // cboHasteId
            // 
            this.cboHasteId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHasteId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboHasteId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHasteId.BackColor = System.Drawing.Color.White;
            this.cboHasteId.ColsToDisp = 1;
            this.cboHasteId.Database = Liabrary.enumDatabase.CurrDB;
            this.cboHasteId.DisplayMember = "HasteName";
            this.cboHasteId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboHasteId.EntityName = "HasteMst";
            this.cboHasteId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHasteId.FormattingEnabled = true;
            this.cboHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.cboHasteId.Location = new System.Drawing.Point(738, 8);
            this.cboHasteId.Margin = new System.Windows.Forms.Padding(4);
            this.cboHasteId.Name = "cboHasteId";
            this.cboHasteId.Size = new System.Drawing.Size(219, 30);
            this.cboHasteId.SQLQuery.Add("select  HasteName ,  isnull(HasteId,0)  HasteId ");
            this.cboHasteId.SQLQuery.Add("from CurrDb.HasteMst");
            this.cboHasteId.SQLQuery.Add("order by HasteName ");
            this.cboHasteId.TabIndex = 2;
            this.cboHasteId.ValueMember = "HasteId";
            // 
            // zalverioLabel4
            // 
            this.zalverioLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalverioLabel4.AutoSize = true;
            this.zalverioLabel4.BackColor = System.Drawing.Color.Transparent;
            this.zalverioLabel4.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.zalverioLabel4.Location = new System.Drawing.Point(647, 10);
            this.zalverioLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zalverioLabel4.Name = "zalverioLabel4";
            this.zalverioLabel4.Size = new System.Drawing.Size(83, 20);
            this.zalverioLabel4.TabIndex = 99;
            this.zalverioLabel4.Text = "Branch :";
            // 
            // ColSrNo
            // 
            this.ColSrNo.DataPropertyName = "SrNo";
            this.ColSrNo.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColSrNo.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColSrNo.HeaderText = "SNo";
            this.ColSrNo.MaxInputLength = 3;
            this.ColSrNo.MinimumWidth = 6;
            this.ColSrNo.Name = "ColSrNo";
            this.ColSrNo.ReadOnly = true;
            this.ColSrNo.SumThisColumn = false;
            this.ColSrNo.TabStop = true;
            this.ColSrNo.Width = 35;
            // 
            // ColOrdChl
            // 
            this.ColOrdChl.DataPropertyName = "LrNo";
            this.ColOrdChl.DataType = Liabrary.enumDataType.VARCHAR;
            this.ColOrdChl.HeaderText = "LrNo";
            this.ColOrdChl.MinimumWidth = 6;
            this.ColOrdChl.Name = "ColOrdChl";
            this.ColOrdChl.ReadOnly = true;
            this.ColOrdChl.SumThisColumn = false;
            this.ColOrdChl.TabStop = true;
            this.ColOrdChl.Width = 150;
            // 
            // ColScmFDate
            // 
            this.ColScmFDate.DataPropertyName = "ScmFDate";
            this.ColScmFDate.HeaderText = "Date";
            this.ColScmFDate.MinimumWidth = 6;
            this.ColScmFDate.Name = "ColScmFDate";
            this.ColScmFDate.TabStop = true;
            this.ColScmFDate.Width = 125;
            // 
            // ColItemId
            // 
            this.ColItemId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColItemId.DataPropertyName = "ItemId";
            this.ColItemId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColItemId.DispMember = "ItemName";
            this.ColItemId.EntityName = "ItemMst";
            this.ColItemId.Filter = "";
            this.ColItemId.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            this.ColItemId.HeaderText = "Product";
            this.ColItemId.MinimumWidth = 6;
            this.ColItemId.Name = "ColItemId";
            this.ColItemId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColItemId.SQLQuery")));
            this.ColItemId.TabStop = true;
            this.ColItemId.ValMember = "ItemId";
            this.ColItemId.Width = 125;
            // 
            // ColAccId
            // 
            this.ColAccId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColAccId.DataPropertyName = "AccId";
            this.ColAccId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColAccId.DispMember = "AccName";
            this.ColAccId.EntityName = "AccMst";
            this.ColAccId.Filter = "";
            this.ColAccId.FormName_WithDll = "Liabrary.frmAccountMst";
            this.ColAccId.HeaderText = "Consinor";
            this.ColAccId.MinimumWidth = 6;
            this.ColAccId.Name = "ColAccId";
            this.ColAccId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColAccId.SQLQuery")));
            this.ColAccId.TabStop = true;
            this.ColAccId.ValMember = "AccId";
            this.ColAccId.Width = 125;
            // 
            // ColDAccId
            // 
            this.ColDAccId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColDAccId.DataPropertyName = "DAccId";
            this.ColDAccId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColDAccId.DispMember = "AccName";
            this.ColDAccId.EntityName = "AccMst";
            this.ColDAccId.Filter = "";
            this.ColDAccId.FormName_WithDll = "Liabrary.FrmAccountMst";
            this.ColDAccId.HeaderText = "Consinee";
            this.ColDAccId.MinimumWidth = 6;
            this.ColDAccId.Name = "ColDAccId";
            this.ColDAccId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColDAccId.SQLQuery")));
            this.ColDAccId.TabStop = true;
            this.ColDAccId.ValMember = "DAccId";
            this.ColDAccId.Width = 125;
            // 
            // ColOHasteId
            // 
            this.ColOHasteId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColOHasteId.DataPropertyName = "OHasteId";
            this.ColOHasteId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColOHasteId.DispMember = "Origin";
            this.ColOHasteId.EntityName = "HasteMst";
            this.ColOHasteId.Filter = "";
            this.ColOHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.ColOHasteId.HeaderText = "Origin";
            this.ColOHasteId.MinimumWidth = 6;
            this.ColOHasteId.Name = "ColOHasteId";
            this.ColOHasteId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColOHasteId.SQLQuery")));
            this.ColOHasteId.TabStop = true;
            this.ColOHasteId.ValMember = "OHasteId";
            this.ColOHasteId.Width = 125;
            // 
            // ColDHasteId
            // 
            this.ColDHasteId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColDHasteId.DataPropertyName = "DHasteId";
            this.ColDHasteId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColDHasteId.DispMember = "Destination";
            this.ColDHasteId.EntityName = "HasteMst";
            this.ColDHasteId.Filter = "";
            this.ColDHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.ColDHasteId.HeaderText = "Desitnation";
            this.ColDHasteId.MinimumWidth = 6;
            this.ColDHasteId.Name = "ColDHasteId";
            this.ColDHasteId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColDHasteId.SQLQuery")));
            this.ColDHasteId.TabStop = true;
            this.ColDHasteId.ValMember = "DHasteId";
            this.ColDHasteId.Width = 125;
            // 
            // ColCityId
            // 
            this.ColCityId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColCityId.DataPropertyName = "CityId";
            this.ColCityId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColCityId.DispMember = "CityName";
            this.ColCityId.EntityName = "CityMst";
            this.ColCityId.Filter = "";
            this.ColCityId.FormName_WithDll = "Liabrary.frmCityMst";
            this.ColCityId.HeaderText = "City";
            this.ColCityId.MinimumWidth = 6;
            this.ColCityId.Name = "ColCityId";
            this.ColCityId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColCityId.SQLQuery")));
            this.ColCityId.TabStop = true;
            this.ColCityId.ValMember = "CityId";
            this.ColCityId.Width = 125;
            // 
            // ColDCityId
            // 
            this.ColDCityId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColDCityId.DataPropertyName = "DCityId";
            this.ColDCityId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColDCityId.DispMember = "CityName";
            this.ColDCityId.EntityName = "CityMst";
            this.ColDCityId.Filter = "";
            this.ColDCityId.FormName_WithDll = "Liabrary.frmCityMst";
            this.ColDCityId.HeaderText = "D.City";
            this.ColDCityId.MinimumWidth = 6;
            this.ColDCityId.Name = "ColDCityId";
            this.ColDCityId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColDCityId.SQLQuery")));
            this.ColDCityId.TabStop = true;
            this.ColDCityId.ValMember = "DCityId";
            this.ColDCityId.Width = 125;
            // 
            // ColVehicleId
            // 
            this.ColVehicleId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColVehicleId.DataPropertyName = "VehicleId";
            this.ColVehicleId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColVehicleId.DispMember = "VehicleNo";
            this.ColVehicleId.EntityName = "VehicleMst";
            this.ColVehicleId.Filter = "";
            this.ColVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            this.ColVehicleId.HeaderText = "Vehicle No";
            this.ColVehicleId.MinimumWidth = 6;
            this.ColVehicleId.Name = "ColVehicleId";
            this.ColVehicleId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColVehicleId.SQLQuery")));
            this.ColVehicleId.TabStop = true;
            this.ColVehicleId.ValMember = "VehicleId";
            this.ColVehicleId.Width = 125;
            // 
            // ColPrefixId
            // 
            this.ColPrefixId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColPrefixId.DataPropertyName = "PrefixId";
            this.ColPrefixId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColPrefixId.DispMember = "PrefixName";
            this.ColPrefixId.EntityName = "PrefixMst";
            this.ColPrefixId.Filter = "";
            this.ColPrefixId.FormName_WithDll = "Liabrary.frmPrefixMst";
            this.ColPrefixId.HeaderText = "Prefix Name";
            this.ColPrefixId.MinimumWidth = 6;
            this.ColPrefixId.Name = "ColPrefixId";
            this.ColPrefixId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColPrefixId.SQLQuery")));
            this.ColPrefixId.TabStop = true;
            this.ColPrefixId.ValMember = "PrefixId";
            this.ColPrefixId.Width = 125;
            // 
            // ColHasteId
            // 
            this.ColHasteId.Database = Liabrary.enumDatabase.CurrDB;
            this.ColHasteId.DataPropertyName = "HasteId";
            this.ColHasteId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColHasteId.DispMember = "HasteName";
            this.ColHasteId.EntityName = "HasteMst";
            this.ColHasteId.Filter = "";
            this.ColHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            this.ColHasteId.HeaderText = "Branch";
            this.ColHasteId.MinimumWidth = 6;
            this.ColHasteId.Name = "ColHasteId";
            this.ColHasteId.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColHasteId.SQLQuery")));
            this.ColHasteId.TabStop = true;
            this.ColHasteId.ValMember = "HasteId";
            this.ColHasteId.Width = 125;
            // 
            // ColPcs
            // 
            this.ColPcs.AllowNegative = true;
            this.ColPcs.DataPropertyName = "Pcs";
            this.ColPcs.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N3";
            dataGridViewCellStyle13.NullValue = "0";
            this.ColPcs.DefaultCellStyle = dataGridViewCellStyle13;
            this.ColPcs.HeaderText = "No of Pack";
            this.ColPcs.MinimumWidth = 6;
            this.ColPcs.Name = "ColPcs";
            this.ColPcs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColPcs.SumThisColumn = true;
            this.ColPcs.TabStop = true;
            this.ColPcs.Width = 70;
            // 
            // ColWt
            // 
            this.ColWt.DataPropertyName = "Wt";
            this.ColWt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N3";
            this.ColWt.DefaultCellStyle = dataGridViewCellStyle14;
            this.ColWt.HeaderText = "NetWt";
            this.ColWt.MaxInputLength = 9;
            this.ColWt.MinimumWidth = 6;
            this.ColWt.Name = "ColWt";
            this.ColWt.SumThisColumn = false;
            this.ColWt.TabStop = true;
            this.ColWt.Width = 70;
            // 
            // ColQty
            // 
            this.ColQty.DataPropertyName = "Qty";
            this.ColQty.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N3";
            this.ColQty.DefaultCellStyle = dataGridViewCellStyle15;
            this.ColQty.HeaderText = "Chrged. Wt";
            this.ColQty.MaxInputLength = 9;
            this.ColQty.MinimumWidth = 6;
            this.ColQty.Name = "ColQty";
            this.ColQty.SumThisColumn = false;
            this.ColQty.TabStop = true;
            this.ColQty.Width = 70;
            // 
            // ColRate
            // 
            this.ColRate.DataPropertyName = "Rate";
            this.ColRate.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = "0";
            this.ColRate.DefaultCellStyle = dataGridViewCellStyle16;
            this.ColRate.HeaderText = "Rate";
            this.ColRate.MinimumWidth = 6;
            this.ColRate.Name = "ColRate";
            this.ColRate.SumThisColumn = false;
            this.ColRate.TabStop = true;
            this.ColRate.Width = 60;
            // 
            // ColTVatAmt
            // 
            this.ColTVatAmt.DataPropertyName = "TVatAmt";
            this.ColTVatAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = "0";
            this.ColTVatAmt.DefaultCellStyle = dataGridViewCellStyle17;
            this.ColTVatAmt.HeaderText = "TVatAmt";
            this.ColTVatAmt.MinimumWidth = 6;
            this.ColTVatAmt.Name = "ColTVatAmt";
            this.ColTVatAmt.SumThisColumn = false;
            this.ColTVatAmt.TabStop = true;
            this.ColTVatAmt.Width = 60;
            // 
            // ColHireRate
            // 
            this.ColHireRate.DataPropertyName = "HireRate";
            this.ColHireRate.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            dataGridViewCellStyle18.NullValue = "0";
            this.ColHireRate.DefaultCellStyle = dataGridViewCellStyle18;
            this.ColHireRate.HeaderText = "HireRate";
            this.ColHireRate.MinimumWidth = 6;
            this.ColHireRate.Name = "ColHireRate";
            this.ColHireRate.SumThisColumn = false;
            this.ColHireRate.TabStop = true;
            this.ColHireRate.Width = 60;
            // 
            // ColTDiscAmt
            // 
            this.ColTDiscAmt.DataPropertyName = "TDiscAmt";
            this.ColTDiscAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N2";
            dataGridViewCellStyle19.NullValue = "0";
            this.ColTDiscAmt.DefaultCellStyle = dataGridViewCellStyle19;
            this.ColTDiscAmt.HeaderText = "TDiscAmt";
            this.ColTDiscAmt.MinimumWidth = 6;
            this.ColTDiscAmt.Name = "ColTDiscAmt";
            this.ColTDiscAmt.SumThisColumn = false;
            this.ColTDiscAmt.TabStop = true;
            this.ColTDiscAmt.Width = 60;
            // 
            // ColTDisc1Amt
            // 
            this.ColTDisc1Amt.DataPropertyName = "TDisc1Amt";
            this.ColTDisc1Amt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            dataGridViewCellStyle20.NullValue = "0";
            this.ColTDisc1Amt.DefaultCellStyle = dataGridViewCellStyle20;
            this.ColTDisc1Amt.HeaderText = "TDisc1Amt";
            this.ColTDisc1Amt.MinimumWidth = 6;
            this.ColTDisc1Amt.Name = "ColTDisc1Amt";
            this.ColTDisc1Amt.SumThisColumn = false;
            this.ColTDisc1Amt.TabStop = true;
            this.ColTDisc1Amt.Width = 60;
            // 
            // ColAddAmt
            // 
            this.ColAddAmt.DataPropertyName = "AddAmt";
            this.ColAddAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            dataGridViewCellStyle21.NullValue = "0";
            this.ColAddAmt.DefaultCellStyle = dataGridViewCellStyle21;
            this.ColAddAmt.HeaderText = "AddAmt";
            this.ColAddAmt.MinimumWidth = 6;
            this.ColAddAmt.Name = "ColAddAmt";
            this.ColAddAmt.SumThisColumn = false;
            this.ColAddAmt.TabStop = true;
            this.ColAddAmt.Width = 60;
            // 
            // ColHireAmt
            // 
            this.ColHireAmt.DataPropertyName = "HireAmt";
            this.ColHireAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            dataGridViewCellStyle22.NullValue = "0";
            this.ColHireAmt.DefaultCellStyle = dataGridViewCellStyle22;
            this.ColHireAmt.HeaderText = "HireAmt";
            this.ColHireAmt.MinimumWidth = 6;
            this.ColHireAmt.Name = "ColHireAmt";
            this.ColHireAmt.SumThisColumn = false;
            this.ColHireAmt.TabStop = true;
            this.ColHireAmt.Width = 60;
            // 
            // ColRateApp
            // 
            this.ColRateApp.Database = Liabrary.enumDatabase.CurrDB;
            this.ColRateApp.DataPropertyName = "RateApp";
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRateApp.DefaultCellStyle = dataGridViewCellStyle23;
            this.ColRateApp.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColRateApp.DispMember = "";
            this.ColRateApp.EntityName = "";
            this.ColRateApp.Filter = "";
            this.ColRateApp.FormName_WithDll = "";
            this.ColRateApp.HeaderText = "Charge Type";
            this.ColRateApp.Items.AddRange(new object[] {
            "WT",
            "PCS",
            "FIX",
            "AMT"});
            this.ColRateApp.MinimumWidth = 6;
            this.ColRateApp.Name = "ColRateApp";
            this.ColRateApp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRateApp.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColRateApp.SQLQuery")));
            this.ColRateApp.TabStop = true;
            this.ColRateApp.ValMember = "";
            this.ColRateApp.Width = 40;
            // 
            // ColLocalOgs
            // 
            this.ColLocalOgs.Database = Liabrary.enumDatabase.CurrDB;
            this.ColLocalOgs.DataPropertyName = "LocalOgs";
            this.ColLocalOgs.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColLocalOgs.DispMember = "";
            this.ColLocalOgs.EntityName = "";
            this.ColLocalOgs.Filter = "";
            this.ColLocalOgs.FormName_WithDll = "";
            this.ColLocalOgs.HeaderText = "Freight Type";
            this.ColLocalOgs.Items.AddRange(new object[] {
            "TBB",
            "TOPAY"});
            this.ColLocalOgs.MinimumWidth = 6;
            this.ColLocalOgs.Name = "ColLocalOgs";
            this.ColLocalOgs.SQLQuery = ((System.Collections.Generic.List<string>)(resources.GetObject("ColLocalOgs.SQLQuery")));
            this.ColLocalOgs.TabStop = true;
            this.ColLocalOgs.ValMember = "";
            this.ColLocalOgs.Width = 125;
            // 
            // colAmt
            // 
            this.colAmt.DataPropertyName = "Amt";
            this.colAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N2";
            dataGridViewCellStyle24.NullValue = "0";
            this.colAmt.DefaultCellStyle = dataGridViewCellStyle24;
            this.colAmt.HeaderText = "Amount";
            this.colAmt.MaxInputLength = 6;
            this.colAmt.MinimumWidth = 6;
            this.colAmt.Name = "colAmt";
            this.colAmt.ReadOnly = true;
            this.colAmt.SumThisColumn = true;
            this.colAmt.TabStop = false;
            this.colAmt.Width = 70;
            // 
            // ColDiscPer
            // 
            this.ColDiscPer.DataPropertyName = "DiscPer";
            this.ColDiscPer.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N2";
            dataGridViewCellStyle25.NullValue = "0";
            this.ColDiscPer.DefaultCellStyle = dataGridViewCellStyle25;
            this.ColDiscPer.HeaderText = "Disc %";
            this.ColDiscPer.MaxInputLength = 5;
            this.ColDiscPer.MinimumWidth = 6;
            this.ColDiscPer.Name = "ColDiscPer";
            this.ColDiscPer.SumThisColumn = false;
            this.ColDiscPer.TabStop = true;
            this.ColDiscPer.Width = 60;
            // 
            // ColDiscAmt
            // 
            this.ColDiscAmt.DataPropertyName = "DiscAmt";
            this.ColDiscAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N2";
            dataGridViewCellStyle26.NullValue = "0";
            this.ColDiscAmt.DefaultCellStyle = dataGridViewCellStyle26;
            this.ColDiscAmt.HeaderText = "Disc. Amt";
            this.ColDiscAmt.MaxInputLength = 8;
            this.ColDiscAmt.MinimumWidth = 6;
            this.ColDiscAmt.Name = "ColDiscAmt";
            this.ColDiscAmt.SumThisColumn = false;
            this.ColDiscAmt.TabStop = true;
            this.ColDiscAmt.Width = 70;
            // 
            // ColDisc1Per
            // 
            this.ColDisc1Per.DataPropertyName = "Disc1Per";
            this.ColDisc1Per.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.ColDisc1Per.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColDisc1Per.HeaderText = "Disc1Per";
            this.ColDisc1Per.MaxInputLength = 5;
            this.ColDisc1Per.MinimumWidth = 6;
            this.ColDisc1Per.Name = "ColDisc1Per";
            this.ColDisc1Per.SumThisColumn = false;
            this.ColDisc1Per.TabStop = true;
            this.ColDisc1Per.Width = 70;
            // 
            // ColDisc1Amt
            // 
            this.ColDisc1Amt.DataPropertyName = "Disc1Amt";
            this.ColDisc1Amt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.ColDisc1Amt.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColDisc1Amt.HeaderText = "Disc1Amt";
            this.ColDisc1Amt.MaxInputLength = 8;
            this.ColDisc1Amt.MinimumWidth = 6;
            this.ColDisc1Amt.Name = "ColDisc1Amt";
            this.ColDisc1Amt.SumThisColumn = false;
            this.ColDisc1Amt.TabStop = true;
            this.ColDisc1Amt.Width = 70;
            // 
            // ColVatPer
            // 
            this.ColVatPer.DataPropertyName = "VatPer";
            this.ColVatPer.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = "0";
            this.ColVatPer.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColVatPer.HeaderText = "Vat %";
            this.ColVatPer.MaxInputLength = 5;
            this.ColVatPer.MinimumWidth = 6;
            this.ColVatPer.Name = "ColVatPer";
            this.ColVatPer.SumThisColumn = false;
            this.ColVatPer.TabStop = true;
            this.ColVatPer.Width = 60;
            // 
            // ColVatAmt
            // 
            this.ColVatAmt.DataPropertyName = "VatAmt";
            this.ColVatAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = "0";
            this.ColVatAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColVatAmt.HeaderText = "Vat Amt";
            this.ColVatAmt.MaxInputLength = 8;
            this.ColVatAmt.MinimumWidth = 6;
            this.ColVatAmt.Name = "ColVatAmt";
            this.ColVatAmt.SumThisColumn = false;
            this.ColVatAmt.TabStop = true;
            this.ColVatAmt.Width = 70;
            // 
            // ColCessPer
            // 
            this.ColCessPer.DataPropertyName = "CessPer";
            this.ColCessPer.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.ColCessPer.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColCessPer.HeaderText = "A.Vat %";
            this.ColCessPer.MaxInputLength = 5;
            this.ColCessPer.MinimumWidth = 6;
            this.ColCessPer.Name = "ColCessPer";
            this.ColCessPer.SumThisColumn = false;
            this.ColCessPer.TabStop = true;
            this.ColCessPer.Width = 60;
            // 
            // ColCessAmt
            // 
            this.ColCessAmt.DataPropertyName = "CessAmt";
            this.ColCessAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.ColCessAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColCessAmt.HeaderText = "A.Vat Amt";
            this.ColCessAmt.MaxInputLength = 8;
            this.ColCessAmt.MinimumWidth = 6;
            this.ColCessAmt.Name = "ColCessAmt";
            this.ColCessAmt.SumThisColumn = false;
            this.ColCessAmt.TabStop = true;
            this.ColCessAmt.Width = 70;
            // 
            // ColSGstPer
            // 
            this.ColSGstPer.DataPropertyName = "SGstPer";
            this.ColSGstPer.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.ColSGstPer.DefaultCellStyle = dataGridViewCellStyle12;
            this.ColSGstPer.HeaderText = "SGst%";
            this.ColSGstPer.MinimumWidth = 6;
            this.ColSGstPer.Name = "ColSGstPer";
            this.ColSGstPer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSGstPer.SumThisColumn = false;
            this.ColSGstPer.TabStop = true;
            this.ColSGstPer.Width = 70;
            // 
            // ColSGstAmt
            // 
            this.ColSGstAmt.DataPropertyName = "SGstAmt";
            this.ColSGstAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N2";
            this.ColSGstAmt.DefaultCellStyle = dataGridViewCellStyle27;
            this.ColSGstAmt.HeaderText = "SGst";
            this.ColSGstAmt.MinimumWidth = 6;
            this.ColSGstAmt.Name = "ColSGstAmt";
            this.ColSGstAmt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSGstAmt.SumThisColumn = false;
            this.ColSGstAmt.TabStop = true;
            this.ColSGstAmt.Width = 70;
            // 
            // ColCGstPer
            // 
            this.ColCGstPer.DataPropertyName = "CGstPer";
            this.ColCGstPer.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N2";
            this.ColCGstPer.DefaultCellStyle = dataGridViewCellStyle28;
            this.ColCGstPer.HeaderText = "CGst %";
            this.ColCGstPer.MinimumWidth = 6;
            this.ColCGstPer.Name = "ColCGstPer";
            this.ColCGstPer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCGstPer.SumThisColumn = false;
            this.ColCGstPer.TabStop = true;
            this.ColCGstPer.Width = 70;
            // 
            // ColCGstAmt
            // 
            this.ColCGstAmt.DataPropertyName = "CGstAmt";
            this.ColCGstAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Format = "N2";
            this.ColCGstAmt.DefaultCellStyle = dataGridViewCellStyle29;
            this.ColCGstAmt.HeaderText = "CGst";
            this.ColCGstAmt.MinimumWidth = 6;
            this.ColCGstAmt.Name = "ColCGstAmt";
            this.ColCGstAmt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCGstAmt.SumThisColumn = false;
            this.ColCGstAmt.TabStop = true;
            this.ColCGstAmt.Width = 70;
            // 
            // ColIGstPer
            // 
            this.ColIGstPer.DataPropertyName = "IGstPer";
            this.ColIGstPer.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N2";
            this.ColIGstPer.DefaultCellStyle = dataGridViewCellStyle30;
            this.ColIGstPer.HeaderText = "IGst%";
            this.ColIGstPer.MinimumWidth = 6;
            this.ColIGstPer.Name = "ColIGstPer";
            this.ColIGstPer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColIGstPer.SumThisColumn = false;
            this.ColIGstPer.TabStop = true;
            this.ColIGstPer.Width = 70;
            // 
            // ColIGstAmt
            // 
            this.ColIGstAmt.DataPropertyName = "IGstAmt";
            this.ColIGstAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N2";
            this.ColIGstAmt.DefaultCellStyle = dataGridViewCellStyle31;
            this.ColIGstAmt.HeaderText = "IGst";
            this.ColIGstAmt.MinimumWidth = 6;
            this.ColIGstAmt.Name = "ColIGstAmt";
            this.ColIGstAmt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColIGstAmt.SumThisColumn = false;
            this.ColIGstAmt.TabStop = true;
            this.ColIGstAmt.Width = 70;
            // 
            // ColGAmt
            // 
            this.ColGAmt.DataPropertyName = "gAmt";
            this.ColGAmt.DataType = Liabrary.enumDataType.INT;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N2";
            dataGridViewCellStyle32.NullValue = "0";
            this.ColGAmt.DefaultCellStyle = dataGridViewCellStyle32;
            this.ColGAmt.HeaderText = "Grs. Amt";
            this.ColGAmt.MaxInputLength = 8;
            this.ColGAmt.MinimumWidth = 6;
            this.ColGAmt.Name = "ColGAmt";
            this.ColGAmt.ReadOnly = true;
            this.ColGAmt.SumThisColumn = false;
            this.ColGAmt.TabStop = true;
            this.ColGAmt.Width = 70;
            // 
            // ColRemarks
            // 
            this.ColRemarks.DataPropertyName = "Remarks";
            this.ColRemarks.DataType = Liabrary.enumDataType.VARCHAR;
            this.ColRemarks.HeaderText = "Remarks";
            this.ColRemarks.MaxInputLength = 50;
            this.ColRemarks.MinimumWidth = 6;
            this.ColRemarks.Name = "ColRemarks";
            this.ColRemarks.SumThisColumn = false;
            this.ColRemarks.TabStop = true;
            this.ColRemarks.Width = 125;
            // 
            // frmLrSaleMst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1161, 670);
            this.Controls.Add(this.cboHasteId);
            this.Controls.Add(this.zalverioLabel4);
            this.Controls.Add(this.zalverioLabel40);
            this.Controls.Add(this.TextCurBal);
            this.Controls.Add(this.txtInvChr);
            this.Controls.Add(this.zalverioLabel26);
            this.Controls.Add(this.txtOrdDt);
            this.Controls.Add(this.txtOrdNo);
            this.Controls.Add(this.zalverioLabel35);
            this.Controls.Add(this.txtTAmt);
            this.Controls.Add(this.zalverioLabel14);
            this.Controls.Add(this.cboFromOrdChl);
            this.Controls.Add(this.zalverioLabel27);
            this.Controls.Add(this.txtTDisc1Amt);
            this.Controls.Add(this.zalverioLabel6);
            this.Controls.Add(this.txtDueDays);
            this.Controls.Add(this.zalverioLabel10);
            this.Controls.Add(this.txtTDiscAmt);
            this.Controls.Add(this.zalverioLabel23);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.zalverioLabel21);
            this.Controls.Add(this.zalverioLabel20);
            this.Controls.Add(this.txtDueDate);
            this.Controls.Add(this.TextAddress);
            this.Controls.Add(this.zalverioLabel12);
            this.Controls.Add(this.txtNetAmt);
            this.Controls.Add(this.zalverioLabel16);
            this.Controls.Add(this.txtTGAmt);
            this.Controls.Add(this.zalverioLabel13);
            this.Controls.Add(this.cboBookId);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.zalverioLabel9);
            this.Controls.Add(this.zalverioLabel7);
            this.Controls.Add(this.txtInvDt);
            this.Controls.Add(this.txtInvNo);
            this.Controls.Add(this.zalverioLabel8);
            this.Controls.Add(this.grdPurc);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.zalverioLabel3);
            this.Controls.Add(this.cboAccId);
            this.Controls.Add(this.zalverioLabel2);
            this.Controls.Add(this.zalverioLabel1);
            this.EntityName = "SaleMst";
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MinimumSize = new System.Drawing.Size(881, 204);
            this.msgInsertNotify = false;
            this.Name = "frmLrSaleMst";
            this.Text = "LR Invoice Module";
            this.ViewBoxWidth = 400;
            this.InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_InsertBefore_Click);
            this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_InsertAfter_Click);
            this.EditBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_EditBefore_Click);
            this.EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_EditAfter_Click);
            this.DeleteBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_DeleteBefore_Click);
            this.DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_DeleteAfter_Click);
            this.SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_SaveBefore_Click);
            this.SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_SaveAfter_Click);
            this.Print_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_Print_Click);
            this.View_Click += new Liabrary.frmNavigation.eventDelegate(this.frmLrSaleMst_View_Click);
            this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmLrSaleMst_OnLoadNav);
            this.Load += new System.EventHandler(this.frmLrSaleMst_Load);
            this.Shown += new System.EventHandler(this.frmLrSaleMst_Shown);
            this.Controls.SetChildIndex(this.zalverioLabel1, 0);
            this.Controls.SetChildIndex(this.zalverioLabel2, 0);
            this.Controls.SetChildIndex(this.cboAccId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel3, 0);
            this.Controls.SetChildIndex(this.txtRemarks, 0);
            this.Controls.SetChildIndex(this.grdPurc, 0);
            this.Controls.SetChildIndex(this.zalverioLabel8, 0);
            this.Controls.SetChildIndex(this.txtInvNo, 0);
            this.Controls.SetChildIndex(this.txtInvDt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel7, 0);
            this.Controls.SetChildIndex(this.zalverioLabel9, 0);
            this.Controls.SetChildIndex(this.cboMode, 0);
            this.Controls.SetChildIndex(this.cboBookId, 0);
            this.Controls.SetChildIndex(this.zalverioLabel13, 0);
            this.Controls.SetChildIndex(this.txtTGAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel16, 0);
            this.Controls.SetChildIndex(this.txtNetAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel12, 0);
            this.Controls.SetChildIndex(this.TextAddress, 0);
            this.Controls.SetChildIndex(this.txtDueDate, 0);
            this.Controls.SetChildIndex(this.zalverioLabel20, 0);
            this.Controls.SetChildIndex(this.zalverioLabel21, 0);
            this.Controls.SetChildIndex(this.cboStatus, 0);
            this.Controls.SetChildIndex(this.zalverioLabel23, 0);
            this.Controls.SetChildIndex(this.txtTDiscAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel10, 0);
            this.Controls.SetChildIndex(this.txtDueDays, 0);
            this.Controls.SetChildIndex(this.zalverioLabel6, 0);
            this.Controls.SetChildIndex(this.txtTDisc1Amt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel27, 0);
            this.Controls.SetChildIndex(this.cboFromOrdChl, 0);
            this.Controls.SetChildIndex(this.zalverioLabel14, 0);
            this.Controls.SetChildIndex(this.txtTAmt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel35, 0);
            this.Controls.SetChildIndex(this.txtOrdNo, 0);
            this.Controls.SetChildIndex(this.txtOrdDt, 0);
            this.Controls.SetChildIndex(this.zalverioLabel26, 0);
            this.Controls.SetChildIndex(this.txtInvChr, 0);
            this.Controls.SetChildIndex(this.TextCurBal, 0);
            this.Controls.SetChildIndex(this.zalverioLabel40, 0);
            this.Controls.SetChildIndex(this.zalverioLabel4, 0);
            this.Controls.SetChildIndex(this.cboHasteId, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPurc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
