/*
 * Saves a lorry challan (LR load) and, when lLrLoadingPurch is set, rebuilds a matching purchase
 * bill in PurcMst from the challan's hire amount, TDS and nine additional fields. The save handler
 * first writes the challan through LRLoadmstService. It then looks up bills tied to the challan
 * number with an "L" suffix. A bill in status 'C' stops the rebuild; bills in status 'P' are
 * deleted with their postings, and a new 'P' bill is inserted with one detail line, journal
 * entries and an adjustment-bill record. GetAccId finds or creates a master row by name and
 * supplies the hire-charges item id, while the three Validated handlers keep hire amount, net
 * amount, TDS percent and TDS amount in step during editing.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmLRLoadMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Runs after the challan passes validation. A challan whose purchase bill already has hire
        /// received is refused before this, in SaveBefore, so it is never written here.
        /// </summary>
        private async void frmLRLoadMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // Mode 1 stamps the creator and mode 2 stamps the modifier, both with the current user
            // and clock; any other mode leaves both pairs of fields untouched.
            if (LRLoadmst != null & nAddEditMode == 1)
            {
                LRLoadmst.CrtBy = GlobalVars.gnUserID;
                LRLoadmst.CrtDate = DateTime.Now;
            }
            else if (LRLoadmst != null & nAddEditMode == 2)
            {
                LRLoadmst.MdfBy = GlobalVars.gnUserID;
                LRLoadmst.MdfDate = DateTime.Now;
            }

            // A nonzero LRLoadId sends the record to Edit; zero sends it to Create, after which
            // nSearchId is set from the id that LRLoadmst then holds.
            if(LRLoadmst.LRLoadId != 0)
            {
                LRLoadmstService.Edit(LRLoadmst);
            }
            else
            {
                LRLoadmstService.Create(LRLoadmst);
                nSearchId = LRLoadmst.LRLoadId.ToInt32();
            }

            // The print prompt appears only when lPrintAlert is on and the user answers Yes, and
            // it runs before any of the purchase bill work below.
            if (lPrintAlert == true && MessageBox.Show(this, "Print this transaction ?",
                "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                CallPrint(sender);
            }

            if (lLrLoadingPurch == true)
            {
                // The linked bill's invoice number is the challan number with "L" appended, e.g.
                // challan 57 gives "57L"; the pair SerialNo 57 and InvNo "57L" is how the lookups
                // and the delete below tie a bill to this challan.
                string strInvno = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).ChlNo.Tostring() + "L";

                using (DataTable dt = new DataTable())
                {
                    // First check: a PURC bill for this challan that is already in status 'C'. Per
                    // the message below, such a row means hire has been received against the bill.
                    string qry = " Select isnull(PurcMst.PurcId,0) PurcId from " + GlobalVars.gCurDatabase + ".dbo.PurcMst where isnull(PurcMst.SerialNo,0) = " + ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).ChlNo.ToInt32().ToString() + " And isnull(PurcMst.InvNo,'') = " + BaseClass.v2c(strInvno);
                    qry += " And Status = 'C'  And isnull(Entry,'') = 'PURC'  And isnull(Code,'') = 'PURC' ";
                    BaseClass.FillTable(dt, qry);

                    // By this point the challan itself has already been written above. Setting
                    // e.Cancel and returning skips the bill rebuild, the SMS prompt and
                    // FillViewTable.
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Hire Amount Received against this bill\n Modification not possible", "Alert window");
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        using (DataTable d1 = new DataTable())
                        {
                            bool lUpdate = false;
                            // Second check: any bill with the same SerialNo and InvNo in status
                            // 'P'. This query has no Entry or Code filter, and every row it finds
                            // is replaced by the new bill.
                            string qry1 = " Select isnull(PurcMst.PurcId,0) PurcId from " + GlobalVars.gCurDatabase + ".dbo.PurcMst where isnull(PurcMst.SerialNo,0) = " + ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).ChlNo.ToInt32().ToString() + " And isnull(PurcMst.InvNo,'') = " + BaseClass.v2c(strInvno);
                            qry1 += " And Status = 'P' ";
                            BaseClass.FillTable(d1, qry1);

                            if (d1.Rows.Count > 0)
                            {
                                // Postings are removed per bill id before the PurcMst rows are
                                // deleted, because once those rows are gone their ids can no
                                // longer be read from the table.
                                foreach (DataRow r in d1.Rows) DeleteBillPostings(r["PurcId"].ToInt32());
                                string strQry = "";

                                strQry = " Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcMst where isnull(PurcMst.SerialNo,0) = " + ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).ChlNo.ToInt32().ToString() + " And isnull(PurcMst.InvNo,'') = " + BaseClass.v2c(strInvno);
                                strQry += " And Status = 'P' ";
                                BaseClass.ExecuteSQL(strQry);
                                lUpdate = true;
                            }
                            else
                            {
                                // lUpdate ends up true on both branches, so a new bill is always
                                // built once the status 'C' check has passed.
                                lUpdate = true;
                            }

                            if (lUpdate == true)
                            {
                                // Entry and Code are both "PURC". strMax is the WHERE clause that
                                // scopes serial numbers to PURC bills, and also to the selected
                                // book when BookWise_InvNo is "Y".
                                string lEntry = "PURC";
                                string lCode = "PURC";
                                string strMax = " Where isnull(Entry,'') = " + BaseClass.v2c(lEntry) + " And isnull(Code,'') = " + BaseClass.v2c(lCode);
                                if (BookWise_InvNo == "Y")
                                {
                                    strMax += " And isnull(BookId,0) = " + cboBookId.SelectedValue?.ToString();
                                }

                                int nSno = 0;
                                using (DataTable d2 = new DataTable())
                                {
                                    // Checks whether any PURC bill (in this book, when book-wise)
                                    // already uses the number in txtChlNo as its SerialNo. Status
                                    // 'P' bills for this challan were deleted above, so they no
                                    // longer count, but a bill with the same serial and another
                                    // invoice number does.
                                    string strMaxQry = " Select isnull(PurcId,0) PurcId from " + GlobalVars.gCurDatabase + ".dbo.PurcMst" + strMax + " And isnull(SerialNo,0) = " + txtChlNo.Text.ToInt32().ToString();
                                    if (BookWise_InvNo == "Y")
                                    {
                                        strMax += " And isnull(BookId,0) = " + cboBookId.SelectedValue?.ToString();
                                    }

                                    BaseClass.FillTable(d2, strMaxQry);

                                    // If the number is free, the bill reuses the challan number as
                                    // its SerialNo. Otherwise nSno stays 0 and GetMaxNumber
                                    // supplies a number from PurcMst.SerialNo under the same
                                    // filter. Example: challan 57 with no PURC bill 57 gives
                                    // SerialNo 57.
                                    if (d2.Rows.Count == 0)
                                    {
                                        nSno = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).ChlNo.ToInt32();
                                    }
                                }
                                if (nSno == 0)
                                {
                                    nSno = BaseClass.GetMaxNumber("PurcMst", "SerialNo", strMax);
                                }

                                // Both the invoice date and the serial date come from the challan
                                // date. The invoice number is rebuilt from txtChlNo plus "L", so
                                // it matches strInvno when the text box and the bound ChlNo agree.
                                DateTime sInvdt = txtChlDt.Text.ToDateTime();
                                string sInvno = txtChlNo.Text.Tostring().Trim() + "L";
                                DateTime sSerialdt = txtChlDt.Text.ToDateTime();
                                string sIsRCM = "N";
                                string sTaxType = "TAX INVOICE";
                                string sMode = "Direct";
                                string sFromOrdChl = "Credit";
                                // The new bill is written in status 'P', which is the status the
                                // delete above removes on a later save of this challan.
                                string sSts = "P";

                                int nbookId = cboBookId.SelectedValue.ToInt32();
                                int naccId = cboAccId.SelectedValue.ToInt32();
                                int nVehicleId = cboVehicleId.SelectedValue.ToInt32();
                                int nDriverId = cboDriverId.SelectedValue.ToInt32();
                                Double nTdsper = txtTDSPer.Text.ToDouble();
                                Double nTdsAmt = txtTDSAmt.Text.ToDouble();
                                Double nPaybleAmt = txtPaybleAmt.Text.ToDouble();
                                // TAmt, TGAmt and FinalAmt all take the same value, the hire
                                // amount. TDS percent, TDS amount and payable amount are stored in
                                // their own columns.
                                Double nTamt = txtHireAmt.Text.ToDouble();
                                Double nGAmt = txtHireAmt.Text.ToDouble();
                                Double nFinalAmt = txtHireAmt.Text.ToDouble();
                                string sRemarks = txtRemarks.Text.Tostring().Trim();

                                // Each of the nine additional-field groups (caption, sign,
                                // percent, amount, account id) is read from the bound challan
                                // model, not from text boxes, and goes into the PurcMst columns of
                                // the same name.
                                string sAddCap1 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld1Caption.Tostring().Trim();
                                string sAddSign1 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld1Sign.Tostring().Trim();
                                Double nAddPer1 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld1Perc.ToDouble();
                                Double nAddAmt1 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld1Amt.ToDouble();
                                int nAddAccId1 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld1AcId.ToInt32();

                                string sAddCap2 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld2Caption.Tostring().Trim();
                                string sAddSign2 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld2Sign.Tostring().Trim();
                                Double nAddPer2 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld2Perc.ToDouble();
                                Double nAddAmt2 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld2Amt.ToDouble();
                                int nAddAccId2 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld2AcId.ToInt32();

                                string sAddCap3 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld3Caption.Tostring().Trim();
                                string sAddSign3 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld3Sign.Tostring().Trim();
                                Double nAddPer3 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld3Perc.ToDouble();
                                Double nAddAmt3 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld3Amt.ToDouble();
                                int nAddAccId3 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld3AcId.ToInt32();

                                string sAddCap4 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld4Caption.Tostring().Trim();
                                string sAddSign4 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld4Sign.Tostring().Trim();
                                Double nAddPer4 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld4Perc.ToDouble();
                                Double nAddAmt4 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld4Amt.ToDouble();
                                int nAddAccId4 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld4AcId.ToInt32();

                                string sAddCap5 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld5Caption.Tostring().Trim();
                                string sAddSign5 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld5Sign.Tostring().Trim();
                                Double nAddPer5 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld5Perc.ToDouble();
                                Double nAddAmt5 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld5Amt.ToDouble();
                                int nAddAccId5 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld5AcId.ToInt32();

                                string sAddCap6 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld6Caption.Tostring().Trim();
                                string sAddSign6 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld6Sign.Tostring().Trim();
                                Double nAddPer6 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld6Perc.ToDouble();
                                Double nAddAmt6 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld6Amt.ToDouble();
                                int nAddAccId6 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld6AcId.ToInt32();

                                string sAddCap7 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld7Caption.Tostring().Trim();
                                string sAddSign7 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld7Sign.Tostring().Trim();
                                Double nAddPer7 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld7Perc.ToDouble();
                                Double nAddAmt7 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld7Amt.ToDouble();
                                int nAddAccId7 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld7AcId.ToInt32();

                                string sAddCap8 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld8Caption.Tostring().Trim();
                                string sAddSign8 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld8Sign.Tostring().Trim();
                                Double nAddPer8 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld8Perc.ToDouble();
                                Double nAddAmt8 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld8Amt.ToDouble();
                                int nAddAccId8 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld8AcId.ToInt32();

                                string sAddCap9 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld9Caption.Tostring().Trim();
                                string sAddSign9 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld9Sign.Tostring().Trim();
                                Double nAddPer9 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld9Perc.ToDouble();
                                Double nAddAmt9 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld9Amt.ToDouble();
                                int nAddAccId9 = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).AdLsFld9AcId.ToInt32();

                                int nPurcId = 0;
                                string strItemName = "VEHICLE HIRE CHARGES";

                                // The hire-charges item is looked up by name in ItemMst and
                                // created with empty HSN and item code if it is missing. Its id
                                // goes on the detail line and to AddToAdjBillMst.
                                int ItemId = GetAccId(strItemName, "ItemName", "ItemMst", "ItemId");

                                // Text values pass through BaseClass.v2c, dates with "D" and ids
                                // with "N". Percents and amounts are concatenated with ToString,
                                // in the column order listed.
                                string iQry = "Insert into " + GlobalVars.gCurDatabase + ".dbo.PurcMst(Entry,Code,TaxType,FromOrdChl,Mode,IsRcm,SerialNo,SerialDt,InvNo,InvDt,BookId,"
                                            + "AccId,VehicleId,DriverId,TdsPer,TdsAmt,PaybleAmt,AdLsFld1Caption,AdLsFld1Sign,AdLsFld1Perc,AdLsFld1Amt,"
                                            + "AdLsFld1AcId,AdLsFld2Caption,AdLsFld2Sign,AdLsFld2Perc,AdLsFld2Amt,AdLsFld2AcId,AdLsFld3Caption,"
                                            + "AdLsFld3Sign,AdLsFld3Perc,AdLsFld3Amt,AdLsFld3AcId,AdLsFld4Caption,AdLsFld4Sign,AdLsFld4Perc,AdLsFld4Amt,"
                                            + "AdLsFld4AcId,AdLsFld5Caption,AdLsFld5Sign,AdLsFld5Perc,AdLsFld5Amt,AdLsFld5AcId,AdLsFld6Caption,AdLsFld6Sign,"
                                            + "AdLsFld6Perc,AdLsFld6Amt,AdLsFld6AcId,AdLsFld7Caption,AdLsFld7Sign,AdLsFld7Perc,AdLsFld7Amt,AdLsFld7AcId,"
                                            + "AdLsFld8Caption,AdLsFld8Sign,AdLsFld8Perc,AdLsFld8Amt,AdLsFld8AcId,AdLsFld9Caption,AdLsFld9Sign,AdLsFld9Perc,AdLsFld9Amt,"
                                            + "AdLsFld9AcId,TAmt,TGAmt,FinalAmt,Status,Remarks) Values ( " + BaseClass.v2c(lEntry) + ", " + BaseClass.v2c(lCode)
                                            + "," + BaseClass.v2c(sTaxType) + "," + BaseClass.v2c(sMode) + "," + BaseClass.v2c(sFromOrdChl) + "," + BaseClass.v2c(sIsRCM) + ","
                                            + nSno.ToString() + "," + BaseClass.v2c(sSerialdt.Tostring().Trim(), "D") + "," + BaseClass.v2c(sInvno) + ","
                                            + BaseClass.v2c(sInvdt.Tostring().Trim(), "D") + "," + BaseClass.v2c(nbookId.ToString(), "N") + ","
                                            + BaseClass.v2c(naccId.ToString(), "N") + "," + BaseClass.v2c(nVehicleId.ToString(), "N") + "," + BaseClass.v2c(nDriverId.ToString(), "N") + ","
                                            + nTdsper.ToString() + "," + nTdsAmt.ToString() + "," + nPaybleAmt.ToString() + ","
                                            + BaseClass.v2c(sAddCap1) + "," + BaseClass.v2c(sAddSign1) + "," + nAddPer1.ToString() + "," + nAddAmt1.ToString()
                                            + "," + nAddAccId1.ToString() + "," + BaseClass.v2c(sAddCap2) + "," + BaseClass.v2c(sAddSign2)
                                            + "," + nAddPer2.ToString() + "," + nAddAmt2.ToString() + "," + nAddAccId2.ToString() + "," + BaseClass.v2c(sAddCap3)
                                            + "," + BaseClass.v2c(sAddSign3) + "," + nAddPer3.ToString() + "," + nAddAmt3.ToString() + "," + nAddAccId3.ToString()
                                            + "," + BaseClass.v2c(sAddCap4) + "," + BaseClass.v2c(sAddSign4) + "," + nAddPer4.ToString() + "," + nAddAmt4.ToString()
                                            + "," + nAddAccId4.ToString() + "," + BaseClass.v2c(sAddCap5) + "," + BaseClass.v2c(sAddSign5) + "," + nAddPer5.ToString()
                                            + "," + nAddAmt5.ToString() + "," + nAddAccId5.ToString() + "," + BaseClass.v2c(sAddCap6) + "," + BaseClass.v2c(sAddSign6)
                                            + "," + nAddPer6.ToString() + "," + nAddAmt6.ToString() + "," + nAddAccId6.ToString() + "," + BaseClass.v2c(sAddCap7)
                                            + "," + BaseClass.v2c(sAddSign7) + "," + nAddPer7.ToString() + "," + nAddAmt7.ToString() + "," + nAddAccId7.ToString()
                                            + "," + BaseClass.v2c(sAddCap8) + "," + BaseClass.v2c(sAddSign8) + "," + nAddPer8.ToString() + "," + nAddAmt8.ToString()
                                            + "," + nAddAccId8.ToString() + "," + BaseClass.v2c(sAddCap9) + "," + BaseClass.v2c(sAddSign9) + "," + nAddPer9.ToString()
                                            + "," + nAddAmt9.ToString() + "," + nAddAccId9.ToString() + "," + nFinalAmt.ToString() + ","
                                            + nTamt.ToString() + "," + nGAmt.ToString() + "," + BaseClass.v2c(sSts) + "," + BaseClass.v2c(sRemarks) + ")";

                                BaseClass.ExecuteSQL(iQry);

                                using (DataTable dtPurc = new DataTable())
                                {
                                    // The new bill's id is read back by its SerialNo under the
                                    // same strMax filter that chose that number, so it is the only
                                    // row. The detail line, journal entries
                                    // and round-off update all attach to this nPurcId. If no row
                                    // is found, nPurcId stays 0.
                                    string qryPurc = "Select isnull(PurcId,0) PurcId from " + GlobalVars.gCurDatabase + ".dbo.PurcMst" + strMax + " And isnull(SerialNo,0) = " + nSno.ToString();
                                    BaseClass.FillTable(dtPurc, qryPurc);

                                    if (dtPurc.Rows.Count > 0)
                                    {
                                        nPurcId = dtPurc.Rows[0]["PurcId"].ToInt32();

                                        // The bill gets one detail line: the hire item with zero
                                        // discount, and the hire amount in Amt, GstGAmt and Gamt.
                                        // The line is inserted only when the read-back found the
                                        // bill.
                                        string qryPurcD = "Insert into " + GlobalVars.gCurDatabase + ".dbo.PurcDet (PurcId,ItemId,DiscAmt,Amt,GstGAmt,Gamt) " +
                                                   "Values ( " + nPurcId.ToString() + "," + ItemId.ToString() + "," + 0.ToString() +
                                                   "," + nTamt.ToString() + "," + nTamt.ToString() + "," + nTamt.ToString() + ") ";
                                        BaseClass.ExecuteSQL(qryPurcD);

                                        // The message shows the serial number actually used, which
                                        // differs from the challan number whenever GetMaxNumber
                                        // supplied it.
                                        MessageBox.Show("Purchase Bill Saved With SerialNo : " + nSno.ToString());
                                    }
                                }


                                // strVehNo is appended to the journal description. If the vehicle
                                // id has no VehicleMst row it stays empty, and the description is
                                // just "S.No: 57" for serial 57.
                                string strVehNo = "";
                                using (DataTable dtveh = new DataTable())
                                {
                                    string qryveh = " Select isnull(VehicleMst.VehicleNumber,0) VehicleNumber from " + GlobalVars.gCurDatabase + ".dbo.VehicleMst where VehicleId = " + nVehicleId.ToString();
                                    BaseClass.FillTable(dtveh, qryveh);
                                    if (dtveh.Rows.Count > 0)
                                    {
                                        strVehNo = " - V.No :" + dtveh.Rows[0]["VehicleNumber"].Tostring().Trim();
                                    }
                                }

                                string strAdDesc = "S.No: " + nSno + strVehNo;

                                double nLedgerAmt = 0;

                                // The hire amount is posted with nbookId and naccId as the two
                                // accounts, and only when it is above zero. Every posting below
                                // carries nPurcId, which stays 0 if the read-back found no bill.
                                nLedgerAmt = nTamt;
                                if (nLedgerAmt > 0)
                                {
                                    BaseClass.AddToJournal(nPurcId, 0, lEntry, lCode, nSno, "", sSerialdt, nbookId, naccId, nLedgerAmt, sRemarks, "", "Transaction.frmPurcMst", strAdDesc, "", default(DateTime), 0, 0, 0);
                                }

                                // TDS is posted only when positive, with the party account and
                                // "TDS PAYABLE A/C" as the two accounts. The id of the TDS account
                                // comes from AddNewAccount, called with that name and the expense
                                // group names.
                                if (nTdsAmt > 0)
                                {
                                    string cTName = "TDS PAYABLE A/C";
                                    int nTaccId = BaseClass.AddNewAccount(cTName, "EXPENSE", "P & L EXPENSE");
                                    BaseClass.AddToJournal(nPurcId, 0, lEntry, lCode, nSno, "", sSerialdt, naccId, nTaccId, nTdsAmt, "", "", "Transaction.frmPurcMst", strAdDesc, "", default(DateTime), 0, 0, 0);
                                }

                                // Round-off is handled only when lNetAmtRndOff is set and
                                // AddNewAccount returns a positive id for "ROUND OFF A/C".
                                if (lNetAmtRndOff)
                                {
                                    int NetAmtRndId = BaseClass.AddNewAccount("ROUND OFF A/C", "EXPENSE", "P & L EXPENSE");
                                    if (NetAmtRndId > 0)
                                    {
                                        // The difference is the challan's NetAmt less the sum of
                                        // PaybleAmt and TDSAmt, taken from the model. Example:
                                        // NetAmt 12345.40, PaybleAmt 12098 and TDSAmt 247 give
                                        // 0.40.
                                        double NetAmtRnd = ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).NetAmt.ToDouble() - (((Models.LRLoadMst.LRLoadMst)bindingSource.Current).PaybleAmt.ToDouble() + ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).TDSAmt.ToDouble());
                                        if (lNetAmtRndOff)
                                        {
                                            // The difference is rounded to two places and stored
                                            // in RndOffAmt on the new bill, which is matched by
                                            // nPurcId.
                                            NetAmtRnd = Math.Round(NetAmtRnd, 2);
                                            string iRndQry = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcMst set RndOffAmt = " + NetAmtRnd.ToString() + " where isnull(PurcId,0) = " + nPurcId.ToString();
                                            BaseClass.ExecuteSQL(iRndQry);
                                        }

                                        // A positive difference posts with the round-off account
                                        // first and the book second. Otherwise the sign is dropped
                                        // and the two accounts swap places: -0.40 posts 0.40 with
                                        // the book first, and exactly 0 also takes the else branch
                                        // with amount 0.
                                        if (NetAmtRnd > 0)
                                        {
                                            BaseClass.AddToJournal(nPurcId, 0, lEntry, lCode, nSno, "", sSerialdt, NetAmtRndId, nbookId, NetAmtRnd, "", "", "Transaction.frmPurcMst", "", "", default(DateTime), 0, 0, 0);
                                        }
                                        else
                                        {
                                            NetAmtRnd = Math.Abs(NetAmtRnd);
                                            BaseClass.AddToJournal(nPurcId, 0, lEntry, lCode, nSno, "", sSerialdt, nbookId, NetAmtRndId, NetAmtRnd, "", "", "Transaction.frmPurcMst", "", "", default(DateTime), 0, 0, 0);
                                        }
                                    }
                                }

                                // AddToAdjBillMst receives the bill id, "PMNT", status 'P', the
                                // payable amount from txtPaybleAmt and the serial as a reference
                                // string. The item id and the hire amount are passed further
                                // along.
                                BaseClass.AddToAdjBillMst(nPurcId, lEntry, lCode, "PMNT", nSno, "", sSerialdt, nbookId, naccId, nPaybleAmt, txtRemarks.Text.Trim(), sSts, "", nSno.ToString().Trim(), "Transaction.frmPurcMst", "", ItemId, 0, 0, 0, 0, 0, 0, nTamt, 0, 0, 0, 0);

                            }
                        }
                    }
                }
            }

            // GetSMSMsg chooses between the add and modify messages according to nAddEditMode. A
            // blank message or no selected row in cboTHasteId skips the SMS entirely.
            string sMsg = BaseClass.GetSMSMsg(this.nAddEditMode, this, this.SmsMsgAddNew, this.SmsMsgModify);
            DataRowView dr = (DataRowView)this.cboTHasteId.SelectedItem;
            int nSmsId = this.cboTHasteId.SelectedValue.ToInt32();
            if ((dr != null) && (sMsg.Trim() != ""))
            {
                string msgMobileNo = dr["MobNo"].Tostring().Trim();
                // The mobile number is taken from the MobNo column of the selected row. Sending
                // also needs lSMSAlert to be on and the user to answer Yes.
                if (this.lSMSAlert && (MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                {
                    // The call passes the challan's LRLoadId, plus "Add" or "Edit" and the
                    // matching template chosen by mode. The handler awaits it before refreshing
                    // the view.
                    await OnlineFunc.SendSMS(sMsg, msgMobileNo,"",nSmsId, Entry, Code, ((Models.LRLoadMst.LRLoadMst)this.bindingSource.Current).LRLoadId.ToInt32(), (nAddEditMode == 1) ? "Add" : "Edit", (nAddEditMode == 1) ? SmsTemplateAdd : SmsTemplateModify,"");
                }
            }
            // FillViewTable runs after every completed save, whether or not a purchase bill was
            // built; only the status 'C' path returns before it.
            FillViewTable();
        }

        /// <summary>
        /// Returns the id for Value from the named table in GlobalVars.gComDatabase, creating the
        /// row when it is absent. An empty Value returns 0 without touching the database.
        /// </summary>
        private int GetAccId(string Value, string FldName, string TableName, string IdName,
                            string HsnCode = "", string ItemCode = "", double nSGstPer = 0,
                            double nIGstPer = 0, double nMrp = 0)
        {

            if (Value == "")
            {
                return 0;
            }
            int AccId = 0;
            using (DataTable dt = new DataTable())
            {
                // Each pass selects the row by FldName. If the row is found, its id is taken and
                // the loop ends; if not, the row is inserted and the next pass reads back the new
                // id.
                while (true)
                {
                    string qry = "select isnull(" + IdName + ",0) as " + IdName + " from " + GlobalVars.gComDatabase + ".dbo." + TableName + " Where isnull(" + FldName + ",'') = " + BaseClass.v2c(Value);
                    BaseClass.FillTable(dt, qry);
                    if (dt.Rows.Count > 0)

                    {
                        AccId = dt.Rows[0][IdName].ToInt32();
                        // UpdateInCurrent is given the table, the id column and the found id
                        // before the loop ends.
                        BaseClass.UpdateInCurrent(TableName, IdName, AccId);
                        break;
                    }
                    else
                    {
                        string iQry = "";
                        // The table name is compared trimmed and upper-cased, so "ItemMst"
                        // matches. ItemMst rows also get HsnCode and ItemCode, which are empty by
                        // default; any other table gets only the name column.
                        if (TableName.ToUpper().Trim() == "ITEMMST")
                        {
                            iQry = "Insert into " + GlobalVars.gComDatabase + ".dbo." + TableName + "(" + FldName + ",HsnCode,ItemCode)"
                            + "Values(" + BaseClass.v2c(Value) + "," + BaseClass.v2c(HsnCode) + "," + BaseClass.v2c(ItemCode) + ")";

                            BaseClass.ExecuteSQL(iQry);
                        }
                        else
                        {

                            iQry = "Insert into " + GlobalVars.gComDatabase + ".dbo." + TableName + "(" + FldName + ")"
                            + "Values(" + BaseClass.v2c(Value) + ")";
                            BaseClass.ExecuteSQL(iQry);
                        }
                    }
                }
            }
            return AccId;
        }

        private void txtTDSPer_Validated(object sender, EventArgs e)
        {
            // The recalculation is skipped while the navigator's Save or Cancel button is checked,
            // and it runs only when txtTDSPer reports Focused.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
              ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (txtTDSPer.Focused == true)
            {
                double nNetamt = txtNetAmt.Text.ToDouble();
                // Example: 2% on a net of 12345 gives 246.9, which is rounded away from zero to
                // the whole number 247 and shown as "247.00". The amount is also written to the
                // model before UpdateValues runs.
                txtTDSAmt.Text = (Math.Round((txtTDSPer.Text.ToDouble() * nNetamt) / 100, 0, MidpointRounding.AwayFromZero)).ToString("0.00");
                ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).TDSAmt = txtTDSAmt.Text.ToDouble();
                UpdateValues();
            }
        }

        private void txtHireAmt_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
                    ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // The hire amount text is copied into txtNetAmt only when it is not blank; a blank
            // hire amount leaves the net amount as it was. Neither the model nor UpdateValues is
            // touched here.
            if (txtHireAmt.Focused == true )
            {
                if ( txtHireAmt.Text.Tostring().Trim()!= "")
                {   
                    txtNetAmt.Text = txtHireAmt.Text.Trim();
                    
                }
            }
        }

        private void txtTDSAmt_Validated(object sender, EventArgs e)
        {
            // Uses the same Save/Cancel and Focused guards as the TDS percent handler.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked ||
              ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            if (txtTDSAmt.Focused == true)
            {
                double nNetamt = txtNetAmt.Text.ToDouble();
                // The percent is back-computed only when the net amount is above zero, which keeps
                // the division defined. UpdateValues runs either way.
                if (txtNetAmt.Text.ToDouble() > 0)
                {
                    // The percent is rounded to a whole number. Example: 247 on 12345 gives 2.0008
                    // and is shown as "2.00", while 185 on 12345 gives 1.4986 and is shown as
                    // "1.00".
                    txtTDSPer.Text = (Math.Round((txtTDSAmt.Text.ToDouble()) * 100 / nNetamt, 0, MidpointRounding.AwayFromZero)).ToString("0.00");
                    ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).TDSPer = txtTDSPer.Text.ToDouble();
                }
                UpdateValues();
            }
        }
    }
}
