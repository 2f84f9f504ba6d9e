/*
 * Turns a supplier's chosen delivery notes into purchase invoice lines, with one line per note and
 * GST worked out from the supplier's state. The form also derives the due date from a day count,
 * asks for confirmation before editing a linked or cash invoice, and prints or exports the
 * invoice. ListFromChallan collects the notes already on the invoice and shows a selection list.
 * It copies header fields from the first chosen note, replaces every detail line with fresh ones,
 * and then recomputes the totals. CallPrint runs once per configured print file and sends the
 * invoice to mail, PDF, WhatsApp PDF, preview or printer.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Liabrary;

using Transaction.Models.PurcMst;
using Transaction.Models.Services;
using System.Collections.Generic;

namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {
        #region Menthods

        /// <summary>
        /// Replaces the invoice's detail lines with one line per note the user picks. The method
        /// returns true on every path, whether or not anything was picked.
        /// </summary>
        private bool ListFromChallan()
        {
            // Seeding with "0," keeps the SQL IN list from ever being empty. A new invoice yields
            // "0", and an edited invoice holding notes 5 and 7 yields "0,5,7" once the trailing
            // comma is cut.
            string strWhere = "0,";
            bool bSuccess = true;

            // Note ids are read from the saved detail lines only in mode 2 with a current record,
            // so a fresh invoice marks nothing as already chosen.
            if (nAddEditMode == 2 && bindingSource.Current != null)
            {
                using (DataTable dt = new DataTable())
                {
                    // Grouping gives each note id once. Lines with no note come back as 0, which
                    // repeats the seed 0 without changing the IN test.
                    string sQuery = "Select isnull(PurcDet.PurcChlnId,0) PurcChlnId from " + GlobalVars.gCurDatabase + ".dbo.PurcDet where isnull(PurcDet.PurcId,0) = " + ((PurcMst)bindingSource.Current).PurcId.ToInt32() + " group by isnull(PurcDet.PurcChlnId,0)";

                    BaseClass.FillTable(dt, sQuery);
                    foreach (DataRow dr in dt.Rows)
                    {
                        strWhere += dr["PurcChlnId"].ToInt32() + ",";
                    }
                }
            }

            // Drops the trailing comma left by the seed or by the loop.
            strWhere = strWhere.Substring(0, strWhere.Length - 1);

            // ColChk is 1 for each note already on this invoice (strWhere). Only notes of the chosen
            // supplier dated on or before the invoice date are listed.
            string sQueryLookup = " Select case when  sum( case when isnull(PurcChlnMst.PurcChlnId,0) in (" + strWhere + ") then 1 else 0 end )" +
                " > 0 then 1 else 0 end ColChk, " +
                "isnull(PurcChlnMst.OrdNo,0) OrderNo, isnull(PurcChlnMst.ChlNo,0) ChlNo,  " +
                "isnull(PurcChlnMst.ChlChr,'') ChlChr,convert(varchar(10),PurcChlnMst.ChlDt,3) ChlDate,  " +
                "isnull(AccMst.AccName,'') AccName, isnull(PurcChlnMst.WebIsRcm,'') WebIsRcm, " +
                " isnull(TransportMst.TransportName,'') TransportName,isnull(VehicleMst.VehicleNumber,'') VehicleNumber, " +
                "isnull(DriverMst.DriverName,'') DriverName,isnull(PurcChlnMst.Remarks,'') Remarks,  " +
                "isnull(PurcChlnMst.PurcChlnId,0) PurcChlnId,isnull(PurcChlnMst.AgentId,0) AgentId,  isnull(PurcChlnMst.TransportId,0) TransportId,isnull(PurcChlnMst.BookId,0) BookId " +
                " From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet left join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcChlnMst.AccId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = PurcChlnMst.TransportId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = PurcChlnMst.VehicleId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = PurcChlnMst.DriverId " +
                "where isnull(PurcChlnMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " And convert(date,PurcChlnMst.ChlDt,106) <= " + BaseClass.v2c(txtInvDt.Text.Tostring(), "D") + " " +
                "group by isnull(PurcChlnMst.PurcChlnId,0), isnull(PurcChlnMst.OrdNo,0), isnull(PurcChlnMst.ChlNo,0)," +
                "isnull(PurcChlnMst.ChlChr,''), convert(varchar(10),PurcChlnMst.ChlDt,3)," +
                "isnull(AccMst.AccName,''),isnull(PurcChlnMst.WebIsRcm,''), isnull(TransportMst.TransportName, ''), " +
                " isnull(VehicleMst.VehicleNumber, ''), isnull(DriverMst.DriverName, '')," +
                " isnull(PurcChlnMst.Remarks, ''), isnull(PurcChlnMst.AgentId,0),isnull(PurcChlnMst.TransportId,0),isnull(PurcChlnMst.BookId,0) ";

            // The selection dialog runs the lookup query and is keyed by this form's name, Code
            // and the source combo's name.
            frmSelectionList fSelList = new frmSelectionList(sQueryLookup, this.Name, Code, cboFromOrdChl.Name);

            fSelList.ShowDialog();

            // A cancelled or empty selection leaves the invoice untouched.
            if (fSelList.Result != null && fSelList.Result.Count > 0)
            {
                // The challan number box is locked because ChlNo is rebuilt below from the chosen
                // notes.
                txtChlNo.Enabled = txtChlNo.TabStop = false;

                // Header fields come only from the first selected row. RCM is copied only when it
                // is "Y", so any other value keeps what the invoice already had.
                if (fSelList.Result[0]["WebIsRcm"].Tostring() == "Y")
                {
                    txtIsRcm.Text = fSelList.Result[0]["WebIsRcm"].Tostring().ToUpper();
                    ((PurcMst)bindingSource.Current).IsRcm = fSelList.Result[0]["WebIsRcm"].Tostring().ToUpper();
                }

                // Zero ids are not copied, so an agent, transport or book already set on the
                // invoice survives a note that lacks one.
                if (fSelList.Result[0]["AgentId"].ToInt32() > 0)
                {
                    ((PurcMst)bindingSource.Current).AgentId = fSelList.Result[0]["AgentId"].ToInt32();
                }

                if (fSelList.Result[0]["TransportId"].ToInt32() > 0)
                {
                    ((PurcMst)bindingSource.Current).TransportId = fSelList.Result[0]["TransportId"].ToInt32();
                }

                if (fSelList.Result[0]["BookId"].ToInt32() > 0)
                {
                    ((PurcMst)bindingSource.Current).BookId = fSelList.Result[0]["BookId"].ToInt32();
                }


                DataTable dtPur = new DataTable();

                string sOrdChrNo = "";
                string sFChlNo = "";

                // Builds two lists: note ids for the next IN query, and "ChlNo/ChlChr" pairs for
                // the header. For example, notes 12 with "A" and 13 with blank give "12/A,13/".
                foreach (DataRowView row in fSelList.Result)
                {
                    if (sOrdChrNo != "")
                    {
                        sOrdChrNo += ",";
                    }
                    sOrdChrNo += row["PurcChlnId"].ToInt32().Tostring();

                    if (sFChlNo != "")
                    {
                        sFChlNo += ",";
                    }

                    sFChlNo += row["ChlNo"].Tostring().Trim() + "/" + row["ChlChr"].Tostring().Trim();

                }

                // Sums line amounts per note, so each note becomes one invoice line, whatever the
                // rates of its lines.
                string sNewQuery = " Select  isnull(PurcChlnMst.OrdNo,0) OrderNo,  convert(varchar(10),PurcChlnMst.ChlDt,3) ChlDate,  " +
                                    "isnull(PurcChlnMst.ChlNo,0) ChlNo,isnull(PurcChlnMst.ChlChr,'') ChlChr,  isnull(PurcChlnMst.WebIsRcm,'') WebIsRcm,  " +
                                    " isnull(PurcChlnMst.NetAmt, 0) NetAmt, isnull(VehicleMst.VehicleNumber,'') VehicleNumber,isnull(DriverMst.DriverName,'') DriverName, " +
                                    "isnull(Sum(PurcChlnDet.Amt),0) Amt,isnull(Sum(PurcChlnDet.GAmt),0) GAmt, isnull(VehicleMst.VehicleId, '') VehicleId,  " +
                                    "isnull(PurcChlnMst.PurcChlnId,0) PurcChlnId  From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnDet left Join " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId  " +
                                    "left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = PurcChlnMst.VehicleId  left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = PurcChlnMst.DriverId  " +
                                    "where isnull(PurcChlnDet.PurcChlnId,0) in ( " + sOrdChrNo + " )  " +
                                    "group by isnull(PurcChlnMst.ChlNo, 0), isnull(PurcChlnMst.ChlChr, ''),  convert(varchar(10), PurcChlnMst.ChlDt, 3),isnull(PurcChlnMst.WebIsRcm,''),  " +
                                    "isnull(PurcChlnMst.OrdNo, 0),isnull(PurcChlnMst.NetAmt, 0), isnull(VehicleMst.VehicleNumber, ''), isnull(DriverMst.DriverName, ''), " +
                                    "isnull(VehicleMst.VehicleId, ''),isnull(PurcChlnMst.PurcChlnId, 0) ";

                // Yields one row per selected note, with its line amounts summed.
                BaseClass.FillTable(dtPur, sNewQuery);

                // Turning off the new row means every grid row below is a bound line, and ItemId
                // is locked because each line is fixed to item 1.
                grdPurc.AllowUserToAddRows = false;
                ColItemId.ReadOnly = true;

                /////Delete All Details//////
                int nCount = grdPurc.Rows.Count;

                // Walks from the last row to the first, so removing a row never shifts one not yet
                // visited. Setting CurrentCell moves bindingSourceDet.Current to that row, so the
                // delete and RemoveCurrent act on it.
                for (int m = nCount; m >= 1; m--)
                {
                    if (grdPurc.Rows[m - 1].IsNewRow == false)
                    {
                        grdPurc.CurrentCell = grdPurc[0, m - 1];
                        PurcmstService.DeletePurcDet((PurcDet)bindingSourceDet.Current);

                        bindingSourceDet.RemoveCurrent();
                    }
                }
                // Refreshes the currency manager so the grid matches the emptied detail list
                // before new lines are added.
                bindingSourceDet.CurrencyManager.Refresh();


                /////////Bind Detail//////
                int nSr = 0;
                // The grid is disabled while lines are added, and its earlier Enabled state is put
                // back afterwards.
                bool bPdCase = grdPurc.Enabled;
                grdPurc.Enabled = false;

                foreach (DataRow row in dtPur.Rows)
                {
                    // Each new line gets a 1-based serial, item 1, the note id, and the order
                    // number in Remarks.
                    bindingSourceDet.AddNew();
                    ((PurcDet)bindingSourceDet.Current).SrNo = nSr + 1;
                    ((PurcDet)bindingSourceDet.Current).ItemId = 1;
                    ((PurcDet)bindingSourceDet.Current).PurcChlnId = row["PurcChlnId"].ToInt32();

                    if (row["VehicleId"].ToInt32() > 0)
                    {
                        ((PurcDet)bindingSourceDet.Current).VehicleId = row["VehicleId"].ToInt32();
                    }

                    ((PurcDet)bindingSourceDet.Current).Remarks = row["OrderNo"].Tostring().Trim();

                    // All rates and amounts start at zero, so a supplier with no state, or item 1
                    // with no GST row, gives a line with no tax.
                    double SGstPer = 0;
                    double CGstPer = 0;
                    double IGstPer = 0;

                    double SGstAmt = 0;
                    double CGstAmt = 0;
                    double IGstAmt = 0;

                    double SGstGAmt = 0;
                    double CGstGAmt = 0;
                    double IGstGAmt = 0;

                    string sAccState = "";

                    double nBillValue = 0;

                    // The supplier's state is read from the company database (gComDatabase), while
                    // the note and GST queries use gCurDatabase.
                    using (DataTable dtAcc = new DataTable())
                    {
                        string csQry = " Select top 1 isnull(StateMst.StateName,'') StateName " +
                                       " From " + GlobalVars.gComDatabase + ".dbo.AccMst " +
                                       "left join " + GlobalVars.gComDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                                       " where isnull(AccMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " ";

                        BaseClass.FillTable(dtAcc, csQry);

                        if (dtAcc.Rows.Count > 0)
                        {
                            sAccState = dtAcc.Rows[0]["StateName"].Tostring().Trim();

                            if (sAccState != "")
                            {
                                using (DataTable dtGst = new DataTable())
                                {
                                    // Rates are read for item 1, the same fixed item the line
                                    // carries.
                                    string esQry = " Select isnull(GstMst.SGSTPer,0) SGSTPer, " +
                                                    " isnull(GstMst.CGSTPer,0) CGSTPer, " +
                                                    " isnull(GstMst.IGSTPer,0) IGSTPer " +
                                                    " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                                                    "left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId " +
                                                    "Where isnull(ItemMst.ItemId,0) = " + 1 + " ";

                                    BaseClass.FillTable(dtGst, esQry);

                                    if (dtGst.Rows.Count > 0)
                                    {
                                        SGstPer = dtGst.Rows[0]["SGSTPer"].ToDouble();
                                        CGstPer = dtGst.Rows[0]["CGSTPer"].ToDouble();

                                        // Same state as the company, with both rates positive,
                                        // splits the tax into SGST and CGST. For example, Amt 1000
                                        // at 9% each gives 90 and 90. Each amount is rounded to 2
                                        // decimals, with midpoints rounded away from zero.
                                        if (sAccState == GlobalVars.gcCompState.Tostring() && SGstPer > 0 && CGstPer > 0)
                                        {
                                            SGstAmt = Math.Round((row["Amt"].ToDouble() * SGstPer / 100), 2, MidpointRounding.AwayFromZero);
                                            SGstGAmt += SGstAmt;
                                            CGstAmt = Math.Round((row["Amt"].ToDouble() * CGstPer / 100), 2, MidpointRounding.AwayFromZero);
                                            CGstGAmt += CGstAmt;

                                        }
                                        else
                                        {
                                            IGstPer = dtGst.Rows[0]["IGSTPer"].ToDouble();
                                            // A different state with IGST above zero gives IGST
                                            // only, so 1000 at 18% is 180, and the SGST and CGST
                                            // rates are zeroed. When the state matches but one
                                            // split rate is zero, neither branch sets an amount,
                                            // so the rates read stay on the line while every
                                            // amount stays 0.
                                            if (sAccState != GlobalVars.gcCompState.Tostring() && IGstPer > 0)
                                            {
                                                IGstAmt = Math.Round((row["Amt"].ToDouble() * IGstPer / 100), 2, MidpointRounding.AwayFromZero);

                                                IGstGAmt += IGstAmt;
                                                SGstPer = 0;
                                                CGstPer = 0;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    ((PurcDet)bindingSourceDet.Current).SGstPer = SGstPer;
                    ((PurcDet)bindingSourceDet.Current).SGstAmt = SGstAmt;

                    ((PurcDet)bindingSourceDet.Current).CGstPer = CGstPer;
                    ((PurcDet)bindingSourceDet.Current).CGstAmt = CGstAmt;

                    ((PurcDet)bindingSourceDet.Current).IGstPer = IGstPer;
                    ((PurcDet)bindingSourceDet.Current).IGstAmt = IGstAmt;

                    ((PurcDet)bindingSourceDet.Current).PCase = 1;
                    ((PurcDet)bindingSourceDet.Current).RateApp = "Trip";

                    // Only "N" adds the tax into the bill value, so 1000 with 90 + 90 gives 1180.
                    // Any other value, blank included, leaves the bill value at 1000.
                    if (row["WebIsRcm"].Tostring().Trim() == "N")
                    {
                        nBillValue = Math.Round((row["Amt"].ToDouble() + SGstAmt + CGstAmt + IGstAmt), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        nBillValue = Math.Round((row["Amt"].ToDouble() + 0), 2, MidpointRounding.AwayFromZero);
                    }

                    ((PurcDet)bindingSourceDet.Current).Rate = row["Amt"].ToDouble();
                    ((PurcDet)bindingSourceDet.Current).Amt = row["Amt"].ToDouble();

                    ((PurcDet)bindingSourceDet.Current).GstGAmt = row["Amt"].ToDouble();
                    ((PurcDet)bindingSourceDet.Current).GAmt = nBillValue;


                    nSr++;
                }

                grdPurc.Enabled = bPdCase;

                // A pair list longer than 50 characters is cut to its first 48.
                if (sFChlNo.Trim().Length > 50) { sFChlNo = sFChlNo.Substring(0, 48); }
  
                ((PurcMst)bindingSource.Current).ChlNo = sFChlNo;
                grdPurc.Enabled = bPdCase;

                // New rows are off here, so any row is an added line and row 0 takes the focus.
                if (grdPurc.Rows.Count > 0)
                {
                    // Puts the cursor on the rate cell of the first added line.
                    grdPurc.CurrentCell = grdPurc[ColRate.Name, 0];

                }

                // Header values and footer totals are recomputed only after every new line exists.
                UpdateValues();
                CallFooterTotal();
                dtPur.Dispose();
            }

            return bSuccess;
        }

        private void cboTransportId_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        
        #endregion Menthods

        #region Events

        /// <summary>
        /// Skipped while saving or cancelling, and only recalculated when the user has typed in this
        /// box, so programmatic changes do not overwrite a loaded due date.
        /// </summary>
        private void txtDueDays_Validated(object sender, EventArgs e)
        {
            // Pressing save or cancel also validates this box, and the checked buttons make it
            // skip.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }

            if (txtDueDays.Modified)
            {
                // The due date is the serial date plus the typed days, so a day count of 15 lands
                // 15 days after the serial date. It is written in short date form and then parsed
                // back into the record.
                txtDueDate.Text = txtSerialDt.Text.ToDateTime().AddDays(txtDueDays.Text.ToInt32()).ToShortDateString();
                ((PurcMst)bindingSource.Current).DueDate = txtDueDate.Text.ToDateTime();
                // Clearing Modified stops a later validation without new typing from recomputing
                // the date.
                txtDueDays.Modified = false;
            }
        }

        /// <summary>
        /// Runs before an edit starts, and setting e.Cancel blocks the edit.
        /// </summary>
        private void frmPurcMst_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When other records refer to this invoice, the user must confirm the change.
            if (this.bindingSource.Current != null && BaseClass.FindRelatedData(((PurcMst)bindingSource.Current).PurcId.ToInt32(), "PURCMST", Entry, Code) == true)
            {
                if (MessageBox.Show(this, "Modify this ?", "Alert Box",
                            MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }

            // The cash prompt appears only if the first check did not cancel, and the mode is
            // compared trimmed and in upper case, so both prompts can appear one after the other.
            if (e.Cancel == false && this.bindingSource.Current != null && cboMode.Text.Trim().ToUpper() == "CASH" && MessageBox.Show(this, "This Invoice has been closed.\nModify this ?", "Alert Box",
                            MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles each print file name returned for the sender, this form and its menu, one after
        /// another.
        /// </summary>
        private void CallPrint(object sender)
        {
            // Each name is processed in list order, with its own options dialog.
            List<string> lstAcceId = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName);

            foreach (string cVouFile in lstAcceId)
            {
                DataRow rFormExcelrow = BaseClass.GetFormExcelRow(Name, MenuName, cVouFile);

                string cDefPrinterName = "";
                int nDefCopy = 1;
                // Defaults are one copy and a blank printer. The stored printer is taken only when
                // the stored copy count is above zero.
                if (rFormExcelrow != null && rFormExcelrow["DefCopy"].ToInt32() > 0)
                {
                    nDefCopy = rFormExcelrow["DefCopy"].ToInt32();
                    cDefPrinterName = rFormExcelrow["DefPrinter"].Tostring().Trim();
                }

                // A blank file name returns from the whole method, so any remaining files are not
                // handled.
                if (cVouFile == "")
                {
                    return;
                }
                // The options dialog opens with the current serial number as both the start and
                // the end of the range.
                frmPrintOption fPrOption = new frmPrintOption(sender, txtSerialNo.Text.ToInt32(), txtSerialNo.Text.ToInt32(), "", "", nDefCopy);
                fPrOption.ShowDialog();

                // A blank or "Cancel" choice also ends the method for every remaining file.
                if (fPrOption.Tag.Tostring().Trim() == "" || fPrOption.Tag.Tostring().Trim() == "Cancel")
                {
                    return;
                }

                bool bPreview = false;
                if (fPrOption.Tag.Tostring().Trim() == "Preview")
                {
                    bPreview = true;
                }

                int nCopy = fPrOption.nCopy;


                // The print table uses the range, character and tax type from the dialog, so the
                // user can change the range there.
                DataTable dtpdf = GetPrintTable(fPrOption.nFInvNo, fPrOption.nTInvNo, fPrOption.cInvChr, fPrOption.cTaxType);

                // Mail goes to the status form even when the table is empty, while every other
                // choice needs at least one row.
                if (fPrOption.Tag.Tostring().Trim() == "Mail")
                {
                    frmeMailStatus fMst = new frmeMailStatus(dtpdf, cVouFile, "PurcId");
                    fMst.ShowDialog();

                }
                else if (dtpdf.Rows.Count > 0)
                {
                    string cPdfName = "";
                    // The PDF file name is built from the entry, serial number and serial
                    // character.
                    cPdfName = BaseClass.PDF_BillNoChr(((PurcMst)bindingSource.Current).Entry.Tostring(), txtSerialNo.Text.Tostring().Trim(), txtSerialChr.Text.Tostring().Trim());
                    bool bPdf = false;
                    bool bPdfWa = false;
                    string sMobileNo = "";

                    if (fPrOption.Tag.Tostring().Trim() == "PDF")
                    {
                        bPdf = true;
                    }
                    else if (fPrOption.Tag.Tostring().Trim().ToUpper() == "PDFWA")
                    {
                        bPdfWa = true;
                        // WhatsApp PDF takes the mobile number from the selected supplier row, and
                        // stops with a message when no supplier is selected.
                        DataRowView row = (DataRowView)cboAccId.SelectedItem;

                        if (row != null)
                        {
                            sMobileNo = row["MobNo"].ToString().Trim();
                        }
                        else
                        {
                            MessageBox.Show("Mobile Number not found. ");
                            return;
                        }

                        // A 10-digit number becomes 12 digits with 91 in front, and any other
                        // length is passed on unchanged.
                        if (sMobileNo.Length.ToInt32() == 10)
                        {
                            sMobileNo = "91" + sMobileNo;
                        }
                    }

                    // One call covers preview, print, PDF and WhatsApp PDF through its flags, with
                    // the copy count taken from the dialog.
                    PrintExcelFile.OpenExcelPrint(dtpdf, cVouFile, "PurcId", bPreview, nCopy, false, "", cDefPrinterName, true, bPdf, bPdfWa, false, false, sMobileNo, cPdfName);
                }
                else
                {
                    MessageBox.Show("Record Not Found", "Alert Message!");
                }
            }
        }
        #endregion

    }
}
