/*
 * Builds the lines of a sale invoice from delivery challans of the selected account, and forwards
 * the form's print event to CallPrint. ListFromChallan queries the eligible challans and shows
 * them in a selection dialog. The chosen rows then replace every existing detail line, one new
 * line per challan with GST worked out from the account's state. The current master record gets
 * fields copied from the first chosen challan and a joined challan-number string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using Transaction.Models.Services;


namespace Transaction
{
    public partial class frmSaleMst : frmNavigation
    {
        #region List From Challan
        /// <summary>
        /// Always returns true, whether or not the user picks any challan.
        /// </summary>
        private bool ListFromChallan()
        {
            // List SaleChlnId
            string lcSaleChlnId = "0,";
            // Only in mode 2 are the challan ids already linked to the current invoice collected,
            // so that those challans can be offered again.
            if (nAddEditMode == 2)
            {
                if (bindingSource.Current != null)
                {
                    using (DataTable RS = new DataTable())
                    {
                        // Grouping by challan id removes duplicates. Invoice lines with no challan
                        // come back as 0, which the list already holds.
                        string SQuery = "Select isnull(SaleDet.SaleChlnId,0) SaleChlnId from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(SaleDet.SaleId,0) = " + ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32() + " group by isnull(SaleDet.SaleChlnId,0)";
                        BaseClass.FillTable(RS, SQuery);
                        foreach (DataRow Rows in RS.Rows)
                        {
                            // For linked ids 5 and 7 the text becomes "0,5,7,", and the next step
                            // trims it to "0,5,7".
                            lcSaleChlnId = lcSaleChlnId + Rows["SaleChlnId"].ToInt32() + ",";
                        }
                    }
                }
            }
            // Drops the trailing comma so the text can be used inside SQL IN ( ... ).
            lcSaleChlnId = lcSaleChlnId.Substring(0, lcSaleChlnId.Length - 1);
            // The left join to SaleDet turns challans not yet on any invoice into id 0, so they
            // pass the IN filter. Challans linked to this invoice also pass, and challans linked
            // to other invoices are excluded. ColChk is 1 when any invoice line already points at
            // the challan. Only challans of the chosen account dated on or before the invoice date
            // are listed.
            var Query = " Select case when  sum( case when isnull(SaleDet.SaleChlnId,0) > 0 then 1 else 0 end ) > 0 then 1 else 0 end ColChk, isnull(SaleChlnMst.OrderNo,0) OrderNo," +
" isnull(SaleChlnMst.ChlNo,0) ChlNo,  isnull(SaleChlnMst.ChlChr,'') ChlChr," + 
" convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDate, isnull(AccMst.AccName,'') AccName, isnull(SaleChlnMst.WebIsRcm,'') WebIsRcm," +
" isnull(SaleChlnMst.ContainerNo,'') ContainerNo,isnull(SaleChlnMst.ContainerSealNo,'') ContainerSealNo," +
" isnull(TransportMst.TransportName,'') TransportName,isnull(VehicleMst.VehicleNumber,'') VehicleNumber," +
" isnull(DriverMst.DriverName,'') DriverName,isnull(SaleChlnMst.Remarks,'') Remarks," +
" isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId,isnull(SaleChlnMst.AgentId,0) AgentId," +
" isnull(SaleChlnMst.TransportId,0) TransportId,isnull(SaleChlnMst.BookId,0) BookId " +
 " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId" +
 " left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleChlnId = SaleChlnMst.SaleChlnId " +
" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId" +
" left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId" +
" left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId" +
" left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = SaleChlnMst.DriverId" +
" where isnull(SaleChlnMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " And convert(date,SaleChlnMst.ChlDt,106) <= " +
BaseClass.v2c(txtInvDt.Text.Tostring(), "D") + " And isnull(SaleDet.SaleChlnId,0) In ( " + lcSaleChlnId + ")" +
" group by isnull(SaleChlnMst.SaleChlnId,0),isnull(SaleChlnMst.OrderNo,0),isnull(SaleChlnMst.ChlNo,0),isnull(SaleChlnMst.ChlChr,'')," +
 " convert(varchar(10),SaleChlnMst.ChlDt,3),isnull(AccMst.AccName,''),isnull(SaleChlnMst.WebIsRcm,'')," +
 " isnull(SaleChlnMst.ContainerNo, ''), isnull(SaleChlnMst.ContainerSealNo, ''), isnull(TransportMst.TransportName, ''), isnull(VehicleMst.VehicleNumber, ''), " +
 " isnull(DriverMst.DriverName, ''), isnull(SaleChlnMst.Remarks, '')," + 
 " isnull(SaleChlnMst.AgentId,0),isnull(SaleChlnMst.TransportId,0),isnull(SaleChlnMst.BookId,0)";
            // The dialog runs the query. After it closes, Result holds the chosen rows as
            // DataRowView items, or is null or empty if nothing was picked.
            frmSelectionList frm = new frmSelectionList(Query, Name, Code, cboFromOrdChl.Name, null, '\0', new Point(), null, null, null, "", null, true);
            frm.ShowDialog();
            // Nothing on the form changes unless at least one challan was chosen.
            if (frm.Result != null && frm.Result.Count > 0)
            {
                // Once lines come from challans, the challan-number box can no longer be edited or
                // reached by Tab.
                txtChlNo.Enabled = txtChlNo.TabStop = false;
                // Header values are copied only from the first chosen row. The reverse-charge flag
                // is copied only when it is "Y".
                if (frm.Result[0]["WebIsRcm"].Tostring() == "Y")
                {
                    txtIsRcm.Text = frm.Result[0]["WebIsRcm"].Tostring().ToUpper();
                    ((Models.SaleMst.SaleMst)bindingSource.Current).IsRcm = frm.Result[0]["WebIsRcm"].Tostring().ToUpper();
                }
                // Agent, transport and book ids overwrite the master only when the challan has a
                // positive value, so existing choices are kept otherwise.
                if (frm.Result[0]["AgentId"].ToInt32() > 0)
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).AgentId = frm.Result[0]["AgentId"].ToInt32();
                }
                if (frm.Result[0]["TransportId"].ToInt32() > 0)
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).TransportId = frm.Result[0]["TransportId"].ToInt32();
                }
                if (frm.Result[0]["BookId"].ToInt32() > 0)
                {
                    ((Models.SaleMst.SaleMst)bindingSource.Current).BookId = frm.Result[0]["BookId"].ToInt32();
                }
                DataTable RS = new DataTable();
                string mSaleChlnId = "";
                string mChlNo = "";
                // Builds two comma-joined lists in selection order: challan ids for the next
                // query, and "ChlNo/ChlChr" pairs such as "12/A,13/B" for the master.
                foreach (DataRowView dr in frm.Result)
                {
                    if (mSaleChlnId != "")
                    {
                        mSaleChlnId += ",";
                    }
                    mSaleChlnId += dr["SaleChlnId"].ToInt32().ToString();

                    if (mChlNo != "")
                    {
                        mChlNo += ",";
                    }
                    mChlNo = mChlNo + dr["ChlNo"].Tostring().Trim() + "/" + dr["ChlChr"].Tostring().Trim();

                }
                // One row per selected challan, with its line amounts summed into Amt and GAmt
                // plus header details such as vehicle and order number.
                string SSQL3 = " Select isnull(SaleChlnMst.OrderNo,0) OrderNo, " +
                " convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDate, " +
                " isnull(SaleChlnMst.ChlNo,0) ChlNo,isnull(SaleChlnMst.ChlChr,'') ChlChr, " +
                " isnull(SaleChlnMst.ContainerNo,'') ContainerNo, " +
                " isnull(SaleChlnMst.WebIsRcm,'') WebIsRcm, " +
                " isnull(SaleChlnMst.NetAmt, 0) NetAmt, " +
                " isnull(SaleChlnMst.ContainerSealNo,'') ContainerSealNo," +
                " isnull(VehicleMst.VehicleNumber,'') VehicleNumber," +
                " isnull(DriverMst.DriverName,'') DriverName," +
                " isnull(Sum(SaleChlnDet.Amt),0) Amt,isnull(Sum(SaleChlnDet.GAmt),0) GAmt," +
                " isnull(VehicleMst.VehicleId, '') VehicleId, " +
                " isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId " +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet " +
                " left Join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = SaleChlnMst.DriverId " +
                " where isnull(SaleChlnDet.SaleChlnId,0) in ( " + mSaleChlnId + " ) " +
                " group by isnull(SaleChlnMst.ChlNo, 0), isnull(SaleChlnMst.ChlChr, ''),  isnull(SaleChlnMst.NetAmt, 0),isnull(SaleChlnMst.ContainerNo, ''), " +
                " isnull(SaleChlnMst.ContainerSealNo, ''),  isnull(SaleChlnMst.WebIsRcm,''), " +
                " convert(varchar(10), SaleChlnMst.ChlDt, 3), " +
                " isnull(SaleChlnMst.OrderNo, 0), isnull(VehicleMst.VehicleNumber, ''), " +
                " isnull(DriverMst.DriverName, ''), " +
                " isnull(VehicleMst.VehicleId, ''),isnull(SaleChlnMst.SaleChlnId, 0) ";

                BaseClass.FillTable(RS, SSQL3);
                // New grid rows and item edits are turned off, since the lines are generated here.
                grdPurc.AllowUserToAddRows = false;
                ColItemId.ReadOnly = true;

                // Walks from the last grid row up to the first so that removing a row does not
                // shift rows not yet visited.
                for (var I = grdPurc.Rows.Count; I >= 1; I -= 1)
                {
                    if (!grdPurc.Rows[I - 1].IsNewRow)
                    {
                        // Moving the grid's current cell makes this row the current item of the
                        // detail binding source before it is deleted and removed.
                        grdPurc.CurrentCell = grdPurc[0, I - 1];
                        SalemstService.DeleteSaleDet((Models.SaleMst.SaleDet)bindingSourceDet.Current);
                        bindingSourceDet.RemoveCurrent();
                    }
                }
                
                // Refreshes the currency manager after the bulk removal so the grid reflects the
                // emptied list.
                bindingSourceDet.CurrencyManager.Refresh();
                Int32 I1 = 0;
                // The grid's enabled state is saved and the grid is disabled while rows are added;
                // the saved state is put back afterwards.
                var TempCellLocked = grdPurc.Enabled;
                grdPurc.Enabled = false;
                foreach (DataRow rdrow in RS.Rows)
                {
                    // Each challan becomes one line numbered from 1, with ItemId fixed at 1. The
                    // order number goes into Remarks and the challan date into TDate.
                    bindingSourceDet.AddNew();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SrNo = I1 + 1;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId = 1;
                    if (rdrow["VehicleId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VehicleId = rdrow["VehicleId"].ToInt32();
                    }
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Remarks = rdrow["OrderNo"].Tostring().Trim();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).TDate = rdrow["ChlDate"].ToDateTime();

                    // Tax values start at zero, so a line keeps zero tax when the account has no
                    // state or the item has no GST row.
                    double tSGstAmt;
                    double tCGstAmt;
                    double tIGstAmt;
                    double tSGstPer;
                    double tCGstPer;
                    double tIGstPer;
                    string StateName;
                    double GAmt;
                    tSGstAmt = 0;
                    tCGstAmt = 0;
                    tIGstAmt = 0;
                    tSGstPer = 0;
                    tCGstPer = 0;
                    tIGstPer = 0;
                    StateName = "";
                    GAmt = 0;
                    using (DataTable rsAcc = new DataTable())
                    {
                        // The account's state is read again for each challan row. It decides
                        // between split tax and single tax.
                        string SSQL = " Select top 1 isnull(StateMst.StateName,'') StateName ";
                        SSQL = SSQL + " From " + GlobalVars.gComDatabase + ".dbo.AccMst left join " + GlobalVars.gComDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId ";
                        SSQL = SSQL + " where isnull(AccMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + "";
                        BaseClass.FillTable(rsAcc, SSQL);
                        if (rsAcc.Rows.Count > 0)
                        {
                            StateName = rsAcc.Rows[0]["StateName"].Tostring().Trim();
                            if (StateName != "")
                            {
                                using (DataTable rsGst = new DataTable())
                                {
                                    string SSQL1 = " Select isnull(GstMst.SGSTPer,0) SGSTPer, ";
                                    SSQL1 = SSQL1 + " isnull(GstMst.CGSTPer,0) CGSTPer, ";
                                    // Rates are read for item id 1, the same item set on the line
                                    // above.
                                    SSQL1 = SSQL1 + " isnull(GstMst.IGSTPer,0) IGSTPer " +
                                   " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId " +
                                    " Where isnull(ItemMst.ItemId,0) = " + 1 + "";
                                    BaseClass.FillTable(rsGst, SSQL1);
                                    if (rsGst.Rows.Count > 0)
                                    {
                                        tSGstPer = rsGst.Rows[0]["SGSTPer"].ToDouble();
                                        tCGstPer = rsGst.Rows[0]["CGSTPer"].ToDouble();
                                        // When the account's state equals the company state and
                                        // both rates are positive, the amount is split. For
                                        // example, Amt 1000 at 9% and 9% gives SGST 90 and CGST
                                        // 90, rounded to 2 places with midpoint away from zero.
                                        if (StateName == GlobalVars.gcCompState.Tostring() && tSGstPer > 0d && tCGstPer > 0d)
                                        {
                                            tSGstAmt = Math.Round(rdrow["Amt"].ToDouble() * tSGstPer / 100d, 2, MidpointRounding.AwayFromZero);
                                            tCGstAmt = Math.Round(rdrow["Amt"].ToDouble() * tCGstPer / 100d, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            // Otherwise IGST applies only for a different state
                                            // with a positive rate. In that case the SGST and CGST
                                            // percentages are cleared. If the state matches but
                                            // one split rate is zero, no tax amount is computed,
                                            // yet the loaded percentages are still stored.
                                            tIGstPer = rsGst.Rows[0]["IGSTPer"].ToDouble();
                                            if (StateName != GlobalVars.gcCompState.Tostring() && tIGstPer > 0d)
                                            {
                                                tIGstAmt = Math.Round(rdrow["Amt"].ToDouble() * tIGstPer / 100d, 2, MidpointRounding.AwayFromZero);
                                                tSGstPer = 0d;
                                                tCGstPer = 0d;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstPer = tSGstPer;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstAmt = tSGstAmt;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstPer = tCGstPer;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstAmt = tCGstAmt;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstPer = tIGstPer;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstAmt = tIGstAmt;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).PCase = 1;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateApp = "Trip";
                   
                    // Tax is added to the gross only when the challan's reverse-charge flag is
                    // exactly "N". With the earlier example, GAmt is 1180 for "N" and 1000 for any
                    // other value.
                    if (rdrow["WebIsRcm"].Tostring().Trim() == "N")
                    {
                        GAmt = Math.Round(rdrow["Amt"].ToDouble() + tSGstAmt + tCGstAmt + tIGstAmt, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        GAmt = Math.Round(rdrow["Amt"].ToDouble(), 2, MidpointRounding.AwayFromZero);
                    }
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Rate = rdrow["Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = rdrow["Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GstGAmt = rdrow["Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GAmt = GAmt;
                    
                    // The challan id is stored on the line. This is the link read back by the
                    // first query the next time the invoice is edited.
                    if (rdrow["SaleChlnId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SaleChlnId = rdrow["SaleChlnId"].ToInt32();
                    }
                    I1 = I1 + 1;
                }
                grdPurc.Enabled = TempCellLocked;
                // If the joined challan-number text is longer than 50 characters after trimming,
                // only its first 48 characters are kept before it is stored on the master.
                if (mChlNo.Trim().Length > 50)
                {
                    mChlNo = mChlNo.Substring(0, 48);
                }
                ((Models.SaleMst.SaleMst)bindingSource.Current).ChlNo = mChlNo;
                grdPurc.Enabled = TempCellLocked;
                // When at least one row exists, focus moves to the rate column of the first line.
                if (grdPurc.Rows.Count > 1)
                {
                    grdPurc.CurrentCell = grdPurc[ColRate.Name, 0];
                }
                // Hands off to UpdateValues and CallFooterTotal once all generated lines are in
                // place.
                UpdateValues();
                CallFooterTotal();
                RS.Dispose();
            }
            return true;
        }
        #endregion

        private void cboFromOrdChl_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the sender on to CallPrint and leaves the cancel flag untouched.
        /// </summary>
        private void frmSaleMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }
    }
}
