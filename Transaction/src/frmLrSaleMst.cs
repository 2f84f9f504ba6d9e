/*
 * Event handlers for a sale entry form that takes its detail rows from challans, with the header
 * held in bindingSource as a SaleMst and the rows in bindingSourceDet as SaleDet objects shown in
 * grdPurc. Most handlers exit at once while the navigator's Save or Cancel button is checked, and
 * several also exit when nAddEditMode is 0. Leaving cboFromOrdChl is where import starts: an
 * account must be selected first, and "CHALLAN" then runs ListFromChallan. That method lets the
 * user pick challans, replaces every existing detail row with one row per picked challan, works
 * out GST for each row from the item and the party's state, and then calls UpdateValues.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Liabrary;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;
using Transaction.Models;
namespace Transaction
{
    public partial class frmLrSaleMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Only the Save/Cancel guard runs here, so validating this field has no effect on the
        /// data.
        /// </summary>
        private void txtCstPer_Validated(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
        }
        private void txtCstAmt_Validated(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
        }
        private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With nAddEditMode 0 no keystrokes are filtered, so the grid behaves as read-only
            // input handling allows.
            if (nAddEditMode == 0) { return; }

            // In the item column every character except a space is swallowed, so text can't be
            // typed into that cell; other columns take keys normally.
            if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColItemId.Name &&
                e.KeyChar != Convert.ToChar(Keys.Space))
            {
                e.Handled = true;
            }
        }
        private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Each guard returns, and nothing follows them, so formatting is left to the grid's
            // defaults.
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            if (bindingSourceDet.Current == null) { return; }
            if (bindingSourceDet.Count == 0) { return; }
        }
        /// <summary>
        /// Reads a property value as text, following a dotted path such as "Customer.Address.City":
        /// the part before the first dot picks a property on the object, and the rest of the path
        /// is resolved again on that property's value. A null object at any level gives "".
        /// </summary>
        private string BindProperty(object property, string propertyName)
        {
            string lsReturn = "";
            if (property == null) return lsReturn;

            if (propertyName.Contains("."))
            {
                // For "Customer.Address.City" this takes "Customer", and the call below recurses
                // with "Address.City".
                string complexPropertyName = propertyName.Substring(0, propertyName.IndexOf("."));
                PropertyInfo[] arrayProperties = property.GetType().GetProperties();
                // Properties are matched by exact, case-sensitive name. If none matches, the loop
                // ends without a match and lsReturn stays "".
                foreach (PropertyInfo propertyInfo in arrayProperties)
                {
                    if (propertyInfo.Name == complexPropertyName)
                    {
                        lsReturn = BindProperty(propertyInfo.GetValue(property, null),
                                    propertyName.Substring(propertyName.IndexOf(".") + 1));
                        break;
                    }
                }
            }
            else
            {
                // Last path segment: a missing property gives a null PropertyInfo, and a null
                // value fails on ToString. Both throw inside the try, so either case returns "".
                Type type = property.GetType();
                PropertyInfo info = type.GetProperty(propertyName);
                try
                {
                    lsReturn = info.GetValue(property, null).ToString();
                }
                catch (Exception ex)
                {
                }
            }
            return lsReturn;
        }
        private void txtInvNo_Enter(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            // A number is assigned only while the invoice number is 0 or blank, so a number
            // already entered or loaded is never replaced on re-entry.
            if (txtInvNo.Text.ToInt32() == 0)
            {
                // Numbering runs separately for each Entry and Code pair. Both values are quoted
                // as character literals by v2c, and a NULL column counts as ''.
                string lsWhere = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                // With book-wise numbering ("Y") each book in cboBookId gets its own sequence.
                // Otherwise all books share one sequence.
                if (BookWise_InvNo == "Y")
                {
                    lsWhere += " And isnull(BookId,0) = " + cboBookId.SelectedValue;
                }
                // GetMaxNumber's result is written straight to the current SaleMst, and the bound
                // text box picks it up through the binding.
                int lnInvNo = Liabrary.BaseClass.GetMaxNumber("SaleMst", "InvNo", lsWhere);
                ((SaleMst)bindingSource.Current).InvNo = lnInvNo;
            }
        }

        private void cboAccId_Enter(object sender, EventArgs e)
        {
        }

        private void cboAccId_Validated(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            // Nothing is checked while the form isn't adding or editing.
            if (nAddEditMode == 0) { return; }
            DataRowView drv = cboAccId.SelectedItem as DataRowView;
            // GST needs the party's state. A blank StateName on the selected account row only
            // raises this notice; the value is kept and focus is not held.
            if (drv != null && drv["StateName"].Tostring() == "")
            {
                MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void grdPurc_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is let through first, before the navigator state is read.
            if (e.KeyCode == Keys.Escape) { return; }
            if (bindingNavigator != null && (bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            // F2 in the item column opens the item master form modally. The grid is not refreshed
            // or changed afterwards here.
            if ((grdPurc.CurrentRow != null) && grdPurc.CurrentCell.OwningColumn.Name == ColItemId.Name && e.KeyCode == Keys.F2)
            {
                frmItemMstGeneral frm = new frmItemMstGeneral();
                frm.ShowDialog(this);
                return;
            }
        }

        private void cboFromOrdChl_Leave(object sender, EventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            // The rest runs only if the combo still reports focus.
            if (!cboFromOrdChl.Focused) { return; }
            // Any source choice enables the grid. "DIRECT" also moves focus into the grid and
            // allows rows to be typed in by hand.
            if (cboFromOrdChl.Text.Trim() != "") { grdPurc.Enabled = true; }
            if (cboFromOrdChl.Text.Trim().ToUpper() == "DIRECT")
            {
                grdPurc.Focus();
                grdPurc.AllowUserToAddRows = true;
            }
            // Challan and order imports filter on the party, so an account must be chosen first.
            // With none, focus goes back to cboAccId and nothing is imported.
            if (cboAccId.SelectedValue.ToInt32() == 0) { cboAccId.Focus(); return; }
            if (cboFromOrdChl.Focused && cboFromOrdChl.Text.Trim().ToUpper() == "CHALLAN")
            {
                bool lbReturn = false;
                lbReturn = ListFromChallan();
                return;
            }
            if (cboFromOrdChl.Text.Trim().ToUpper() == "ORDER")
            {
                bool lbReturn = false;
                lbReturn = ListFromOrder();
                return;
            }

        }

        /// <summary>
        /// Shows a pick list of challans for the chosen party and branch (cboHasteId), dated on or
        /// before the invoice date. The picked challans then replace the form's detail rows. It
        /// returns false only when the combo isn't focused and true in every other case, including
        /// when nothing is picked.
        /// </summary>
        private bool ListFromChallan()
        {
            if (!cboFromOrdChl.Focused) { return false; }
            // The list starts with "0" so the SQL IN list is never empty. A challan not yet on any
            // SaleDet joins with a NULL SaleChlnId, which isnull turns into 0, so new challans
            // always match.
            string lsInStr = "0,";
            // When editing, the challans already on this sale are added to the list so they show
            // up again. Example: rows linked to challans 12 and 15 give "0,12,15,".
            if (nAddEditMode == 2 && bindingSource.Current != null)
            {
                using (DataTable ldt = new DataTable())
                {
                    string lsSql = "Select isnull(SaleDet.SaleChlnId,0) SaleChlnId from " + GlobalVars.gCurDatabase + ".dbo.SaleDet " +
           "where isnull(SaleDet.SaleId,0) = " + ((SaleMst)bindingSource.Current).SaleId.ToInt32() +
           " group by isnull(SaleDet.SaleChlnId,0)";
                    BaseClass.FillTable(ldt, lsSql);
                    foreach (DataRow lddr in ldt.Rows)
                    {
                        lsInStr += lddr["SaleChlnId"].ToInt32() + ",";
                    }
                }
            }

            // Drops the trailing comma: "0,12,15," becomes "0,12,15", and in add mode "0," becomes
            // "0".
            lsInStr = lsInStr.Substring(0, lsInStr.Length - 1);
            // ColChk comes back as 1 for challans already linked to a sale, so in edit mode this
            // sale's own challans arrive pre-ticked. The party may match either the challan's
            // AccId or its DAccId.
            string lsSql1 = "Select case when isnull(SaleDet.SaleChlnId,0) > 0 then 1 else 0 end ColChk, isnull(SaleChlnMst.ChlNo,0) LrNo,isnull(SaleChlnMst.ChlChr,'') LrChr,convert(varchar(10),SaleChlnMst.ChlDt,3) LrDate, " +
"isnull(OHasteMst.HasteName,'') Origin,isnull(DHasteMst.HasteName,'') Destination, " +
"isnull(SaleChlnMst.FromAcc,'') OriginAcName,isnull(SaleChlnMst.ToAcc,'') DestAcName, " +
"isnull(ItemMst.ItemName,'') Product,isnull(SaleChlnMst.Pcs,0) NoOfPack, " +
"isnull(SaleChlnMst.TAmt,0) InvValue,isnull(SaleChlnMst.CurrencyAmt,0) DeclareValue, " +
"isnull(SaleChlnMst.Wt,0) NetWt,isnull(SaleChlnMst.Qty,0) ChrgWt, " +
"isnull(SaleChlnMst.RdUrd,'') ChrgType,isnull(SaleChlnMst.CurrencyRate,0) Rate, " +
"isnull(SaleChlnMst.TDisc1Amt,0) OtherChrg,isnull(SaleChlnMst.TVatAmt,0) Hamali, " +
"isnull(SaleChlnMst.TDiscAmt,0) LrCharge, isnull(SaleChlnMst.TGAmt,0) GrsAmt,isnull(SaleChlnMst.NetAmt,0) NetAmt, " +
"isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId " +
"From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleChlnId = SaleChlnMst.SaleChlnId " +
"left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = SaleChlnMst.HasteId left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst OHasteMst on OHasteMst.HasteId = SaleChlnMst.OHasteId " +
"left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst DHasteMst on DHasteMst.HasteId = SaleChlnMst.DHasteId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleChlnMst.ItemId " +
"where convert(date,SaleChlnMst.ChlDt,106) <= " + BaseClass.v2c(txtInvDt.Text.Tostring(), "D") +
" And isnull(SaleChlnMst.HasteId,0) = " + cboHasteId.SelectedValue.ToInt32() +
" And ( isnull(SaleChlnMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + "       or isnull(SaleChlnMst.DAccId,0) = " + cboAccId.SelectedValue.ToInt32() + ") And isnull(SaleDet.SaleChlnId,0) In ( " + lsInStr + ")";
            // The last argument, cboFromOrdChl.Name plus "Chl", is passed to frmSelectionList as
            // its final parameter, along with the form name and Code.
            frmSelectionList oselectionlist = new frmSelectionList(lsSql1,
                                                                      this.Name,
                                                                      Code,
                                                                      cboFromOrdChl.Name + "Chl");
            oselectionlist.ShowDialog();
            oselectionlist.Dispose();

            if (oselectionlist.Result != null && oselectionlist.Result.Count > 0)
            {
                string lsIn = "";
                // The selected rows' SaleChlnId values are joined into a comma list, for example
                // "21,34", for the detail query below.
                foreach (DataRowView lddr in oselectionlist.Result)
                {
                    lsIn += lddr["SaleChlnId"].ToInt32() + ",";
                }
                if (lsIn.Trim() != "")
                {
                    lsIn = lsIn.Substring(0, lsIn.Length - 1);
                }
                DataTable ldt = new DataTable();
                // Loads the full challan data for the picked ids only. Several columns are read
                // twice under different aliases, such as TVatAmt as Hamali.
                string lsSql = "Select isnull(SaleChlnMst.ChlNo,0) ChlNo,isnull(SaleChlnMst.ChlChr,'') ChlChr, " +
"convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDt,isnull(SaleChlnMst.ItemId,0) ItemId, " +
"isnull(SaleChlnMst.AccId,0) AccId,isnull(SaleChlnMst.CityId,0) CityId, " +
"isnull(SaleChlnMst.DAccId,0) DAccId, isnull(SalechlnMst.DCityId,0) DCityId,isnull(SaleChlnMst.VehicleId,0) VehicleId, " +
"isnull(SaleChlnMst.PrefixId,0) PrefixId,isnull(SaleChlnMst.HasteId,0) HasteId, isnull(SaleChlnMst.OHasteId,0) OHasteId,isnull(SaleChlnMst.DHasteId,0) DHasteId, " +
"isnull(SaleChlnMst.TVatAmt,0) TVatAmt,isnull(SaleChlnMst.HireRate,0) HireRate, isnull(SaleChlnMst.TDiscAmt,0) TDiscAmt,isnull(SaleChlnMst.TDisc1Amt,0) TDisc1Amt, " +
"isnull(SaleChlnMst.HireAmt,0) HireAmt, isnull(SaleChlnMst.Dimension,'') Dimension,isnull(SaleChlnMst.DeliveryAt,'') DeliveryAt, " +
"isnull(SaleChlnMst.Pcs,0) Pcs,isnull(SaleChlnMst.Wt,0) Wt,isnull(SaleChlnMst.Qty,0) Qty, " +
"isnull(SaleChlnMst.RAmt,0) RAmt,  isnull(SaleChlnMst.CurrencyRate,0) CurrencyRate,isnull(SaleChlnMst.CurrencyAmt,0) CurrencyAmt, " +
"isnull(SaleChlnMst.LocalOgs,'') LocalOgs,isnull(SalechlnMst.mode,'') Mode,isnull(SaleChlnMst.LrNo,'') LrNo, isnull(SaleChlnMst.RdUrd,'') RateApp,isnull(SaleChlnMst.TAmt,0) Amt,isnull(SaleChlnMst.TVatAmt,0) Hamali, isnull(SaleChlnMst.TDiscAmt,0) LrCharge,isnull(SaleChlnMst.TDisc1Amt,0) OtherCharge, " +
"isnull(SaleChlnMst.CstPer,0) Cstper,isnull(SaleChlnMst.CstAmt,0) CstAmt, isnull(SaleChlnMst.AddAmt,0) AddAmt, isnull(SaleChlnMst.LocalCollection,0) LocalCollection,isnull(SaleChlnMst.DoorDelivery,0) DoorDelivery, isnull(SaleChlnMst.LessAmt,0) LessAmt,isnull(SaleChlnMst.TGAmt,0) GAmt,isnull(SaleChlnMst.NetAmt,0) NetAmt, isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId " +
"From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst where isnull(SaleChlnMst.SaleChlnId,0) in (" + lsIn + ")";
                BaseClass.FillTable(ldt, lsSql);
                // Turning off the grid's blank new row keeps row indexes equal to binding
                // positions while rows are removed and added.
                grdPurc.AllowUserToAddRows = false;
                int lnRowCount = grdPurc.Rows.Count;
                // Goes from the last row back to the first, so removing a row doesn't shift the
                // rows still to be visited. Moving CurrentCell makes bindingSourceDet.Current that
                // row before it is deleted through the service and removed from the list.
                for (int i = lnRowCount; i >= 1; i--)
                {
                    if (grdPurc.Rows[i - 1].IsNewRow) continue;
                    grdPurc.CurrentCell = grdPurc[0, i - 1];
                    SalemstService.DeleteSaleDet((SaleDet)bindingSourceDet.Current);
                    bindingSourceDet.RemoveCurrent();
                }
                
                // Refresh makes the grid show the emptied list before new rows are added.
                bindingSourceDet.CurrencyManager.Refresh();

                int lnCnt = 0;
                // The grid is disabled while it fills and restored to its earlier state once all
                // rows are added.
                bool lbEnabled = grdPurc.Enabled;  grdPurc.Enabled = false;
                foreach (DataRow lddr in ldt.Rows)
                {
                    // AddNew appends a SaleDet. Moving the current cell to row lnCnt keeps Current
                    // on that new row, and SrNo is the row index plus one, so the third challan
                    // gets SrNo 3.
                    bindingSourceDet.AddNew();
                    grdPurc.CurrentCell = grdPurc[ColSrNo.Name, lnCnt];
                    ((SaleDet)bindingSourceDet.Current).SrNo = grdPurc.CurrentRow.Index + 1;
                    // Id fields are copied only when above zero, so an id of 0 or NULL on the
                    // challan leaves the SaleDet default in place.
                    if (lddr["ItemId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).ItemId = lddr["ItemId"].ToInt32();
                    }
                    if (lddr["AccId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).AccId = lddr["AccId"].ToInt32();
                    }
                    if (lddr["CityId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).CityID = lddr["CityId"].ToInt32();
                    }
                    if (lddr["DAccId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).DAccId = lddr["DAccId"].ToInt32();
                    }
                    if (lddr["DCityId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).DCityID = lddr["DCityId"].ToInt32();
                    }
                    if (lddr["VehicleId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).VehicleId = lddr["VehicleId"].ToInt32();
                    }
                    if (lddr["PrefixId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).PrefixId = lddr["PrefixId"].ToInt32();
                    }
                    if (lddr["HasteId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).HasteId = lddr["HasteId"].ToInt32();
                    }
                    if (lddr["OHasteId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).OHasteId = lddr["OHasteId"].ToInt32();
                    }
                    if (lddr["DHasteId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).DHasteId = lddr["DHasteId"].ToInt32();
                    }
                    ((SaleDet)bindingSourceDet.Current).ChlNo = lddr["ChlNo"].ToInt32();
                    ((SaleDet)bindingSourceDet.Current).ChlChr = lddr["ChlChr"].Tostring().Trim();
                    ((SaleDet)bindingSourceDet.Current).ChlDt = lddr["ChlDt"].ToDateTime();
                    ((SaleDet)bindingSourceDet.Current).OrderNo = lddr["Dimension"].Tostring().Trim();
                    ((SaleDet)bindingSourceDet.Current).RateApp = null;
                    ((SaleDet)bindingSourceDet.Current).DeliveryAt = lddr["DeliveryAt"].Tostring().Trim();
                    ((SaleDet)bindingSourceDet.Current).Rate = lddr["CurrencyRate"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).CurrencyAmt = lddr["CurrencyAmt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).Pcs = lddr["Pcs"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).Wt = lddr["Wt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).Qty = lddr["Qty"].ToDouble();
                    // The freight amount is rounded to a whole number. Math.Round rounds halves to
                    // even, so 1234.5 gives 1234 and 1235.5 gives 1236.
                    double lnAmt = Math.Round(lddr["RAmt"].ToDouble(), 0);
                    ((SaleDet)bindingSourceDet.Current).Amt = lnAmt;
                    ((SaleDet)bindingSourceDet.Current).AddAmt = lddr["AddAmt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).TVatAmt = lddr["TVatAmt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).HireRate = lddr["HireRate"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).TDiscAmt = lddr["TDiscAmt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).TDisc1Amt = lddr["TDisc1Amt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).HireAmt = lddr["HireAmt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).NetAmt = lddr["NetAmt"].ToDouble();
                    ((SaleDet)bindingSourceDet.Current).LocalOgs = lddr["LocalOgs"].Tostring().Trim();
                    ((SaleDet)bindingSourceDet.Current).Mode = lddr["Mode"].Tostring().Trim();
                    ((SaleDet)bindingSourceDet.Current).LrNo = lddr["LrNo"].Tostring().Trim();
                    // The item id used for the GST lookup stays 0 when the challan has no item.
                    int lnItemId = 0;
                    if (lddr["ItemId"].ToInt32() > 0)
                    {
                        lnItemId = lddr["ItemId"].ToInt32();
                    }
                    double lnSCGSTAmt = 0, lnCGSTAmt = 0, lnIGSTAmt = 0;
                    using (DataTable ldt1 = new DataTable())
                    {
                        // GST percentages come from the item's GstMst row in the company database
                        // (gComDatabase), while challans are read from the current database.
                        string lsSqlGst = " Select isnull(GstMst.SGstPer,0) SGstPer, isnull(GstMst.CGstPer,0) CGstPer,isnull(GstMst.IGstPer,0) IGstPer " +
           " From " + GlobalVars.gComDatabase + ".dbo.ItemMst left join " + GlobalVars.gComDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId " +
           "where isnull(ItemMst.ItemId,0) = " + lnItemId;
                        BaseClass.FillTable(ldt1, lsSqlGst);
                        // If the item has no row, or no account row is selected, no GST fields are
                        // set and all three running GST amounts stay 0.
                        if (ldt1.Rows.Count > 0)
                        {
                            double lnSCGSTPer = ldt1.Rows[0]["SGstPer"].ToDouble();
                            double lnCGSTPer = ldt1.Rows[0]["CGstPer"].ToDouble();
                            double lnIGSTPer = ldt1.Rows[0]["IGstPer"].ToDouble();
                            DataRowView lddrState = (DataRowView)cboAccId.SelectedItem;
                            if (lddrState != null)
                            {
                                string lsState = lddrState["StateName"].Tostring().Trim().ToUpper();
                                string lsRange = lddrState["Range"].Tostring().Trim().ToUpper();
                                double lnAmt1 = lddr["NetAmt"].ToDouble();
                                // The sale is treated as within the state when the party's state
                                // equals the company state and its Range isn't "SEZ". That case
                                // gets SGST plus CGST and IGstPer is set to 0. Every other case,
                                // including any SEZ party, gets IGST only.
                                if (lsRange != "SEZ" && lsState == GlobalVars.gcCompState.Tostring().Trim().ToUpper())
                                {
                                    ((SaleDet)bindingSourceDet.Current).SGstPer = lnSCGSTPer;
                                    // Amounts are figured on the challan's NetAmt and rounded to 3
                                    // decimals. Example: NetAmt 1000 at 9% gives 90.000 for SGST,
                                    // and the same for CGST at 9%.
                                    if (lnSCGSTPer > 0)
                                    {
                                        ((SaleDet)bindingSourceDet.Current).SGstAmt = Math.Round((lnAmt1 * lnSCGSTPer / 100), 3);
                                        lnSCGSTAmt = Math.Round((lnAmt1 * lnSCGSTPer / 100), 3);
                                    }
                                    else
                                    {
                                        ((SaleDet)bindingSourceDet.Current).SGstAmt = 0;
                                    }
                                    ((SaleDet)bindingSourceDet.Current).CGstPer = lnCGSTPer;
                                    if (lnCGSTPer > 0)
                                    {
                                        ((SaleDet)bindingSourceDet.Current).CGstAmt = Math.Round((lnAmt1 * lnCGSTPer / 100), 3);
                                        lnCGSTAmt = Math.Round((lnAmt1 * lnCGSTPer / 100), 3);
                                    }
                                    else
                                    {
                                        ((SaleDet)bindingSourceDet.Current).CGstAmt = 0;
                                    }
                                    ((SaleDet)bindingSourceDet.Current).IGstPer = 0;
                                }
                                else
                                {
                                    ((SaleDet)bindingSourceDet.Current).IGstPer = lnIGSTPer;
                                    // In the other case the same formula uses the IGST rate.
                                    // Example: 1000 at 18% gives 180.000.
                                    if (lnIGSTPer > 0)
                                    {
                                        ((SaleDet)bindingSourceDet.Current).IGstAmt = Math.Round((lnAmt1 * lnIGSTPer / 100), 3);
                                        lnIGSTAmt = Math.Round((lnAmt1 * lnIGSTPer / 100), 3);
                                    }
                                    else
                                    {
                                        ((SaleDet)bindingSourceDet.Current).IGstAmt = 0;
                                    }
                                    ((SaleDet)bindingSourceDet.Current).SGstPer = 0;
                                    ((SaleDet)bindingSourceDet.Current).CGstPer = 0;
                                }
                            }
                        }
                    }
                    ((SaleDet)bindingSourceDet.Current).GAmt = lddr["GAmt"].ToDouble() + (lnSCGSTAmt + lnCGSTAmt + lnIGSTAmt);
                    // The link back to the source challan is set only for a positive id. It is
                    // what puts the challan in this sale's IN list on a later edit.
                    if (lddr["SaleChlnId"].ToInt32() > 0)
                    {
                        ((SaleDet)bindingSourceDet.Current).SaleChlnId = lddr["SaleChlnId"].ToInt32();
                    }
                    // The source column is filled straight into the grid cell, not through the
                    // SaleDet. Example: ChlChr "A" and ChlNo 45 give "A45-" followed by the short
                    // date.
                    grdPurc.CurrentRow.Cells[ColOrdChl.Name].Value = lddr["ChlChr"].Tostring().Trim() + lddr["ChlNo"].Tostring().Trim() + "-" + lddr["ChlDt"].ToDateTime().ToShortDateString();
                    grdPurc.InvalidateRow(lnCnt);
                    lnCnt++;
                }

                // The grid goes back to the enabled state saved before filling.
                grdPurc.Enabled = lbEnabled;
                // EndEdit commits the last added row before UpdateValues is called.
                bindingSourceDet.EndEdit();
                txtDueDays.Focus();
                UpdateValues();
                ldt.Dispose();
                txtDueDays.Focus();
            }
            return true;
        }
    }
}
