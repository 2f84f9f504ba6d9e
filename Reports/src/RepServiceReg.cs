/*
 * Builds a service register report from filter choices on a form and shows it in an inherited
 * grid. On load, each multi-select filter combo is filled from the current database, and the
 * period defaults to the financial year. On Show, every checked row becomes a SQL condition
 * appended to one SELECT over SaleMst, which left-joins adjustments, grouped bank totals and
 * master names. That SELECT is repeated once per chosen company database, and the copies are
 * merged with Union All. RepOptionsLoad must run before btnShow_Click, because the Show handler
 * casts cboCompId.DataSource to a DataTable and reads its rows.
 */
using Liabrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Reports
{
	/// <summary>
	/// A report form built on RepOptions. It supplies the grid, the buttons and the
	/// SumRowFieldNames, TitleRows and layout helpers that btnShow_Click fills in.
	/// </summary>
	public class RepServiceReg : RepOptions
	{
		/// <summary>
		/// Period bounds parsed from the two date boxes. They are set on load and parsed again on
		/// every Show, then used in the date filters, the Days column and the headings.
		/// </summary>
		DateTime FDate;
		DateTime TDate;
		/// <summary>
		/// Owns the controls created in InitializeComponent, so Dispose can release them together.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Status choice. Close keeps rows whose AdjBillMst.Status is 'C', Pending keeps all other
		/// rows, and All, the default set on load, adds no status filter.
		/// </summary>
		private ZalverioRadioButton rboPending;
		private ZalverioRadioButton rboClose;
		private ZalverioRadioButton rboAll;
		/// <summary>
		/// When checked, rows coded 'OPEN' are kept whatever their date, and the date-column choice
		/// is ignored.
		/// </summary>
		private ZalverioCheckBox chkOpening;
		/// <summary>
		/// Multi-select filters. Each is bound to a table whose ColChk column marks the rows the
		/// user picked.
		/// </summary>
		private ZalverioMultiCombo cboAreaId;
		private ZalverioMultiCombo cboCityId;
		private ZalverioMultiCombo cboItemId;
		private ZalverioMultiCombo cboAccId;
		private ZalverioMultiCombo cboBookId;
		private ZalverioMultiCombo cboAcGrpId;
		private ZalverioLabel zalverioLabel15;
		private ZalverioLabel zalverioLabel16;
		private ZalverioLabel zalverioLabel9;
		private ZalverioLabel zalverioLabel4;
		private ZalverioLabel zalverioLabel6;
		private ZalverioLabel zalverioLabel1;
		/// <summary>
		/// Both date boxes use the 00/00/0000 mask, and their text is turned into a DateTime with
		/// ToDateTime.
		/// </summary>
		private ZalverioMaskTextBox txtFDate;
		private ZalverioLabel zalverioLabel3;
		private ZalverioMaskTextBox txtTDate;
		private ZalverioLabel zalverioLabel2;
		private ZalverioMultiCombo cboItemGrpId;
		private ZalverioLabel zalverioLabel7;
		private ZalverioMultiCombo cboVehicleId;
		private ZalverioLabel zalverioLabel8;
		private ZalverioMultiCombo cboAgentId;
		private ZalverioLabel zalverioLabel10;
		/// <summary>
		/// Choose which SaleMst date the period applies to: IssDt, RecDt, SIssDt or SRecDt. When
		/// none is selected, InvDt is used.
		/// </summary>
		private ZalverioRadioButton chkServiceRecDt;
		private ZalverioRadioButton chkServiceIssDt;
		private ZalverioRadioButton chkRecDt;
		private ZalverioRadioButton chkIssueDt;
		/// <summary>
		/// Company filter, listing only companies whose FromDate year equals the year of the
		/// current financial-year start.
		/// </summary>
		private ZalverioMultiCombo cboCompId;
		private ZalverioLabel zalverioLabel11;
		/// <summary>
		/// When checked, a picked company pulls in every CompMst row with the same name, one
		/// database per row, instead of only its own CompId.
		/// </summary>
		private ZalverioCheckBox chkMultiYear;
		/// <summary>
		/// Hold the selection text from GetIds, which is spliced into an In (...) list. An empty
		/// string means that filter adds nothing.
		/// </summary>
		string BookIds = "";
		string AccIds = "";
		string AcGrpIds = "";
		string AreaIds = "";
		string CityIds = "";
		string ItemIds = "";
		string ItemGrpIds = "";
		string VehicleIds = "";
		string AgentIds = "";

		public RepServiceReg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Load handler. FillComboFromXml(false) runs first, and then RepOptionsLoad binds every
		/// combo and sets the default dates.
		/// </summary>
		private void RepServiceReg_Load(object sender, EventArgs e)
		{
			FillComboFromXml(false);
			RepOptionsLoad();
		}

		/// <summary>
		/// Fills each filter combo and sets the default period. Every query returns a constant 0 as
		/// ColChk, so all rows start unchecked. SelectedIndex is set to -1 so no row is
		/// preselected.
		/// </summary>
		private void RepOptionsLoad()
		{
			rboAll.Checked = true;

			//Book
			DataTable dtBook = new DataTable();
			// The Book list leaves out accounts whose AccType is in the excluded list. Account and
			// Agent, by contrast, list every account.
			string Squery="select 0 as ColChk,isnull(AccMst.AccName,'') BookName,"+
			"isnull(AccMst.AccId,0) BookId "+
			"from "+GlobalVars.gCurDatabase +".dbo.AccMst "+
			" where AccMst.AccType Not In ('SALES','PURCHASE','AGENT','TRANSPORT','WEAVER','MILL','JOBBER','CASH') order by isnull(AccMst.AccName,'')";
			BaseClass.FillTable(dtBook, Squery);
			cboBookId.DisplayMember="BookName";
			cboBookId.ValueMember="BookId";
			cboBookId.DataSource=dtBook;
			cboBookId.SelectedIndex=-1;

			//Account
			DataTable dtAcc = new DataTable();
			// The Address column joins block, landmark, street, area and city with spaces. isnull
			// turns missing parts into empty strings, so a missing part never blanks the whole
			// address.
			Squery="select 0 as ColChk,isnull(AccMst.AccName,'') AccName,isnull(AccMst.BlockNo,'') + ' ' + isnull(AccMst.LandMark,'') + ' ' + isnull(AccMst.Street,'')  + ' ' + isnull( AreaMst.AreaName,'') + ' ' + isnull(CityMst.CityName,'') as Address,"+
			"isnull(AccMst.AccId,0) AccId "+
			"from "+GlobalVars.gCurDatabase +".dbo.AccMst "+
			"left join "+GlobalVars.gCurDatabase +".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId "+
			"left join "+GlobalVars.gCurDatabase +".dbo.CityMst on CityMst.CityId = AccMst.CityId "+
			" order by isnull(AccMst.AccName,'')";
			BaseClass.FillTable(dtAcc, Squery);
			cboAccId.DisplayMember="AccName";
			cboAccId.ValueMember="AccId";
			cboAccId.DataSource=dtAcc;
			cboAccId.SelectedIndex=-1;

			//AccGrp
			DataTable dtAcGrp = new DataTable();
			Squery="Select 0 as ColChk,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AcGrpMst.AcGrpId,0) AcGrpId "+
			"From "+GlobalVars.gCurDatabase +".dbo.AcGrpMst order by isnull(AcGrpMst.AcGrpName,'')";
			BaseClass.FillTable(dtAcGrp, Squery);
			cboAcGrpId.DisplayMember="AcGrpName";
			cboAcGrpId.ValueMember="AcGrpId";
			cboAcGrpId.DataSource=dtAcGrp;
			cboAcGrpId.SelectedIndex=-1;

			//Area
			DataTable dtArea = new DataTable();
			Squery="select 0 as ColChk,isnull(AreaMst.AreaName,'') AreaName,isnull(AreaMst.AreaId,0) AreaId "+
			"from "+GlobalVars.gCurDatabase +".dbo.AreaMst " +
			"order by isnull(AreaMst.AreaName,'')";
			BaseClass.FillTable(dtArea, Squery);
			cboAreaId.DisplayMember="AreaName";
			cboAreaId.ValueMember="AreaId";
			cboAreaId.DataSource=dtArea;
			cboAreaId.SelectedIndex=-1;

			//Agent
			DataTable dtAgent = new DataTable();
			Squery="Select 0 as ColChk,isnull(AccMst.AccName,'') AgentName,isnull(AccMst.AccId,0) AgentId "+
			"From "+GlobalVars.gCurDatabase +".dbo.AccMst order by isnull(AccMst.AccName,'')";
			BaseClass.FillTable(dtAgent, Squery);
			cboAgentId.DisplayMember="AgentName";
			cboAgentId.ValueMember="AgentId";
			cboAgentId.DataSource=dtAgent;
			cboAgentId.SelectedIndex=-1;

			//City
			DataTable dtCity = new DataTable();
			Squery="select 0 as ColChk,isnull(CityMst.CityName,'') CityName,isnull(CityMst.CityId,0) CityId "+
			"from "+GlobalVars.gCurDatabase +".dbo.CityMst " +
			"order by isnull(CityMst.CityName,'')";
			BaseClass.FillTable(dtCity, Squery);
			cboCityId.DisplayMember="CityName";
			cboCityId.ValueMember="CityId";
			cboCityId.DataSource=dtCity;
			cboCityId.SelectedIndex=-1;

			//Item
			DataTable dtItem = new DataTable();
			Squery="select 0 as ColChk,isnull(ItemMst.ItemName,'') ItemName, isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemId,0) ItemId "+
			"from "+GlobalVars.gCurDatabase +".dbo.ItemMst  order by isnull(ItemMst.ItemName,'')";
			BaseClass.FillTable(dtItem, Squery);
			cboItemId.DisplayMember="ItemName";
			cboItemId.ValueMember="ItemId";
			cboItemId.DataSource=dtItem;
			cboItemId.SelectedIndex=-1;

			//ItemGroup
			DataTable dtItemGrp = new DataTable();
			Squery="select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId "+
			"from "+GlobalVars.gCurDatabase +".dbo.ItemGrpMst  order by isnull(ItemGrpMst.ItemGrpName,'')";
			BaseClass.FillTable(dtItemGrp, Squery);
			cboItemGrpId.DisplayMember="ItemGrpName";
			cboItemGrpId.ValueMember="ItemGrpId";
			cboItemGrpId.DataSource=dtItemGrp;
			cboItemGrpId.SelectedIndex=-1;

			//Vehicle
			DataTable dtVehicle = new DataTable();
			Squery="select 0 as ColChk,isnull(VehicleMst.VehicleName,'') VehicleName,isnull(VehicleMst.VehicleId,0) VehicleId "+
			"from "+GlobalVars.gCurDatabase +".dbo.VehicleMst  order by isnull(VehicleMst.VehicleName,'')";
			BaseClass.FillTable(dtVehicle, Squery);
			cboVehicleId.DisplayMember="VehicleName";
			cboVehicleId.ValueMember="VehicleId";
			cboVehicleId.DataSource=dtVehicle;
			cboVehicleId.SelectedIndex=-1;

			//Company
			DataTable dtComp = new DataTable();
			// Reads CompMst from the common database (gComDatabase), not from the current one. The
			// filter on year(FromDate) limits the list to companies whose year starts in the
			// current financial year's start year.
			Squery="Select 0 as ColChk,isnull(CompMst.CompName,'') CompName,isnull(CompMst.CompId,0) CompId "+
			"From "+GlobalVars.gComDatabase +".dbo.CompMst " +
			"where year(FromDate) = " + GlobalVars.FyStartDate.Year +
			" order by isnull(CompMst.CompName,'')" ;
			BaseClass.FillTable(dtComp, Squery);
			cboCompId.DisplayMember="CompName";
			cboCompId.ValueMember="CompId";
			cboCompId.DataSource=dtComp;
			cboCompId.SelectedIndex=-1;

			//From Date
			txtFDate.Text = GlobalVars.FyStartDate.ToShortDateString();
			// Parsing the text back keeps FDate in step with what the box shows. btnShow_Click
			// parses the box text again anyway.
			FDate = txtFDate.Text.ToDateTime();

			//To Date
			txtTDate.Text = (GlobalVars.FyEndDate.ToShortDateString());
			TDate = txtTDate.Text.ToDateTime();
		}

		/// <summary>
		/// Builds the register query from the current filters, runs it and binds the result. WhAcc
		/// collects the conditions for the main SELECT. WhAccOp collects a smaller set and is
		/// passed to BaseClass.GetAdLsFlds. Both start by limiting SaleMst.Entry to 'SRVC'.
		/// </summary>
		private void btnShow_Click(object sender, EventArgs e)
		{
			FDate = txtFDate.Text.ToDateTime();
			TDate = txtTDate.Text.ToDateTime();

			AccIds = "";
			string WhAcc = " where isnull(SaleMst.Entry,'') = 'SRVC'";
			string WhAccOp = " where isnull(SaleMst.Entry,'') = 'SRVC'";

			// Account and account-group filters go only into WhAcc, because they test AccMst and
			// AcGrpMst columns.
			AccIds = GetIds( cboAccId);
			if (AccIds != "")
			{
				WhAcc = WhAcc + " And AccMst.AccId In (" + AccIds + ")";
			}

			//Acc Group
			AcGrpIds = GetIds( cboAcGrpId);
			if (AcGrpIds!="")
			{
				WhAcc = WhAcc + " And AcGrpMst.AcGrpId In (" + AcGrpIds + ")";
			}

			//Book
			BookIds = "";
			BookIds = GetIds( cboBookId);
			if (BookIds != "")
			{
				// Book and Agent conditions are added to both where-strings.
				WhAcc = WhAcc + " And SaleMst.BookId In (" + BookIds + ")";
				WhAccOp = WhAccOp + " And SaleMst.BookId In (" + BookIds + ")";
			}

			//Agent
			AgentIds = "";
			AgentIds = GetIds( cboAgentId);
			if (AgentIds != "")
			{
				WhAcc = WhAcc + " And SaleMst.AgentId In (" + AgentIds + ")";
				WhAccOp = WhAccOp + " And SaleMst.AgentId In (" + AgentIds + ")";
			}

			//Area
			AreaIds = "";
			AreaIds = GetIds( cboAreaId);
			if (AreaIds != "")
			{
				WhAcc = WhAcc + " And AccMst.AreaId In (" + AreaIds + ")";
				WhAccOp = WhAccOp + " And SaleMst.AreaId In (" + AreaIds + ")";
			}

			//City
			CityIds = "";
			CityIds = GetIds( cboCityId);
			if (CityIds != "")
			{
				WhAcc = WhAcc + " And AccMst.CityId In (" + CityIds + ")";
			}

			//Item
			ItemIds  = "";
			ItemIds = GetIds( cboItemId);
			if (ItemIds != "")
			{
				WhAcc = WhAcc + " And SaleMst.ItemId In (" + ItemIds + ")";
			}

			//Vehicle
			VehicleIds  = "";
			VehicleIds = GetIds( cboVehicleId);
			if (VehicleIds != "")
			{
				WhAcc = WhAcc + " And SaleMst.VehicleId In (" + VehicleIds + ")";
			}

			//ItemGroup
			ItemGrpIds = "";
			ItemGrpIds = GetIds( cboItemGrpId);
			if (ItemGrpIds != "")
			{
				WhAcc = WhAcc + " And SaleMst.ItemGrpId In (" + ItemGrpIds + ")";
			}


			//With Date
			if (FDate.Year > 1911 && TDate.Year > 1911)
			{
				if (chkOpening.Checked)
				{
					// The OR clause is wrapped in parentheses so it does not bind with the
					// conditions already ANDed before it.
					WhAcc = WhAcc + " And ( isnull(SaleMst.Code,'') = 'OPEN' or  convert(date,SaleMst.InvDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D") + ")";
					WhAccOp = WhAccOp + " And ( isnull(SaleMst.Code,'') = 'OPEN' or  convert(date,SaleMst.InvDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D") + ")";
					}
				else
				{
					if (chkIssueDt.Checked)
					{
						WhAcc = WhAcc + " And convert(date,SaleMst.IssDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D");
					}
					else if (chkRecDt.Checked)
					{
						WhAcc = WhAcc + " And convert(date,SaleMst.RecDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D");
					}
					else if (chkServiceIssDt.Checked)
					{
						WhAcc = WhAcc + " And convert(date,SaleMst.SIssDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D");
					}
					else if (chkServiceRecDt.Checked)
					{
						WhAcc = WhAcc + " And convert(date,SaleMst.SRecDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D");
					}
					else
					{
						WhAcc = WhAcc + " And convert(date,SaleMst.InvDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D");
					}

					// WhAccOp always filters on InvDt, whichever date column WhAcc uses.
					WhAccOp = WhAccOp + " And convert(date,SaleMst.InvDt,106) between " + BaseClass.v2c(FDate.ToString(), "D") + " And " + BaseClass.v2c(TDate.ToString(), "D");
				}
			}

			//Account Status
			if (rboClose.Checked)
			{
				WhAcc += " And isnull(AdjBillMst.Status,'') = 'C'";
			}

			if (rboPending.Checked)
			{
				WhAcc += " And isnull(AdjBillMst.Status,'') <> 'C'";
			}

			// Each entry holds a database name, a FromDate text and a company symbol. The loop
			// below reads only the database name.
			List<string[]> LstYear = new List<string[]>();
			bool ok = false;
			foreach (DataRow dr1 in ((DataTable)cboCompId.DataSource).Rows)
			{
				if (dr1["ColChk"].ToInt32() == 1)
				{
					ok = true;
					string CompName = dr1["CompName"].ToString().Trim();
					string Str = "";
					// Without multi-year, the CompId condition narrows the name match to the
					// picked row, which gives one database. With multi-year, every row sharing
					// that name adds its own database.
					if (!chkMultiYear.Checked)
					{
						Str = " And CompMst.CompId = " + dr1["CompId"].ToInt32().ToString();
					}

					using (DataTable dt = new DataTable())
					{
						string SqlStr = "Select isnull(DbName,'') DbName,FromDate,isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase +
									".dbo.CompMst Where isnull(CompMst.CompName,'') = " + BaseClass.v2c(CompName,"C") + Str;
						BaseClass.FillTable(dt, SqlStr);
						foreach (DataRow dr in dt.Rows)
						{
							string[] Arr = { dr["DbName"].ToString().Trim(), dr["FromDate"].ToString(), dr["CompSymbol"].ToString().Trim() };
							LstYear.Add(Arr);
						}
					}
				}
			}
			// Multi-year with no company ticked stops the report here, before any query runs.
			if (chkMultiYear.Checked && !ok)
			{
				MessageBox.Show("Please select company for multi year", "Sample Firm");
				return;
			}

			// When no company is picked, the report reads only the current database, using the
			// current financial-year start and company code.
			if (LstYear.Count == 0)
			{
				string[] Arr = {  GlobalVars.gCurDatabase, GlobalVars.FyStartDate.ToString(), GlobalVars.gcCompCode };
				LstYear.Add(Arr);
			}

			//for bank related
			List<string[]> Settleflds = BaseClass.GetAdLsFldsBank("");
			string fld = "";
			string fld2 = "";
			string fld3 = "";
			foreach (string[] S in Settleflds)
			{
				fld3 = fld3 + " Round( isnull(sum(BankDet." + S[0] + "),0),0) as [" + S[1].ToString().Trim() + "],";
				fld = fld + "isnull(BankDet." + S[1] + ",0) as [" + S[1].ToString().Trim() + "],";
				fld2 = fld2 + "isnull(BankDet." + S[1] + ",0),";
			}

			// For each field, S[0] is the SaleMst source column and S[1] its display name. The
			// first eight characters of S[0] plus "Perc" name the percentage column, so S[0] must
			// be at least eight characters long or Substring throws.
			List<string[]> Lst = BaseClass.GetAdLsFlds("SaleMst", WhAccOp);
			string fldP = "";string fld4 = "";string fldPn = "";string fld2P = "";
			foreach (string[] S in Lst)
			{
				string SourceFldP = S[0].Substring(0,8) + "Perc";
				string FldP = S[1] + "Perc";
				fldP = fldP + " Round( isnull(SaleMst." + S[0] + ",0),2) as [" + S[1].ToString().Trim() + "],";
				fldPn = fldPn + " Round( isnull(SaleMst." + SourceFldP + ",0),2) as [" + FldP.ToString().Trim() + "],";
				fld4 = fld4 + "isnull(SaleMst." + S[0] + ",0),";
				fld2P = fld2P + "isnull(SaleMst." + SourceFldP + ",0),";
			}

			bool First = true;
			string Squery = "";
			// The outer select fixes the column list. Every per-database SELECT must produce these
			// columns with the same names and in the same order for Union All to work.
			Squery =" Select A.InvNo,A.InvDt,"+
								"A.BookName,A.AccName,A.AgentName,A.ItemName,A.ItemGrpName,A.IssDt," +
								"A.RecDt,A.SItemName,A.SItemGrpName,A.SIssDt,A.SRecDt,A.ProdSr,A.Supplier,A.Vehicle,A.NetAmt,A.TotAdd,A.TotLess,A.ReturnAmt,A.RecAmt,A.BalAmt,A.Status,A.AcEfct,A.Mode,A.Remarks," +
								"A.AcStatus,A.DtStatus,A.Code,A.Entry,A.FormName,A.RecordId,A.Days,A.DiffDays,A.MonthName " +
								" From (";

			//Query For Each Database ie Year wise.........
			foreach (string[] ls in LstYear)
			{
				string Db = ls[0].ToString().Trim();
				string CompName = ls[2].ToString().Trim();

				// Union All is placed before every SELECT except the first. Rows are not
				// de-duplicated across databases.
				if (First == false)
				{
					Squery = Squery + " Union All ";
				}
				First = false;

				// query starts.....
				Squery = Squery + "Select  isnull(SaleMst.InvNo,0) InvNo,convert(varchar(10),SaleMst.InvDt,3) InvDt,"+
				"isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AgentMst.AccName,'') AgentName,"+
				"isnull(ItemMst.ItemName,'') ItemName,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,"+
				"convert(varchar(10),SaleMst.IssDt,3) IssDt,convert(varchar(10),SaleMst.RecDt,3) RecDt,"+
				"isnull(SItemMst.ItemName,'') SItemName,isnull(SItemGrpMst.ItemGrpName,'') SItemGrpName,"+
				"convert(varchar(10),SaleMst.SIssDt,3) SIssDt,convert(varchar(10),SaleMst.SRecDt,3) SRecDt,"+
				"isnull(LotMst.LotNo,'') ProdSr,isnull(DAccMst.AccName,'') Supplier,"+
				"isnull(VehicleMst.VehicleNumber,'') Vehicle, "+

				"isnull(SaleMst.NetAmt,0) NetAmt,"+
				"Round( isnull(AdjBillMst.PrevTotAdd,0) + isnull(AdjBillMst.TotAdd,0),2) as TotAdd,"+
				"Round( isnull(AdjBillMst.PrevTotLess,0) + isnull(AdjBillMst.AcEfctTotLess,0) + isnull(AdjBillMst.TotLess,0),2) as TotLess,"+
				"Round( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0),2) as ReturnAmt,"+
				"Round( isnull(AdjBillMst.PrevRecAmt,0) + isnull(AdjBillMst.RecAmt,0),0) as RecAmt,"+
				"isnull(SaleMst.NetAmt,0) "+
				" - Round( isnull(AdjBillMst.PrevRecAmt,0) + isnull(AdjBillMst.RecAmt,0),0) "+
				" - Round( isnull(AdjBillMst.PrevTotLess,0) + isnull(AdjBillMst.AcEfctTotLess,0) + isnull(AdjBillMst.TotLess,0),2) "+
				" - Round( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0),2) "+
				" + Round( isnull(AdjBillMst.PrevTotAdd,0) + isnull(AdjBillMst.TotAdd,0),2) as BalAmt,"+
				"isnull(AdjBillMst.Status,'') Status,"+
				"isnull(SaleMst.AcEfct,'') AcEfct,isnull(SaleMst.Mode,'') Mode,"+
				"isnull(SaleMst.Remarks,'') Remarks,"+
				"isnull(SaleMst.AcStatus,'') AcStatus,isnull(SaleMst.DtStatus,'') DtStatus,"+
				"isnull(AdjBillMst.Code,'') Code,isnull(AdjBillMst.Entry,'') Entry,isnull(AdjBillMst.FormName,'') FormName,"+
				"isnull(AdjBillMst.RecordId,0) RecordId,"+
				"datediff(d,SaleMst.InvDt,convert(date," + BaseClass.v2c(TDate.ToString(), "D") + ") ) as Days,"+
				"Round(datediff(d,SaleMst.InvDt,convert(date," + BaseClass.v2c(TDate.ToString(), "D") + ") ) - isnull(SaleMst.DueDays,0),0) DiffDays,"+

				" convert(nvarchar,case when Month(SaleMst.InvDt) > 3 then "+
				" RIGHT(CONCAT('0',(Month(SaleMst.InvDt) - 3)),2) else " +
				" RIGHT(CONCAT('0',(Month(SaleMst.InvDt) + 9)),2) end ) " +
				" + '-' + DateName(month,SaleMst.InvDt) as MonthName "+

				"From "+Db+".dbo.SaleMst "+
				"left join "+Db+".dbo.AdjBillMst on AdjBillMst.RecordId = SaleMst.SaleId "+
				"            And AdjBillMst.Entry = SaleMst.Entry And AdjBillMst.Code = SaleMst.Code "+

				"left join ( select "+fld3+" isnull(AdjBillMst.AdjBillId,0) AdjBillId "+
				"             From "+Db+".dbo.BankDet"+
				"            left join "+Db+".dbo.AdjBillMst on AdjBillMst.AdjBillId = BankDet.AdjBillId" +
				"            group by isnull(AdjBillMst.AdjBillId,0) ) BankDet on BankDet.AdjBillId = AdjBillMst.AdjBillId "+

				"left join "+Db+".dbo.AccMst on AccMst.AccId = SaleMst.AccId "+
				"left join "+Db+".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId "+
				"left join "+Db+".dbo.CityMst on CityMst.CityId = AccMst.CityId "+
				"left join "+Db+".dbo.StateMst on StateMst.StateId = AccMst.StateId "+
				"left join "+Db+".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId "+
				"left join "+Db+".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId "+
				"left join "+Db+".dbo.CategoryMst on CategoryMst.CategoryId = AccMst.CategoryId "+
				"left join "+Db+".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId "+
				"left join "+Db+".dbo.AccMst DAccMst on DAccMst.AccId = SaleMst.DAccId "+
				"left join "+Db+".dbo.LotMst LotMst on LotMst.LotId = SaleMst.LotId "+
				"left join "+Db+".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleMst.VehicleId "+
				"left join "+Db+".dbo.ItemMst on ItemMst.ItemId = SaleMst.ItemId "+
				"left join "+Db+".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = SaleMst.ItemGrpId "+
				"left join "+Db+".dbo.ItemMst SItemMst on SItemMst.ItemId = SaleMst.SItemId "+
				"left join "+Db+".dbo.ItemGrpMst SItemGrpMst on SItemGrpMst.ItemGrpId = SaleMst.SItemGrpId"+
				WhAcc;
				// query ends.....

				First = false;
			}

			// Closes the derived table A and sorts the combined rows of all databases by invoice
			// number.
			Squery = Squery + " ) as A order by isnull(A.InvNo,0)";   // outer Union Query Ends......

			DataTable dt1 = new DataTable();

			BaseClass.FillTable(dt1, Squery);

			// When the table comes back with no columns, the method stops before any sum rows,
			// titles or binding are set.
			if (dt1.Columns.Count == 0)
			{
				return;
			}

			GetCustomFields(dt1);
			SumRowGroupColorName = "LightBlue";
			// Each entry gives a column name, the aggregate to apply and a display format. Totals
			// are added for the amount columns and for every display name in Lst.
			SumRowFieldNames.Add(new string[] { "NetAmt", "Sum", "0.00" });
			SumRowFieldNames.Add(new string[] { "TotAdd", "Sum", "0.00" });
			SumRowFieldNames.Add(new string[] { "TotLess", "Sum", "0.00" });
			SumRowFieldNames.Add(new string[] { "ReturnAmt", "Sum", "0.00" });
			SumRowFieldNames.Add(new string[] { "RecAmt", "Sum", "0.00" });
			SumRowFieldNames.Add(new string[] { "BalAmt", "Sum", "0.00" });
			foreach (string[] S in Lst)
			{
				SumRowFieldNames.Add(new string[] { S[1].ToString().Trim(), "Sum", "0.00" });
			}

			//Heading Console
			string Str2 = GlobalVars.gcCompName.ToUpper();
			string Str3 = GlobalVars.gcCompAdd1.Tostring();
			string Str4 = "Service Register For the Period " + FDate.ToShortDateString() + " To " + TDate.ToShortDateString();

			// The title rows are company name, address and period line, each with font, size,
			// colour and style.
			TitleRows.Add(new string[] { Str2, "verdana", "20", "Black", "", "Bold" });
			TitleRows.Add(new string[] { Str3, "Arial New", "15", "Black", "", "Bold" });
			TitleRows.Add(new string[] { Str4, "Arial New", "10", "DarkGreen", "", "" });

			ResetGroupBy( ref dt1, null);
			SetGridLayoutFromXMLString(true);
			// When a saved report title exists, it replaces the default period line, which is
			// TitleRows index 2, and keeps the same date range.
			if (RepTitleXML.Tostring().Trim() != "")
			{
				TitleRows[2][0] = RepTitleXML + " For the Period " + FDate.ToShortDateString() + " To " + TDate.ToShortDateString();
			}


			// SetGridLayoutFromXMLString runs with true before this binding and with false after
			// it, and the grand total row is added last, once the data is bound.
			gridControl1.SetDataBinding(dt1.DefaultView, String.Empty);

			// The AvgRate format is set only when the bound grid actually has that column.
			if (gridControl1.Columns["AvgRate"] != null)
			{
				this.gridControl1.Columns["AvgRate"].FormatSpecifier = "0.00";
			}

			SetGridLayoutFromXMLString(false);
			SetGrandTotalRow();
		}

		private void cboItemGrpId_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Disposes the component container when disposing from code, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the filter controls inside the components container, moves the inherited buttons
		/// and options, and adds the filters to splitContainer1.Panel1. It also wires the Load and
		/// btnShow_Click handlers. The combos' data is bound later by RepOptionsLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.rboPending = new ZalverioRadioButton(this.components);
			this.rboClose = new ZalverioRadioButton(this.components);
			this.rboAll = new ZalverioRadioButton(this.components);
			this.chkOpening = new ZalverioCheckBox(this.components);
			this.cboAreaId = new ZalverioMultiCombo(this.components);
			this.cboCityId = new ZalverioMultiCombo(this.components);
			this.cboItemId = new ZalverioMultiCombo(this.components);
			this.cboAccId = new ZalverioMultiCombo(this.components);
			this.cboBookId = new ZalverioMultiCombo(this.components);
			this.cboAcGrpId = new ZalverioMultiCombo(this.components);
			this.zalverioLabel15 = new ZalverioLabel(this.components);
			this.zalverioLabel16 = new ZalverioLabel(this.components);
			this.zalverioLabel9 = new ZalverioLabel(this.components);
			this.zalverioLabel4 = new ZalverioLabel(this.components);
			this.zalverioLabel6 = new ZalverioLabel(this.components);
			this.zalverioLabel1 = new ZalverioLabel(this.components);
			this.txtFDate = new ZalverioMaskTextBox(this.components);
			this.zalverioLabel3 = new ZalverioLabel(this.components);
			this.txtTDate = new ZalverioMaskTextBox(this.components);
			this.zalverioLabel2 = new ZalverioLabel(this.components);
			this.cboItemGrpId = new ZalverioMultiCombo(this.components);
			this.zalverioLabel7 = new ZalverioLabel(this.components);
			this.cboVehicleId = new ZalverioMultiCombo(this.components);
			this.zalverioLabel8 = new ZalverioLabel(this.components);
			this.cboAgentId = new ZalverioMultiCombo(this.components);
			this.zalverioLabel10 = new ZalverioLabel(this.components);
			this.chkServiceIssDt = new ZalverioRadioButton(this.components);
			this.chkRecDt = new ZalverioRadioButton(this.components);
			this.chkIssueDt = new ZalverioRadioButton(this.components);
			this.chkServiceRecDt = new ZalverioRadioButton(this.components);
			this.cboCompId = new ZalverioMultiCombo(this.components);
			this.zalverioLabel11 = new ZalverioLabel(this.components);
			this.chkMultiYear = new ZalverioCheckBox(this.components);
			((ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkSummary
			// 
			this.chkSummary.Location = new Point(933, 50);
			// 
			// chkEachPage
			// 
			this.chkEachPage.Location = new Point(933, 9);
			// 
			// ChkCompStamp
			// 
			this.ChkCompStamp.Location = new Point(933, 28);
			// 
			// btnShow
			// 
			this.btnShow.Location = new Point(1136, 15);
			this.btnShow.TabIndex = 10;
			this.btnShow.Click += new EventHandler(this.btnShow_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new Point(1253, 15);
			this.btnPreview.TabIndex = 13;
			// 
			// btnSettings
			// 
			this.btnSettings.Location = new Point(1175, 15);
			this.btnSettings.TabIndex = 11;
			// 
			// btnSaveSettings
			// 
			this.btnSaveSettings.Location = new Point(1214, 15);
			this.btnSaveSettings.TabIndex = 12;
			// 
			// zalverioLabel5
			// 
			this.zalverioLabel5.Location = new Point(1127, 68);
			this.zalverioLabel5.Margin = new Padding(4, 0, 4, 0);
			// 
			// cboStyle
			// 
			this.cboStyle.Location = new Point(1178, 61);
			this.cboStyle.Size = new Size(191, 26);
			// 
			// btnExcel
			// 
			this.btnExcel.Location = new Point(1292, 15);
			this.btnExcel.TabIndex = 14;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new Point(1331, 15);
			this.btnHelp.TabIndex = 15;
			// 
			// chkPrintAddress
			// 
			this.chkPrintAddress.Checked = true;
			this.chkPrintAddress.CheckState = CheckState.Checked;
			this.chkPrintAddress.Location = new Point(1016, 50);
			// 
			// chkPrintHeadLeft
			// 
			this.chkPrintHeadLeft.Location = new Point(1016, 28);
			// 
			// splitContainer1
			// 
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.cboCompId);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel11);
			this.splitContainer1.Panel1.Controls.Add(this.chkMultiYear);
			this.splitContainer1.Panel1.Controls.Add(this.chkServiceRecDt);
			this.splitContainer1.Panel1.Controls.Add(this.chkServiceIssDt);
			this.splitContainer1.Panel1.Controls.Add(this.chkRecDt);
			this.splitContainer1.Panel1.Controls.Add(this.chkIssueDt);
			this.splitContainer1.Panel1.Controls.Add(this.cboAgentId);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel10);
			this.splitContainer1.Panel1.Controls.Add(this.cboVehicleId);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel8);
			this.splitContainer1.Panel1.Controls.Add(this.cboItemGrpId);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel7);
			this.splitContainer1.Panel1.Controls.Add(this.cboAreaId);
			this.splitContainer1.Panel1.Controls.Add(this.cboCityId);
			this.splitContainer1.Panel1.Controls.Add(this.cboItemId);
			this.splitContainer1.Panel1.Controls.Add(this.cboAccId);
			this.splitContainer1.Panel1.Controls.Add(this.cboBookId);
			this.splitContainer1.Panel1.Controls.Add(this.cboAcGrpId);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel15);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel16);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel9);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel4);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel6);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel1);
			this.splitContainer1.Panel1.Controls.Add(this.txtFDate);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel3);
			this.splitContainer1.Panel1.Controls.Add(this.txtTDate);
			this.splitContainer1.Panel1.Controls.Add(this.zalverioLabel2);
			this.splitContainer1.Panel1.Controls.Add(this.chkOpening);
			this.splitContainer1.Panel1.Controls.Add(this.rboPending);
			this.splitContainer1.Panel1.Controls.Add(this.rboClose);
			this.splitContainer1.Panel1.Controls.Add(this.rboAll);
			this.splitContainer1.Size = new Size(1376, 650);
			this.splitContainer1.SplitterDistance = 155;
			// 
			// rboPending
			// 
			this.rboPending.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.rboPending.AutoSize = true;
			this.rboPending.Location = new Point(955, 73);
			this.rboPending.Margin = new Padding(4);
			this.rboPending.Name = "rboPending";
			this.rboPending.Size = new Size(82, 22);
			this.rboPending.TabIndex = 5;
			this.rboPending.TabStop = true;
			this.rboPending.Text = "Pending";
			this.rboPending.UseVisualStyleBackColor = true;
			// 
			// rboClose
			// 
			this.rboClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.rboClose.AutoSize = true;
			this.rboClose.Location = new Point(882, 73);
			this.rboClose.Margin = new Padding(4);
			this.rboClose.Name = "rboClose";
			this.rboClose.Size = new Size(68, 22);
			this.rboClose.TabIndex = 4;
			this.rboClose.TabStop = true;
			this.rboClose.Text = "Close";
			this.rboClose.UseVisualStyleBackColor = true;
			// 
			// rboAll
			// 
			this.rboAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.rboAll.AutoSize = true;
			this.rboAll.Location = new Point(833, 73);
			this.rboAll.Margin = new Padding(4);
			this.rboAll.Name = "rboAll";
			this.rboAll.Size = new Size(44, 22);
			this.rboAll.TabIndex = 3;
			this.rboAll.TabStop = true;
			this.rboAll.Text = "All";
			this.rboAll.UseVisualStyleBackColor = true;
			// 
			// chkOpening
			// 
			this.chkOpening.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkOpening.AutoSize = true;
			this.chkOpening.Location = new Point(681, 74);
			this.chkOpening.Margin = new Padding(4);
			this.chkOpening.Name = "chkOpening";
			this.chkOpening.Size = new Size(119, 22);
			this.chkOpening.TabIndex = 71;
			this.chkOpening.Text = "With Opening";
			this.chkOpening.UseVisualStyleBackColor = true;
			// 
			// cboAreaId
			// 
			this.cboAreaId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboAreaId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboAreaId.BackColor = Color.White;
			this.cboAreaId.ColsToDisp = 0;
			this.cboAreaId.Database = default(enumDatabase);
			this.cboAreaId.EntityName = "";
			this.cboAreaId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboAreaId.FormattingEnabled = true;
			this.cboAreaId.Location = new Point(736, 9);
			this.cboAreaId.Margin = new Padding(4);
			this.cboAreaId.Name = "cboAreaId";
			this.cboAreaId.Size = new Size(129, 26);
			this.cboAreaId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboAreaId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboAreaId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboAreaId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboAreaId.TabIndex = 7;
			// 
			// cboCityId
			// 
			this.cboCityId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboCityId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboCityId.BackColor = Color.White;
			this.cboCityId.ColsToDisp = 0;
			this.cboCityId.Database = default(enumDatabase);
			this.cboCityId.EntityName = "";
			this.cboCityId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboCityId.FormattingEnabled = true;
			this.cboCityId.Location = new Point(426, 35);
			this.cboCityId.Margin = new Padding(4);
			this.cboCityId.Name = "cboCityId";
			this.cboCityId.Size = new Size(174, 26);
			this.cboCityId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboCityId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboCityId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboCityId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboCityId.TabIndex = 6;
			// 
			// cboItemId
			// 
			this.cboItemId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboItemId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboItemId.BackColor = Color.White;
			this.cboItemId.ColsToDisp = 0;
			this.cboItemId.Database = default(enumDatabase);
			this.cboItemId.EntityName = "";
			this.cboItemId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboItemId.FormattingEnabled = true;
			this.cboItemId.Location = new Point(426, 93);
			this.cboItemId.Margin = new Padding(4);
			this.cboItemId.Name = "cboItemId";
			this.cboItemId.Size = new Size(251, 26);
			this.cboItemId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboItemId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboItemId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboItemId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboItemId.TabIndex = 9;
			// 
			// cboAccId
			// 
			this.cboAccId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboAccId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboAccId.BackColor = Color.White;
			this.cboAccId.ColsToDisp = 0;
			this.cboAccId.Database = default(enumDatabase);
			this.cboAccId.EntityName = "";
			this.cboAccId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboAccId.FormattingEnabled = true;
			this.cboAccId.Location = new Point(66, 67);
			this.cboAccId.Margin = new Padding(4);
			this.cboAccId.Name = "cboAccId";
			this.cboAccId.Size = new Size(264, 26);
			this.cboAccId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboAccId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboAccId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboAccId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboAccId.TabIndex = 3;
			// 
			// cboBookId
			// 
			this.cboBookId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboBookId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboBookId.BackColor = Color.White;
			this.cboBookId.ColsToDisp = 0;
			this.cboBookId.Database = default(enumDatabase);
			this.cboBookId.EntityName = "";
			this.cboBookId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboBookId.FormattingEnabled = true;
			this.cboBookId.Location = new Point(67, 37);
			this.cboBookId.Margin = new Padding(4);
			this.cboBookId.Name = "cboBookId";
			this.cboBookId.Size = new Size(263, 26);
			this.cboBookId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboBookId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboBookId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboBookId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboBookId.TabIndex = 2;
			// 
			// cboAcGrpId
			// 
			this.cboAcGrpId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboAcGrpId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboAcGrpId.BackColor = Color.White;
			this.cboAcGrpId.ColsToDisp = 0;
			this.cboAcGrpId.Database = default(enumDatabase);
			this.cboAcGrpId.EntityName = "";
			this.cboAcGrpId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboAcGrpId.FormattingEnabled = true;
			this.cboAcGrpId.Location = new Point(426, 6);
			this.cboAcGrpId.Margin = new Padding(4);
			this.cboAcGrpId.Name = "cboAcGrpId";
			this.cboAcGrpId.Size = new Size(251, 26);
			this.cboAcGrpId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboAcGrpId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboAcGrpId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboAcGrpId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboAcGrpId.TabIndex = 5;
			// 
			// zalverioLabel15
			// 
			this.zalverioLabel15.AutoSize = true;
			this.zalverioLabel15.BackColor = Color.Transparent;
			this.zalverioLabel15.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel15.Location = new Point(383, 41);
			this.zalverioLabel15.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel15.Name = "zalverioLabel15";
			this.zalverioLabel15.Size = new Size(35, 17);
			this.zalverioLabel15.TabIndex = 142;
			this.zalverioLabel15.Text = "City";
			// 
			// zalverioLabel16
			// 
			this.zalverioLabel16.AutoSize = true;
			this.zalverioLabel16.BackColor = Color.Transparent;
			this.zalverioLabel16.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel16.Location = new Point(688, 13);
			this.zalverioLabel16.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel16.Name = "zalverioLabel16";
			this.zalverioLabel16.Size = new Size(40, 17);
			this.zalverioLabel16.TabIndex = 141;
			this.zalverioLabel16.Text = "Area";
			// 
			// zalverioLabel9
			// 
			this.zalverioLabel9.AutoSize = true;
			this.zalverioLabel9.BackColor = Color.Transparent;
			this.zalverioLabel9.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel9.Location = new Point(15, 43);
			this.zalverioLabel9.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel9.Name = "zalverioLabel9";
			this.zalverioLabel9.Size = new Size(44, 17);
			this.zalverioLabel9.TabIndex = 138;
			this.zalverioLabel9.Text = "Book";
			// 
			// zalverioLabel4
			// 
			this.zalverioLabel4.AutoSize = true;
			this.zalverioLabel4.BackColor = Color.Transparent;
			this.zalverioLabel4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel4.Location = new Point(349, 12);
			this.zalverioLabel4.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel4.Name = "zalverioLabel4";
			this.zalverioLabel4.Size = new Size(69, 17);
			this.zalverioLabel4.TabIndex = 135;
			this.zalverioLabel4.Text = "AcGroup";
			// 
			// zalverioLabel6
			// 
			this.zalverioLabel6.AutoSize = true;
			this.zalverioLabel6.BackColor = Color.Transparent;
			this.zalverioLabel6.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel6.Location = new Point(-3, 72);
			this.zalverioLabel6.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel6.Name = "zalverioLabel6";
			this.zalverioLabel6.Size = new Size(65, 17);
			this.zalverioLabel6.TabIndex = 134;
			this.zalverioLabel6.Text = "Account";
			// 
			// zalverioLabel1
			// 
			this.zalverioLabel1.AutoSize = true;
			this.zalverioLabel1.BackColor = Color.Transparent;
			this.zalverioLabel1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel1.Location = new Point(-121, 12);
			this.zalverioLabel1.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel1.Name = "zalverioLabel1";
			this.zalverioLabel1.Size = new Size(24, 17);
			this.zalverioLabel1.TabIndex = 133;
			this.zalverioLabel1.Text = "To";
			// 
			// txtFDate
			// 
			this.txtFDate.BackColor = Color.White;
			this.txtFDate.DataType = enumDataType.Date;
			this.txtFDate.DisplayFormat = "";
			this.txtFDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtFDate.InsertKeyMode = InsertKeyMode.Overwrite;
			this.txtFDate.Location = new Point(67, 6);
			this.txtFDate.Margin = new Padding(4);
			this.txtFDate.Mask = "00/00/0000";
			this.txtFDate.Name = "txtFDate";
			this.txtFDate.Size = new Size(106, 27);
			this.txtFDate.TabIndex = 0;
			// 
			// zalverioLabel3
			// 
			this.zalverioLabel3.AutoSize = true;
			this.zalverioLabel3.BackColor = Color.Transparent;
			this.zalverioLabel3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel3.Location = new Point(378, 99);
			this.zalverioLabel3.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel3.Name = "zalverioLabel3";
			this.zalverioLabel3.Size = new Size(40, 17);
			this.zalverioLabel3.TabIndex = 132;
			this.zalverioLabel3.Text = "Item";
			// 
			// txtTDate
			// 
			this.txtTDate.BackColor = Color.White;
			this.txtTDate.CurrentDateTime = true;
			this.txtTDate.DataType = enumDataType.Date;
			this.txtTDate.DisplayFormat = "";
			this.txtTDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtTDate.InsertKeyMode = InsertKeyMode.Overwrite;
			this.txtTDate.Location = new Point(215, 7);
			this.txtTDate.Margin = new Padding(4);
			this.txtTDate.Mask = "00/00/0000";
			this.txtTDate.Name = "txtTDate";
			this.txtTDate.Size = new Size(115, 27);
			this.txtTDate.TabIndex = 1;
			// 
			// zalverioLabel2
			// 
			this.zalverioLabel2.AutoSize = true;
			this.zalverioLabel2.BackColor = Color.Transparent;
			this.zalverioLabel2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel2.Location = new Point(15, 10);
			this.zalverioLabel2.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel2.Name = "zalverioLabel2";
			this.zalverioLabel2.Size = new Size(44, 17);
			this.zalverioLabel2.TabIndex = 131;
			this.zalverioLabel2.Text = "From";
			// 
			// cboItemGrpId
			// 
			this.cboItemGrpId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboItemGrpId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboItemGrpId.BackColor = Color.White;
			this.cboItemGrpId.ColsToDisp = 0;
			this.cboItemGrpId.Database = default(enumDatabase);
			this.cboItemGrpId.EntityName = "";
			this.cboItemGrpId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboItemGrpId.FormattingEnabled = true;
			this.cboItemGrpId.Location = new Point(426, 64);
			this.cboItemGrpId.Margin = new Padding(4);
			this.cboItemGrpId.Name = "cboItemGrpId";
			this.cboItemGrpId.Size = new Size(251, 26);
			this.cboItemGrpId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboItemGrpId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboItemGrpId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboItemGrpId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboItemGrpId.TabIndex = 8;
			this.cboItemGrpId.SelectedIndexChanged += new EventHandler(this.cboItemGrpId_SelectedIndexChanged);
			// 
			// zalverioLabel7
			// 
			this.zalverioLabel7.AutoSize = true;
			this.zalverioLabel7.BackColor = Color.Transparent;
			this.zalverioLabel7.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel7.Location = new Point(330, 70);
			this.zalverioLabel7.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel7.Name = "zalverioLabel7";
			this.zalverioLabel7.Size = new Size(89, 17);
			this.zalverioLabel7.TabIndex = 144;
			this.zalverioLabel7.Text = "Item Group";
			// 
			// cboVehicleId
			// 
			this.cboVehicleId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboVehicleId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboVehicleId.BackColor = Color.White;
			this.cboVehicleId.ColsToDisp = 0;
			this.cboVehicleId.Database = default(enumDatabase);
			this.cboVehicleId.EntityName = "";
			this.cboVehicleId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboVehicleId.FormattingEnabled = true;
			this.cboVehicleId.Location = new Point(66, 97);
			this.cboVehicleId.Margin = new Padding(4);
			this.cboVehicleId.Name = "cboVehicleId";
			this.cboVehicleId.Size = new Size(264, 26);
			this.cboVehicleId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboVehicleId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboVehicleId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboVehicleId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboVehicleId.TabIndex = 4;
			// 
			// zalverioLabel8
			// 
			this.zalverioLabel8.AutoSize = true;
			this.zalverioLabel8.BackColor = Color.Transparent;
			this.zalverioLabel8.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel8.Location = new Point(3, 104);
			this.zalverioLabel8.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel8.Name = "zalverioLabel8";
			this.zalverioLabel8.Size = new Size(55, 17);
			this.zalverioLabel8.TabIndex = 146;
			this.zalverioLabel8.Text = "Vehicle";
			// 
			// cboAgentId
			// 
			this.cboAgentId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboAgentId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboAgentId.BackColor = Color.White;
			this.cboAgentId.ColsToDisp = 0;
			this.cboAgentId.Database = default(enumDatabase);
			this.cboAgentId.EntityName = "";
			this.cboAgentId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboAgentId.FormattingEnabled = true;
			this.cboAgentId.Location = new Point(736, 41);
			this.cboAgentId.Margin = new Padding(4);
			this.cboAgentId.Name = "cboAgentId";
			this.cboAgentId.Size = new Size(194, 26);
			this.cboAgentId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
			this.cboAgentId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
			this.cboAgentId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
			this.cboAgentId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
			this.cboAgentId.TabIndex = 147;
			// 
			// zalverioLabel10
			// 
			this.zalverioLabel10.AutoSize = true;
			this.zalverioLabel10.BackColor = Color.Transparent;
			this.zalverioLabel10.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel10.Location = new Point(678, 47);
			this.zalverioLabel10.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel10.Name = "zalverioLabel10";
			this.zalverioLabel10.Size = new Size(50, 17);
			this.zalverioLabel10.TabIndex = 148;
			this.zalverioLabel10.Text = "Agent";
			// 
			// chkServiceIssDt
			// 
			this.chkServiceIssDt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkServiceIssDt.AutoSize = true;
			this.chkServiceIssDt.Location = new Point(833, 101);
			this.chkServiceIssDt.Margin = new Padding(4);
			this.chkServiceIssDt.Name = "chkServiceIssDt";
			this.chkServiceIssDt.Size = new Size(112, 22);
			this.chkServiceIssDt.TabIndex = 151;
			this.chkServiceIssDt.TabStop = true;
			this.chkServiceIssDt.Text = "ServiceIssDt";
			this.chkServiceIssDt.UseVisualStyleBackColor = true;
			// 
			// chkRecDt
			// 
			this.chkRecDt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkRecDt.AutoSize = true;
			this.chkRecDt.Location = new Point(761, 101);
			this.chkRecDt.Margin = new Padding(4);
			this.chkRecDt.Name = "chkRecDt";
			this.chkRecDt.Size = new Size(71, 22);
			this.chkRecDt.TabIndex = 150;
			this.chkRecDt.TabStop = true;
			this.chkRecDt.Text = "RecDt";
			this.chkRecDt.UseVisualStyleBackColor = true;
			// 
			// chkIssueDt
			// 
			this.chkIssueDt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkIssueDt.AutoSize = true;
			this.chkIssueDt.Location = new Point(681, 101);
			this.chkIssueDt.Margin = new Padding(4);
			this.chkIssueDt.Name = "chkIssueDt";
			this.chkIssueDt.Size = new Size(79, 22);
			this.chkIssueDt.TabIndex = 149;
			this.chkIssueDt.TabStop = true;
			this.chkIssueDt.Text = "IssueDt";
			this.chkIssueDt.UseVisualStyleBackColor = true;
			// 
			// chkServiceRecDt
			// 
			this.chkServiceRecDt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkServiceRecDt.AutoSize = true;
			this.chkServiceRecDt.Location = new Point(946, 101);
			this.chkServiceRecDt.Margin = new Padding(4);
			this.chkServiceRecDt.Name = "chkServiceRecDt";
			this.chkServiceRecDt.Size = new Size(120, 22);
			this.chkServiceRecDt.TabIndex = 152;
			this.chkServiceRecDt.TabStop = true;
			this.chkServiceRecDt.Text = "ServiceRecDt";
			this.chkServiceRecDt.UseVisualStyleBackColor = true;
			// 
			// cboCompId
			// 
			this.cboCompId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboCompId.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboCompId.BackColor = Color.White;
			this.cboCompId.ColsToDisp = 0;
			this.cboCompId.Database = default(enumDatabase);
			this.cboCompId.EntityName = "";
			this.cboCompId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboCompId.FormattingEnabled = true;
			this.cboCompId.Location = new Point(426, 122);
			this.cboCompId.Margin = new Padding(4);
			this.cboCompId.Name = "cboCompId";
			this.cboCompId.Size = new Size(252, 26);
			this.cboCompId.TabIndex = 250;
			// 
			// zalverioLabel11
			// 
			this.zalverioLabel11.AutoSize = true;
			this.zalverioLabel11.BackColor = Color.Transparent;
			this.zalverioLabel11.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel11.Location = new Point(344, 128);
			this.zalverioLabel11.Margin = new Padding(4, 0, 4, 0);
			this.zalverioLabel11.Name = "zalverioLabel11";
			this.zalverioLabel11.Size = new Size(74, 17);
			this.zalverioLabel11.TabIndex = 251;
			this.zalverioLabel11.Text = "Company";
			// 
			// chkMultiYear
			// 
			this.chkMultiYear.AutoSize = true;
			this.chkMultiYear.Location = new Point(682, 125);
			this.chkMultiYear.Margin = new Padding(4);
			this.chkMultiYear.Name = "chkMultiYear";
			this.chkMultiYear.Size = new Size(95, 22);
			this.chkMultiYear.TabIndex = 249;
			this.chkMultiYear.Text = "Multi Year";
			this.chkMultiYear.UseVisualStyleBackColor = true;
			// 
			// RepServiceReg
			// 
			this.AutoScaleDimensions = new SizeF(9F, 18F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1376, 650);
			this.Margin = new Padding(4);
			this.Name = "RepServiceReg";
			this.Text = "Service Register";
			this.Load += new EventHandler(this.RepServiceReg_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			((ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
