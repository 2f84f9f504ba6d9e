/*
 * Imports sale orders from the web order table into the current year's SaleMst as sale invoices,
 * then posts their journal and bill entries. After a connectivity check, it loads every order line
 * for the company email and current year database, sorted by UniqNumber, and walks them with one
 * row index, mainRowNo, that both the outer loop and the inner loop advance. For each order not
 * yet imported, the outer loop resolves names to ids and picks the next invoice number for the
 * book. The inner loop turns each line into a SaleDet and sums the totals. The invoice is saved
 * through SalemstService before any journal, round-off, GST or AdjBillMst entry is written,
 * because those entries are keyed by the SaleId read from the model after the save.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Liabrary;

namespace Transaction
{
    public partial class frmImportTransaction : Liabrary.BaseForm
    {
        #region MyRegion

        private void btnSaleInvoiceFromWeb_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole import runs only when this check returns true. Otherwise the user just
                // gets the connection message in the else branch, and nothing is read or written.
                var status = Liabrary.OnlineFunc.CheckForInternetConnection();
                if (status == true)
                {
                        // Entry and Code are both "SALE". They tag the SaleMst row, take part in
                        // the existing-invoice lookup, and are passed to every journal entry.
                        // InvNo is declared outside the loops and is set again for every order.
                        string Entry = "SALE";
                        string Code = "SALE";
                        int InvNo = 0;

                        using (DataTable dataTable = new DataTable())
                        {
                            // Web orders are read for the signed-in company's email and the
                            // current year database only. Each row is one order line, and
                            // UniqNumber ties rows to one order; the rows come sorted by it, so
                            // the lines of an order stand together.
                            string sql = " Select  saleordermst.SaleOrdId,saleordermst.EntryEmail,saleordermst.CompId,compmst.CompYearDBName, saleordermst.OrdNo,saleordermst.OrdDate,saleordermst.BooKId,saleordermst.AccId, " +
                                           " saleordermst.AgentId,saleordermst.AccName,saleordermst.AgentName, saleordermst.Amt,saleordermst.AreaName,saleordermst.Areaid,saleordermst.BooKName, " +
                                           " saleordermst.SGSTPER,saleordermst.SGSTAMT,saleordermst.CGSTPER,saleordermst.CGSTAMT,saleordermst.IGSTPER, " +
                                           " saleordermst.IGSTAMT,saleordermst.CompanyName, saleordermst.Dis1per,saleordermst.Dis1amt,saleordermst.Dis2per,saleordermst.Dis2amt, " +
                                           " saleordermst.Gamt, saleordermst.GstGamt,saleordermst.ItemGrpname,saleordermst.ItemId,saleordermst.ItemName, " +
                                           " saleordermst.MstRate,saleordermst.Pac,saleordermst.Pcs,saleordermst.Qty, " +
                                           " saleordermst.Mrp,saleordermst.Rate,saleordermst.Rateperunit,saleordermst.UniqNumber,saleordermst.isSYNC  from saleordermst  " +
                                           " left join compmst on compmst.compid = saleordermst.compid" +
                                           " where saleordermst.EntryEmail = " + compemail.v2c("C") + " And compmst.CompYearDBName = " + GlobalVars.gCurDatabase.v2c("C") + "" +
                                           " group by  saleordermst.SaleOrdId,saleordermst.EntryEmail,saleordermst.CompId,compmst.CompYearDBName, saleordermst.OrdNo,saleordermst.OrdDate,saleordermst.BooKId,saleordermst.AccId, " +
                                           " saleordermst.AgentId,saleordermst.AccName,saleordermst.AgentName, saleordermst.Amt,saleordermst.AreaName,saleordermst.Areaid,saleordermst.BooKName, " +
                                           " saleordermst.SGSTPER,saleordermst.SGSTAMT,saleordermst.CGSTPER,saleordermst.CGSTAMT,saleordermst.IGSTPER, " +
                                           " saleordermst.IGSTAMT,saleordermst.CompanyName, saleordermst.Dis1per,saleordermst.Dis1amt,saleordermst.Dis2per,saleordermst.Dis2amt, " +
                                           " saleordermst.Gamt,saleordermst.GstGamt,saleordermst.ItemGrpname,saleordermst.ItemId,saleordermst.ItemName, " +
                                           " saleordermst.MstRate,saleordermst.Pac,saleordermst.Pcs,saleordermst.Qty, " +
                                           " saleordermst.Mrp,saleordermst.Rate,saleordermst.Rateperunit,saleordermst.UniqNumber,saleordermst.isSYNC " +
                                           " order by saleordermst.UniqNumber, saleordermst.SaleOrdId";

                            // FillTablePHPSwift fills dataTable with the order lines from the
                            // query above. mainCnt is fixed here, so the loops below only ever
                            // index rows 0 to mainCnt-1.
                            FillTablePHPSwift(dataTable, sql);
                            int mainCnt = dataTable.Rows.Count;
                            int mainRowNo = 0;
                            while (mainRowNo < mainCnt)
                            {
                                int id = dataTable.Rows[mainRowNo]["SaleOrdId"].ToInt32();
                                string entryemail = dataTable.Rows[mainRowNo]["EntryEmail"].Tostring();
                                // The trimmed UniqNumber of the current row is the order key. It
                                // is compared with WebUniqNumber in SaleMst and with later rows in
                                // the inner loop.
                                string uniqnumber = dataTable.Rows[mainRowNo]["UniqNumber"].Tostring().Trim();
                                // These header values are fixed for every imported invoice. Status
                                // "P" is also the condition, together with a positive final
                                // amount, for the AdjBillMst entry at the end.
                                string TaxType = "TAX INVOICE", Mode = "Credit", Status = "P";
                                DateTime Invdt = new DateTime();
                                // The header fields (party, date, book, agent, area, item group)
                                // are taken from the order's first row only. Names are trimmed and
                                // upper-cased before lookup.
                                string AccName = Liabrary.Extension.Tostring(dataTable.DefaultView[mainRowNo]["AccName"]).Trim().ToUpper();
                                Invdt = Liabrary.Extension.ToDateTime(dataTable.DefaultView[mainRowNo]["OrdDate"]).Date;
                                // GetAccId turns each name into an id through the named table and
                                // columns. Book and agent are looked up in AccMst just like the
                                // party, area in AreaMst and item group in ItemGrpMst.
                                int PartyId = GetAccId(AccName, "AccName", "AccMst", "AccId", "", "", 0, 0, 0);
                                string BookName = Liabrary.Extension.Tostring(dataTable.DefaultView[mainRowNo]["BookName"]).Trim().ToUpper();
                                int BookId = GetAccId(BookName, "AccName", "AccMst", "AccId", "", "", 0, 0, 0);
                                string ModeName = Liabrary.Extension.Tostring(dataTable.DefaultView[mainRowNo]["AgentName"]).Trim().ToUpper();
                                int AgentId = GetAccId(ModeName, "AccName", "AccMst", "AccId", "", "", 0, 0, 0);
                                int AreaId = 0;
                                string AreaName = Liabrary.Extension.Tostring(dataTable.DefaultView[mainRowNo]["AreaName"]).Trim().ToUpper();
                                AreaId = GetAccId(AreaName, "AreaName", "AreaMst", "AreaId", "", "", 0, 0, 0);
                                string ItemGrpname = Liabrary.Extension.Tostring(dataTable.DefaultView[mainRowNo]["ItemGrpname"]).Trim().ToUpper();
                                int ItemGrpId = 0;
                                ItemGrpId = GetAccId(ItemGrpname, "ItemGrpName", "ItemGrpMst", "ItemGrpId", "", "", 0, 0, 0);
                                // Bookname (lower-case n) is not the same variable as BookName
                                // above. It receives the book's BookChr and becomes the invoice's
                                // InvChr.
                                string Bookname = "";
                                // TFinalAmt starts at zero for each order and is set from the
                                // rounded gross amount after the lines are summed. TNetAmt holds
                                // the unrounded gross for the round-off difference.
                                double TNetAmt = 0, TFinalAmt = 0;
                                using (DataTable dtJobOrder = new DataTable())
                                {
                                    // An order whose UniqNumber already appears as WebUniqNumber
                                    // in SaleMst counts as imported. The check runs again for each
                                    // of its rows, so an order of three lines is skipped one row
                                    // at a time, three times.
                                    string sSql = " Select WebUniqNumber from " + GlobalVars.gCurDatabase + ".dbo.SaleMst "
                                            + " Where WebUniqNumber = " + uniqnumber.v2c("C");

                                    BaseClass.FillTable(dtJobOrder, sSql);

                                    if (dtJobOrder.Rows.Count > 0)
                                    {
                                        mainRowNo++;
                                        continue;
                                    }
                                }


                                using (DataTable dtJobOrder = new DataTable())
                                {
                                    // The book's BookChr is read from AccMst by BookId. isnull
                                    // turns a missing value into 0 before it is trimmed into a
                                    // string.
                                    string sSql = " Select top 1 isnull(BookChr,0) BookChr "
                                           + " from " + GlobalVars.gCurDatabase + ".dbo.AccMst "
                                           + " Where isnull(AccId,0) = " + BookId.ToString();

                                    BaseClass.FillTable(dtJobOrder, sSql);

                                    if (dtJobOrder.Rows.Count > 0)
                                    {
                                        Bookname = dtJobOrder.Rows[0]["BookChr"].Tostring().Trim();
                                    }
                                    else
                                    {
                                        // When the book id has no AccMst row, InvChr is stored as
                                        // null rather than as an empty string.
                                        Bookname = null;
                                    }
                                }

                                using (DataTable dt = new DataTable())
                                {
                                        // The next invoice number is the highest InvNo already
                                        // saved for this book, ignoring rows whose Code is 'OPEN',
                                        // plus one. For example, if the highest is 41 the new
                                        // invoice gets 42, and if there are no rows or the top
                                        // value is 0 it gets 1. Numbering is therefore per book,
                                        // not per order source.
                                        string sSql = " Select top 1 isnull(InvNo,0) InvNo "
                                        + " from " + GlobalVars.gCurDatabase + ".dbo.SaleMst "
                                        + " Where isnull(BookId,0) = " + BookId.ToString() + " And isnull(Code,'') <> 'OPEN' order by isnull(InvNo,0) Desc";

                                        BaseClass.FillTable(dt, sSql);

                                        if (dt.Rows.Count > 0)
                                        {
                                            if (dt.Rows[0]["InvNo"].ToInt32() > 0)
                                            {
                                                InvNo = dt.Rows[0]["InvNo"].ToInt32() + 1;
                                            }
                                            else
                                            {
                                                InvNo = 1;
                                            }
                                        }
                                        else
                                        {
                                            InvNo = 1;
                                        }
                                }
                                int InvoiceNo = InvNo;

                                using (DataTable Invdata = new DataTable())
                                {
                                    // This second lookup looks for an invoice with the same Entry,
                                    // Code, UniqNumber and book and a positive InvNo. A new
                                    // SaleMst is built only when none is found.
                                    string sSql1 = "Select isnull(SaleId,0) SaleId "
                                       + " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst "
                                       + " Where isnull(Entry,'') = " + Entry.v2c("C") + " And isnull(Code,'') = " + Code.v2c("C") +
                                       " And isnull(WebUniqNumber,'') = " + uniqnumber.v2c("C") +
                                       " And isnull(BookId,0) = " + BookId.ToString() + " And isnull(InvNo,0) > 0";

                                    BaseClass.FillTable(Invdata, sSql1);

                                    if (Invdata.Rows.Count == 0)
                                    {
                                        // Salemst and Saledet are form fields, not locals. A fresh
                                        // SaleMst is created for each order, so lines from one
                                        // order never carry over into the next, and SalemstService
                                        // works on this same instance for Create and Edit.
                                        Salemst = new Models.SaleMst.SaleMst();

                                        Salemst.Entry = Entry;
                                        Salemst.Code = Code;
                                        Salemst.TaxType = TaxType;
                                        Salemst.Mode = Mode;
                                        Salemst.Status = Status;
                                        Salemst.IsRcm = "N";
                                        Salemst.InvNo = InvoiceNo;
                                        Salemst.InvChr = Bookname;
                                        Invdt = Liabrary.Extension.ToDateTime(Invdt).Date;
                                        // A date that came through as the DateTime default (year
                                        // 1), or as any year up to 1911, is not written, and the
                                        // model's InvDt keeps whatever value it had when
                                        // constructed.
                                        if (Invdt.Year > 1911)
                                        {
                                            Salemst.InvDt = Liabrary.Extension.ToDateTime(Invdt);
                                        }
                                        Salemst.AccId = PartyId;
                                        Salemst.AreaId = AreaId;
                                        Salemst.ItemGrpId = ItemGrpId;
                                        Salemst.BookId = BookId;
                                        Salemst.WebUniqNumber = uniqnumber;
                                        // Only a positive agent id is assigned. An order whose
                                        // agent name resolves to 0 leaves AgentId at the model's
                                        // default.
                                        if (AgentId > 0)
                                        {
                                            Salemst.AgentId = AgentId;
                                        }

                                        // SrNo numbers the detail lines from 1 within each
                                        // invoice. The T-prefixed doubles collect header totals
                                        // across the order's lines.
                                        int SrNo = 1;
                                        double Qty = 0, TPCas = 0, TPackQty = 0, Rate = 0, Mrp = 0,
                                             TSGstAmt = 0, TCGstAmt = 0, TIGstAmt = 0, TMstRate = 0, RowNo = 0;
                                        int ItemId = 0, RatePerUnit = 0;
                                        double Disc1Per = 0, TDiscAmt = 0, Disc2Per = 0, TDisc1Amt = 0, TGAmt = 0, TGstGAmt = 0,
                                              TAmt = 0;
                                        // The inner loop consumes consecutive rows with the same
                                        // UniqNumber, which depends on the query's ORDER BY
                                        // UniqNumber. For example, with rows A, A, B, the first
                                        // invoice gets lines SrNo 1 and 2, and the outer loop then
                                        // resumes at B without another increment.
                                        while (mainRowNo < mainCnt && uniqnumber == (dataTable.Rows[mainRowNo]["UniqNumber"].Tostring().Trim()))
                                        {
                                            string ItemName = Liabrary.Extension.Tostring(dataTable.Rows[mainRowNo]["ItemName"]).Trim().ToUpper();
                                            // The item is resolved per line by name against
                                            // ItemMst. If the lookup returns 0, the detail's
                                            // ItemId is left unset.
                                            ItemId = GetAccId(ItemName, "ItemName", "ItemMst", "ItemId", "", "", 0, 0, 0);
                                            // The web column Pcs feeds PCase and the TPCas total,
                                            // while Qty feeds the detail's Pcs and NetPcs. The web
                                            // names and the SaleDet names do not line up one to
                                            // one.
                                            double SchQty = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Pcs"]);
                                            TPCas += SchQty;
                                            double PackPer = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Pac"]);
                                            TPackQty += PackPer;
                                            double Rate1 = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Rate"]);
                                            Rate += Rate1;
                                            double Mrp1 = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Mrp"]);
                                            Mrp += Mrp1;
                                            double Amt1 = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Amt"]);
                                            TAmt += Amt1;
                                            double GAmt1 = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["GAmt"]);
                                            TGAmt += GAmt1;
                                            double TGstGAmt1 = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["GstGAmt"]);
                                            TGstGAmt += TGstGAmt1;
                                            double Quantity = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Qty"]);
                                            Qty += Quantity;

                                            double SGstPer = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["SGstPer"]);
                                            double SGSTAmt = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["SGSTAmt"]);
                                            TSGstAmt += SGSTAmt;
                                            double CGstPer = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["CGstPer"]);
                                            double CGSTAmt = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["CGSTAmt"]);
                                            TCGstAmt += CGSTAmt;
                                            double IGstPer = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["IGSTPER"]);
                                            double IGSTAmt = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["IGstAmt"]);
                                            TIGstAmt += IGSTAmt;
                                            int Rateperunit = Liabrary.Extension.ToInt32(dataTable.Rows[mainRowNo]["Rateperunit"]);
                                            // RatePerUnit is overwritten on each line, so after
                                            // the loop it holds the last line's value.
                                            RatePerUnit = Rateperunit;
                                            double Dis1per = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Dis1per"]);
                                            Disc1Per += Dis1per;
                                            double Dis1amt = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Dis1amt"]);
                                            TDiscAmt += Dis1amt;
                                            double Dis2per = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Dis2per"]);
                                            Disc2Per += Dis2per;
                                            double Dis2amt = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["Dis2amt"]);
                                            TDisc1Amt += Dis2amt;
                                            double MstRate = Liabrary.Extension.ToDouble(dataTable.Rows[mainRowNo]["MstRate"]);
                                            TMstRate += MstRate;
                                            // RowNo sums the same Pcs column as TPCas, despite its
                                            // name. It is later passed to AddToAdjBillMst as amt.
                                            RowNo += SchQty;

                                            //AddDetail
                                            Saledet = new Models.SaleMst.SaleDet();
                                            if (ItemId > 0)
                                            {
                                                Saledet.ItemId = ItemId;
                                            }
                                            Saledet.SrNo = SrNo;
                                            Saledet.Pcs = Quantity;
                                            Saledet.NetPcs = Quantity;
                                            Saledet.PackPer = PackPer;
                                            Saledet.PCase = SchQty;
                                            Saledet.Rate = Rate1;
                                            Saledet.Mrp = Mrp1;
                                            Saledet.MstRate = MstRate;
                                            Saledet.Amt = Amt1;
                                            Saledet.RatePerUnit = Rateperunit;
                                            // The web Dis1 fields map to DiscPer and DiscAmt and
                                            // are totalled into TDiscAmt. The Dis2 fields map to
                                            // Disc1Per and Disc1Amt and are totalled into
                                            // TDisc1Amt.
                                            Saledet.DiscPer = Dis1per;
                                            Saledet.DiscAmt = Dis1amt;
                                            Saledet.Disc1Per = Dis2per;
                                            Saledet.Disc1Amt = Dis2amt;
                                            Saledet.SGstPer = SGstPer;
                                            Saledet.SGstAmt = SGSTAmt;
                                            Saledet.CGstPer = CGstPer;
                                            Saledet.CGstAmt = CGSTAmt;
                                            Saledet.IGstPer = IGstPer;
                                            Saledet.IGstAmt = IGSTAmt;
                                            Saledet.GAmt = GAmt1;
                                            Saledet.GstGAmt = TGstGAmt1;
                                            Salemst.SaleDet.Add(Saledet);
                                            // Advancing mainRowNo here is what moves the outer
                                            // loop forward as well. When the inner loop stops,
                                            // mainRowNo already points at the first row of the
                                            // next order or at mainCnt.
                                            mainRowNo++;
                                            SrNo++;
                                        }
                                        // Header totals are the sums over the lines. NetAmt and
                                        // TNetAmt are both set to the gross total TGAmt, not to
                                        // TAmt.
                                        Salemst.TAmt = TAmt;
                                        Salemst.TGAmt = TGAmt;
                                        TNetAmt = TGAmt;
                                        Salemst.TSGstAmt = TSGstAmt;
                                        Salemst.TCGstAmt = TCGstAmt;
                                        Salemst.TIGstAmt = TIGstAmt;
                                        Salemst.TDiscAmt = TDiscAmt;
                                        Salemst.TDisc1Amt = TDisc1Amt;
                                        Salemst.NetAmt = TGAmt;
                                        Salemst.FinalAmt = TFinalAmt;
                                        // TFinalAmt is still zero here, so the final amount
                                        // becomes TGAmt rounded to a whole number. For example,
                                        // 1234.56 gives 1235.
                                        if (TFinalAmt == 0)
                                        {
                                            TFinalAmt = Math.Round(TGAmt, 0);
                                        }
                                        Salemst.FinalAmt = TFinalAmt;
                                        //Save Data
                                        SalemstService.Create(Salemst);
                                        int saleId = Liabrary.Extension.ToInt32(Salemst.SaleId);
                                        string BNo = "";
                                        BNo = Liabrary.Extension.Tostring(Liabrary.Extension.ToInt32(InvoiceNo)).Trim();
                                        // VchCheque is "B.No:" followed by the invoice number, for
                                        // example "B.No:42". It is passed with the party journal
                                        // and the AdjBillMst entry.
                                        string VchCheque = "B.No:" + BNo;

                                        #region Round OFF A/c
                                        if (chkNetAmtRndOff.Checked)
                                        {
                                            // AddNewAccount returns the id of the named account,
                                            // and the round-off entries are written only when that
                                            // id is positive.
                                            int AccId = Liabrary.BaseClass.AddNewAccount("ROUND OFF A/C", "EXPENSE", "P & L EXPENSE", "");
                                            if (AccId > 0)
                                            {
                                                // The round-off amount is the final amount minus the
                                                // unrounded gross. For example, 1235 - 1234.56 =
                                                // 0.44, or 1234 - 1234.40 = -0.40. It is rounded to
                                                // two places, stored in RndOffAmt, and saved with
                                                // Edit on the already created invoice.
                                                double Amt_RndOff = TFinalAmt - TNetAmt;
                                                if (chkNetAmtRndOff.Checked)
                                                {
                                                    Amt_RndOff = Math.Round(Amt_RndOff, 2);
                                                    Salemst.RndOffAmt = Amt_RndOff;
                                                    SalemstService.Edit(Salemst);
                                                }
                                                // The sign decides which account is passed first. A
                                                // positive amount goes with the book first and the
                                                // round-off account second. A negative or zero
                                                // amount swaps the accounts and posts the absolute
                                                // value, so 0.40 rather than -0.40.
                                                if (Amt_RndOff > 0)
                                                {
                                                    Liabrary.BaseClass.AddToJournal(saleId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvoiceNo), "", Invdt.Date, BookId, AccId,
                                                                     Amt_RndOff,
                                                                     "", "", "Transaction.frmSaleMst");
                                                }
                                                else
                                                {
                                                    Amt_RndOff = Math.Abs(Amt_RndOff);
                                                    Liabrary.BaseClass.AddToJournal(saleId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvoiceNo), "", Invdt.Date, AccId, BookId,
                                                                     Amt_RndOff,
                                                                     "", "", "Transaction.frmSaleMst");
                                                }
                                            }
                                        }
                                        #endregion
                                        // The main entry posts the whole rounded final amount
                                        // between the party and the book, with the bill number
                                        // text attached. It is written whether or not round-off is
                                        // enabled.
                                        Liabrary.BaseClass.AddToJournal(saleId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvoiceNo), "", Invdt.Date, PartyId, BookId,
                                                           Liabrary.Extension.ToDouble(TFinalAmt),
                                                           "", "", "Transaction.frmSaleMst", VchCheque);
                                        #region  S-GST A/c
                                        // Each GST total is posted only when it is positive and
                                        // lVatAcEffect is set. Its account is created or found by
                                        // name, and it is posted with the book passed before the
                                        // tax account. The C-GST and I-GST blocks below follow the
                                        // same pattern.
                                        if (Liabrary.Extension.ToDouble(TSGstAmt) > 0 && lVatAcEffect)
                                        {
                                            int SGSTAccId = Liabrary.BaseClass.AddNewAccount("S-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                                            if (SGSTAccId > 0)
                                            {
                                                Liabrary.BaseClass.AddToJournal(saleId, 0, Entry, Code, InvoiceNo, "", Invdt.Date, BookId, SGSTAccId,
                                                      Liabrary.Extension.ToDouble(TSGstAmt),
                                                                "", "", "Transaction.frmSaleMst");
                                            }
                                        }
                                        #endregion
                                        #region C-GST A/c
                                        if (Liabrary.Extension.ToDouble(TCGstAmt) > 0 && lVatAcEffect)
                                        {
                                            int CGSTAccId = Liabrary.BaseClass.AddNewAccount("C-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                                            if (CGSTAccId > 0)
                                            {
                                                Liabrary.BaseClass.AddToJournal(saleId, 0, Entry, Code, InvoiceNo, "", Invdt.Date, BookId, CGSTAccId,
                                                      Liabrary.Extension.ToDouble(TCGstAmt),
                                                                "", "", "Transaction.frmSaleMst");
                                            }
                                        }
                                        #endregion
                                        #region I-GST A/c
                                        if (Liabrary.Extension.ToDouble(TIGstAmt) > 0 && lVatAcEffect)
                                        {
                                            int IGSTAccId = Liabrary.BaseClass.AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                                            if (IGSTAccId > 0)
                                            {
                                                Liabrary.BaseClass.AddToJournal(saleId, 0, Entry, Code, InvoiceNo, "", Invdt.Date, BookId, IGSTAccId,
                                                      Liabrary.Extension.ToDouble(TIGstAmt),
                                                                "", "", "Transaction.frmSaleMst");
                                            }
                                        }
                                        #endregion

                                        // These three values go to AddToAdjBillMst as pcs, pac and
                                        // amt. pcs and amt are both sums of the web Pcs column,
                                        // and pac is the sum of Qty.
                                        double pcs = TPCas;
                                        double pac = Qty;
                                        double amt = RowNo;
                                        double PAmt = 0, SAmt = 0;
                                        #region AdjBillMst Add
                                        // Status is always "P" at this point, so in practice only
                                        // invoices with a positive final amount get an AdjBillMst
                                        // entry. The ItemId passed is the one from the order's
                                        // last line.
                                        if (TFinalAmt > 0 && Status == "P")
                                        {
                                            BaseClass.AddToAdjBillMst(saleId, Entry, Code, "RCPT", InvNo, "",
                                             Invdt, PartyId, BookId, TFinalAmt, VchCheque, "P", TaxType, BNo, "Transaction.frmSaleMst", "", ItemId, pcs, pac, amt, PAmt, SAmt, 0, 0, 0, 0, 0, 0);
                                        }
                                        #endregion
                                    }
                                }
                            }
                            // This message is shown once after all rows have been processed,
                            // including when every order was skipped as already imported or when
                            // the query returned no rows.
                            System.Windows.Forms.MessageBox.Show("Import Sale Invoice Successfully", "Demo Accounts");
                        }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please Check your Internet Connection.", "Alert Message!");
                }
            }

            catch (System.Exception ex)
            {
                // The error is shown to the user and then rethrown with its original stack trace.
                // Invoices and journals saved before the failure stay in place.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Alert Message!");
                throw;
            }
        }
        #endregion

    }
}
