/*
 * Runs the entry screen for LRLoadMst challans: the header is bound to the current LRLoadMst
 * through the navigation base's bindingSource, and its LRLoadDet lines are edited in grdPurc
 * through bindingSourceDet. The base form raises the navigation events that drive the flow.
 * OnLoadNav opens the latest challan of this Entry and Code, InsertAfter and EditAfter set
 * defaults and open the grid, and SaveBefore checks the linked hire bill, renumbers the lines and
 * recomputes the payable amount. Typing a challan character and number in a row looks up
 * SaleChlnMst, copies its ids into the line and shows its details; RowsAdded redraws those details
 * for stored lines. Deleting a challan also removes its matching hire bill in PurcMst, with that
 * bill's journal and open-bill rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.LRLoadMst;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmLRLoadMst : Liabrary.frmNavigation
    {
        private IContainer components;
        private Liabrary.ZalverioMaskTextBox txtChlDt;
        private Liabrary.ZalverioDataGridView grdPurc;
        private Liabrary.ZalverioLabel zalverioLabel1, zalverioLabel2, zalverioLabel27, zalverioLabel3, zalverioLabel32, zalverioLabel4, zalverioLabel42, zalverioLabel45, zalverioLabel5, zalverioLabel52, zalverioLabel6, zalverioLabel61, zalverioLabel7, zalverioLabel8;
        private Liabrary.ZalverioTextBox TextLicNo, TextOwner, txtChlNo, txtHireAmt, txtNetAmt, txtPaybleAmt, txtRemarks, txtTDSAmt, txtTDSPer;
        private Liabrary.ZalverioMultiCombo cboAccId, cboBookId, cboDriverId, cboFromOrdChl, cboHasteId, cboTHasteId, cboVehicleId;
        /// <summary>
        /// FillFromChallan finds these cells by the name "Col" plus a SaleChlnMst column name, so
        /// renaming one of these columns leaves its cell unfilled.
        /// </summary>
        private Liabrary.ZalverioTextBoxColumn ColChlChr, ColChlNo, ColCityName, ColCurrencyAmt, ColDHasteName, ColDeliveryAt, ColFromAcc, ColInvNo, ColLrNo, ColNetAmt, ColOHasteName, ColPcs, ColQty, ColRemarks, ColSaleChlnId, ColTAmt, ColTCityName, ColToAcc, ColWt, colSrNo;
        private Liabrary.ZalverioComboColumn ColItemId, ColPrefixId, ColTransportId, ColUnitId, ColVehicleId;
        /// <summary>
        /// Lines of the current header, taken from DetailSource("LRLoadDet"); the grid reads and
        /// writes LRLoadDet objects through this list.
        /// </summary>
        private BindingSource bindingSourceDet;
        /// <summary>
        /// Null when bindingSource has no current item; handlers that use it without a check rely
        /// on a record being loaded.
        /// </summary>
        protected LRLoadMst LRLoadmst => bindingSource.Current as LRLoadMst;
        /// <summary>
        /// Used only to delete a detail line when the user removes its grid row.
        /// </summary>
        protected LRLoadMstService LRLoadmstService = new LRLoadMstService();

        public frmLRLoadMst()
        {
            // Controls must exist before the data sources below are attached to them.
            InitializeComponent();
            // Setting the type lets the binding source know the LRLoadMst properties before any
            // record is loaded, so the bindings made in Load resolve.
            bindingSource.DataSource = typeof(LRLoadMst);
            bindingSourceDet = DetailSource("LRLoadDet");
            // Only the designer's columns are shown; the grid does not add a column for every
            // LRLoadDet property.
            grdPurc.AutoGenerateColumns = false;
            grdPurc.DataSource = bindingSourceDet;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmLRLoadMst_Load(object sender, EventArgs e)
        {
            // Each control is tied to a property of the current record; combos bind SelectedValue,
            // so the record stores ids, not the shown names.
            Bind(cboHasteId, "SelectedValue", "HasteId"); Bind(cboTHasteId, "SelectedValue", "THasteId"); Bind(cboVehicleId, "SelectedValue", "VehicleId");
            Bind(cboDriverId, "SelectedValue", "DriverId"); Bind(cboAccId, "SelectedValue", "AccId"); Bind(cboBookId, "SelectedValue", "BookId");
            // Dates show as dd/MM/yyyy, and amounts below use N2, so 1234.5 shows as 1,234.50
            // under a culture that uses comma grouping.
            Bind(cboFromOrdChl, "Text", "FromChl"); Bind(txtChlNo, "Text", "ChlNo"); Bind(txtChlDt, "Text", "ChlDt", "dd/MM/yyyy");
            Bind(txtHireAmt, "Text", "HireAmt", "N2"); Bind(txtTDSPer, "Text", "TDSPer", "N2"); Bind(txtTDSAmt, "Text", "TDSAmt", "N2");
            Bind(txtNetAmt, "Text", "NetAmt", "N2"); Bind(txtPaybleAmt, "Text", "PaybleAmt", "N2"); Bind(txtRemarks, "Text", "Remarks");
        }

        private void frmLRLoadMst_OnLoadNav(object sender, EventArgs e)
        {
            // The highest LRLoadId of this Entry and Code is the latest challan; it is 0 when the
            // series has none yet.
            nSearchId = BaseClass.Scalar("Select ifnull(max(LRLoadId),0) from " + GlobalVars.gCurDatabase + ".LRLoadMst where Entry = @e and Code = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code)).ToInt32();
            FillViewTable();
        }

        private void frmLRLoadMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {
            // Re-reads the grid's lookup lists before a new challan when lRefreshAllList is set,
            // so masters added meanwhile can be chosen.
            if (lRefreshAllList)
            {
                grdPurc.RefreshLists();
            }
        }

        private void frmLRLoadMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            // Entry and Code tie the new challan to this screen's series; every lookup and number
            // check filters on them.
            LRLoadmst.Entry = Entry;
            LRLoadmst.Code = Code;
            LRLoadmst.ChlDt = DateTime.Today;
            LRLoadmst.FromChl = "Challan";
            LRLoadmst.BranchId = GlobalVars.gnBranchId;
            // Owner and licence are not bound, so they would still show the previous record's
            // vehicle and driver without this.
            TextOwner.Text = ""; TextLicNo.Text = "";
            // Lines may be typed only while adding or editing; cboFromOrdChl_Validated keeps the
            // same rule.
            grdPurc.AllowUserToAddRows = true;
            txtChlNo.Focus();
        }

        private void frmLRLoadMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
        }

        private void frmLRLoadMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            // The challan number is kept on edit, so focus starts on the date.
            grdPurc.AllowUserToAddRows = true;
            txtChlDt.Focus();
        }

        /// <summary>The challan's hire bill goes with it while no hire is paid against it.</summary>
        private void frmLRLoadMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            // The hire bill is a PURC-series PurcMst row whose SerialNo is the challan number and
            // whose InvNo is that number followed by "L": challan 57 matches SerialNo 57 and InvNo
            // "57L". Only bills in Status 'P' are removed.
            var bill = " from " + GlobalVars.gCurDatabase + ".PurcMst where SerialNo = @no and InvNo = @inv and Entry = 'PURC' and Code = 'PURC' and Status = 'P'";
            var prms = new[] { BaseClass.P("@no", LRLoadmst.ChlNo.ToInt32()), BaseClass.P("@inv", LRLoadmst.ChlNo.ToInt32() + "L") };
            foreach (DataRow r in BaseClass.GetTable("select PurcId" + bill, prms).Rows)
            {
                // The bill's journal and open-bill rows go first, then the bill row itself.
                DeleteBillPostings(r["PurcId"].ToInt32());
                BaseClass.ExecuteSQL("delete from " + GlobalVars.gCurDatabase + ".PurcMst where PurcId = @id", BaseClass.P("@id", r["PurcId"].ToInt32()));
            }
            // Reloads the view after the challan and its bill are gone.
            FillViewTable();
        }

        /// <summary>The journal lines and the open bill of a hire bill (its line goes with the bill, by the schema's cascade).</summary>
        private void DeleteBillPostings(int purcId)
        {
            // Each entry ends with its key column, so appending " = @id" gives for example "delete
            // from <db>.JournalMst where Entry = 'PURC' and Code = 'PURC' and Id = @id"; journal
            // rows are keyed by Id and open-bill rows by RecordId.
            foreach (var t in new[] { "JournalMst where Entry = 'PURC' and Code = 'PURC' and Id", "AdjBillMst where Entry = 'PURC' and Code = 'PURC' and RecordId" })
                BaseClass.ExecuteSQL("delete from " + GlobalVars.gCurDatabase + "." + t + " = @id", BaseClass.P("@id", purcId));
        }

        private void frmLRLoadMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            // a hire bill against which hire is received (Status 'C') stops the save before the challan is stored
            if (lLrLoadingPurch && BaseClass.GetTable("Select PurcId from " + GlobalVars.gCurDatabase + ".PurcMst where SerialNo = @no and InvNo = @inv and Status = 'C' and Entry = 'PURC' and Code = 'PURC'",
                BaseClass.P("@no", LRLoadmst.ChlNo.ToInt32()), BaseClass.P("@inv", LRLoadmst.ChlNo.ToInt32() + "L")).Rows.Count > 0)
            {
                // Cancelling the event stops the base from storing the challan; lines are not
                // renumbered and totals are not recomputed.
                MessageBox.Show("Hire Amount Received against this bill\n Modification not possible", "Alert window");
                e.Cancel = true;
                return;
            }
            // Lines are renumbered 1 to n in list order, so gaps from deleted rows close: after
            // deleting the second of three lines, the two left become 1 and 2.
            int lnSrNo = 1;
            foreach (var det in LRLoadmst.LRLoadDet) { det.SrNo = lnSrNo++; }
            // Reads the amount boxes back into the record so the payable amount stored is current.
            UpdateValues();
        }

        private void frmLRLoadMst_View_Click(object sender, CancelEventArgs e)
        {
            // Lists this series' challans in number order; convert style 3 shows the date as
            // dd/mm/yy, and isnull turns missing names and amounts into '' and 0.
            string cStr = "Select isnull(LRLoadMst.LRLoadId,0) LRLoadId, isnull(LRLoadMst.ChlNo,0) ChlNo, convert(varchar(10),LRLoadMst.ChlDt,3) ChlDt, " +
                " isnull(FHasteMst.HasteName,'') FromBranch, isnull(THasteMst.HasteName,'') ToBranch, isnull(VehicleMst.VehicleNumber,'') VehicleNo, isnull(LRLoadMst.NetAmt,0) NetAmt " +
                " From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst FHasteMst on FHasteMst.HasteId = LRLoadMst.HasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst THasteMst on THasteMst.HasteId = LRLoadMst.THasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRLoadMst.VehicleId " +
                " Where isnull(LRLoadMst.Entry,'') = @e And isnull(LRLoadMst.Code,'') = @c Order By isnull(LRLoadMst.ChlNo,0)";
            var v = new frmSelectionList("", this.Name, Code, "btnView", data: BaseClass.GetTable(cStr, BaseClass.P("@e", Entry), BaseClass.P("@c", Code)));
            // Closing the list without picking a row leaves the current record shown.
            v.ShowDialog();
            if (v.Result != null && v.Result.Count > 0)
            {
                // The picked row's LRLoadId becomes the record FillViewTable shows.
                nSearchId = v.Result[0]["LRLoadId"].ToInt32();
                FillViewTable();
            }
        }

        private void frmLRLoadMst_Print_Click(object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        private void txtChlNo_Enter(object sender, EventArgs e)
        {
            // Focus moves while Save or Cancel is in progress (the button is Checked), so no
            // number is proposed then.
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            // Only in add mode (nAddEditMode 1) and only when the box is empty or zero, so a
            // number the user typed is kept.
            if (nAddEditMode == 1 && txtChlNo.Text.ToInt32() == 0)
            {
                // The next number comes from GetMaxNumber scoped to this Entry and Code.
                LRLoadmst.ChlNo = BaseClass.GetMaxNumber("LRLoadMst", "ChlNo", " Where isnull(Entry,'') = @e And isnull(Code,'') = @c", BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            }
        }

        private void txtChlNo_Validating(object sender, CancelEventArgs e)
        {
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            // Nothing is checked in view mode or for an empty or zero number.
            if (nAddEditMode == 0 || txtChlNo.Text.ToInt32() == 0) { return; }
            // Excluding the challan's own LRLoadId lets an edited challan keep its number; any
            // other challan in the same Entry and Code with this number is a duplicate.
            if (BaseClass.GetTable("Select LRLoadId from " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst Where isnull(Entry,'') = @e And isnull(Code,'') = @c And isnull(ChlNo,0) = @no And isnull(LRLoadId,0) <> @id",
                BaseClass.P("@e", Entry), BaseClass.P("@c", Code), BaseClass.P("@no", txtChlNo.Text.ToInt32()), BaseClass.P("@id", LRLoadmst.LRLoadId.ToInt32())).Rows.Count > 0)
            {
                MessageBox.Show(this, "This number alreay Exists", "Alert Message!");
                // Cancelling keeps focus in the number box until the number is changed.
                e.Cancel = true;
            }
        }

        private void txtChlDt_Validated(object sender, EventArgs e)
        {
        }

        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            // In view mode the vehicle's owner and driver are not reloaded.
            if (nAddEditMode == 0) { return; }
            DataRowView drv = cboVehicleId.SelectedItem as DataRowView;
            // Owner comes from the selected vehicle's list row; it is cleared when no vehicle is
            // selected.
            TextOwner.Text = drv == null ? "" : drv["Owner"].Tostring();
            // A vehicle with a driver (DriverId above 0) sets that driver on the record; otherwise
            // the chosen driver stays.
            if (drv != null && drv["DriverId"].ToInt32() > 0)
            {
                LRLoadmst.DriverId = drv["DriverId"].ToInt32();
                // Called directly so the licence box follows the driver just set.
                cboDriverId_Validated(sender, e);
            }
        }

        private void cboDriverId_Validated(object sender, EventArgs e)
        {
            DataRowView drv = cboDriverId.SelectedItem as DataRowView;
            // Runs in any mode; with no driver selected the licence box is cleared.
            TextLicNo.Text = drv == null ? "" : drv["LicNo"].Tostring();
        }

        private void cboFromOrdChl_Validated(object sender, EventArgs e)
        {
            // Rows may be added only in add or edit mode; view mode (0) closes the grid to new
            // rows.
            grdPurc.AllowUserToAddRows = nAddEditMode != 0;
        }

        private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grdPurc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>A challan's character and number typed in a row bring in that LR challan.</summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Skipped while Save or Cancel is in progress, and in view mode or for the header row
            // (index below 0).
            if ((bindingNavigator.Items["btnSave"] as ToolStripButton).Checked || (bindingNavigator.Items["btnCancel"] as ToolStripButton).Checked) { return; }
            if (nAddEditMode == 0 || e.RowIndex < 0) { return; }
            var row = grdPurc.Rows[e.RowIndex];
            string name = grdPurc.Columns[e.ColumnIndex].Name;
            // The lookup runs only when the number or character cell changes and the number is
            // above 0.
            if ((name == ColChlNo.Name || name == ColChlChr.Name) && row.Cells[ColChlNo.Name].Value.ToInt32() > 0)
            {
                // The character is trimmed and upper-cased, so " a " matches "A"; an empty
                // character matches challans whose ChlChr is null. If several challans share
                // character and number, the highest SaleChlnId is used.
                int id = BaseClass.Scalar("Select ifnull(max(SaleChlnId),0) from " + GlobalVars.gCurDatabase + ".SaleChlnMst where ifnull(ChlChr,'') = @chr and ChlNo = @no",
                    BaseClass.P("@chr", row.Cells[ColChlChr.Name].Value.Tostring().Trim().ToUpper()), BaseClass.P("@no", row.Cells[ColChlNo.Name].Value.ToInt32())).ToInt32();
                // With no match the line is left as it was and, by returning here, totals are not
                // recomputed.
                if (id == 0)
                {
                    MessageBox.Show(this, "Record Not found", "Alert Message!");
                    return;
                }
                // Ids are copied only when the row has a bound LRLoadDet.
                if (grdPurc.LineAt(row.Index) is LRLoadDet det)
                {
                    var r = BaseClass.GetTable("Select * from " + GlobalVars.gCurDatabase + ".SaleChlnMst where SaleChlnId = @id", BaseClass.P("@id", id)).Rows[0];
                    det.SaleChlnId = id;
                    // Each id is copied only when the challan has one above 0, so a challan with
                    // no item keeps whatever item the line already had.
                    if (r["ItemId"].ToInt32() > 0) det.ItemId = r["ItemId"].ToInt32();
                    if (r["PrefixId"].ToInt32() > 0) det.PrefixId = r["PrefixId"].ToInt32();
                    if (r["VehicleId"].ToInt32() > 0) det.VehicleId = r["VehicleId"].ToInt32();
                    if (r["TransportId"].ToInt32() > 0) det.TransportId = r["TransportId"].ToInt32();
                    if (r["UnitId"].ToInt32() > 0) det.UnitId = r["UnitId"].ToInt32();
                }
                // The shown challan details go into grid cells only; the line itself keeps the ids
                // set above.
                FillFromChallan(row, id);
            }
            // Runs after every cell edit in add or edit mode, not only after a lookup.
            UpdateValues();
        }

        /// <summary>Shows a row's challan: parties, cities, branches, LR, packages, weights and amounts.</summary>
        private void FillFromChallan(DataGridViewRow row, int id)
        {
            // Id 0 means the line has no challan, so its cells are left blank.
            if (id == 0) { return; }
            var dt = BaseClass.GetTable("Select SaleChlnMst.ChlChr, SaleChlnMst.ChlNo, SaleChlnMst.FromAcc, FCity.CityName, SaleChlnMst.ToAcc, TCity.CityName TCityName, SaleChlnMst.LrNo, SaleChlnMst.Pcs, " +
                " SaleChlnMst.InvNo, SaleChlnMst.TAmt, SaleChlnMst.Wt, SaleChlnMst.Qty, SaleChlnMst.DeliveryAt, DHaste.HasteName DHasteName, OHaste.HasteName OHasteName, SaleChlnMst.CurrencyAmt, SaleChlnMst.NetAmt " +
                " from " + GlobalVars.gCurDatabase + ".SaleChlnMst left join " + GlobalVars.gCurDatabase + ".CityMst FCity on FCity.CityId = SaleChlnMst.CityId " +
                " left join " + GlobalVars.gCurDatabase + ".CityMst TCity on TCity.CityId = SaleChlnMst.DCityId " +
                " left join " + GlobalVars.gCurDatabase + ".HasteMst DHaste on DHaste.HasteId = SaleChlnMst.DHasteId left join " + GlobalVars.gCurDatabase + ".HasteMst OHaste on OHaste.HasteId = SaleChlnMst.OHasteId " +
                " where SaleChlnMst.SaleChlnId = @id", BaseClass.P("@id", id));
            if (dt.Rows.Count == 0) { return; }
            // Each query column fills the grid column "Col" plus its name: TCityName fills
            // ColTCityName and CityName fills ColCityName; query columns with no such grid column
            // are skipped.
            foreach (DataColumn c in dt.Columns)
            {
                var col = "Col" + c.ColumnName;
                if (grdPurc.Columns.Contains(col)) { row.Cells[col].Value = dt.Rows[0][c]; }
            }
        }

        private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Bounded by bindingSourceDet.Count because the grid's new-row placeholder has no list
            // item behind it.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && i < bindingSourceDet.Count; i++)
            {
                if (!(bindingSourceDet[i] is LRLoadDet det)) { continue; }
                // A line without a number gets its position plus one, so the third row gets 3;
                // SaveBefore renumbers all lines anyway.
                if (det.SrNo.ToInt32() == 0) { det.SrNo = i + 1; }
                // a stored line keeps only its challan: the row shows the challan's details again
                FillFromChallan(grdPurc.Rows[i], det.SaleChlnId.ToInt32());
            }
        }

        private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The service deletes the line before the grid removes the row; rows with no bound
            // line are removed without a service call.
            if (grdPurc.LineAt(e.Row.Index) is LRLoadDet det)
            {
                LRLoadmstService.DeleteLRLoadDet(det);
            }
        }

        /// <summary>Net is the hire, payable the net less TDS (rounded with Net Amount Round Off).</summary>
        private void UpdateValues()
        {
            // With no current record there is nothing to update.
            if (LRLoadmst == null) { return; }
            // The boxes are read back into the record, so amounts typed but not yet pushed by the
            // bindings still count.
            LRLoadmst.HireAmt = txtHireAmt.Text.ToDouble();
            LRLoadmst.NetAmt = txtNetAmt.Text.ToDouble();
            LRLoadmst.TDSPer = txtTDSPer.Text.ToDouble();
            LRLoadmst.TDSAmt = txtTDSAmt.Text.ToDouble();
            // Payable is net less TDS: net 10000 and TDS 100.456 give 9899.544, which is 9900 with
            // lNetAmtRndOff and 9899.54 without; with round-off on, a .5 rounds away from zero, so
            // 9899.5 becomes 9900.
            double lnPayble = LRLoadmst.NetAmt.ToDouble() - LRLoadmst.TDSAmt.ToDouble();
            LRLoadmst.PaybleAmt = lNetAmtRndOff ? Math.Round(lnPayble, 0, MidpointRounding.AwayFromZero) : Math.Round(lnPayble, 2);
        }

        private DataTable GetPrintTable(int nFInvNo, int nTInvNo)
        {
            // Gives one row per challan line with the header fields repeated; the left join keeps
            // a challan without lines as one row with SrNo 0.
            DataTable TblPrint = new DataTable();
            string cStr = "Select isnull(LRLoadMst.LRLoadId,0) LRLoadId, @cname as CompanyName, @cadd1 as CompAdd1, " +
                " isnull(LRLoadMst.ChlNo,0) ChlNo, convert(varchar(10),LRLoadMst.ChlDt,3) ChlDt, isnull(FHasteMst.HasteName,'') FromBranch, isnull(THasteMst.HasteName,'') ToBranch, " +
                " isnull(VehicleMst.VehicleNumber,'') VehicleNo, isnull(VehicleMst.Owner,'') Owner, isnull(DriverMst.DriverName,'') DriverName, isnull(DriverMst.LicNo,'') LicNo, " +
                " isnull(AccMst.AccName,'') AccName, isnull(AccMst.MobNo,'') AccMobNo, isnull(LRLoadMst.HireAmt,0) HireAmt, isnull(LRLoadMst.TDSAmt,0) TDSAmt, isnull(LRLoadMst.PaybleAmt,0) PaybleAmt, " +
                " isnull(LRLoadDet.SrNo,0) SrNo, isnull(SaleChlnMst.ChlChr,'') LrChr, isnull(SaleChlnMst.ChlNo,0) LrNo, isnull(SaleChlnMst.FromAcc,'') FromAcc, isnull(SaleChlnMst.ToAcc,'') ToAcc, " +
                " isnull(SaleChlnMst.Pcs,0) Pcs, isnull(SaleChlnMst.Wt,0) Wt, isnull(ItemMst.ItemName,'') ItemName, isnull(LRLoadDet.Remarks,'') GridRemarks " +
                " From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet on LRLoadDet.LRLoadId = LRLoadMst.LRLoadId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = LRLoadDet.SaleChlnId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = LRLoadDet.ItemId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst FHasteMst on FHasteMst.HasteId = LRLoadMst.HasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst THasteMst on THasteMst.HasteId = LRLoadMst.THasteId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRLoadMst.VehicleId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = LRLoadMst.DriverId " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = LRLoadMst.AccId " +
                " where isnull(LRLoadMst.ChlNo,0) between @f And @t And isnull(LRLoadMst.Entry,'') = @e And isnull(LRLoadMst.Code,'') = @c order by isnull(LRLoadMst.ChlNo,0), isnull(LRLoadDet.SrNo,0)";
            // The range is inclusive: from 10 to 12 prints challans 10, 11 and 12. Company name
            // and address are passed as parameters.
            BaseClass.FillTable(TblPrint, cStr, BaseClass.P("@cname", GlobalVars.gcCompName), BaseClass.P("@cadd1", GlobalVars.gcCompAdd1), BaseClass.P("@f", nFInvNo), BaseClass.P("@t", nTInvNo), BaseClass.P("@e", Entry), BaseClass.P("@c", Code));
            return TblPrint;
        }

        private void CallPrint(object sender)
        {
            // The current challan number is the default range, with no series character; the
            // callback builds the table for the range chosen in PrintRange.
            PrintRange(sender, txtChlNo.Text.Tostring(), "", LRLoadmst.Entry.Tostring(), "LRLoadId", cboAccId, v => GetPrintTable(v.nFInvNo, v.nTInvNo));
        }
    }
}
