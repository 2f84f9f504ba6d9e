using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using MySql.Data.MySqlClient;
using Transaction.Models.SaleChlnMst;

namespace Transaction
{
    public partial class frmImportTransaction : BaseForm
    {
        private void FillTablePHPSwift(DataTable Table, string cSQL, params MySqlParameter[] prms)
        {
            Table.Clear();

            using (MySqlConnection cnn = new MySqlConnection(connString))
            {
                using (MySqlDataAdapter da = new MySqlDataAdapter(cSQL, cnn))
                {
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.Parameters.AddRange(prms);
                    da.Fill(Table);
                }
            }
        }

        /// <summary>
        /// Each web order (the saleordermst rows sharing a UniqNumber) becomes one sale challan,
        /// numbered per book, with a line a row; an order already imported is skipped.
        /// </summary>
        private void btnSaleChallan_Click(object sender, EventArgs e)
        {
            if (!OnlineFunc.CheckForInternetConnection())
            {
                MessageBox.Show("Please Check your Internet Connection.", "Alert Message!");
                return;
            }
            string Entry = "SCHL", Code = "SCHL";
            using (DataTable DT = new DataTable())
            {
                FillTablePHPSwift(DT, "Select saleordermst.* from saleordermst left join compmst on compmst.compid = saleordermst.compid " +
                    " where saleordermst.EntryEmail = @email And compmst.CompYearDBName = @db order by saleordermst.UniqNumber, saleordermst.SaleOrdId",
                    BaseClass.P("@email", compemail), BaseClass.P("@db", GlobalVars.gCurDatabase));
                int i = 0;
                while (i < DT.Rows.Count)
                {
                    string uniqnumber = DT.Rows[i]["UniqNumber"].Tostring();
                    var lines = DT.Rows.Cast<DataRow>().Skip(i).TakeWhile(r => r["UniqNumber"].Tostring() == uniqnumber).ToList();
                    i += lines.Count;
                    if (BaseClass.Scalar("Select count(*) from " + GlobalVars.gCurDatabase + ".SaleChlnMst where WebUniqNumber = @u", BaseClass.P("@u", uniqnumber)).ToInt32() > 0)
                    {
                        continue;
                    }
                    DataRow r0 = lines[0];
                    int BookId = GetAccId(r0["BookName"].Tostring().Trim().ToUpper(), "AccName", "AccMst");
                    int AgentId = GetAccId(r0["AgentName"].Tostring().Trim().ToUpper(), "AccName", "AccMst");
                    SaleChlnmst = new SaleChlnMst();
                    SaleChlnmst.Entry = Entry;
                    SaleChlnmst.Code = Code;
                    SaleChlnmst.TaxType = "TAX INVOICE";
                    SaleChlnmst.Mode = "Credit";
                    SaleChlnmst.ChlNo = NextNumber("SaleChlnMst", "ChlNo", BookId);
                    SaleChlnmst.ChlChr = BookChr(BookId);
                    if (r0["OrdDate"].ToDateTime().Year > 1911)
                    {
                        SaleChlnmst.ChlDt = r0["OrdDate"].ToDateTime().Date;
                    }
                    SaleChlnmst.AccId = GetAccId(r0["AccName"].Tostring().Trim().ToUpper(), "AccName", "AccMst");
                    SaleChlnmst.AreaId = GetAccId(r0["AreaName"].Tostring().Trim().ToUpper(), "AreaName", "AreaMst", "AreaId");
                    SaleChlnmst.BookId = BookId;
                    SaleChlnmst.WebUniqNumber = uniqnumber;
                    if (AgentId > 0)
                    {
                        SaleChlnmst.AgentId = AgentId;
                    }
                    int SrNo = 1;
                    foreach (DataRow r in lines)
                    {
                        SaleChlndet = new SaleChlnDet();
                        int ItemId = GetAccId(r["ItemName"].Tostring().Trim().ToUpper(), "ItemName", "ItemMst", "ItemId");
                        if (ItemId > 0)
                        {
                            SaleChlndet.ItemId = ItemId;
                        }
                        SaleChlndet.SrNo = SrNo++;
                        SaleChlndet.Pcs = r["Qty"].ToDouble();
                        SaleChlndet.NetPcs = r["Qty"].ToDouble();
                        SaleChlndet.PackPer = r["Pac"].ToDouble();
                        SaleChlndet.PCase = r["Pcs"].ToDouble();
                        SaleChlndet.Rate = r["Rate"].ToDouble();
                        SaleChlndet.Mrp = r["Mrp"].ToDouble();
                        SaleChlndet.MstRate = r["MstRate"].ToDouble();
                        SaleChlndet.Amt = r["Amt"].ToDouble();
                        SaleChlndet.RatePerUnit = r["Rateperunit"].ToInt32();
                        SaleChlndet.DiscPer = r["Dis1per"].ToDouble();
                        SaleChlndet.DiscAmt = r["Dis1amt"].ToDouble();
                        SaleChlndet.Disc1Per = r["Dis2per"].ToDouble();
                        SaleChlndet.Disc1Amt = r["Dis2amt"].ToDouble();
                        SaleChlndet.SGstPer = r["SGSTPER"].ToDouble();
                        SaleChlndet.SGstAmt = r["SGSTAMT"].ToDouble();
                        SaleChlndet.CGstPer = r["CGSTPER"].ToDouble();
                        SaleChlndet.CGstAmt = r["CGSTAMT"].ToDouble();
                        SaleChlndet.IGstPer = r["IGSTPER"].ToDouble();
                        SaleChlndet.IGstAmt = r["IGSTAMT"].ToDouble();
                        SaleChlndet.GAmt = r["Gamt"].ToDouble();
                        SaleChlndet.GstGAmt = r["GstGamt"].ToDouble();
                        SaleChlnmst.SaleChlnDet.Add(SaleChlndet);
                    }
                    SaleChlnmst.TAmt = lines.Sum(r => r["Amt"].ToDouble());
                    SaleChlnmst.TGAmt = lines.Sum(r => r["Gamt"].ToDouble());
                    SaleChlnmst.TSGstAmt = lines.Sum(r => r["SGSTAMT"].ToDouble());
                    SaleChlnmst.TCGstAmt = lines.Sum(r => r["CGSTAMT"].ToDouble());
                    SaleChlnmst.TIGstAmt = lines.Sum(r => r["IGSTAMT"].ToDouble());
                    SaleChlnmst.TDiscAmt = lines.Sum(r => r["Dis1amt"].ToDouble());
                    SaleChlnmst.TDisc1Amt = lines.Sum(r => r["Dis2amt"].ToDouble());
                    SaleChlnmst.NetAmt = SaleChlnmst.TGAmt;
                    SaleChlnmstService.Create(SaleChlnmst);
                }
            }
            MessageBox.Show("Import Sale Challan Successfully", "Alert Message!");
        }
    }
}
