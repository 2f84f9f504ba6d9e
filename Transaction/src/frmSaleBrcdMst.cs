/*
 * Handles F2 in the TextPurcSubDetId box while a record is being added or edited. It opens a
 * selection list of purchase sub-detail rows that no sale line links to, optionally narrowed by
 * the product number already typed. The chosen row's ProdNo or PurcSubDetId is written back,
 * depending on lBarcodeProdSr.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleBrcdMst : Liabrary.frmNavigation
    {
        //F2 POPUP ON SaleTrnBrcdSubDet FIELDS
        private void TextPurcSubDetId_KeyDown(object sender, KeyEventArgs e)
        {
            // No popup while the Save or Cancel navigator button is checked.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
                return;
            // A zero nAddEditMode or no current row also suppresses the popup.
            if (nAddEditMode == 0 || bindingSource.Current == null)
                return;


            if (TextPurcSubDetId.Focused == true & e.KeyCode == Keys.F2)
            {
                string cProdNo = Extension.Tostring(TextPurcSubDetId.Text).Trim();
                // A typed "0" counts as blank, so it lists every unsold row instead of filtering
                // on ProdNo "0".
                if (cProdNo == "0") cProdNo = "";
                string fs = "";
                if (cProdNo != "")
                {
                    fs = " and isnull(PurcSubDet.ProdNo,'') =  " + BaseClass.v2c(cProdNo, "C");
                }
                string cStr;
                // A row counts as unsold only when no SaleDet points at it and its own SaleDetId
                // is null or 0. PurcChlnSubDetId is always returned as 0.
                cStr = " select A.ProdNo,A.ItemName,A.Remarks,A.PurcSubDetId,A.PurcChlnSubDetId " +
               " From (  " +
                    "Select isnull( PurcSubDet.ProdNo,'') ProdNo,isnull(ItemMst.ItemName,'') ItemName, isnull( PurcSubDet.Remarks,'') Remarks, isnull(PurcSubdet.PurcSubDetId,0) PurcSubDetId,0 PurcChlnSubDetId  " +
                    " From " +
                    GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
                    " Left Join " + GlobalVars.gCurDatabase + ".dbo.SaleDet On SaleDet.PurcSubDetId = PurcSubDet.PurcSubDetId  " +
                    " Left Join " + GlobalVars.gCurDatabase + ".dbo.PurcDet On PurcDet.PurcDetId = PurcSubDet.PurcDetId " +
                    " Left Join " + GlobalVars.gCurDatabase + ".dbo.ItemMst On ItemMst.ItemId = PurcDet.ItemId " +
                    " Where isnull(SaleDet.PurcSubDetId,0) = 0 And isnull(PurcSubDet.SaleDetId,0) = 0 " + fs +
               ") A order by A.ProdNo ";
                var SelectionList = new frmSelectionList(cStr, this.Name, this.Code, this.TextPurcSubDetId.Name, (ZalverioMultiCombo)null, '\0', default(Point), (ComboBox)null, (DataTable)null, (BindingSource)null, "", (DataGridViewComboBoxCell)null, true);
                SelectionList.ShowDialog();
                // Only the first selected row is used. A closed or empty selection leaves the text
                // unchanged.
                if (SelectionList.Result != null && SelectionList.Result.Count > 0)
                {

                    // True writes back the product number; false writes back the numeric
                    // PurcSubDetId.
                    if (lBarcodeProdSr == true)
                    {
                        TextPurcSubDetId.Text = Liabrary.Extension.Tostring(SelectionList.Result[0]["ProdNo"]);
                    }
                    else
                    {
                        TextPurcSubDetId.Text = Liabrary.Extension.Tostring(SelectionList.Result[0]["PurcSubDetId"]);
                    }
                }
                // Disposed only after Result has been read.
                SelectionList.Dispose();
            }
        }


    }
}
