/*
 * Writes accounting rows. Master rows such as accounts and groups are created in gComDatabase and
 * then copied into gCurDatabase by UpdateInCurrent, so both databases hold the same row under the
 * same id. Journal lines and outstanding bills are inserted straight into gCurDatabase. Each
 * insert stamps the branch and user from GlobalVars and the creation time with now(). Everything
 * runs through ExecuteSQL and Scalar on the one shared connection, which is what lets
 * last_insert_id() return the id of the insert just before it.
 */
using System;

namespace Liabrary
{
    public static partial class BaseClass
    {
        /// <summary>Copies a master row of gComDatabase into gCurDatabase, replacing the current copy.</summary>
        public static void UpdateInCurrent(string tableName, string idName, int id)
        {
            // "replace into ... select *" removes any row in gCurDatabase that has the same key
            // and inserts the master's copy, so both tables must have the same columns in the same
            // order. Only the id is a parameter; the table and key names are joined into the text.
            ExecuteSQL("replace into " + GlobalVars.gCurDatabase + "." + tableName + " select * from " + GlobalVars.gComDatabase + "." + tableName + " where `" + idName + "` = @id", P("@id", id));
        }

        /// <summary>The id of the account of that name, made under the group (and the group under the head) when missing; 0 for no name.</summary>
        public static int AddNewAccount(string accName, string group, string head, string extra = "")
        {
            // A blank or whitespace name returns 0 without querying, so callers can pass an
            // optional account straight through.
            if (string.IsNullOrWhiteSpace(accName)) return 0;
            var com = GlobalVars.gComDatabase;
            var id = Scalar("select AccId from " + com + ".AccMst where AccName = @n", P("@n", accName)).ToInt32();
            // An account that already exists is still copied into the current database, so a
            // current database that lacks it receives it here.
            if (id > 0) { UpdateInCurrent("AccMst", "AccId", id); return id; }
            var grp = Scalar("select AcGrpId from " + com + ".AcGrpMst where AcGrpName = @g", P("@g", group)).ToInt32();
            if (grp == 0)
            {
                ExecuteSQL("insert into " + com + ".AcGrpMst (AcGrpName, AcHead) values (@g, @h)", P("@g", group), P("@h", head));
                // last_insert_id() is kept per connection; it gives the new group's id because the
                // shared connection ran that insert just before.
                grp = Scalar("select last_insert_id()").ToInt32();
            }
            // The group is copied whether it was found or made, and this happens before the
            // account that refers to it.
            UpdateInCurrent("AcGrpMst", "AcGrpId", grp);
            // AccType takes the group name, not the head. Example: AddNewAccount("Cash",
            // "Cash-in-Hand", "Assets") with neither row present inserts the group
            // ("Cash-in-Hand", "Assets"), then the account with AccType "Cash-in-Hand" and that
            // group's id.
            ExecuteSQL("insert into " + com + ".AccMst (AccName, AccType, AcGrpId) values (@n, @g, @grp)", P("@n", accName), P("@g", group), P("@grp", grp));
            id = Scalar("select last_insert_id()").ToInt32();
            UpdateInCurrent("AccMst", "AccId", id);
            return id;
        }

        /// <summary>Posts one journal line of a voucher: drAcId is debited and crAcId credited with amount.</summary>
        public static void AddToJournal(int id, int detId, string entry, string code, int vchNo, string vchChr, DateTime vchDt, int drAcId, int crAcId, double amount,
            string narration, string narration1, string formName, string cheque = "", string chqBank = "", DateTime chqDt = default, double amountUSD = 0, double n18 = 0, double n19 = 0)
        {
            // A date in year 1911 or earlier, including default(DateTime), is stored as NULL. Id
            // and DetId tie the line to its document and are separate from the table's own key,
            // JournalId.
            ExecuteSQL("insert into " + GlobalVars.gCurDatabase + ".JournalMst (Id, DetId, Entry, Code, VchNo, VchChr, Date, DrAcId, CrAcId, Amount, AmountUSD, Narration, Narration1, FormName, Cheque, BranchId, CrtBy, CrtDate) " +
                "values (@id, @det, @e, @c, @no, @chr, @dt, @dr, @cr, @amt, @usd, @n1, @n2, @f, @chq, @br, @u, now())",
                P("@id", id), P("@det", detId), P("@e", entry), P("@c", code), P("@no", vchNo), P("@chr", vchChr), P("@dt", vchDt.Year > 1911 ? (object)vchDt : null),
                P("@dr", drAcId), P("@cr", crAcId), P("@amt", amount), P("@usd", amountUSD), P("@n1", narration), P("@n2", narration1), P("@f", formName), P("@chq", cheque),
                P("@br", GlobalVars.gnBranchId), P("@u", GlobalVars.gnUserID));
        }

        /// <summary>Opens an outstanding bill (AdjBillMst) for a document, to be settled by receipts or payments.</summary>
        public static void AddToAdjBillMst(int id, string entry, string code, string adjType, int billNo, string billChr, DateTime billDt, int accId, int bookId, double amount,
            string cheque, string status, string taxType, string bNo, string formName, string remarks, int itemId, double pcs = 0, double pac = 0, double itemAmt = 0,
            double pAmt = 0, double sAmt = 0, double n23 = 0, double n24 = 0, double n25 = 0, double n26 = 0, double n27 = 0, double n28 = 0)
        {
            // Uses the same date rule as AddToJournal: a BillDt in year 1911 or earlier becomes
            // NULL. The document id goes into RecordId, while AdjBillId is left for the database
            // to generate.
            ExecuteSQL("insert into " + GlobalVars.gCurDatabase + ".AdjBillMst (RecordId, Entry, Code, AdjType, BillNo, BillChr, BillDt, AccId, BookId, Amt, Cheque, Status, TaxType, BNo, FormName, Remarks, ItemId, Pcs, Pac, ItemAmt, PAmt, SAmt, BranchId, CrtBy, CrtDate) " +
                "values (@id, @e, @c, @t, @no, @chr, @dt, @acc, @book, @amt, @chq, @st, @tax, @bno, @f, @rem, @item, @pcs, @pac, @iamt, @pamt, @samt, @br, @u, now())",
                P("@id", id), P("@e", entry), P("@c", code), P("@t", adjType), P("@no", billNo), P("@chr", billChr), P("@dt", billDt.Year > 1911 ? (object)billDt : null), P("@acc", accId), P("@book", bookId),
                P("@amt", amount), P("@chq", cheque), P("@st", status), P("@tax", taxType), P("@bno", bNo), P("@f", formName), P("@rem", remarks), P("@item", itemId), P("@pcs", pcs), P("@pac", pac),
                P("@iamt", itemAmt), P("@pamt", pAmt), P("@samt", sAmt), P("@br", GlobalVars.gnBranchId), P("@u", GlobalVars.gnUserID));
        }
    }
}
