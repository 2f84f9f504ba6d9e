/*
 * Imports sale orders entered on the web into the open company-year database as SORD orders. One
 * query reads every line for compemail whose company maps to GlobalVars.gCurDatabase, ordered so
 * each order's lines sit together. The outer loop walks these rows and skips any UniqNumber
 * already stored locally. For a new one it resolves names through GetAccId, numbers the order
 * within its book, and hands one SaleOrdMst with its SaleOrdDet lines to SaleOrdmstService.Create.
 * Both loops share the row index i, so the inner loop's increments move the outer loop past the
 * order it consumed.
 */
using Liabrary;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models.Services;
using Transaction.Models.SaleOrdMst;

namespace Transaction
{
    public partial class frmImportTransaction : BaseForm
    {
        private void btnSaleOrderFromWeb_Click(object sender, EventArgs e)
        {
            try
            {
                // The import runs only when this check returns true; otherwise only the alert is
                // shown and no query is run.
                bool result = OnlineFunc.CheckForInternetConnection();
                if (result)
                {
                    // Entry and Code are both SORD, and the existing-order query below matches on
                    // these same two values.
                    string Mentry = "SORD";
                    string Mcode = "SORD";
                    int Maxordno = 0;
                    // The group by lists every selected column, so rows identical in all of them
                    // come back once. Ordering by UniqNumber and then SaleOrdId keeps all lines of
                    // one web order adjacent. The inner loop depends on that, because it stops at
                    // the first row with a different UniqNumber.
                    string MainSQLQuery = " Select " +
                        " saleordermst.SaleOrdId,saleordermst.EntryEmail,saleordermst.CompId, compmst.CompYearDBName, saleordermst.OrdNo, saleordermst.OrdDate," +
                        "saleordermst.BooKId,saleordermst.AccId,saleordermst.AgentId,saleordermst.AccName,saleordermst.AgentName, saleordermst.Amt," +
                        "saleordermst.AreaName,saleordermst.Areaid,saleordermst.BooKName, saleordermst.SGSTPER,saleordermst.SGSTAMT," +
                        "saleordermst.CGSTPER,saleordermst.CGSTAMT,saleordermst.IGSTPER,saleordermst.IGSTAMT, saleordermst.CompanyName," +
                        "saleordermst.Dis1per,saleordermst.Dis1amt,saleordermst.Dis2per,saleordermst.Dis2amt, saleordermst.Gamt,saleordermst.GstGamt," +
                        "saleordermst.ItemGrpname,saleordermst.ItemId,saleordermst.ItemName, saleordermst.MstRate,saleordermst.Pac,saleordermst.Pcs,saleordermst.Qty, " +
                        " saleordermst.Mrp,saleordermst.Rate,saleordermst.Rateperunit,saleordermst.UniqNumber,saleordermst.isSYNC " +
                        " from saleordermst" +
                        " left join compmst on compmst.compid = saleordermst.compid " +
                        " where saleordermst.EntryEmail = " + BaseClass.v2c(compemail, "C") + " And compmst.CompYearDBName = " + BaseClass.v2c(GlobalVars.gCurDatabase, "C") + " group by " +
                        " saleordermst.SaleOrdId,saleordermst.EntryEmail,saleordermst.CompId, compmst.CompYearDBName, saleordermst.OrdNo, saleordermst.OrdDate," +
                        "saleordermst.BooKId,saleordermst.AccId,saleordermst.AgentId,saleordermst.AccName,saleordermst.AgentName, saleordermst.Amt," +
                        "saleordermst.AreaName,saleordermst.Areaid,saleordermst.BooKName, saleordermst.SGSTPER,saleordermst.SGSTAMT," +
                        "saleordermst.CGSTPER,saleordermst.CGSTAMT,saleordermst.IGSTPER,saleordermst.IGSTAMT, saleordermst.CompanyName," +
                        "saleordermst.Dis1per,saleordermst.Dis1amt,saleordermst.Dis2per,saleordermst.Dis2amt, saleordermst.Gamt,saleordermst.GstGamt," +
                        "saleordermst.ItemGrpname,saleordermst.ItemId,saleordermst.ItemName, saleordermst.MstRate,saleordermst.Pac,saleordermst.Pcs,saleordermst.Qty, " +
                        " saleordermst.Mrp,saleordermst.Rate,saleordermst.Rateperunit,saleordermst.UniqNumber,saleordermst.isSYNC " +
                        " order by saleordermst.UniqNumber, saleordermst.SaleOrdId";
                    using (DataTable DT = new DataTable())
                    {
                        // FillTablePHPSwift fills DT from the query text; cnt is then fixed, and i
                        // only ever moves forward.
                        FillTablePHPSwift(DT, MainSQLQuery);
                        int cnt = DT.Rows.Count;
                        int i = 0;
                        // i is not advanced at the end of a pass: each pass either skips one row
                        // or lets the inner loop consume every row of the order.
                        while (i < cnt)
                        {
                            int SaleId = DT.Rows[i]["SaleOrdId"].ToInt32();
                            string entryemail = DT.Rows[i]["EntryEmail"].Tostring();
                            string webuniqnumber = DT.Rows[i]["UniqNumber"].Tostring().Trim();
                            // DefaultView has no sort or filter set, so DefaultView[i] is the same
                            // row as DT.Rows[i]. Only the date part of OrdDate is kept.
                            DateTime OrderDt = DT.DefaultView[i]["OrdDate"].ToDateTime().Date;
                            //Party
                            string AccName = DT.DefaultView[i]["AccName"].Tostring().Trim().ToUpper();
                            // Names are trimmed and upper-cased before the lookup, e.g. " shree
                            // traders " becomes "SHREE TRADERS". Party, book and agent are all
                            // looked up in AccMst by AccName.
                            int AccId = GetAccId(AccName, "AccName", "AccMst");
                            //Book
                            string BookName = DT.DefaultView[i]["BookName"].Tostring().Trim().ToUpper();
                            int BookId = GetAccId(BookName, "AccName", "AccMst");
                            //Agent
                            string AgentName = DT.DefaultView[i]["AgentName"].Tostring().Trim().ToUpper();
                            int AgentId = GetAccId(AgentName, "AccName", "AccMst");
                            //Area
                            string AreaName = DT.DefaultView[i]["AreaName"].Tostring().Trim().ToUpper();
                            // Area and item group pass their own table and id column as the third
                            // and fourth arguments.
                            int AreaId = GetAccId(AreaName, "AreaName", "AreaMst", "AreaId");
                            //ItemGroup
                            string ItemGroupName = DT.DefaultView[i]["ItemGrpname"].Tostring().Trim().ToUpper();
                            int ItemGroupId = GetAccId(ItemGroupName, "ItemGrpName", "ItemGrpMst", "ItemGrpId");
                            // Stays empty unless an order is built; it is then set from the book's
                            // AccMst row, or to null.
                            string BookChr = "";

                            using (DataTable DTS = new DataTable())
                            {
                                // Any local SaleOrdMst row with this WebUniqNumber marks the web
                                // order as already imported. Only the current row is skipped, and
                                // each remaining line of that order hits the same check on a later
                                // pass.
                                string SQLCommand = " Select WebUniqNumber from " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst " +
                                    " Where WebUniqNumber = " + BaseClass.v2c(webuniqnumber, "C");
                                BaseClass.FillTable(DTS, SQLCommand);
                                if(DTS.Rows.Count > 0)
                                {
                                    i++;
                                }
                                else
                                {
                                    using (DataTable DT1 = new DataTable())
                                    {
                                        // A narrower check limited to SORD entry and code, this
                                        // book and an assigned OrdNo. A new order is built only
                                        // when it returns no rows.
                                        string SQLCommand1 = " Select isnull(SaleOrdId,0) SaleOrdId From " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst" +
                                                " Where isnull(Entry,'') = " + BaseClass.v2c(Mentry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Mcode, "C") +
                                                " And isnull(WebUniqNumber,'') = " + BaseClass.v2c(webuniqnumber, "C") +
                                                " And isnull(BookId,0) = " + BookId.ToString() + " And isnull(OrdNo,0) > 0";
                                        BaseClass.FillTable(DT1, SQLCommand1);
                                        if (DT1.Rows.Count == 0)
                                        {
                                            using (DataTable DT3 = new DataTable())
                                            {
                                                // BookChr comes from the book's AccMst row and
                                                // becomes the order's OrdChr. With no matching row
                                                // it is null.
                                                string SQLCommand3 = " Select top 1 isnull(BookChr,0) BookChr " +
                                                    " from " + GlobalVars.gCurDatabase + ".dbo.AccMst " +
                                                    " Where isnull(AccId,0) = " + BookId.ToString();
                                                BaseClass.FillTable(DT3, SQLCommand3);
                                                if (DT3.Rows.Count > 0)
                                                {
                                                    BookChr = DT3.Rows[0]["BookChr"].Tostring().Trim();
                                                }
                                                else
                                                {
                                                    BookChr = null;
                                                }
                                            }
                                            using (DataTable DT4 = new DataTable())
                                            {
                                                // Finds the highest OrdNo already used by this book,
                                                // ignoring rows whose Code is OPEN. Example: a
                                                // highest OrdNo of 41 gives Maxordno 42. No rows, or
                                                // a highest value of 0 or below, gives 1.
                                                string SQLCommand4 = " Select top 1 isnull(OrdNo,0) OrdNo " +
                                                    " from " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst " +
                                                    " Where isnull(BookId,0) = " + BookId.ToString() + " And isnull(Code,'') <> 'OPEN' " +
                                                    " order by isnull(OrdNo,0) Desc";
                                                BaseClass.FillTable(DT4, SQLCommand4);
                                                if (DT4.Rows.Count > 0)
                                                {
                                                    if (DT4.Rows[0]["OrdNo"].ToInt32() > 0)
                                                    {
                                                        Maxordno = DT4.Rows[0]["OrdNo"].ToInt32() + 1;
                                                    }
                                                    else
                                                    {
                                                        Maxordno = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    Maxordno = 1;
                                                }
                                            }
                                            // SaleOrdmst is a member of the form, replaced with a
                                            // fresh instance for each order.
                                            SaleOrdmst = new SaleOrdMst();
                                            SaleOrdmst.Entry = Mentry;
                                            SaleOrdmst.Code = Mcode;
                                            SaleOrdmst.OrdNo = Maxordno;
                                            SaleOrdmst.OrdChr = BookChr;
                                            // OrdDt is set only when the year is after 1911;
                                            // otherwise it keeps the model's default.
                                            if(OrderDt.ToDateTime().Year > 1911)
                                            {
                                                SaleOrdmst.OrdDt = OrderDt.ToDateTime();
                                            }
                                            SaleOrdmst.AccId = AccId;
                                            SaleOrdmst.AreaId = AreaId;
                                            SaleOrdmst.ItemGrpId = ItemGroupId;
                                            SaleOrdmst.BookId = BookId;
                                            SaleOrdmst.WebUniqNumber = webuniqnumber;
                                            // AgentId is set only for a positive lookup result, so
                                            // an unknown or blank agent leaves the model's default
                                            // instead of 0.
                                            if (AgentId > 0)
                                            {
                                                SaleOrdmst.AgentId = AgentId;
                                            }

                                            // Line serial numbers restart at 1 for every order.
                                            int cntsrno = 1;
                                            double tpcs = 0;
                                            double tqty = 0;
                                            double tpac = 0;
                                            double trate = 0;
                                            double tmrp = 0;
                                            int tratepu = 0;
                                            int tsgstsrno = 0;
                                            int tcgstsrno = 0;
                                            int tigstsrno = 0;
                                            int tdis1per = 0;
                                            int tdis2per = 0;
                                            double tsgstamt = 0;
                                            double tcgstamt = 0;
                                            double tigstamt = 0;
                                            double tdis1amt = 0;
                                            double tdis2amt = 0;
                                            double mstr = 0;
                                            double amt = 0;
                                            double gamt = 0;
                                            double gstgamt = 0;
                                            int ItemId = 0;
                                            // Consumes consecutive rows whose trimmed UniqNumber
                                            // equals the first line's. i is tested against cnt
                                            // first, so the last order stops at the end of the
                                            // table. Example: with rows A, A, B and i on the first
                                            // A, this adds two lines and leaves i on B.
                                            while (i < cnt && webuniqnumber == DT.DefaultView[i]["UniqNumber"].Tostring().Trim())
                                            {
                                                string ItemNam = DT.DefaultView[i]["ItemName"].Tostring().Trim().ToUpper();
                                                // Each line resolves its own item, and ItemId is set
                                                // on the detail only when it is positive.
                                                ItemId = GetAccId(ItemNam, "ItemName", "ItemMst", "ItemId");

                                                double pcs = DT.DefaultView[i]["Pcs"].ToDouble();
                                                tpcs += pcs;
                                                double pac = DT.DefaultView[i]["Pac"].ToDouble();
                                                tpac += pac;
                                                double rate = DT.DefaultView[i]["Rate"].ToDouble();
                                                trate += rate;
                                                double mrp = DT.DefaultView[i]["Mrp"].ToDouble();
                                                tmrp += mrp;
                                                double amt1 = DT.DefaultView[i]["Amt"].ToDouble();
                                                amt += amt1;
                                                double gamt1 = DT.DefaultView[i]["GAmt"].ToDouble();
                                                gamt += gamt1;
                                                double gstgamt1 = DT.DefaultView[i]["GstGamt"].ToDouble();
                                                gstgamt += gstgamt1;
                                                double qty = DT.DefaultView[i]["Qty"].ToDouble();
                                                tqty += qty;
                                                int ratepu = DT.DefaultView[i]["Rateperunit"].ToInt32();
                                                tratepu = ratepu;
                                                int sgstsrno = DT.DefaultView[i]["SGSTPER"].ToInt32();
                                                tsgstsrno += sgstsrno;
                                                double sgstamt = DT.DefaultView[i]["SGSTAMT"].ToDouble();
                                                tsgstamt += sgstamt;
                                                int cgstsrno = DT.DefaultView[i]["CGSTPER"].ToInt32();
                                                tcgstsrno += cgstsrno;
                                                double cgstamt = DT.DefaultView[i]["CGSTAMT"].ToDouble();
                                                tcgstamt += cgstamt;
                                                int igstsrno = DT.DefaultView[i]["IGSTPER"].ToInt32();
                                                tigstsrno += igstsrno;
                                                double igstamt = DT.DefaultView[i]["IGSTAMT"].ToDouble();
                                                tigstamt += igstamt;
                                                int dis1srno = DT.DefaultView[i]["Dis1per"].ToInt32();
                                                tdis1per += dis1srno;
                                                double dis1amt = DT.DefaultView[i]["Dis1amt"].ToDouble();
                                                tdis1amt += dis1amt;
                                                int dis2srno = DT.DefaultView[i]["Dis2per"].ToInt32();
                                                tdis2per += dis2srno;
                                                double dis2amt = DT.DefaultView[i]["Dis2amt"].ToDouble();
                                                tdis2amt += dis2amt;
                                                double MstRate = DT.DefaultView[i]["MstRate"].ToDouble();
                                                mstr += MstRate;
                                                // A new SaleOrdDet for each row, added to the
                                                // current order's SaleOrdDet list.
                                                SaleOrddet = new SaleOrdDet();
                                                if (ItemId > 0)
                                                {
                                                    SaleOrddet.ItemId = ItemId;
                                                }
                                                SaleOrddet.SrNo = cntsrno;
                                                // The web Qty fills both Pcs and NetPcs, while the
                                                // web Pcs goes to PCase and Pac goes to PackPer.
                                                SaleOrddet.Pcs = qty;
                                                SaleOrddet.NetPcs = qty;
                                                SaleOrddet.PackPer = pac;
                                                SaleOrddet.PCase = pcs;
                                                SaleOrddet.Rate = rate;
                                                SaleOrddet.Mrp = mrp;
                                                SaleOrddet.MstRate = MstRate;
                                                SaleOrddet.Amount = amt1;
                                                SaleOrddet.RatePerUnit = ratepu;
                                                // The first discount maps to DiscPer/DiscAmt and the
                                                // second to Disc1Per/Disc1Amt. The percentage
                                                // columns are read with ToInt32.
                                                SaleOrddet.DiscPer = dis1srno;
                                                SaleOrddet.DiscAmt = dis1amt;
                                                SaleOrddet.Disc1Per = dis2srno;
                                                SaleOrddet.Disc1Amt = dis2amt;
                                                SaleOrddet.SGstPer = sgstsrno;
                                                SaleOrddet.SGstAmt = sgstamt;
                                                SaleOrddet.CGstPer = cgstsrno;
                                                SaleOrddet.CGstAmt = cgstamt;
                                                SaleOrddet.IGstPer = igstsrno;
                                                SaleOrddet.IGstAmt = igstamt;
                                                SaleOrddet.GAmt = gamt1;
                                                SaleOrddet.GstGAmt = gstgamt1;
                                                SaleOrdmst.SaleOrdDet.Add(SaleOrddet);
                                                // Advancing i here is what moves the outer loop past
                                                // this order's lines.
                                                i++;
                                                cntsrno++;
                                            }
                                            // One Create call per order, made after all its lines
                                            // are attached. The order's header values come only
                                            // from its first row.
                                            SaleOrdmstService.Create(SaleOrdmst);
                                        }
                                    }
                                }
                            }
                        }
                        // Shown once after the whole table is processed, whether or not any order
                        // was created.
                        MessageBox.Show("Import Sale Order Successfully", "Bluefield Systems");
                    }
                }
                else
                {
                    MessageBox.Show("Please Check your Internet Connection.", "Alert Message!");
                }
            }
            catch (Exception ex)
            {
                // The message is shown and the exception rethrown, so the caller still receives
                // it. Orders created before the failure are not undone here.
                MessageBox.Show(ex.Message, "Alert Message!");
                throw;
            }
        }
    }
}
