/*
 * Builds a date-wise item stock report on a report options form. On load it fills the item, item
 * group and account pickers and sets the period to the financial year. On Show it queries
 * View_ItemStock, splitting each movement into columns for before the period and for inside it. It
 * then adds filler rows for dates where an item had no movement, drops rows dated before FDate,
 * and carries each item's balance from row to row. Rows with no movement and a zero balance in the
 * chosen unit are removed, totals and titles are set, and the table's default view is bound to the
 * grid. FDate and TDate are shared by Load and Show, and the later steps depend on the view's
 * RowFilter and Sort being set and cleared in the order written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Reports
{
    /// <summary>
    /// Report form built on RepOptions. It uses inherited members such as btnShow, gridControl1,
    /// splitContainer1, SumRowFieldNames, TitleRows, GetIds and the layout helpers, so Show must
    /// fill the sum list and titles before it binds the grid and sets the grand total.
    /// </summary>
    public class RepItemDateWiseEntryStk : RepOptions
    {
        /// <summary>
        /// Start of the report period. It is set from txtFDate on load and again on every Show, and
        /// every date comparison in the Show query, the filler loop and the cleanup of pre-period
        /// rows depends on it.
        /// </summary>
        DateTime FDate;
        /// <summary>
        /// End of the report period, read from txtTDate together with FDate. It bounds only the
        /// in-period columns: a movement dated after it counts in neither the Prev columns nor the
        /// plain columns.
        /// </summary>
        DateTime TDate;
        /// <summary>
        /// Account selection as returned by GetIds for cboAccId. It is empty when no account filter
        /// applies.
        /// </summary>
        string AccIds = "";
        /// <summary>
        /// Caption label for the item picker, created and placed in InitializeComponent like the
        /// other controls.
        /// </summary>
        ZalverioLabel zalverioLabel7;
        /// <summary>
        /// Caption label for the account picker, created and placed in InitializeComponent.
        /// </summary>
        ZalverioLabel zalverioLabel9;

        #region Constructor

        /// <summary>
        /// Only builds the controls. The pickers and the default dates are filled when the form's
        /// Load event runs, so the lists are empty until the form is shown.
        /// </summary>
        public RepItemDateWiseEntryStk()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the form Load event, which is wired at the end of InitializeComponent.
        /// </summary>
        private void RepItemDateWiseEntryStk_Load(object sender, EventArgs e)
        {
            // Saved combo settings are loaded first, then RepOptionsLoad rebinds the item, group
            // and account lists and clears their selection.
            FillComboFromXml(false);
            RepOptionsLoad();
        }

        /// <summary>
        /// Defaults are stock in pieces, all balances, and the current financial year as the
        /// period. FDate and TDate are set here so they hold values before Show is first pressed.
        /// </summary>
        private void RepOptionsLoad()
        {
            // Pieces selects the pieces branch of the zero-movement filter in Show, unless the
            // cases or boxes option is also checked, because that chain checks cases first.
            chkStkOnPcs.Checked = true;
            // With All checked, Show applies neither the BalPcs = 0 filter nor the BalPcs <> 0
            // filter, so every row left after cleanup is shown.
            rboAll.Checked = true;

            // Rows for the item picker: every ItemMst row, with null names turned into empty
            // strings and null ids into zero, sorted by name. ColChk is a constant 0 column placed
            // first in each picker query here.
            DataTable ItemList = new DataTable();
            // The database name is joined into the table path, so the list comes from whichever
            // database GlobalVars.gCurDatabase names when the form loads.
            string ItemListSql = "select 0 as ColChk," +
                     "isnull(ItemMst.ItemName,'') ItemName, " +
                     "isnull(ItemMst.ItemCode,'') ItemCode, " +
                     "isnull(ItemMst.ItemId,0) ItemId from " + GlobalVars.gCurDatabase + 
                     ".dbo.ItemMst  order by isnull(ItemMst.ItemName,'')";
            BaseClass.FillTable(ItemList, ItemListSql);
            // Names are shown from ItemName and values are taken from ItemId, and it is these ids
            // that the item filter in Show places in its In list.
            cboItemId.DisplayMember = "ItemName";
            cboItemId.ValueMember = "ItemId";
            // Binding a data source normally selects the first row, which is why the selection
            // reset has to come after this line.
            cboItemId.DataSource = ItemList;
            // SelectedIndex -1 starts the combo with nothing selected, so the report is not
            // limited to one item until the user picks one.
            cboItemId.SelectedIndex = -1;

            // Group list for cboItemGrpId, built the same way as the item list and reusing the
            // ItemListSql variable for the new query text.
            DataTable ItemGrp = new DataTable();
            ItemListSql = "Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName," +
                          "isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId From " +
                          GlobalVars.gCurDatabase +
                          ".dbo.ItemGrpMst order by isnull(ItemGrpMst.ItemGrpName,'')";
            BaseClass.FillTable(ItemGrp, ItemListSql);
            cboItemGrpId.DisplayMember = "ItemGrpName";
            cboItemGrpId.ValueMember = "ItemGrpId";
            cboItemGrpId.DataSource = ItemGrp;
            // Cleared like the item picker, so no group filter applies until a group is picked.
            cboItemGrpId.SelectedIndex = -1;

            // Account list for cboAccId. The left joins keep accounts that have no matching area
            // or city row, and those accounts show an address without that part.
            DataTable AccList = new DataTable();
            // The address column shows the account's parts joined with spaces. Null parts become
            // empty strings, so a missing area or city leaves only extra spaces.
            ItemListSql = "select 0 as ColChk,isnull(AccMst.AccName,'') AccName,"
                          + "isnull(AccMst.BlockNo,'') + ' ' + isnull(AccMst.LandMark,'') + ' ' + " +
                          "isnull(AccMst.Street,'')  + ' ' + isnull( AreaMst.AreaName,'') " +
                          "+ ' ' + isnull(CityMst.CityName,'') as Address," +
                          "isnull(AccMst.AccId,0) AccId from " + GlobalVars.gCurDatabase + 
                          ".dbo.AccMst  left join " + GlobalVars.gCurDatabase + 
                          ".dbo.AreaMst on AreaMst.AreaId = AccMst.AreaId left join " +
                          GlobalVars.gCurDatabase + 
                          ".dbo.CityMst on CityMst.CityId = AccMst.CityId" +
                          " order by isnull(AccMst.AccName,'')";
            BaseClass.FillTable(AccList, ItemListSql);
            cboAccId.DisplayMember = "AccName";
            cboAccId.ValueMember = "AccId";
            cboAccId.DataSource = AccList;
            // Starts cleared like the other two pickers, so a first Show with no picks covers all
            // accounts.
            cboAccId.SelectedIndex = -1;

            // The box gets the financial year start in the current culture's short date format.
            // FDate is then parsed back from that text, so the field matches what the user sees.
            txtFDate.Text = GlobalVars.FyStartDate.ToShortDateString();
            FDate = txtFDate.Text.ToDateTime();

            // The same text round trip for the period end, so TDate starts as the financial year
            // end.
            txtTDate.Text = GlobalVars.FyEndDate.ToShortDateString();
            TDate = txtTDate.Text.ToDateTime();           
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Handles btnShow, wired in InitializeComponent. The steps run in a fixed order: check the
        /// dates, build filters and the query, fill the table, add filler rows, drop pre-period
        /// rows, carry balances, drop empty rows, set totals and titles, bind, then write the grand
        /// total.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Both dates are parsed from the box text on each press, so edits made since load are
            // picked up here and not the values set by RepOptionsLoad.
            FDate = txtFDate.Text.ToDateTime();
            TDate = txtTDate.Text.ToDateTime();
            // Dates with a year before 1911 are treated as not entered, and the report stops
            // before any query runs.
            if (FDate.Year < 1911 || TDate.Year < 1911)
            {
                MessageBox.Show("Invalid date period", "Alert Box");
                return;
            }

            // The clause starts with 1 = 1, so every optional filter can be appended with And
            // without tracking whether it is the first.
            string WhereClause = " where 1 = 1";
            // GetIds returns an empty string when nothing is selected, and an empty result means
            // that filter is not applied.
            string ItemGrpIds = GetIds(cboItemGrpId);
            // The group filter reads ItemMst.ItemGrpId, so it narrows items through the item
            // master rather than through the movement rows.
            if (ItemGrpIds != "")
            {
                WhereClause += " And ItemMst.ItemGrpId In (" + ItemGrpIds + ")";
            }

            string ItemIds = GetIds(cboItemId);
            // Item and group conditions are joined with And. Picking both keeps only the chosen
            // items that also belong to a chosen group.
            if (ItemIds != "")
            {
                WhereClause += " And ItemMst.ItemId In (" + ItemIds + ")";
            }

            // Stored in a field instead of a local, so the last account selection stays on the
            // form after Show.
            AccIds = GetIds(cboAccId);
            // Account, group and item conditions are all joined with And, so a row must meet every
            // picker that has a selection.
            if (AccIds != "")
            {
                WhereClause += " And AccId In (" + AccIds + ")";
            }

            // Adds the period condition only when both years are after 1911. For example, an item
            // with OpPcs 5 in ItemMst and no movements has a null sDate. isnull turns it into an
            // empty string, which converts to an early date outside the period, so the item passes
            // only through the opening-stock branch.
            if (FDate.Year > 1911 && TDate.Year > 1911)
            {
                // A row passes if its date falls inside the period. A row outside the period also
                // passes when the item has master opening stock, so items with opening stock still
                // appear even when they had no movement in the range.
                WhereClause += " And ( convert(date,isnull(ItmStk.sDate,''),106) between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                               "       or        ( ( isnull(OpCase,0) + isnull(OpPcs,0) + isnull(OpBox,0) ) > 0 " +
                               "            And convert(date,isnull(ItmStk.sDate,''),106) not between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D") + "" +
                               "        )" +
                               "     )";
            }

            // The derived table ItmStk splits every View_ItemStock movement in two. Movements
            // dated before FDate go into the Prev* columns and movements between FDate and TDate
            // go into the plain columns, so each row can carry both an opening and a period
            // figure. Any sDate earlier than FDate is moved to FDate. The outer query builds each
            // opening as ItemMst opening plus earlier receipts minus earlier issues. For example,
            // an OpCase of 10 in ItemMst, 4 earlier PCase and 3 earlier SCase give an opening of
            // 11 cases. Adding 2 purchased and 1 sold in the period then gives a BalCase of 12.
            string sql = "Select  Distinct isnull(ItemMst.ItemName,'') ItemName,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, " +
                         "isnull(ItmStk.IssCase, 0) IssCase,isnull(ItmStk.BalAmt,0) BalAmt,isnull(ItmStk.NetAmt,0) NetAmt,isnull(ItmStk.IssBox, 0) IssBox,isnull(ItmStk.IssPcs, 0) IssPcs, " +
                         "isnull(ItmStk.RecCase, 0) RecCase,isnull(ItmStk.RecBox, 0) RecBox,isnull(ItmStk.RecPcs, 0) RecPcs, " +
                         "isnull(ItmStk.PChlDetAmt,0) PChlDetAmt,isnull(ItmStk.PDetAmt,0) PDetAmt,isnull(ItmStk.PRtDetAmt,0) PRtDetAmt,isnull(ItmStk.SChlDetAmt,0) SChlDetAmt, " +
                         "isnull(ItmStk.SDetAmt,0) SDetAmt,isnull(ItmStk.SRtnDetAmt,0) SRtnDetAmt,isnull(ItmStk.ProdDetAmt,0) ProdDetAmt,isnull(ItmStk.IssDetAmt,0) IssDetAmt,isnull(ItmStk.RcvDetAmt,0) RcvDetAmt, " +
                         "case when ( ( isnull(OpCase,0) + isnull(OpPcs,0) + isnull(OpBox,0) ) > 0 " +
                         "And convert(date,isnull(ItmStk.sDate,''),106) not between " + BaseClass.v2c(FDate.Tostring(), "D") + " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " ) then " + BaseClass.v2c(FDate.AddDays(-1).Tostring(), "D") +
                         " else convert(date,ItmStk.sDate) end Date, "+
                         "isnull(ItmStk.Inv_Chln,'') Inv_Chln,isnull(ItmStk.BookName,'') BookName,isnull(ItmStk.AccName,'') AccName,isnull(ItmStk.AccId,0) AccId,isnull(ItmStk.Code,'') Code,isnull(ItmStk.Entry,'') Entry,isnull(ItmStk.OrdBy,0) OrdBy, " +
                         "( isnull(ItemMst.OpCase,0) + isnull(ItmStk.PrevPCase,0) + isnull(ItmStk.PrevPFCase,0) + isnull(ItmStk.PrevSrtnCase,0) + isnull(ItmStk.PrevSrtnFCase,0) " +
                         " - ( isnull(ItmStk.PrevSCase,0) + isnull(ItmStk.PrevSFCase,0) + isnull(ItmStk.PrevPrtnCase,0) + isnull(ItmStk.PrevPrtnFCase,0) ) ) as OpCase, " +
                         "isnull(ItmStk.PCase,0) PCase,isnull(ItmStk.PFCase,0) PFCase,isnull(ItmStk.SrtnCase,0) SrtnCase,isnull(ItmStk.SrtnFCase,0) SrtnFCase, isnull(ItmStk.SCase,0) SCase,isnull(ItmStk.SFCase,0) SFCase, " +
                         "isnull(ItmStk.PrtnCase,0) PrtnCase,isnull(ItmStk.PrtnFCase,0) PrtnFCase, " +
                         " ( " +
                         " ( isnull(ItemMst.OpCase,0) + isnull(ItmStk.PrevPCase,0) + isnull(ItmStk.PrevPFCase,0) + isnull(ItmStk.PrevSrtnCase,0) + isnull(ItmStk.PrevSrtnFCase,0) " +
                         " - ( isnull(ItmStk.PrevSCase,0) + isnull(ItmStk.PrevSFCase,0) + isnull(ItmStk.PrevPrtnCase,0) + isnull(ItmStk.PrevPrtnFCase,0) " +
                         " ) ) " +
                         " + isnull(ItmStk.PCase,0) + isnull(ItmStk.PFCase,0) + isnull(ItmStk.SrtnCase,0) + isnull(ItmStk.SrtnFCase,0) " +
                         " - ( isnull(ItmStk.SCase,0) + isnull(ItmStk.SFCase,0) + isnull(ItmStk.PrtnCase,0) + isnull(ItmStk.PrtnFCase,0) ) " +
                         " ) as BalCase, " +
                         "( isnull(ItemMst.OpBox,0) + isnull(ItmStk.PrevPBox,0) + isnull(ItmStk.PrevPFBox,0) + isnull(ItmStk.PrevSrtnBox,0) + " +
                         " isnull(ItmStk.PrevSrtnFBox,0) " +
                         " - ( isnull(ItmStk.PrevSBox,0) + isnull(ItmStk.PrevSFBox,0) + isnull(ItmStk.PrevPrtnBox,0) + isnull(ItmStk.PrevPrtnFBox,0) ) ) as OpBox, " +
                         "isnull(ItmStk.PBox,0) PBox,isnull(ItmStk.PFBox,0) PFBox,isnull(ItmStk.SrtnBox,0) SrtnBox,isnull(ItmStk.SrtnFBox,0) SrtnFBox, isnull(ItmStk.SBox,0) SBox,isnull(ItmStk.SFBox,0) SFBox, " +
                         "isnull(ItmStk.PrtnBox,0) PrtnBox,isnull(ItmStk.PrtnFBox,0) PrtnFBox, " +
                         " (  " +
                         " ( isnull(ItemMst.OpBox,0) + isnull(ItmStk.PrevPBox,0) + isnull(ItmStk.PrevPFBox,0) + isnull(ItmStk.PrevSrtnBox,0) + isnull(ItmStk.PrevSrtnFBox,0) " +
                         " - ( isnull(ItmStk.PrevSBox,0) + isnull(ItmStk.PrevSFBox,0) + isnull(ItmStk.PrevPrtnBox,0) + isnull(ItmStk.PrevPrtnFBox,0) " +
                         " ) ) " +
                         " + isnull(ItmStk.PBox,0) + isnull(ItmStk.PFBox,0) + isnull(ItmStk.SrtnBox,0) + isnull(ItmStk.SrtnFBox,0) " +
                         " - ( isnull(ItmStk.SBox,0) + isnull(ItmStk.SFBox,0) + isnull(ItmStk.PrtnBox,0) + isnull(ItmStk.PrtnFBox,0) ) " +
                         " ) as BalBox, " +
                         "( isnull(ItemMst.OpPcs,0) + isnull(ItmStk.PrevPPcs,0) + isnull(ItmStk.PrevPFPcs,0) + isnull(ItmStk.PrevSrtnPcs,0) + isnull(ItmStk.PrevSrtnFPcs,0) " +
                         "+ isnull(ItmStk.PrevProdPcs,0) " +
                         "- ( isnull(ItmStk.PrevSPcs,0) + isnull(ItmStk.PrevSFPcs,0) + isnull(ItmStk.PrevPrtnPcs,0) + isnull(ItmStk.PrevPrtnFPcs,0) " +
                         "+ isnull(ItmStk.PrevProdConsPcs,0) " +
                         " ) ) " +
                         "as OpPcs, "+
                         "isnull(ItmStk.PPcs,0) PPcs,isnull(ItmStk.PFPcs,0) PFPcs, isnull(ItmStk.SrtnPcs,0) SrtnPcs,isnull(ItmStk.SrtnFPcs,0) SrtnFPcs,isnull(ItmStk.ProdPcs,0) ProdPcs, " +
                         "isnull(ItmStk.SPcs,0) SPcs,isnull(ItmStk.SFPcs,0) SFPcs,isnull(ItmStk.PrtnPcs,0) PrtnPcs,isnull(ItmStk.PrtnFPcs,0) PrtnFPcs,isnull(ItmStk.ProdConsPcs,0) ProdConsPcs, " +
                         " ( " +
                         " ( isnull(ItemMst.OpPcs,0) + isnull(ItmStk.PrevPPcs,0) + isnull(ItmStk.PrevPFPcs,0) + isnull(ItmStk.PrevSrtnPcs,0) + isnull(ItmStk.PrevSrtnFPcs,0) " +
                         " + isnull(ItmStk.PrevProdPcs,0) " +
                         " - ( isnull(ItmStk.PrevSPcs,0) + isnull(ItmStk.PrevSFPcs,0) + isnull(ItmStk.PrevPrtnPcs,0) + isnull(ItmStk.PrevPrtnFPcs,0) " +
                         " + isnull(ItmStk.PrevProdConsPcs,0) " +
                         " ) ) " +
                         " + isnull(ItmStk.PPcs,0) + isnull(ItmStk.PFPcs,0) + isnull(ItmStk.SrtnPcs,0) + isnull(ItmStk.SrtnFPcs,0) + isnull(ItmStk.ProdPcs,0) " +
                         " - ( isnull(ItmStk.SPcs,0) + isnull(ItmStk.SFPcs,0) + isnull(ItmStk.PrtnPcs,0) + isnull(ItmStk.PrtnFPcs,0)+isnull(ItmStk.ProdConsPcs,0) " +
                         " ) ) as BalPcs, " +
                         "( isnull(ItemMst.OpNetPcs,0) + isnull(ItmStk.PrevPNetPcs,0) + isnull(ItmStk.PrevPFNetPcs,0) + isnull(ItmStk.PrevSrtnNetPcs,0) + isnull(ItmStk.PrevSrtnFNetPcs,0)  " +
                         " - ( isnull(ItmStk.PrevSNetPcs,0) + isnull(ItmStk.PrevSFNetPcs,0) + isnull(ItmStk.PrevPrtnNetPcs,0) + isnull(ItmStk.PrevPrtnFNetPcs,0) " +
                         " ) ) as OpNetPcs, "+
                         "isnull(ItmStk.PNetPcs,0) PNetPcs,isnull(ItmStk.PFNetPcs,0) PFNetPcs, isnull(ItmStk.SrtnNetPcs,0) SrtnNetPcs,isnull(ItmStk.SrtnFNetPcs,0) SrtnFNetPcs, " +
                         "isnull(ItmStk.SNetPcs,0) SNetPcs,isnull(ItmStk.SFNetPcs,0) SFNetPcs,isnull(ItmStk.PrtnNetPcs,0) PrtnNetPcs,isnull(ItmStk.PrtnFNetPcs,0) PrtnFNetPcs, " +
                         " (  " +
                         " ( isnull(ItemMst.OpNetPcs,0) + isnull(ItmStk.PrevPNetPcs,0) + isnull(ItmStk.PrevPFNetPcs,0) + isnull(ItmStk.PrevSrtnNetPcs,0) + isnull(ItmStk.PrevSrtnFNetPcs,0)  " +
                         " - ( isnull(ItmStk.PrevSNetPcs,0) + isnull(ItmStk.PrevSFNetPcs,0) + isnull(ItmStk.PrevPrtnNetPcs,0) + isnull(ItmStk.PrevPrtnFNetPcs,0) " +
                         " ) ) " +
                         " + isnull(ItmStk.PNetPcs,0) + isnull(ItmStk.PFNetPcs,0) + isnull(ItmStk.SrtnNetPcs,0) + isnull(ItmStk.SrtnFNetPcs,0)  " +
                         " - ( isnull(ItmStk.SNetPcs,0) + isnull(ItmStk.SFNetPcs,0) + isnull(ItmStk.PrtnNetPcs,0) + isnull(ItmStk.PrtnFNetPcs,0)  " +
                         " ) ) as BalNetPcs, " +
                         "isnull(ItemMst.ItemId,0) ItemId,isnull(ItemMst.ItemGrpId,0) ItemGrpId From " +
                         GlobalVars.gCurDatabase + ".dbo.ItemMst left join " +
                         GlobalVars.gCurDatabase + ".dbo.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                         "left join ( " +
                         "select isnull(ItemId,0) ItemId, isnull(Inv_Chln,'') Inv_Chln,isnull(BookName,'') BookName,isnull(AccName,'') AccName,isnull(AccId,0) AccId, " +
                         " isnull(IssPCase, 0) IssCase,isnull(BalAmt,0) BalAmt,isnull(NetAmt,0) NetAmt,isnull(IssBox, 0) IssBox,isnull(IssPcs, 0) IssPcs, " +
                         " isnull(RecPCase, 0) RecCase,isnull(RecBox, 0) RecBox,isnull(RecPcs, 0) RecPcs, " +
                         " isnull(PChlDetAmt, 0) PChlDetAmt,isnull(PDetAmt, 0) PDetAmt,  " +
                         " isnull(PRtDetAmt, 0) PRtDetAmt,isnull(SChlDetAmt, 0) SChlDetAmt,  " +
                         " isnull(SDetAmt, 0) SDetAmt,isnull(SRtnDetAmt, 0) SRtnDetAmt,  " +
                         " isnull(ProdDetAmt, 0) ProdDetAmt,isnull(IssDetAmt, 0) IssDetAmt,  " +
                         " isnull(RcvDetAmt, 0) RcvDetAmt,  " +
                         " isnull(Code,'') Code,isnull(Entry,'') Entry,isnull(OrdBy,0) OrdBy, " +
                         "case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + " then " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " else convert(date,sDate) end sDate, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " then PPCase else 0 end,0) PrevPCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PFCase else 0 end,0) PrevPFCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PFCase else 0 end,0) PFCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then PPCase else 0 end,0) PCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SrtnPCase else 0 end,0) SrtnCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SrtnFCase else 0 end,0) SrtnFCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SrtnPCase else 0 end,0) PrevSrtnCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SrtnFCase else 0 end,0) PrevSrtnFCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SPCase else 0 end,0) SCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SFCase else 0 end,0) SFCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SPCase else 0 end,0) PrevSCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SFCase else 0 end,0) PrevSFCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PrtnPCase else 0 end,0) PrtnCase, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PrtnFCase else 0 end,0) PrtnFCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PrtnPCase else 0 end,0) PrevPrtnCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PrtnFCase else 0 end,0) PrevPrtnFCase, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PBox else 0 end,0) PrevPBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " then PFBox else 0 end,0) PrevPFBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PBox else 0 end,0) PBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PFBox else 0 end,0) PFBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SrtnBox else 0 end,0) SrtnBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SrtnFBox else 0 end,0) SrtnFBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SrtnBox else 0 end,0) PrevSrtnBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SrtnFBox else 0 end,0) PrevSrtnFBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SBox else 0 end,0) SBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SFBox else 0 end,0) SFBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SBox else 0 end,0) PrevSBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SFBox else 0 end,0) PrevSFBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PrtnBox else 0 end,0) PrtnBox, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PrtnFBox else 0 end,0) PrtnFBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PrtnBox else 0 end,0) PrevPrtnBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PrtnFBox else 0 end,0) PrevPrtnFBox, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PPcs else 0 end,0) PrevPPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PFPcs else 0 end,0) PrevPFPcs, "+
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then PPcs else 0 end,0) PPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PFPcs else 0 end,0) PFPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then SrtnPcs else 0 end,0) SrtnPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then SrtnFPcs else 0 end,0) SrtnFPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SrtnPcs else 0 end,0) PrevSrtnPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " then SrtnFPcs else 0 end,0) PrevSrtnFPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then ProdPcs else 0 end,0) ProdPcs, "+
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " then ProdPcs else 0 end,0) PrevProdPcs, "+
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then ProdConsPcs else 0 end,0) ProdConsPcs, "+
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then ProdConsPcs else 0 end,0) PrevProdConsPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then SPcs else 0 end,0) SPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SFPcs else 0 end,0) SFPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SPcs else 0 end,0) PrevSPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SFPcs else 0 end,0) PrevSFPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then PrtnPcs else 0 end,0) PrtnPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PrtnFPcs else 0 end,0) PrtnFPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " then PrtnPcs else 0 end,0) PrevPrtnPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " then PrtnFPcs else 0 end,0) PrevPrtnFPcs, "+
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PNetPcs else 0 end,0) PrevPNetPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PFNetPcs else 0 end,0) PrevPFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PNetPcs else 0 end,0) PNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PFNetPcs else 0 end,0) PFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then SrtnNetPcs else 0 end,0) SrtnNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SrtnFNetPcs else 0 end,0) SrtnFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SrtnNetPcs else 0 end,0) PrevSrtnNetPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SrtnFNetPcs else 0 end,0) PrevSrtnFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SNetPcs else 0 end,0) SNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SFNetPcs else 0 end,0) SFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SNetPcs else 0 end,0) PrevSNetPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then SFNetPcs else 0 end,0) PrevSFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PrtnNetPcs else 0 end,0) PrtnNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then PrtnFNetPcs else 0 end,0) PrtnFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PrtnNetPcs else 0 end,0) PrevPrtnNetPcs, " +
                         "isnull(case when convert(date,sDate,106) < " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " then PrtnFNetPcs else 0 end,0) PrevPrtnFNetPcs, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") + 
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") + 
                         " then SAmt else 0 end,0) SAmt, " +
                         "isnull(case when convert(date,sDate,106) between " + BaseClass.v2c(FDate.Tostring(), "D") +
                         " And " + BaseClass.v2c(TDate.Tostring(), "D") +
                         " then SGAmt else 0 end,0) SGAmt " +
                         "            From " + GlobalVars.gCurDatabase + ".dbo.View_ItemStock " +
                         "            where convert(date,sDate) is not null and isnull(Code,'') <> '' " +
                         "            ) " +
                         " ItmStk on ItmStk.ItemId = ItemMst.ItemId" + WhereClause + " order by ItemId,Date,OrdBy";

            // Receives the whole report. Every later step edits this one table through its
            // DefaultView, whose RowFilter and Sort are changed and reset several times.
            DataTable dt = new DataTable();
            // Each row is one View_ItemStock movement joined to its item. Movements before FDate
            // arrive dated FDate with only their Prev columns filled, because sDate was moved to
            // FDate. Items kept only for their master opening stock arrive dated the day before
            // FDate.
            BaseClass.FillTable(dt, sql);

            // Runs on the raw query result, before filler rows are added and zero rows are
            // deleted.
            GetCustomFields(dt);

            // Distinct item ids and distinct dates from the result. Every item is paired with
            // every date in the filler loop.
            string[] st = { "ItemId" };
            // ToTable with true returns a new table holding the distinct values of the named
            // column. It is read through the default view, which has no filter at this point.
            DataTable ItemNo = dt.DefaultView.ToTable(true, st);

            string[] st1 = { "Date" };
            // The dates include the day before FDate whenever an opening-only item is present. The
            // filler loop skips that date because it is not after FDate.
            DataTable Date = dt.DefaultView.ToTable(true, st1);

            // Sorting only sets the loop order. The balance pass re-sorts dt itself, so the order
            // in which filler rows are appended does not matter.
            ItemNo.DefaultView.Sort = "ItemId";
            Date.DefaultView.Sort = "Date";

            // Adds a row for every report date on which an item has no movement, so each item
            // shows one row per date found anywhere in the result. The filler row carries the
            // item's opening figures as both opening and balance. The running-balance pass below
            // then replaces them with the balance carried forward from the previous date.
            foreach (DataRowView drv1 in ItemNo.DefaultView)
            {
                // The first row under this filter comes from the query's order by ItemId, Date,
                // OrdBy. That makes it the item's earliest row, and its SQL opening figures seed
                // the filler rows.
                int ItemId = drv1["ItemId"].ToInt32();
                // Every id in ItemNo came from dt, so the filtered view has at least one row and
                // index 0 is valid.
                dt.DefaultView.RowFilter = "ItemId = " + ItemId;
                string ItemName = dt.DefaultView[0]["ItemName"].Tostring();
                string ItemGrpName = dt.DefaultView[0]["ItemGrpName"].Tostring();
                int ItemGrpId = dt.DefaultView[0]["ItemGrpId"].ToInt32();
                // Opening figures come from the earliest row: the SQL opening of a row dated
                // FDate, or the master opening alone for an opening-only row. For example, an item
                // with OpPcs 20 in ItemMst and a single sale of 5 pieces before FDate has 15 here.
                double Pcs = dt.DefaultView[0]["OpPcs"].ToDouble();
                double OpNetPcs = dt.DefaultView[0]["OpNetPcs"].ToDouble();
                double Case = dt.DefaultView[0]["OpCase"].ToDouble();
                double Box = dt.DefaultView[0]["OpBox"].ToDouble();
                foreach (DataRowView drv2 in Date.DefaultView)
                {
                    DateTime rDate = drv2["Date"].ToDateTime();
                    // Only dates after FDate get filler rows. Rows on FDate itself come from SQL,
                    // and the FDate - 1 opening rows are removed below.
                    if (rDate > FDate)
                    {
                        // The filter is rebuilt for each date because the view holds only one
                        // filter at a time. Only a missing item and date pair gets a filler row,
                        // so an existing movement row is never duplicated.
                        dt.DefaultView.RowFilter = "ItemId = " + ItemId + " And Date = " + BaseClass.v2c(rDate.Tostring(), "D");
                        if (dt.DefaultView.Count == 0)
                        {
                            // The movement columns of the new row are left unset, so a filler row
                            // shows no purchases, sales or returns for that date.
                            DataRow dr = dt.NewRow();
                            dr["ItemId"] = ItemId;
                            dr["Date"] = rDate;
                            dr["ItemName"] = ItemName;
                            dr["ItemGrpName"] = ItemGrpName;
                            // Opening and balance are written only when at least one unit is
                            // positive. For example, an opening of -2 cases with zero boxes,
                            // pieces and net pieces leaves them unset on the filler row.
                            if (Case > 0 || Box > 0 || Pcs > 0 || OpNetPcs > 0)
                            {
                                dr["OpCase"] = Case;
                                // DataTable column lookup ignores case when no two columns differ
                                // only by case, so OPBox, OPPcs and OPNetPcs write to OpBox, OpPcs
                                // and OpNetPcs.
                                dr["OPBox"] = Box;
                                dr["OPPcs"] = Pcs;
                                dr["OPNetPcs"] = OpNetPcs;
                                dr["BalCase"] = Case;
                                dr["BalBox"] = Box;
                                dr["BalPcs"] = Pcs;
                                dr["BalNetPcs"] = OpNetPcs;
                            }
                            // A zero group id, which the query gives items that have no group,
                            // leaves the filler row's ItemGrpId unset.
                            if (ItemGrpId > 0)
                            { 
                                dr["ItemGrpId"] = ItemGrpId;
                            }
                            // Rows go into dt, not into the ItemNo or Date tables being looped
                            // over, so both loops run over fixed lists.
                            dt.Rows.Add(dr);
                        }
                    }
                }
            }

            // The two helper tables are no longer needed once the filler rows exist.
            ItemNo.Dispose();
            Date.Dispose();

            // Rows dated before FDate exist only to bring out-of-period items into the result.
            // They are deleted after the filler rows have read their opening values and before the
            // running balance, so they never count as a day of movement. The view is re-read after
            // each delete because a deleted row leaves the filtered view.
            dt.DefaultView.RowFilter = "Date < " + BaseClass.v2c(FDate.Tostring(),"D");
            while(dt.DefaultView.Count > 0)
            {
                 DataRowView drv = dt.DefaultView[0];
                 drv.Delete();
            }
            // The filter must be cleared because the balance pass reads the view and has to see
            // every remaining row.
            dt.DefaultView.RowFilter = null;

            // Running balance per item. Rows are sorted by ItemId and Date. Each row after an
            // item's first takes the previous row's balance as its opening and adds its own
            // movements. For example, if the previous BalCase is 10 and this row has PCase 5 and
            // SCase 3, it gets OpCase 10 and BalCase 12. The first row of each item keeps the
            // balance computed in SQL.
            dt.DefaultView.Sort = "ItemId,Date";
            // Only opening and balance columns are written below, never ItemId or Date, so rows
            // keep their sorted positions and Counter stays valid.
            int Counter = dt.DefaultView.Count;
            int I = 0;
            double Cases;
            double Boxes;
            double pcs;
            double NetPcs;

            while (I < Counter)
            {
                // The first row of each item is never written to. Its SQL balance, or a filler
                // row's opening copied into the balance, seeds the chain.
                int ItemId = dt.DefaultView[I]["ItemId"].ToInt32();
                while (I < Counter)
                {
                    if (ItemId != dt.DefaultView[I]["ItemId"].ToInt32())
                    {
                        break;
                    }
                    // Holds this row's balance so the next row of the same item can take it as its
                    // opening.
                    Cases = dt.DefaultView[I]["BalCase"].ToDouble();
                    Boxes = dt.DefaultView[I]["BalBox"].ToDouble();
                    pcs = dt.DefaultView[I]["BalPcs"].ToDouble();
                    NetPcs = dt.DefaultView[I]["BalNetPcs"].ToDouble();
                    // Advances to the next row. The check that follows stops the carry-forward at
                    // the boundary between two items.
                    I = ++I;

                    if (I < Counter)
                    {
                        if (ItemId != dt.DefaultView[I]["ItemId"].ToInt32())
                        {
                            break;
                        }
                        // Overwrites the opening the next row already had, including an SQL
                        // opening built from that row's own Prev columns.
                        dt.DefaultView[I]["OpCase"] = Cases;
                        dt.DefaultView[I]["OpBox"] = Boxes;
                        dt.DefaultView[I]["OpPcs"] = pcs;
                        dt.DefaultView[I]["OpNetPcs"] = NetPcs;

                        // The in-memory balance also counts issue and receive (Iss/Rec) columns,
                        // which the SQL balance formula does not include. Results are rounded to
                        // three decimals to match the 0.000 display format.
                        Cases = Math.Round(dt.DefaultView[I]["OpCase"].ToDouble() + dt.DefaultView[I]["PCase"].ToDouble() +
                                          dt.DefaultView[I]["PFCase"].ToDouble() + dt.DefaultView[I]["SrtnCase"].ToDouble() + dt.DefaultView[I]["SrtnFCase"].ToDouble() 
                                          + dt.DefaultView[I]["RecCase"].ToDouble()
                                          - (dt.DefaultView[I]["SCase"].ToDouble() + dt.DefaultView[I]["SFCase"].ToDouble() + dt.DefaultView[I]["PrtnCase"].ToDouble()
                                          + dt.DefaultView[I]["PrtnFCase"].ToDouble() + dt.DefaultView[I]["IssCase"].ToDouble()
                                          ), 3);

                        // Boxes follow the cases formula: add PBox, PFBox, SrtnBox, SrtnFBox and
                        // RecBox, then subtract SBox, SFBox, PrtnBox, PrtnFBox and IssBox. For
                        // example, OpBox 4 with PBox 2 and IssBox 1 gives 5.
                        Boxes = Math.Round(dt.DefaultView[I]["OpBox"].ToDouble() + dt.DefaultView[I]["PBox"].ToDouble() +
                                           dt.DefaultView[I]["PFBox"].ToDouble() + dt.DefaultView[I]["SrtnBox"].ToDouble() +
                                           dt.DefaultView[I]["SrtnFBox"].ToDouble() + dt.DefaultView[I]["RecBox"].ToDouble() - 
                                           (dt.DefaultView[I]["SBox"].ToDouble() + dt.DefaultView[I]["SFBox"].ToDouble() +
                                           dt.DefaultView[I]["PrtnBox"].ToDouble() + dt.DefaultView[I]["PrtnFBox"].ToDouble() + dt.DefaultView[I]["IssBox"].ToDouble()
                                           ), 3);

                        // Pieces also add ProdPcs and subtract ProdConsPcs. For example, OpPcs 100
                        // with PPcs 30, ProdPcs 10, SPcs 25 and ProdConsPcs 5 gives 110.
                        pcs = Math.Round(dt.DefaultView[I]["OpPcs"].ToDouble() + dt.DefaultView[I]["PPcs"].ToDouble() +
                                          dt.DefaultView[I]["PFPcs"].ToDouble() + dt.DefaultView[I]["SrtnPcs"].ToDouble() +
                                          dt.DefaultView[I]["SrtnFPcs"].ToDouble() + dt.DefaultView[I]["ProdPcs"].ToDouble() + 
                                          dt.DefaultView[I]["RecPcs"].ToDouble() -
                                          (dt.DefaultView[I]["SPcs"].ToDouble() + dt.DefaultView[I]["SFPcs"].ToDouble() + 
                                          dt.DefaultView[I]["PrtnPcs"].ToDouble() + dt.DefaultView[I]["PrtnFPcs"].ToDouble() +
                                          dt.DefaultView[I]["ProdConsPcs"].ToDouble() + dt.DefaultView[I]["IssPcs"].ToDouble()
                                          ), 3);

                        // The net-pieces balance uses only purchase, sale and return columns, with
                        // no production or issue and receive terms.
                        NetPcs = Math.Round(dt.DefaultView[I]["OpNetPcs"].ToDouble() + dt.DefaultView[I]["PNetPcs"].ToDouble() +
                                          dt.DefaultView[I]["PFNetPcs"].ToDouble() + dt.DefaultView[I]["SrtnNetPcs"].ToDouble() +
                                          dt.DefaultView[I]["SrtnFNetPcs"].ToDouble() -
                                          (dt.DefaultView[I]["SNetPcs"].ToDouble() + dt.DefaultView[I]["SFNetPcs"].ToDouble() +
                                          dt.DefaultView[I]["PrtnNetPcs"].ToDouble() + dt.DefaultView[I]["PrtnFNetPcs"].ToDouble()
                                          ), 3);

                        // These rounded values are also what the next row of the item takes as its
                        // opening.
                        dt.DefaultView[I]["BalCase"] = Cases;
                        dt.DefaultView[I]["BalBox"] = Boxes;
                        dt.DefaultView[I]["BalPcs"] = pcs;
                        dt.DefaultView[I]["BalNetPcs"] = NetPcs;
                    }
                }
            }

            // Builds a filter for rows that have no movement and a zero balance in the unit the
            // user chose: cases, boxes or pieces. Because of the else-if chain, only one unit ever
            // applies, in the order cases, boxes, pieces.
            string WhereClause1 = "";
            if (ChkStkOnCases.Checked)
            {
                // In cases, a row is removed when PCase, SrtnCase, SCase, PrtnCase and BalCase are
                // all zero or null. The other case columns are not tested.
                WhereClause1 += " isnull(PCase,0) = 0 And isnull(SrtnCase,0) = 0 And isnull(SCase,0) = 0 And isnull(PrtnCase,0) = 0 And isnull(BalCase,0) = 0";
            }
            else if (chkStkOnBox.Checked)
            {
                if (WhereClause1 != "")
                {
                    WhereClause1 += " And ";
                }
                WhereClause1 += " isnull(PBox,0) = 0 And isnull(SrtnBox,0) = 0 And isnull(SBox,0) = 0 And isnull(PrtnBox,0) = 0 And isnull(BalBox,0) = 0";
            }
            else if (chkStkOnPcs.Checked)
            {
                if (WhereClause1 != "")
                {
                    WhereClause1 += " And ";
                }
                // Pieces also require the net-pieces, ProdPcs and ProdConsPcs columns and
                // BalNetPcs to be zero, so a row that has only a net-pieces balance is kept.
                WhereClause1 += " isnull(PPcs,0) = 0 And isnull(PNetPcs,0) =  0 And isnull(SrtnPcs,0) = 0 And isnull(SrtnNetPcs,0) = 0 And isnull(ProdPcs,0) = 0 And" +
                                " isnull(SPcs,0) = 0 And isnull(SNetPcs,0) = 0 And isnull(PrtnPcs,0) = 0 And isnull(PrtnNetPcs,0) = 0 And isnull(ProdConsPcs,0) = 0 And isnull(BalPcs,0) = 0 And isnull(BalNetPcs,0) = 0";
            }

            // Deletes every row matching the filter one at a time, re-applying the filter on each
            // pass until nothing is left.
            while (true)
            {
                dt.DefaultView.RowFilter = WhereClause1;
                if (dt.DefaultView.Count == 0)
                {
                    break;
                }

                DataRowView drv = dt.DefaultView[0];
                drv.Delete();
            }
            // Cleared so the zero-balance options below start from the full remaining table.
            dt.DefaultView.RowFilter = null;

            // Columns summed in the group and grand total rows, each formatted to three decimals.
            // The list is rebuilt on every Show so totals from a previous run do not accumulate.
            SumRowFieldNames.Clear();
            SumRowGroupColorName = "LightBlue";
            SumRowFieldNames.Add(new string[] { "PCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "ProdPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "ProdConsPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PFCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnFCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SFCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnFCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PFBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PFBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnFBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SFBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnFBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PFPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnFPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SFPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnFPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PFNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SFNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SrtnFNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PrtnFNetPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "IssCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "IssBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "IssPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "RecCase", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "RecBox", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "RecPcs", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PChlDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "PRtDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SChlDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "SRtnDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "ProdDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "IssDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "RcvDetAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "BalAmt", "Sum", "0.000" });
            SumRowFieldNames.Add(new string[] { "NetAmt", "Sum", "0.000" });

            // The zero-balance options look only at BalPcs, whatever stock unit is selected. All
            // applies no filter.
            if (rboZeroBal.Checked)
            {
                // A row whose BalPcs is still null matches neither this option nor the next. Rows
                // written by the balance pass were rounded to three decimals, while each item's
                // first row keeps its unrounded SQL figure.
                dt.DefaultView.RowFilter = "BalPcs = 0";
            }
            else if (rboWZeroBal.Checked)
            {
                 dt.DefaultView.RowFilter = "BalPcs <> 0";
            }
            
            // Title lines come from the global company settings, with the company name
            // upper-cased.
            string cTitle = GlobalVars.gcCompName.ToUpper();
            string cTitle2 = GlobalVars.gcCompAdd1.Tostring();
            // Dates use the current culture's short format, the same format used to fill the date
            // boxes on load.
            string cTitle3 = "DateWise Stock For the Period " + FDate.ToShortDateString() + " To " + TDate.ToShortDateString();

            // Each entry is text, font, size, colour, an unused slot, and style. Index 2 is the
            // period line that may be replaced below.
            TitleRows.Add(new string[] { cTitle, "verdana", "20", "Red", "", "Bold" });
            TitleRows.Add(new string[] { cTitle2, "Arial New", "15", "Blue", "", "Italic" });
            TitleRows.Add(new string[] { cTitle3, "Arial New", "10", "DarkGreen", "", "" });

            // Grouping is reset before the saved XML layout is applied. The layout is applied once
            // before data binding and once after, with true and false.
            ResetGroupBy(ref dt, null);

            SetGridLayoutFromXMLString(true);

            // A title saved with the layout replaces the default period line but keeps the date
            // range.
            if (RepTitleXML.Tostring().Trim() != "")
            {
                // For example, a saved title of Stock Summary becomes Stock Summary For the
                // Period, followed by FDate To TDate in short date form.
                TitleRows[2][0] = RepTitleXML + " For the Period " + FDate.ToShortDateString() + " To " + TDate.ToShortDateString();
            }

            // Binding the DefaultView rather than the table keeps the zero-balance RowFilter set
            // above in force in the grid.
            gridControl1.SetDataBinding(dt.DefaultView, "");
            SetGridLayoutFromXMLString(false);

            // When the first visible row has no item name, opening and balance columns are removed
            // from the totals if present, because balances cannot be added across rows.
            if (dt.DefaultView.Count > 0)
            {
                // Columns with a name returns null for a missing column instead of throwing, so
                // this check guards the read below.
                if (dt.Columns["ItemName"] != null)
                {
                    // Reads the first row of the view as filtered by the balance option, so the
                    // choice of All, zero or non-zero can change the result.
                    if (dt.DefaultView[0]["ItemName"].Tostring().Trim() == "")
                    {
                        List<string> st3 = new List<string>();
                        st3.Add("OpPcs");
                        st3.Add("OpBox");
                        st3.Add("OpCase");
                        st3.Add("BalPcs");
                        st3.Add("BalBox");
                        st3.Add("BalCase");
                        // ToList makes a copy to iterate, and removals are made from
                        // SumRowFieldNames, not from st3.
                        foreach (string OneString in st3.ToList())
                        {
                            // A null Match means the column was not in the sum list, so nothing is
                            // removed for it.
                            string[] Match = BaseClass.FindInList(SumRowFieldNames, OneString);
                            if (Match != null)
                            {
                                SumRowFieldNames.Remove(Match);
                            }
                        }
                    }
                }
            }

            // Runs last, after binding and after the sum list has its final set of columns.
            SetGrandTotalRow();
        }
        #endregion

        #region Class Events

        /// <summary>
        /// Releases the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases the designer container. The finalizer path skips it
            // and leaves the rest to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Declaration  and form Controls

        /// <summary>
        /// Passed to each control's constructor in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Period end box with a date mask. Its text is parsed into TDate on load and on each Show.
        /// </summary>
        private Liabrary.ZalverioMaskTextBox txtTDate;
        private Liabrary.ZalverioLabel zalverioLabel2;
        private Liabrary.ZalverioLabel zalverioLabel1;
        /// <summary>
        /// Period start box with a date mask. Its text is parsed into FDate on load and on each
        /// Show.
        /// </summary>
        private Liabrary.ZalverioMaskTextBox txtFDate;
        private Liabrary.ZalverioLabel zalverioLabel4;
        /// <summary>
        /// Keeps only rows whose BalPcs is not zero.
        /// </summary>
        private Liabrary.ZalverioRadioButton rboWZeroBal;
        /// <summary>
        /// Keeps only rows whose BalPcs is zero.
        /// </summary>
        private Liabrary.ZalverioRadioButton rboZeroBal;
        /// <summary>
        /// Applies no balance filter. RepOptionsLoad checks it by default.
        /// </summary>
        private Liabrary.ZalverioRadioButton rboAll;
        private Liabrary.ZalverioLabel zalverioLabel3;
        private Liabrary.ZalverioCombo cboPRate;
        private Liabrary.ZalverioCheckBox chkAllValueZero;
        /// <summary>
        /// Item picker. It is bound in RepOptionsLoad and read with GetIds in Show to build the
        /// item In list.
        /// </summary>
        private Liabrary.ZalverioMultiCombo cboItemId;
        /// <summary>
        /// Item group picker. It is bound in RepOptionsLoad and read with GetIds in Show to build
        /// the group In list.
        /// </summary>
        private Liabrary.ZalverioMultiCombo cboItemGrpId;
        private Liabrary.ZalverioGroupBox zalverioGroupBox1;
        /// <summary>
        /// Selects the boxes branch of the zero-movement filter, unless the cases option is also
        /// checked.
        /// </summary>
        private Liabrary.ZalverioRadioButton chkStkOnBox;
        /// <summary>
        /// Selects the pieces branch of the zero-movement filter. It is checked on load.
        /// </summary>
        private Liabrary.ZalverioRadioButton chkStkOnPcs;
        /// <summary>
        /// Selects the cases branch of the zero-movement filter. It wins over the other two units
        /// when checked.
        /// </summary>
        private Liabrary.ZalverioRadioButton ChkStkOnCases;
        /// <summary>
        /// Account picker. Its GetIds result is stored in AccIds on each Show.
        /// </summary>
        private Liabrary.ZalverioMultiCombo cboAccId;


        /// <summary>
        /// Designer layout. The P.Rate combo and the All Value Zero box are created here, and the
        /// Show handler and form Load handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            txtTDate = new ZalverioMaskTextBox(components);
            zalverioLabel2 = new ZalverioLabel(components);
            zalverioLabel1 = new ZalverioLabel(components);
            txtFDate = new ZalverioMaskTextBox(components);
            zalverioLabel4 = new ZalverioLabel(components);
            rboWZeroBal = new ZalverioRadioButton(components);
            rboZeroBal = new ZalverioRadioButton(components);
            rboAll = new ZalverioRadioButton(components);
            cboPRate = new ZalverioCombo(components);
            zalverioLabel3 = new ZalverioLabel(components);
            chkAllValueZero = new ZalverioCheckBox(components);
            zalverioLabel7 = new ZalverioLabel(components);
            cboItemGrpId = new ZalverioMultiCombo(components);
            cboItemId = new ZalverioMultiCombo(components);
            zalverioGroupBox1 = new ZalverioGroupBox(components);
            chkStkOnBox = new ZalverioRadioButton(components);
            chkStkOnPcs = new ZalverioRadioButton(components);
            ChkStkOnCases = new ZalverioRadioButton(components);
            cboAccId = new ZalverioMultiCombo(components);
            zalverioLabel9 = new ZalverioLabel(components);
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.SuspendLayout();
            zalverioGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnShow
            // 
            btnShow.TabIndex = 9;
            btnShow.Click += new EventHandler(btnShow_Click);
            // 
            // btnPreview
            // 
            btnPreview.TabIndex = 12;
            // 
            // btnSettings
            // 
            btnSettings.TabIndex = 10;
            // 
            // btnSaveSettings
            // 
            btnSaveSettings.TabIndex = 11;
            // 
            // zalverioLabel5
            // 
            zalverioLabel5.Location = new Point(1122, 58);
            zalverioLabel5.Margin = new Padding(4, 0, 4, 0);
            // 
            // cboStyle
            // 
            cboStyle.Location = new Point(1180, 53);
            cboStyle.Margin = new Padding(4);
            cboStyle.Size = new Size(191, 26);
            // 
            // btnExcel
            // 
            btnExcel.TabIndex = 13;
            // 
            // btnHelp
            // 
            btnHelp.TabIndex = 14;
            // 
            // chkPrintAddress
            // 
            chkPrintAddress.Checked = true;
            chkPrintAddress.CheckState = CheckState.Checked;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(cboAccId);
            splitContainer1.Panel1.Controls.Add(zalverioLabel9);
            splitContainer1.Panel1.Controls.Add(zalverioGroupBox1);
            splitContainer1.Panel1.Controls.Add(cboItemId);
            splitContainer1.Panel1.Controls.Add(cboItemGrpId);
            splitContainer1.Panel1.Controls.Add(zalverioLabel7);
            splitContainer1.Panel1.Controls.Add(chkAllValueZero);
            splitContainer1.Panel1.Controls.Add(zalverioLabel3);
            splitContainer1.Panel1.Controls.Add(cboPRate);
            splitContainer1.Panel1.Controls.Add(rboWZeroBal);
            splitContainer1.Panel1.Controls.Add(rboZeroBal);
            splitContainer1.Panel1.Controls.Add(rboAll);
            splitContainer1.Panel1.Controls.Add(zalverioLabel4);
            splitContainer1.Panel1.Controls.Add(zalverioLabel1);
            splitContainer1.Panel1.Controls.Add(txtFDate);
            splitContainer1.Panel1.Controls.Add(txtTDate);
            splitContainer1.Panel1.Controls.Add(zalverioLabel2);
            splitContainer1.Size = new Size(1376, 650);
            splitContainer1.SplitterDistance = 107;
            // 
            // txtTDate
            // 
            txtTDate.BackColor = Color.White;
            txtTDate.CurrentDateTime = true;
            txtTDate.DataType = enumDataType.Date;
            txtTDate.DisplayFormat = "";
            txtTDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTDate.InsertKeyMode = InsertKeyMode.Overwrite;
            txtTDate.Location = new Point(271, 10);
            txtTDate.Margin = new Padding(4);
            txtTDate.Mask = "00/00/0000";
            txtTDate.Name = "txtTDate";
            txtTDate.Size = new Size(113, 27);
            txtTDate.TabIndex = 1;
            // 
            // zalverioLabel2
            // 
            zalverioLabel2.AutoSize = true;
            zalverioLabel2.BackColor = Color.Transparent;
            zalverioLabel2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            zalverioLabel2.Location = new Point(231, 14);
            zalverioLabel2.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel2.Name = "zalverioLabel2";
            zalverioLabel2.Size = new Size(35, 17);
            zalverioLabel2.TabIndex = 37;
            zalverioLabel2.Text = "To :";
            // 
            // zalverioLabel1
            // 
            zalverioLabel1.AutoSize = true;
            zalverioLabel1.BackColor = Color.Transparent;
            zalverioLabel1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            zalverioLabel1.Location = new Point(14, 14);
            zalverioLabel1.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel1.Name = "zalverioLabel1";
            zalverioLabel1.Size = new Size(93, 17);
            zalverioLabel1.TabIndex = 50;
            zalverioLabel1.Text = "From Date :";
            // 
            // txtFDate
            // 
            txtFDate.BackColor = Color.White;
            txtFDate.DataType = enumDataType.Date;
            txtFDate.DisplayFormat = "";
            txtFDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFDate.InsertKeyMode = InsertKeyMode.Overwrite;
            txtFDate.Location = new Point(114, 8);
            txtFDate.Margin = new Padding(4);
            txtFDate.Mask = "00/00/0000";
            txtFDate.Name = "txtFDate";
            txtFDate.Size = new Size(113, 27);
            txtFDate.TabIndex = 0;
            // 
            // zalverioLabel4
            // 
            zalverioLabel4.AutoSize = true;
            zalverioLabel4.BackColor = Color.Transparent;
            zalverioLabel4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            zalverioLabel4.Location = new Point(440, 47);
            zalverioLabel4.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel4.Name = "zalverioLabel4";
            zalverioLabel4.Size = new Size(100, 17);
            zalverioLabel4.TabIndex = 54;
            zalverioLabel4.Text = "Item Group :";
            // 
            // rboWZeroBal
            // 
            rboWZeroBal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rboWZeroBal.AutoSize = true;
            rboWZeroBal.Location = new Point(1225, 79);
            rboWZeroBal.Margin = new Padding(4);
            rboWZeroBal.Name = "rboWZeroBal";
            rboWZeroBal.Size = new Size(141, 22);
            rboWZeroBal.TabIndex = 5;
            rboWZeroBal.TabStop = true;
            rboWZeroBal.Text = "No Zero Balance";
            rboWZeroBal.UseVisualStyleBackColor = true;
            // 
            // rboZeroBal
            // 
            rboZeroBal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rboZeroBal.AutoSize = true;
            rboZeroBal.Location = new Point(1057, 79);
            rboZeroBal.Margin = new Padding(4);
            rboZeroBal.Name = "rboZeroBal";
            rboZeroBal.Size = new Size(151, 22);
            rboZeroBal.TabIndex = 4;
            rboZeroBal.TabStop = true;
            rboZeroBal.Text = "Only Zero Balance";
            rboZeroBal.UseVisualStyleBackColor = true;
            // 
            // rboAll
            // 
            rboAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rboAll.AutoSize = true;
            rboAll.Location = new Point(999, 79);
            rboAll.Margin = new Padding(4);
            rboAll.Name = "rboAll";
            rboAll.Size = new Size(44, 22);
            rboAll.TabIndex = 3;
            rboAll.TabStop = true;
            rboAll.Text = "All";
            rboAll.UseVisualStyleBackColor = true;
            // 
            // cboPRate
            // 
            cboPRate.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboPRate.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboPRate.BackColor = Color.White;
            cboPRate.Database = enumDatabase.CurDb;
            cboPRate.EntityName = "";
            cboPRate.FlatStyle = FlatStyle.Popup;
            cboPRate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboPRate.FormattingEnabled = true;
            cboPRate.Items.AddRange(new object[] { "Standard", "LastPurc" });
            cboPRate.Location = new Point(553, 10);
            cboPRate.Margin = new Padding(4);
            cboPRate.Name = "cboPRate";
            cboPRate.Size = new Size(116, 26);
            cboPRate.TabIndex = 6;
            // 
            // zalverioLabel3
            // 
            zalverioLabel3.AutoSize = true;
            zalverioLabel3.BackColor = Color.Transparent;
            zalverioLabel3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            zalverioLabel3.Location = new Point(477, 17);
            zalverioLabel3.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel3.Name = "zalverioLabel3";
            zalverioLabel3.Size = new Size(62, 17);
            zalverioLabel3.TabIndex = 61;
            zalverioLabel3.Text = "P.Rate :";
            // 
            // chkAllValueZero
            // 
            chkAllValueZero.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkAllValueZero.AutoSize = true;
            chkAllValueZero.Location = new Point(687, 13);
            chkAllValueZero.Margin = new Padding(4);
            chkAllValueZero.Name = "chkAllValueZero";
            chkAllValueZero.Size = new Size(120, 22);
            chkAllValueZero.TabIndex = 7;
            chkAllValueZero.Text = "All Value Zero";
            chkAllValueZero.UseVisualStyleBackColor = true;
            // 
            // zalverioLabel7
            // 
            zalverioLabel7.AutoSize = true;
            zalverioLabel7.BackColor = Color.Transparent;
            zalverioLabel7.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            zalverioLabel7.Location = new Point(9, 43);
            zalverioLabel7.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel7.Name = "zalverioLabel7";
            zalverioLabel7.Size = new Size(95, 17);
            zalverioLabel7.TabIndex = 68;
            zalverioLabel7.Text = "Item Name :";
            // 
            // cboItemGrpId
            // 
            cboItemGrpId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboItemGrpId.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboItemGrpId.BackColor = Color.White;
            cboItemGrpId.ColsToDisp = 0;
            cboItemGrpId.Database = enumDatabase.CurDb;
            cboItemGrpId.EntityName = "";
            cboItemGrpId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboItemGrpId.FormattingEnabled = true;
            cboItemGrpId.Location = new Point(553, 41);
            cboItemGrpId.Margin = new Padding(4);
            cboItemGrpId.Name = "cboItemGrpId";
            cboItemGrpId.Size = new Size(251, 26);
            cboItemGrpId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
            cboItemGrpId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
            cboItemGrpId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
            cboItemGrpId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
            cboItemGrpId.TabIndex = 8;
            // 
            // cboItemId
            // 
            cboItemId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboItemId.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboItemId.BackColor = Color.White;
            cboItemId.ColsToDisp = 0;
            cboItemId.Database = enumDatabase.CurDb;
            cboItemId.EntityName = "";
            cboItemId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboItemId.FormattingEnabled = true;
            cboItemId.Location = new Point(114, 41);
            cboItemId.Margin = new Padding(4);
            cboItemId.Name = "cboItemId";
            cboItemId.Size = new Size(270, 26);
            cboItemId.SQLQuery.Add("Select 0 as ColChk,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName,");
            cboItemId.SQLQuery.Add("isnull(ItemGrpMst.ItemGrpId,0) ItemGrpId");
            cboItemId.SQLQuery.Add("From CurrDb.ItemGrpMst ");
            cboItemId.SQLQuery.Add("order by isnull(ItemGrpMst.ItemGrpName,'')");
            cboItemId.TabIndex = 2;
            // 
            // zalverioGroupBox1
            // 
            zalverioGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            zalverioGroupBox1.Controls.Add(chkStkOnBox);
            zalverioGroupBox1.Controls.Add(chkStkOnPcs);
            zalverioGroupBox1.Controls.Add(ChkStkOnCases);
            zalverioGroupBox1.Location = new Point(445, 73);
            zalverioGroupBox1.Margin = new Padding(4);
            zalverioGroupBox1.Name = "zalverioGroupBox1";
            zalverioGroupBox1.Padding = new Padding(4);
            zalverioGroupBox1.Size = new Size(397, 30);
            zalverioGroupBox1.TabIndex = 69;
            zalverioGroupBox1.TabStop = false;
            // 
            // chkStkOnBox
            // 
            chkStkOnBox.AutoSize = true;
            chkStkOnBox.Location = new Point(159, 4);
            chkStkOnBox.Margin = new Padding(4);
            chkStkOnBox.Name = "chkStkOnBox";
            chkStkOnBox.Size = new Size(114, 22);
            chkStkOnBox.TabIndex = 6;
            chkStkOnBox.TabStop = true;
            chkStkOnBox.Text = "StockOnBox";
            chkStkOnBox.UseVisualStyleBackColor = true;
            // 
            // chkStkOnPcs
            // 
            chkStkOnPcs.AutoSize = true;
            chkStkOnPcs.Location = new Point(292, 4);
            chkStkOnPcs.Margin = new Padding(4);
            chkStkOnPcs.Name = "chkStkOnPcs";
            chkStkOnPcs.Size = new Size(114, 22);
            chkStkOnPcs.TabIndex = 5;
            chkStkOnPcs.TabStop = true;
            chkStkOnPcs.Text = "StockOnPcs";
            chkStkOnPcs.UseVisualStyleBackColor = true;
            // 
            // ChkStkOnCases
            // 
            ChkStkOnCases.AutoSize = true;
            ChkStkOnCases.Location = new Point(15, 4);
            ChkStkOnCases.Margin = new Padding(4);
            ChkStkOnCases.Name = "ChkStkOnCases";
            ChkStkOnCases.Size = new Size(123, 22);
            ChkStkOnCases.TabIndex = 4;
            ChkStkOnCases.TabStop = true;
            ChkStkOnCases.Text = "StockOnCase";
            ChkStkOnCases.UseVisualStyleBackColor = true;
            // 
            // cboAccId
            // 
            cboAccId.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboAccId.AutoCompleteSource = AutoCompleteSource.ListItems;
            cboAccId.BackColor = Color.White;
            cboAccId.ColsToDisp = 0;
            cboAccId.Database = enumDatabase.CurDb;
            cboAccId.EntityName = "";
            cboAccId.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboAccId.FormattingEnabled = true;
            cboAccId.Location = new Point(114, 72);
            cboAccId.Margin = new Padding(4);
            cboAccId.Name = "cboAccId";
            cboAccId.Size = new Size(270, 26);
            cboAccId.TabIndex = 114;
            // 
            // zalverioLabel9
            // 
            zalverioLabel9.AutoSize = true;
            zalverioLabel9.BackColor = Color.Transparent;
            zalverioLabel9.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            zalverioLabel9.Location = new Point(27, 77);
            zalverioLabel9.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel9.Name = "zalverioLabel9";
            zalverioLabel9.Size = new Size(76, 17);
            zalverioLabel9.TabIndex = 115;
            zalverioLabel9.Text = "Account :";
            // 
            // RepItemDateWiseEntryStk
            // 
            AutoScaleDimensions = new SizeF(9F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1376, 650);
            Margin = new Padding(4);
            Name = "RepItemDateWiseEntryStk";
            Text = "Item Stock Datewise Entry";
            Load += new EventHandler(RepItemDateWiseEntryStk_Load);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            zalverioGroupBox1.ResumeLayout(false);
            zalverioGroupBox1.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
