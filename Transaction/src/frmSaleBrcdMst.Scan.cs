/*
 * Handles the Validating event of the TextPurcSubDetId scan box on the sale form. When a non-empty
 * code other than "0" is scanned during add or edit, it finds an unsold purchase sub-detail unit
 * in the current database and fills a SaleDet line in grdPurc with item, sale rate, one piece,
 * amount and product number. It then recalculates the line, saves the SaleMst header through
 * SalemstService and writes the resulting SaleDetId back onto the purchase unit. The
 * lBarcodeProdSr flag chooses the lookup mode: by ProdNo text, or by numeric
 * PurcSubDetId/PrevPurcSubDetId with a fallback to ItemMst.ItemCode. All of this state is shared
 * through bindingSource (the SaleMst), bindingSourceDet (its SaleDet lines), grdPurc and
 * ComboItemId.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using System.Collections.Concurrent;
using System.IO;
using Microsoft.EntityFrameworkCore;
using Transaction.Models.Services;
using System.Data.SqlClient;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {
        /// <summary>
        /// Runs the whole lookup, fill, save and stamp cycle within one Validating call. Each scan
        /// is persisted as soon as it is accepted, so the grid, the SaleMst object and the
        /// PurcSubDet table move together one unit at a time. Every non-empty scan other than "0"
        /// ends with e.Cancel set to true, whether or not a unit was found.
        /// </summary>
        private void TextPurcSubDetId_Validating(object sender, CancelEventArgs e)
        {
            // While either the btnSave or the btnCancel navigator button is in the Checked state,
            // validation passes without a lookup, so those buttons can take focus without
            // triggering a scan.
            if (!((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked && !((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                // With nAddEditMode at 0 nothing happens and the box validates normally.
                if (nAddEditMode != 0)
                {
                    // A current header is required because the save step later casts
                    // bindingSource.Current to SaleMst and passes it to SalemstService.
                    if (bindingSource.Current != null)
                    {
                        // When lBarcodeProdSr is true, the scanned text is matched against
                        // PurcSubDet.ProdNo. Otherwise, the else branch treats it as a numeric
                        // unit id or an item code.
                        if (lBarcodeProdSr)
                        {
                            // "0" is rejected alongside empty text. A lone "0" matches neither
                            // this test nor the empty test below, so nothing is looked up and
                            // focus leaves the box normally. Text of only spaces trims to "" and
                            // takes the empty branch instead.
                            if (TextPurcSubDetId.Focused && Extension.Tostring(TextPurcSubDetId.Text).Trim() != "" && Extension.Tostring(TextPurcSubDetId.Text).Trim() != "0")
                            {
                                // isSearchFound decides between the save path and the "Record Not
                                // found" path. nPrevPurcSubDetId carries the unit id that is
                                // written to the line and later stamped with the SaleDetId.
                                bool isSearchFound = false;
                                int nPrevPurcSubDetId = 0;
                                // The lookup table is disposed when the block ends, so every value
                                // needed later is copied into the bound SaleDet or into
                                // nPrevPurcSubDetId inside the block.
                                using (DataTable dtSearchItem = new DataTable())
                                {
                                    // sender is cast to ZalverioTextBox, so this handler must be
                                    // attached only to such a box.
                                    string strValue = Extension.Tostring(((ZalverioTextBox)sender).Text).Trim();
                                    string strBrcdValue = "";
                                    if (strValue != "")
                                    {
                                        strBrcdValue = Extension.Tostring(strValue);
                                    }
                                    else
                                    {

                                        strBrcdValue = "-1";
                                    }
                                    // Each table name is prefixed with GlobalVars.gCurDatabase, so
                                    // the lookup targets whichever database is current. The query
                                    // matches ProdNo exactly and does not exclude sold units. The
                                    // sold check happens in code just below, using
                                    // PurcSubDet.SaleDetId. No ORDER BY is given, so if several
                                    // units share a ProdNo, which one comes first is not fixed.
                                    string iaString = "Select isnull(PurcDet.ItemId,0) ItemId,isnull(PurcDet.SaleRate,0) SaleRate, isnull(PurcSubDet.ProdNo,'') ProdNo," +
                                                      "isnull(PurcSubDet.PurcSubDetId,0) PurcSubDetId, isnull(PurcSubDet.SaleDetId,0) SaleDetId, isnull(PurcSubDet.PrevPurcSubDetId,0) PrevPurcSubDetId " +
                                                      "from " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                                                      "left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet " +
                                                      "on SaleDet.PurcSubDetId = PurcSubDet.PurcSubDetId " +
                                                      "left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId " +
                                                     " Where isnull(PurcSubDet.ProdNo,'') = " + BaseClass.v2c(Extension.Tostring(strBrcdValue), "C") + "";
                                    // Only row 0 of the result is read from here on.
                                    BaseClass.FillTable(dtSearchItem, iaString);
                                    // A unit is accepted only when its purchase line resolved to
                                    // an ItemId above 0 and its own SaleDetId is still 0. For
                                    // example, a ProdNo whose unit already carries SaleDetId 57 is
                                    // reported as "Record Not found", exactly as if the code did
                                    // not exist.
                                    if (((dtSearchItem.Rows.Count > 0) && ((Extension.ToInt32(dtSearchItem.Rows[0]["ItemId"]) > 0))) && (Extension.ToInt32(dtSearchItem.Rows[0]["SaleDetId"]) == 0))
                                    {
                                        // Compares each line's PurcSubDetId with the found unit's id.
                                        DataGridViewRow foundRow = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells[ColPurcSubDetId.Name].Value) == Extension.ToInt32(dtSearchItem.Rows[0]["PurcSubDetId"])).FirstOrDefault();
                                        // A new line is appended only when no line holds this unit
                                        // and the first grid row already has an item. On a fresh
                                        // sale whose first row is empty, no line is added and the
                                        // current row is filled in place.
                                        if (foundRow == null && Extension.ToInt32(grdPurc.Rows[0].Cells[ColItemId.Name].Value) > 0)
                                        {
                                            // After AddNew, the cursor moves to the last bound
                                            // item, which is the new line, so
                                            // bindingSourceDet.Current and grdPurc.CurrentRow both
                                            // point at it for the writes that follow.
                                            bindingSourceDet.AddNew();
                                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, bindingSourceDet.Count - 1];
                                        }
                                        else if (foundRow != null)
                                        {
                                            // Rescanning a unit already on the bill moves to its
                                            // line and overwrites it rather than adding a
                                            // duplicate.
                                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, foundRow.Index];
                                        }
                                        // The item combo is pointed at the found item before the
                                        // line's fields are written.
                                        ComboItemId.SelectedValue = Extension.ToInt32(dtSearchItem.Rows[0]["ItemId"]);
                                        // The line stores the parent unit id when PrevPurcSubDetId
                                        // is set, and otherwise the unit's own id. For example,
                                        // unit 120 with PrevPurcSubDetId 85 stores 85, and unit
                                        // 120 with PrevPurcSubDetId 0 stores 120.
                                        nPrevPurcSubDetId = Extension.ToInt32(dtSearchItem.Rows[0]["PurcSubDetId"]);
                                        if (Extension.ToInt32(dtSearchItem.Rows[0]["PrevPurcSubDetId"]) > 0)
                                        {
                                            nPrevPurcSubDetId = Extension.ToInt32(dtSearchItem.Rows[0]["PrevPurcSubDetId"]);
                                        }

                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).PurcSubDetId = nPrevPurcSubDetId;
                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId = Extension.ToInt32(dtSearchItem.Rows[0]["ItemId"]);
                                        // Each value is written twice, once to the bound SaleDet
                                        // and once to the grid cell, so the display agrees with
                                        // the object before the recalculation calls run.
                                        grdPurc.CurrentRow.Cells[ColItemId.Name].Value = Extension.ToInt32(dtSearchItem.Rows[0]["ItemId"]);
                                        // When the MstRate column is shown, the sale rate goes to
                                        // MstRate. Because Rate is set again unconditionally just
                                        // below, both MstRate and Rate end up holding the purchase
                                        // line's SaleRate.
                                        if (ColMstRate.Visible == true)
                                        {
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).MstRate = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                            grdPurc.CurrentRow.Cells[ColMstRate.Name].Value = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                        }
                                        else
                                        {
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Rate = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                            grdPurc.CurrentRow.Cells[ColRate.Name].Value = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                        }
                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Rate = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                        grdPurc.CurrentRow.Cells[ColRate.Name].Value = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);

                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Pcs = 1;
                                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = 1d;
                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateApp = ColPcs.HeaderText;
                                        grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = ColPcs.HeaderText;
                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                        grdPurc.CurrentRow.Cells[colAmt.Name].Value = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);

                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GAmt = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                        grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = Extension.ToDouble(dtSearchItem.Rows[0]["SaleRate"]);
                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Remarks = Extension.Tostring(dtSearchItem.Rows[0]["ProdNo"]).Trim();
                                        grdPurc.CurrentRow.Cells[ColRemarks.Name].Value = Extension.Tostring(dtSearchItem.Rows[0]["ProdNo"]).Trim();


                                        // Repaints the row so the values written directly into the
                                        // cells become visible.
                                        grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                                        isSearchFound = true;
                                    }
                                }
                                if (isSearchFound == true)
                                {
                                    // The row index is captured before the recalculation calls, so
                                    // cboGridItemUpdate receives the line that was just filled.
                                    int nrow = grdPurc.CurrentRow.Index;
                                    // grdPurc_CellValidated is called with null sender and null
                                    // arguments, so that handler has to work without them. It runs
                                    // both before and after cboGridItemUpdate.
                                    grdPurc_CellValidated(null, null);
                                    cboGridItemUpdate(nrow, isSearchFound);
                                    grdPurc_CellValidated(null, null);
                                    // A SaleId of 0 means the header has not been stored yet, so
                                    // it is created. Any other value edits the existing header.
                                    // This save happens on every accepted scan.
                                    if (Extension.ToInt32(((Transaction.Models.SaleMst.SaleMst)this.bindingSource.Current).SaleId) == 0)
                                    {
                                        SalemstService.Create(((Transaction.Models.SaleMst.SaleMst)this.bindingSource.Current));
                                    }
                                    else
                                    {
                                        SalemstService.Edit(((Transaction.Models.SaleMst.SaleMst)this.bindingSource.Current));
                                    }
                                    // The unit is stamped only when the current line has a
                                    // SaleDetId above 0 after the save. If the save leaves it at
                                    // 0, the unit stays free and can be scanned again.
                                    if (nPrevPurcSubDetId > 0 && bindingSourceDet.Current != null)
                                    {
                                        int nSaleDetId = Extension.ToInt32(((Models.SaleMst.SaleDet)bindingSourceDet.Current).SaleDetId);
                                        if (nSaleDetId > 0)
                                        {
                                            // Marks as sold the unit whose id equals
                                            // nPrevPurcSubDetId and every unit whose
                                            // PrevPurcSubDetId points to it. For example,
                                            // nPrevPurcSubDetId 85 and SaleDetId 901 set SaleDetId
                                            // 901 on unit 85 and on all units whose parent is 85.
                                            // Those rows then fail the SaleDetId test on a later
                                            // scan.
                                            string iaUpdatePQ = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                                                                "Set SaleDetId = " + nSaleDetId.ToString() + " Where ( isnull(PurcSubDetId,0) = " + nPrevPurcSubDetId.ToString() +
                                                                " or isnull(PrevPurcSubDetId,0) = " + nPrevPurcSubDetId.ToString() + ")";
                                            BaseClass.ExecuteSQL(iaUpdatePQ);
                                        }
                                    }
                                    e.Cancel = true;
                                }
                                else
                                {
                                    MessageBox.Show("Record Not found", "Alert Message!");
                                    // A failed lookup also cancels validation, so after the
                                    // message the user can scan again without refocusing the box.
                                    e.Cancel = true;
                                }
                                // The box is cleared and the footer totals are recalculated in
                                // both outcomes, including when nothing was found.
                                TextPurcSubDetId.Text = "";
                                CallFooterTotal();
                            }
                            // Leaving the box empty moves focus to txtDueDays; after a scan
                            // the focus stays in the box for the next one.
                            else if ((TextPurcSubDetId.Focused == true) && (Extension.Tostring(TextPurcSubDetId.Text).Trim() == ""))
                            {
                                txtDueDays.Focus();
                            }
                        }
                        else
                        {
                            // Same input guard as the ProdNo mode. In this mode, an empty box
                            // sends focus to txtRemarks instead of txtDueDays.
                            if (TextPurcSubDetId.Focused && Extension.Tostring(TextPurcSubDetId.Text).Trim() != "" && Extension.Tostring(TextPurcSubDetId.Text).Trim() != "0")
                            {
                                // sender is cast to ZalverioTextBox here as well.
                                string strBarcodeNo = Extension.Tostring(((ZalverioTextBox)sender).Text).Trim();
                                // This stays 0 when the item-code fallback finds the item but no
                                // free unit. In that case no PurcSubDet row is stamped.
                                int nPrevPurcSubDetId = 0;
                                using (DataTable dtM = new DataTable())
                                {
                                    // Only numeric text shorter than 10 characters is parsed as a
                                    // unit id. This keeps the value at or below 999,999,999, well
                                    // within Int32. Longer codes, for example a 12-digit label,
                                    // keep nId at -1, so the id query is expected to return
                                    // nothing and the item-code fallback runs.
                                    int nId = -1;
                                    if (Extension.IsNumeric(strBarcodeNo) && strBarcodeNo.Length < 10)
                                    {
                                        nId = Extension.ToInt32(strBarcodeNo);
                                    }
                                    // Matches the id against the unit's own id or its
                                    // PrevPurcSubDetId. The query leaves out units referenced by
                                    // any SaleDet row and units whose SaleDetId is set, so sold
                                    // units never come back. If several child units share the
                                    // parent id, the order is not fixed, and only row 0 is used.
                                    string iaString = "Select isnull(PurcDet.ItemId,0) ItemId,isnull(PurcDet.SaleRate,0) SaleRate, isnull(PurcSubDet.ProdNo,'') ProdNo," +
                                                   "isnull(PurcSubDet.PurcSubDetId,0) PurcSubDetId, isnull(PurcSubDet.PrevPurcSubDetId,0) PrevPurcSubDetId " +
                                                   "from " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                                                   "left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet " +
                                                   "on SaleDet.PurcSubDetId = PurcSubDet.PurcSubDetId " +
                                                   "left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId " +
                                                   " Where ( isnull(PurcSubDet.PurcSubDetId,0) = " + nId.ToString() + " Or " +
                                                   "         isnull(PurcSubDet.PrevPurcSubDetId,0) = " + nId.ToString() + ") And isnull(SaleDet.PurcSubDetId,0) = 0 And isnull(PurcSubDet.SaleDetId,0) = 0";

                                    BaseClass.FillTable(dtM, iaString);
                                    bool isFound = false;
                                    // The item-code fallback runs only when the id query returns
                                    // no rows. If it returns a row whose ItemId is 0, the scan
                                    // ends as "Record Not found" without trying ItemMst.
                                    if (dtM.Rows.Count > 0)
                                    {
                                        if (Extension.ToInt32(dtM.Rows[0]["ItemId"]) > 0)
                                        {
                                            //if select to the all reord then else not exists add otherwish edit existinf record
                                            DataGridViewRow foundRow = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells[ColPurcSubDetId.Name].Value) == nId).FirstOrDefault();
                                            // Same add-or-reuse rule as the ProdNo mode: a line is
                                            // appended only when the first grid row already holds
                                            // an item.
                                            if (foundRow == null && Extension.ToInt32(grdPurc.Rows[0].Cells[ColItemId.Name].Value) > 0)
                                            {
                                                bindingSourceDet.AddNew();
                                                grdPurc.CurrentCell = grdPurc[ColSrNo.Name, bindingSourceDet.Count - 1];
                                            }
                                            else if (foundRow != null)
                                            {
                                                grdPurc.CurrentCell = grdPurc[ColSrNo.Name, foundRow.Index];
                                            }
                                            ComboItemId.SelectedValue = Extension.ToInt32(dtM.Rows[0]["ItemId"]);
                                            // The same parent-id preference as in the ProdNo mode
                                            // decides the id that is stored and later stamped.
                                            nPrevPurcSubDetId = Extension.ToInt32(dtM.Rows[0]["PurcSubDetId"]);
                                            if (Extension.ToInt32(dtM.Rows[0]["PrevPurcSubDetId"]) > 0)
                                            {
                                                nPrevPurcSubDetId = Extension.ToInt32(dtM.Rows[0]["PrevPurcSubDetId"]);
                                            }

                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).PurcSubDetId = nPrevPurcSubDetId;
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId = Extension.ToInt32(dtM.Rows[0]["ItemId"]);
                                            grdPurc.CurrentRow.Cells[ColItemId.Name].Value = Extension.ToInt32(dtM.Rows[0]["ItemId"]);
                                            //Rate
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Rate = Extension.ToDouble(dtM.Rows[0]["SaleRate"]);
                                            grdPurc.CurrentRow.Cells[ColRate.Name].Value = Extension.ToDouble(dtM.Rows[0]["SaleRate"]);
                                            //Pcs
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Pcs = 1;
                                            grdPurc.CurrentRow.Cells[ColPcs.Name].Value = 1d;
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateApp = ColPcs.HeaderText;
                                            grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = ColPcs.HeaderText;
                                            //Amt
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Extension.ToDouble(dtM.Rows[0]["SaleRate"]);
                                            grdPurc.CurrentRow.Cells[colAmt.Name].Value = Extension.ToDouble(dtM.Rows[0]["SaleRate"]);
                                            //GAmt
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GAmt = Extension.ToDouble(dtM.Rows[0]["SaleRate"]);
                                            grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = Extension.ToDouble(dtM.Rows[0]["SaleRate"]);
                                            //Remarks
                                            ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Remarks = Extension.Tostring(dtM.Rows[0]["ProdNo"]).Trim();
                                            grdPurc.CurrentRow.Cells[ColRemarks.Name].Value = Extension.Tostring(dtM.Rows[0]["ProdNo"]).Trim();

                                            grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                                            isFound = true;
                                        }
                                    }
                                    else
                                    {
                                        // The fallback treats the whole scanned text as an item
                                        // code and looks for an exact ItemMst.ItemCode match. If
                                        // no item matches, isFound stays false.
                                        string strBrcd = Extension.Tostring(TextPurcSubDetId.Text).Trim();
                                        using (DataTable dtM2 = new DataTable())
                                        {
                                            string strItemCheck = "Select isnull(ItemMst.ItemId,0) ItemId,isnull(ItemMst.SaleRate,0) SaleRate from " + GlobalVars.gCurDatabase + ".dbo.ItemMst " +
                                                                  "Where isnull(ItemCode,'') = " + BaseClass.v2c(strBrcd, "C");
                                            BaseClass.FillTable(dtM2, strItemCheck);
                                            if (dtM2.Rows.Count > 0)
                                            {
                                                int nItemId = Extension.ToInt32(dtM2.Rows[0]["ItemId"]);
                                                using (DataTable dtM3 = new DataTable())
                                                {
                                                    string iaString3 = "Select top 1 isnull(PurcDet.ItemId,0) ItemId,isnull(PurcDet.SaleRate,0) SaleRate,isnull(PurcSubDet.PurcSubDetId,0) PurcSubDetId " +
                                                                       "from " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                                                                       "left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet " +
                                                                       "on SaleDet.PurcSubDetId = PurcSubDet.PurcSubDetId " +
                                                                       "left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId " +
                                                                       " Where isnull(PurcDet.ItemId,0) = " + nItemId.ToString() + " And isnull(SaleDet.PurcSubDetId,0) = 0 And isnull(PurcSubDet.SaleDetId,0) = 0 order by isnull(PurcDet.PurcDetId,0)";
                                                    BaseClass.FillTable(dtM3, iaString3);
                                                    if (dtM3.Rows.Count > 0)
                                                    {
                                                        //if select to the all reord then else not exists add otherwish edit existinf record
                                                        DataGridViewRow lpEmpRow = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells[ColPurcSubDetId.Name].Value) == nId).FirstOrDefault();
                                                        // A line is appended when the cursor is on the grid's
                                                        // new row or on a line that holds an item. Otherwise
                                                        // the empty line under the cursor is filled in place.
                                                        if ((lpEmpRow == null) && (grdPurc.CurrentRow.IsNewRow || Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0))
                                                        {
                                                            bindingSourceDet.AddNew();
                                                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, bindingSourceDet.Count - 1];
                                                        }
                                                        else if (lpEmpRow != null)
                                                        {
                                                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, lpEmpRow.Index];
                                                        }

                                                        ComboItemId.SelectedValue = Extension.ToInt32(dtM3.Rows[0]["ItemId"]);
                                                        // The unit's own id is stored directly here, because
                                                        // this query does not return PrevPurcSubDetId.
                                                        nPrevPurcSubDetId = Extension.ToInt32(dtM3.Rows[0]["PurcSubDetId"]);

                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).PurcSubDetId = nPrevPurcSubDetId;
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId = Extension.ToInt32(dtM3.Rows[0]["ItemId"]);
                                                        grdPurc.CurrentRow.Cells[ColItemId.Name].Value = Extension.ToInt32(dtM3.Rows[0]["ItemId"]);
                                                        //Rate
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Rate = Extension.ToDouble(dtM3.Rows[0]["SaleRate"]);
                                                        grdPurc.CurrentRow.Cells[ColRate.Name].Value = Extension.ToDouble(dtM3.Rows[0]["SaleRate"]);
                                                        //Pcs
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Pcs = 1;
                                                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = 1d;
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateApp = ColPcs.HeaderText;
                                                        grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = ColPcs.HeaderText;
                                                        //Amt
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Extension.ToDouble(dtM3.Rows[0]["SaleRate"]);
                                                        grdPurc.CurrentRow.Cells[colAmt.Name].Value = Extension.ToDouble(dtM3.Rows[0]["SaleRate"]);
                                                        //GAmt
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GAmt = Extension.ToDouble(dtM3.Rows[0]["SaleRate"]);
                                                        grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = Extension.ToDouble(dtM3.Rows[0]["SaleRate"]);
                                                        // No Remarks value is written in this branch, since
                                                        // this query does not return ProdNo.
                                                        grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                                                        isFound = true;
                                                    }
                                                    else
                                                    {
                                                        // Reached when the item exists but has no free
                                                        // purchase unit. The line is filled from ItemMst's
                                                        // sale rate with no PurcSubDetId, so nothing is
                                                        // stamped afterwards.
                                                        DataGridViewRow lpEmpRow = grdPurc.Rows.Cast<DataGridViewRow>().Where(p => Extension.ToInt32(p.Cells[ColPurcSubDetId.Name].Value) == nId).FirstOrDefault();
                                                        // With any grid row count other than 2 and no
                                                        // matching line, a line is always appended.
                                                        if ((lpEmpRow == null) && (grdPurc.Rows.Count != 2))
                                                        {
                                                            bindingSourceDet.AddNew();
                                                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, bindingSourceDet.Count - 1];
                                                        }
                                                        else if ((lpEmpRow == null) && (grdPurc.Rows.Count == 2))
                                                        {
                                                            if (Extension.ToInt32(grdPurc.CurrentRow.Cells[ColItemId.Name].Value) > 0)
                                                            {
                                                                bindingSourceDet.AddNew();
                                                            }
                                                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, bindingSourceDet.Count - 1];
                                                        }
                                                        else if (lpEmpRow != null)
                                                        {
                                                            grdPurc.CurrentCell = grdPurc[ColSrNo.Name, lpEmpRow.Index];
                                                        }

                                                        // The combo and the line use the ItemMst row here,
                                                        // because no purchase line supplied an item or rate.
                                                        ComboItemId.SelectedValue = nItemId;

                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId = Extension.ToInt32(dtM2.Rows[0]["ItemId"]);
                                                        grdPurc.CurrentRow.Cells[ColItemId.Name].Value = Extension.ToInt32(dtM2.Rows[0]["ItemId"]);
                                                        //Rate
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Rate = Extension.ToDouble(dtM2.Rows[0]["SaleRate"]);
                                                        grdPurc.CurrentRow.Cells[ColRate.Name].Value = Extension.ToDouble(dtM2.Rows[0]["SaleRate"]);
                                                        //Pcs
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Pcs = 1;
                                                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = 1d;
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateApp = ColPcs.HeaderText;
                                                        grdPurc.CurrentRow.Cells[ColRateApp.Name].Value = ColPcs.HeaderText;
                                                        //Amt
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = Extension.ToDouble(dtM2.Rows[0]["SaleRate"]);
                                                        grdPurc.CurrentRow.Cells[colAmt.Name].Value = Extension.ToDouble(dtM2.Rows[0]["SaleRate"]);
                                                        //GAmt
                                                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GAmt = Extension.ToDouble(dtM2.Rows[0]["SaleRate"]);
                                                        grdPurc.CurrentRow.Cells[ColGAmt.Name].Value = Extension.ToDouble(dtM2.Rows[0]["SaleRate"]);

                                                        grdPurc.InvalidateRow(grdPurc.CurrentRow.Index);
                                                        isFound = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // From here on, the id mode repeats the ProdNo mode's steps:
                                    // recalculate the line, create or edit the header, then stamp
                                    // the unit.
                                    if (isFound == true)
                                    {
                                        int nrow = grdPurc.CurrentRow.Index;
                                        grdPurc_CellValidated(null, null);
                                        cboGridItemUpdate(nrow, isFound);
                                        grdPurc_CellValidated(null, null);
                                        if (Extension.ToInt32(((Transaction.Models.SaleMst.SaleMst)this.bindingSource.Current).SaleId) == 0)
                                        {
                                            SalemstService.Create(((Transaction.Models.SaleMst.SaleMst)this.bindingSource.Current));
                                        }
                                        else
                                        {
                                            SalemstService.Edit(((Transaction.Models.SaleMst.SaleMst)this.bindingSource.Current));
                                        }
                                        // In the fallback with no free unit, nPrevPurcSubDetId is
                                        // still 0, so this block is skipped and only the sale line
                                        // is saved.
                                        if (nPrevPurcSubDetId > 0 && bindingSourceDet.Current != null)
                                        {
                                            int nSaleDetId = Extension.ToInt32(((Models.SaleMst.SaleDet)bindingSourceDet.Current).SaleDetId);
                                            if (nSaleDetId > 0)
                                            {
                                                // Stamps the unit and its child units with the new
                                                // SaleDetId. Such units are then excluded by the
                                                // SaleDetId filters in the queries above.
                                                string iaUpdatePQ = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                                                                    "Set SaleDetId = " + nSaleDetId.ToString() + " Where ( isnull(PurcSubDetId,0) = " + nPrevPurcSubDetId.ToString() +
                                                                    " or isnull(PrevPurcSubDetId,0) = " + nPrevPurcSubDetId.ToString() + ")";
                                                BaseClass.ExecuteSQL(iaUpdatePQ);
                                            }
                                        }
                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        // As in the ProdNo mode, a miss keeps focus in the box so
                                        // the next code can be scanned at once.
                                        MessageBox.Show("Record Not found", "Alert Message!");
                                        e.Cancel = true;
                                    }
                                }
                                // Clearing the box and refreshing the footer totals happen whether
                                // or not the scan succeeded.
                                TextPurcSubDetId.Text = "";
                                CallFooterTotal();
                            }
                            else if ((TextPurcSubDetId.Focused == true) && (Extension.Tostring(TextPurcSubDetId.Text).Trim() == ""))
                            {
                                // In the id and item-code mode, an empty box moves focus to
                                // txtRemarks.
                                txtRemarks.Focus();
                            }
                        }
                    }
                }
            }
        }
    }
}
