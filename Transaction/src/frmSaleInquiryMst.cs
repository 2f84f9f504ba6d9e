/*
 * Holds the event handlers for a sale inquiry record form: refreshing item lists before an insert,
 * locating and showing a record, defaulting and checking header fields, and printing. Viewing
 * finds a SaleInqId in one of three ways: from ParamCombo, from a SQL lookup built from the
 * btnView Tag condition, or from a selection dialog. It then awaits FilterSaleInqMst and leaves
 * the grid read-only. Field edits are written straight into bindingSource.Current cast to
 * SaleInqMst, so the control and the bound record stay in step. Most field handlers first return
 * when btnSave or btnCancel is checked. Printing runs CallPrint, which asks frmPrintOption for a
 * range and output mode, builds rows with GetPrintTable and hands them to a mail form or
 * PrintExcelFile.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Liabrary;
using Transaction.Models.SaleInqMst;
namespace Transaction
{
    public partial class frmSaleInquiryMst : frmNavigation
    {
        /// <summary>
        /// Before a new record is added, the item lists are reloaded only when lRefreshAllList is
        /// set. The item code column is passed to FillCombo only while it is visible, but the item
        /// id column is always passed inside that branch.
        /// </summary>
        private void frmSaleInquiryMst_InsertBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (lRefreshAllList)
            {
                UnitOfWork unitOfWork = new UnitOfWork();
                if (ColItemCode.Visible)
                {
                    unitOfWork.FillCombo(null, ColItemCode, null, null, null);
                }
                unitOfWork.FillCombo(null, ColItemId, null, null, null);
            }
        }
        /// <summary>
        /// Runs with a null sender or a non-empty btnView Tag to look a record up directly.
        /// Otherwise it opens a selection list. Either way it ends by filtering to nSearchId and
        /// switching the form into view state.
        /// </summary>
        private async void frmSaleInquiryMst_View_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // The Tag of btnView holds an extra SQL condition fragment that is appended to the
            // lookup query as it stands; an empty Tag means no extra condition and, with a real
            // sender, the selection dialog path.
            string ocon = bindingNavigator.Items["btnView"].Tag.Tostring().Trim();

            if (sender == null || ocon != "")
            {
                if (ParamCombo != null)
                {
                    // With a ParamCombo present, the third entry of its Items is taken as the
                    // record id, and neither the Tag condition nor the database is consulted.
                    nSearchId = ((ComboBox)ParamCombo).Items[2].ToInt32();
                }
                else
                {
                    // A condition ending in ")" has its closing parenthesis removed, the Code test
                    // inserted, and the parenthesis put back. For example, "And (X = 1)" becomes
                    // "And (X = 1 And isnull(SaleInqMst.Code,'') = <v2c of Code>)", so the Code
                    // test sits inside any OR group in the Tag.
                    if (ocon != "" && ocon.Substring(ocon.Trim().Length - 1) == ")")
                    {
                        ocon = ocon.Remove(ocon.Trim().Length - 1);
                        ocon = ocon + " And isnull(SaleInqMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }
                    using (DataTable TblSaleInq = new DataTable())
                    {
                        string cComp = "";
                        // The branch filter is added only for a positive gnBranchId; zero leaves
                        // records of all branches eligible.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            cComp = cComp + " And isnull(SaleInqMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
                        }
                        // "Where 1 = 1" lets every later condition start with And. Rows are
                        // ordered by OrdNo and only the first is read, so when several records
                        // match, the one with the lowest order number is shown.
                        string cStr = "Select isnull(SaleInqMst.SaleInqId,0) SaleInqId From " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst Where 1 = 1 " +
                           " And isnull(SaleInqMst.Code,'') = " + BaseClass.v2c(Code, "C") + cComp + ocon + " Order By isnull(SaleInqMst.OrdNo,0)";
                        BaseClass.FillTable(TblSaleInq, cStr);
                        // With no matching row, nSearchId keeps whatever value it held before, and
                        // FilterSaleInqMst still runs with it.
                        if (TblSaleInq.Rows.Count > 0)
                        {
                            nSearchId = TblSaleInq.Rows[0]["SaleInqId"].ToInt32();
                        }
                    }
                }
            }
            else
            {
                string cFieldName = "";
                string cFormName = this.Name;
                string cSearchOn = "";
                // On this path the sender is expected to be a ToolStripButton, since its Name is
                // passed to the selection list.
                string cBtnName = ((ToolStripButton)sender).Name;
                char cFltr = '\0';

                // The selection list is given TblSaleInqMst as its data, and the chosen row must
                // carry a SaleInqId column for the id to be read below.
                var v = new frmSelectionList(cFieldName, cFormName, cSearchOn, cBtnName, null, cFltr, new Point(0, 0), null, TblSaleInqMst, null, "", null, true);
                v.ShowDialog();
                // Closing the dialog without a choice leaves Result null or empty, and nSearchId
                // unchanged.
                if (v.Result != null)
                {
                    if (v.Result.Count > 0)
                    {
                        nSearchId = v.Result[0]["SaleInqId"].ToInt32();
                    }
                }
            }

            // The filter is awaited before focus moves, so btnEdit is selected only after the
            // record has been loaded.
            await FilterSaleInqMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();

            // The grid stays enabled so its rows can be scrolled, but it is read-only so lines
            // cannot be changed while viewing. CallFooterTotal then recalculates totals for the
            // loaded lines.
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;
            CallFooterTotal();
        }

        private void txtLessAmt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void grdPurc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            if (nAddEditMode == 0)
            {
                return;
            }
        }
        private void grdPurc_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
        }
        private void txtOrdNo_Enter(object sender, EventArgs e)
        {
            // While btnSave or btnCancel is checked this handler does nothing, so moving focus
            // toward those buttons does not trigger numbering.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // A number is proposed only when the box has focus and holds zero, so entering an
            // existing record never renumbers it. The filter limits GetMaxNumber to rows with the
            // same Entry, Code and OrdChr, which gives each prefix its own sequence. The result is
            // written to both the text box and the bound record.
            if (txtOrdNo.Focused && txtOrdNo.Text.ToInt32() == 0)
            {
                string f = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(OrdChr,'') = " + BaseClass.v2c(txtOrdChr.Text.Trim(), "C");
                int n = BaseClass.GetMaxNumber("SaleInqMst", "OrdNo", f);
                txtOrdNo.Text = n.Tostring();
                ((SaleInqMst)bindingSource.Current).OrdNo = txtOrdNo.Text.ToInt32();
            }
        }
        private void cboAccId_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a customer is chosen, the customer row supplies default agent and transport
        /// values, and both lists are reloaded while the customer box still has focus. It then
        /// warns about a blank customer or a missing GST state.
        /// </summary>
        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            DataRowView CBRow = (DataRowView)cboAccId.SelectedItem;
            // Defaults from the customer row apply only while no agent is selected (value 0). Once
            // an agent is chosen, neither agent nor transport is overwritten. For example, with a
            // customer row of AgentId 7 and TransportId 3 and the agent box at 0, the agent
            // becomes 7 and the transport becomes 3.
            if (CBRow != null && cboAgentId.SelectedValue.ToInt32() == 0)
            {
                if (cboAgentId.SelectedValue.ToInt32() != CBRow["AgentId"].ToInt32() && CBRow["AgentId"].ToInt32() > 0)
                {
                    cboAgentId.SelectedValue = CBRow["AgentId"].ToInt32();
                    // If the agent id is not in the combo's list, SelectedValue stays null and the
                    // bound AgentId is left unchanged.
                    if (cboAgentId.SelectedValue != null)
                    {
                        ((SaleInqMst)bindingSource.Current).AgentId = CBRow["AgentId"].ToInt32();
                    }
                }
                // The transport default is written to the bound record without the null check used
                // for the agent.
                if (cboTransportId.SelectedValue.ToInt32() != CBRow["TransportId"].ToInt32() && CBRow["TransportId"].ToInt32() > 0)
                {
                    cboTransportId.SelectedValue = CBRow["TransportId"].ToInt32();
                    ((SaleInqMst)bindingSource.Current).TransportId = CBRow["TransportId"].ToInt32();
                }
                // The agent list is rebuilt from AccMst rows of type AGENT. The current selection
                // is saved in AgId first, because replacing DataSource changes the selection, and
                // it is restored afterwards.
                if (cboAccId.Focused)
                {
                    int AgId = cboAgentId.SelectedValue.ToInt32();
                    DataTable TblAgent = new DataTable();
                    string cAgent = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
                    BaseClass.FillTable(TblAgent, cAgent);
                    cboAgentId.DataSource = TblAgent;
                    cboAgentId.DisplayMember = "AgentName";
                    cboAgentId.ValueMember = "AgentId";
                    // With no earlier agent (AgId 0), whatever the reload selected is kept. Since
                    // the list is ordered by AccName, that is normally the first agent
                    // alphabetically.
                    if (AgId == 0 && cboAgentId.SelectedValue.ToInt32() > 0)
                    {
                        AgId = cboAgentId.SelectedValue.ToInt32();
                    }
                    cboAgentId.SelectedValue = AgId;
                }

                // The transport list follows the same reload pattern as the agent list: save TrId,
                // rebind, keep the reloaded selection only when TrId was 0, then restore it.
                if (cboAccId.Focused)
                {
                    int TrId = cboTransportId.SelectedValue.ToInt32();
                    DataTable TblTrans = new DataTable();
                    string cTrans = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
                    BaseClass.FillTable(TblTrans, cTrans);
                    cboTransportId.DataSource = TblTrans;
                    cboTransportId.DisplayMember = "TransportName";
                    cboTransportId.ValueMember = "TransportId";
                    if (TrId == 0 && cboTransportId.SelectedValue.ToInt32() > 0)
                    {
                        TrId = cboTransportId.SelectedValue.ToInt32();
                    }
                    cboTransportId.SelectedValue = TrId;
                }
            }
            // Because this runs on Validated, the blank customer message cannot cancel the move;
            // focus is pulled back explicitly instead.
            if (cboAccId.Focused && cboAccId.Text.Tostring() == "")
            {
                MessageBox.Show(this, "Customer should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                cboAccId.Focus();
            }
            // The state warning appears only in add or edit mode, when the company has a new GST
            // number and the selected customer row has an empty StateName. It informs but does not
            // block saving.
            if (cboAccId.Visible && cboAccId.Focused && nAddEditMode != 0 && CBRow != null && CBRow["StateName"].Tostring() == "" && GlobalVars.gcCompNewGstNo.Tostring() != "")
            {
                MessageBox.Show(this, "State can not be blank..." + '\n' + "Mendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        private void grdPurc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
        }
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // Pressing Enter copies the trimmed remarks into the bound record and jumps to the
            // Save button, so the remarks field acts as the last stop before saving.
            if (e.KeyCode == Keys.Return)
            {
                ((SaleInqMst)bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();
                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        private void frmSaleInquiryMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        /// <summary>
        /// Returns one row per detail line of every inquiry whose OrdNo lies in the inclusive range
        /// from nFInvNo to nTInvNo with the given OrdChr, Entry and Code. Master, customer, agent
        /// and company columns repeat on each row. Because of the left join, an inquiry without
        /// lines still yields a row with zeroed or empty detail fields. The SumDet subquery adds
        /// per-inquiry totals of cases, boxes, pieces and amount to every row. Dates use SQL Server
        /// style 3, day/month/two-digit year.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr)
        {
            DataTable TblPrint = new DataTable();
            // Company details from GlobalVars go in as parameters, so an apostrophe in them is kept as text.
            string cStr = "Select isnull(SaleInqMst.SaleInqId,0) SaleInqId, @CompanyName as CompanyName,@CompAdd1 as CompAdd1,@CompAdd2 as CompAdd2,@CompAdd3 as CompAdd3,@CompCity as CompCity,@CompState as CompState,@CompRemarks as CompRemarks,@CompCaption as CompCaption,@CompCountry as CompCountry," +
                "@CompBankName as CompBankName,@CompBankBranch as CompBankBranch,@CompBankAcNo as CompBankAcNo,@CompBankIFSC as CompBankIFSC,@CompPhone as CompPhone,@CompCstNo as CompCstNo, convert(varchar(10),'" + (GlobalVars.gcCompCstDate.ToDateTime()).ToShortDateString() + "',3) as CompCstDt,@CompGstNo as CompGstNo, convert(varchar(10),'" + (GlobalVars.gcCompGstDate.ToDateTime()).ToShortDateString() + "',3) as CompGstDt,@NewCompGstNo as NewCompGstNo, " +
                "@CompPinCode as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + (GlobalVars.FyStartDate.Date).ToString("yyyy") + "-" + (GlobalVars.FyEndDate.Date).ToString("yyyy") + "' as InvYear,'" + (GlobalVars.FyStartDate.Date).ToString("yy") + "' as FinStart, '" + (GlobalVars.FyEndDate.Date).ToString("yy") + "' as EinStart, '" + (GlobalVars.FyStartDate.Date).ToString("yy") + "' as FStart, '" + (GlobalVars.FyEndDate.Date).ToString("yy") + "' as EStart,  convert(varchar(10),'" + (GlobalVars.gcCompNewGstDate.ToDateTime()).ToShortDateString() + "',3) as NewCompGstDt,@CompPAN as CompPAN," +
                " isnull(UserMst.UserName,'') UserName, ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, " +
                " ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompStamp," +
                " ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, " +
                " isnull(SaleInqMst.OrdNo,0) OrdNo,isnull(SaleInqMst.OrdChr,'') OrdChr,convert(varchar(10),SaleInqMst.OrdDt,3) OrdDt, isnull(SaleInqMst.OrdNoStr,'') OrdNoStr, isnull(BookMst.AccName,'') BookName," +
                " isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.CategoryType,'') CategoryType,isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName,isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, " +
                " isnull(HasteMst.HasteName,'') HasteName,isnull(StationMst.CityName,'') StationName,isnull(SaleInqMst.PtyRefNo,'') RefBy, " +
                " isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, " +
                " isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,isnull(SaleInqMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName, isnull(SaleInqMst.LocalOgs,'') LocalOgs,isnull(SaleInqMst.LrNo,'') LrNo, isnull(CurrencyMst.CurrencyName,'') CurrencyName,isnull(SaleInqMst.CurrencyRate,0) CurrencyRate,isnull(SaleInqMst.CurrencyAmt,0) CurrencyAmt, " +
                " isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(SaleInqDet.SrNo,0) SrNo, isnull(SaleInqDet.PCase,0) PCase,isnull(SaleInqDet.Box,0) Box,isnull(SaleInqDet.Pcs,0) Pcs,isnull(SaleInqDet.NetPcs,0) NetPcs, convert(varchar(10),SaleInqDet.DispDate,3) DispDate, isnull(SaleInqDet.FCase,0) FCase,isnull(SaleInqDet.FBox,0) FBox,isnull(SaleInqDet.FPcs,0) FPcs,isnull(SaleInqDet.FNetPcs,0) FNetPcs, " +
                " isnull(SaleInqDet.Rate,0) Rate,isnull(SaleInqDet.MstRate,0) MstRate,isnull(SaleInqDet.PackPer,0) PackPer,isnull(SaleInqDet.RateApp,'') RateApp, " +
                " isnull(SaleInqDet.Amount,0) Amount,isnull(SaleInqDet.Remarks,'') GridRemarks, " +
                " SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, " +
                " SumDet.TotAmt " +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst " +
                " left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = SaleInqMst.CrtBy " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleInqDet on SaleInqDet.SaleInqId = SaleInqMst.SaleInqId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleInqMst.BookId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleInqMst.AccId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleInqMst.AgentId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleInqDet.ItemId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = SaleInqMst.HasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = SaleInqMst.StationId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +

                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleInqMst.TransportId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleInqMst.CurrencyId " +

                " left join ( select sumDet.SaleInqId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, " +
                "                  isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amount),0) TotAmt " +
                "             From " + GlobalVars.gCurDatabase + ".dbo.SaleInqDet SumDet " +
                "             left join " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst on SaleInqMst.SaleInqId = SumDet.SaleInqId " +
                "             where SumDet.SaleInqId = SaleInqMst.SaleInqId group by SumDet.SaleInqId) " +
                "             SumDet on SumDet.SaleInqId = SaleInqMst.SaleInqId where isnull(SaleInqMst.OrdNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() +
                " And isnull(SaleInqMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(SaleInqMst.Code,'') = " + BaseClass.v2c(Code, "C") +
                " And isnull(SaleInqMst.OrdChr,'') = " + BaseClass.v2c(cInvChr.Tostring().Trim(), "C");
            // Each @ placeholder in the query is matched by name to one GlobalVars company value
            // here, so adding a company column means adding both the placeholder and its P entry.
            BaseClass.FillTable(TblPrint, cStr, BaseClass.P("@CompanyName", GlobalVars.gcCompName), BaseClass.P("@CompAdd1", GlobalVars.gcCompAdd1), BaseClass.P("@CompAdd2", GlobalVars.gcCompAdd2),
                BaseClass.P("@CompAdd3", GlobalVars.gcCompAdd3), BaseClass.P("@CompCity", GlobalVars.gcCompCity), BaseClass.P("@CompState", GlobalVars.gcCompState), BaseClass.P("@CompRemarks", GlobalVars.gcCompRemarks),
                BaseClass.P("@CompCaption", GlobalVars.gcCompCaption), BaseClass.P("@CompCountry", GlobalVars.gcCompCountry), BaseClass.P("@CompBankName", GlobalVars.gcCompBankName),
                BaseClass.P("@CompBankBranch", GlobalVars.gcCompBankBranch), BaseClass.P("@CompBankAcNo", GlobalVars.gcCompBankAcNo), BaseClass.P("@CompBankIFSC", GlobalVars.gcCompBankIFSC),
                BaseClass.P("@CompPhone", GlobalVars.gcCompPhoneNo), BaseClass.P("@CompCstNo", GlobalVars.gcCompCstNo), BaseClass.P("@CompGstNo", GlobalVars.gcCompGstNo),
                BaseClass.P("@NewCompGstNo", GlobalVars.gcCompNewGstNo), BaseClass.P("@CompPinCode", GlobalVars.gcCompPinCode), BaseClass.P("@CompPAN", GlobalVars.gcCompPAN));
            return TblPrint;
        }
        /// <summary>
        /// Prints each report name returned for this form and menu. For every report it shows the
        /// print options dialog, fetches data for the chosen range, and mails it, previews it,
        /// prints it, or saves or sends it as a PDF.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> PrintList = BaseClass.GetPrintFileName(sender, this.Name, MenuName, 0, 0);
            foreach (string cRptName in PrintList)
            {
                DataRow R = BaseClass.GetFormExcelRow(this.Name, MenuName, cRptName);
                string cPrinterName = "";
                int Copy = 1;
                if (R != null)
                {
                    // The default printer is read only when DefCopy is positive; otherwise one
                    // copy goes to an empty printer name.
                    if (R["DefCopy"].ToInt32() > 0)
                    {
                        Copy = R["DefCopy"].ToInt32();
                        cPrinterName = R["DefPrinter"].Tostring().Trim();
                    }
                }
                // An empty report name ends the whole method, so any reports later in the list are
                // skipped too.
                if (cRptName == "")
                {
                    return;
                }
                // The current record's BookId is passed as the company id, together with a
                // condition limiting the choice to SALES BOOK accounts.
                int nCompanyId = ((SaleInqMst)bindingSource.Current).BookId.ToInt32();
                string cWhere = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                // The dialog opens with the current order number as both ends of the range and the
                // current prefix, so by default only the shown inquiry is printed.
                var v = new frmPrintOption(sender, txtOrdNo.Text.ToInt32(), txtOrdNo.Text.ToInt32(), txtOrdChr.Text.Trim(), "", Copy, nCompanyId, cWhere, 0, 0, "", "", 0L, 0L, 0, 0, null, null);
                v.ShowDialog();
                // An empty or Cancel result returns rather than continues, so cancelling one
                // report cancels all remaining ones.
                if ((v.Tag).Tostring().Trim() == "" || (v.Tag).Tostring().Trim() == "Cancel")
                {
                    return;
                }
                bool lpreview = false;
                if ((v.Tag).Tostring().Trim() == "Preview")
                {
                    lpreview = true;
                }
                int nCopy = v.nCopy;
                int nFInvNo = v.nFInvNo;
                // The print data uses the range and prefix chosen in the dialog, which may differ
                // from the record on screen.
                DataTable TblPrint = GetPrintTable(v.nFInvNo, v.nTInvNo, v.cInvChr);
                // Mail output hands the rows, keyed by SaleInqId, to the mail status form and
                // moves straight to the next report without making a file.
                if ((v.Tag).Tostring().Trim() == "Mail")
                {
                    frmeMailStatus frm = new frmeMailStatus(TblPrint, cRptName, "SaleInqId");
                    frm.ShowDialog();
                    continue;
                }
                string cPdfFileName = "";
                // The PDF name is always built from the on-screen record's Entry, number and
                // prefix, even when the dialog range covers other inquiries.
                cPdfFileName = BaseClass.PDF_BillNoChr(((SaleInqMst)bindingSource.Current).Entry.Tostring(), txtOrdNo.Text.Tostring().Trim(), txtOrdChr.Text.Tostring().Trim());
                bool lPdfPrint = false;

                bool bSendPDFWA = false;
                bool bSendPDFMail = false;
                string bCustWANo = "";
                // "PDF" must match exactly, while "PDFWA" is compared after upper-casing. Any
                // other result, such as a plain print, leaves every PDF flag false, and only
                // "Preview" sets preview.
                if ((v.Tag).Tostring().Trim() == "PDF")
                {
                    lPdfPrint = true;
                }
                else if ((v.Tag).Tostring().Trim().ToUpper() == "PDFWA")
                {
                    bSendPDFWA = true;
                    DataRowView CBRow = (DataRowView)cboAccId.SelectedItem;
                    if (CBRow != null)
                    {
                        bCustWANo = CBRow["MobNo"].ToString().Trim();
                    }
                    else
                    {
                        MessageBox.Show("Mobile Number not found. ");
                        return;
                    }
                    // A ten-digit mobile number gets "91" prepended, so 10 digits become 12;
                    // numbers of any other length are sent as stored. With no customer row, a
                    // message is shown and the remaining reports are abandoned.
                    if (bCustWANo.Length.ToInt32() == 10)
                    {
                        bCustWANo = "91" + bCustWANo;
                    }
                }

                // Mail PDF sending is always off here; email output goes only through the Mail
                // branch above.
                PrintExcelFile.OpenExcelPrint(TblPrint, cRptName, "SaleInqId", lpreview, nCopy, false, "", cPrinterName, true, lPdfPrint, bSendPDFWA, bSendPDFMail, false, bCustWANo, cPdfFileName);
            }
        }

        private void txtOrdDt_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // For opening entries (Code "OPEN") the date must fall before the financial year
            // start. All other codes must lie within the start and end dates, both inclusive.
            // Setting e.Cancel keeps focus in the date box until a valid date is entered.
            DateTime date = ((MaskedTextBox)sender).Text.ToDateTime();
            if (Code == "OPEN")
            {
                if (date >= GlobalVars.FyStartDate)
                {
                    System.Windows.Forms.MessageBox.Show("Date must be less than financial year");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                if (date < GlobalVars.FyStartDate || date > GlobalVars.FyEndDate)
                {
                    System.Windows.Forms.MessageBox.Show("Date must be within financial year");
                    e.Cancel = true;
                    return;
                }
            }
        }
        private void txtOrdDt_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            // A date whose year is below 1911 is replaced with today's date in both the box and
            // the bound record. Opening entries are left untouched so they can hold pre-year
            // dates.
            if (txtOrdDt.Text.ToDateTime().Year < 1911 && Code != "OPEN")
            {
                txtOrdDt.Text = System.DateTime.Now.ToShortDateString();
                ((SaleInqMst)bindingSource.Current).OrdDt = System.DateTime.Now;
            }
        }
        private void txtOrdNo_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }
            int n = ((TextBox)sender).Text.ToInt32();
            // The duplicate check runs only while the box has focus and holds a positive number;
            // zero is left for auto-numbering on entry.
            if (txtOrdNo.Focused && n > 0)
            {
                // The record itself is excluded by SaleInqId, so saving an edited inquiry under
                // its own number is not reported as a duplicate; numbers repeat across prefixes.
                string f = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(OrdChr,'') = " + BaseClass.v2c(txtOrdChr.Text.Trim(), "C") + " And isnull(OrdNo,0) = " + n.ToString() + " And isnull(SaleInqId,0) <> " + ((SaleInqMst)bindingSource.Current).SaleInqId.ToInt32().ToString();
                // The extra filter narrows the match to the same Entry, Code and prefix, excluding
                // this record. Any non-null result means another inquiry already uses the number,
                // and validation is cancelled.
                var r = BaseClass.FindByPrimKey("SaleInqMst", "OrdNo", txtOrdNo.Text.ToInt32(), GlobalVars.gCurDatabase, f);
                if (r != null)
                {
                    MessageBox.Show("This number alreay Exists", "Example Soft : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }
        private void cboTransportId_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void cboAgentId_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void cboLocalOgs_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void grdPurc_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }
    }
}
