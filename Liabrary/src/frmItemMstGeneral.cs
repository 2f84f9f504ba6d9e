/*
 * Adds one item to the company's item master from a small form. The constructor lays out the
 * labelled inputs and the Save and Close buttons, and the group and GST lists are filled from
 * their master tables when the form loads. SaveItem refuses a blank or already used name, inserts
 * the row and passes the new id to BaseClass.UpdateInCurrent. It then calls
 * ZalverioDataGridView.OnItemMasterSaved and closes with DialogResult OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>The item master: a new item is added to the company's ItemMst and copied into the current year.</summary>
    public class frmItemMstGeneral : BaseForm
    {
        readonly TextBox txtItemName, txtItemCode, txtHsnCode, txtSaleRate;
        readonly ComboBox cboItemGrpId, cboGstId;

        public frmItemMstGeneral()
        {
            Name = "frmItemMstGeneral"; Text = "Item Master"; Width = 420; Height = 300; StartPosition = FormStartPosition.CenterParent;
            int y = 12;
            // Puts the caption at x 10 and the control at x 120 on the current row, then moves y
            // down 32, so the order of the calls below sets the order of the rows on screen.
            T Field<T>(string caption, T c) where T : Control
            {
                Controls.Add(new Label { Text = caption, Location = new Point(10, y + 3), AutoSize = true });
                c.Location = new Point(120, y); c.Width = 260; Controls.Add(c); y += 32; return c;
            }
            txtItemName = Field("Item Name :", new TextBox { Name = "txtItemName", CharacterCasing = CharacterCasing.Upper });
            txtItemCode = Field("Item Code :", new TextBox { Name = "txtItemCode" });
            txtHsnCode = Field("HSN Code :", new TextBox { Name = "txtHsnCode" });
            cboItemGrpId = Field("Item Group :", new ComboBox { Name = "cboItemGrpId", DropDownStyle = ComboBoxStyle.DropDownList });
            cboGstId = Field("GST :", new ComboBox { Name = "cboGstId", DropDownStyle = ComboBoxStyle.DropDownList });
            txtSaleRate = Field("Sale Rate :", new TextBox { Name = "txtSaleRate" });
            var save = new Button { Text = "&Save", Name = "btnSave", Location = new Point(120, y + 6) };
            var close = new Button { Text = "&Close", Name = "btnClose", Location = new Point(210, y + 6), DialogResult = DialogResult.Cancel };
            save.Click += (s, e) => SaveItem();
            Controls.Add(save); Controls.Add(close);
            CancelButton = close;
            // The lists are bound on Load, not in the constructor, so their queries run only when
            // the form is shown.
            Load += (s, e) =>
            {
                cboItemGrpId.DisplayMember = "ItemGrpName"; cboItemGrpId.ValueMember = "ItemGrpId";
                // The union adds a blank choice with value 0, and the empty name sorts ahead of
                // the real groups, so no group is forced on the user.
                cboItemGrpId.DataSource = BaseClass.GetTable("select 0 ItemGrpId, '' ItemGrpName union all select ItemGrpId, ItemGrpName from " + GlobalVars.gComDatabase + ".ItemGrpMst order by ItemGrpName");
                cboGstId.DisplayMember = "GstName"; cboGstId.ValueMember = "GstId";
                // ifnull turns a missing name into an empty string and a missing rate into 0, so a
                // row still shows as its name, a space, the IGST rate and a percent sign.
                cboGstId.DataSource = BaseClass.GetTable("select 0 GstId, '' GstName union all select GstId, concat(ifnull(GstName,''), ' ', ifnull(IGstPer,0), '%') from " + GlobalVars.gComDatabase + ".GstMst");
            };
        }

        /// <summary>Adds the item; a blank or existing name is refused.</summary>
        public void SaveItem()
        {
            // The name is compared and stored trimmed and upper-cased, so " pen " and "PEN" count
            // as the same item.
            var name = txtItemName.Text.Trim().ToUpper();
            if (name == "") { MessageBox.Show(this, "Item Name can not be blank", "Alert Message!"); txtItemName.Focus(); return; }
            // Any existing row with the same name, counted in the company database, refuses the
            // save and keeps the form open.
            if (BaseClass.Scalar("select count(*) from " + GlobalVars.gComDatabase + ".ItemMst where ItemName = @n", BaseClass.P("@n", name)).ToInt32() > 0)
            { MessageBox.Show(this, "This Item already Exists", "Alert Message!"); txtItemName.Focus(); return; }
            // Choosing the blank entry in a list stores 0 for that group or GST id.
            BaseClass.ExecuteSQL("insert into " + GlobalVars.gComDatabase + ".ItemMst (ItemName, ItemCode, HsnCode, ItemGrpId, GstId, SaleRate, CrtBy, CrtDate) values (@n, @c, @h, @g, @gst, @r, @u, now())",
                BaseClass.P("@n", name), BaseClass.P("@c", txtItemCode.Text.Trim()), BaseClass.P("@h", txtHsnCode.Text.Trim()), BaseClass.P("@g", cboItemGrpId.SelectedValue.ToInt32()),
                BaseClass.P("@gst", cboGstId.SelectedValue.ToInt32()), BaseClass.P("@r", txtSaleRate.Text.ToDouble()), BaseClass.P("@u", GlobalVars.gnUserID));
            // last_insert_id() is read straight after the insert so that it returns the ItemId
            // just generated.
            BaseClass.UpdateInCurrent("ItemMst", "ItemId", BaseClass.Scalar("select last_insert_id()").ToInt32());
            ZalverioDataGridView.OnItemMasterSaved();
            // OK tells the caller that an item was saved. Close sets Cancel instead.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
