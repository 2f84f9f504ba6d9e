/*
 * Imports item documents and bank or cash vouchers from a workbook the user picks. Each item
 * button builds a DocKind naming the model types, the property names for number, series, date and
 * reference, the journal direction and the service call. ImportItemWorkbook fills any of these
 * models through reflection with Set, which skips properties a model lacks. Each document is
 * created through its service, then posted to the journal, with GST and bill-adjustment entries
 * where the kind asks. Vouchers take the same path through ImportVoucherWorkbook with BankMst and
 * BankDet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Liabrary;
using Liabrary.Models.BankMst;

namespace Transaction
{
    /// <summary>
    /// The workbook imports: the first sheet of an .xlsx, a header row, one document per UniqNumber,
    /// numbered per book, each UniqNumber imported once.
    /// </summary>
    public partial class frmImportTransaction : BaseForm
    {
        /// <summary>
        /// Headers that must all be present for item imports. The sheet may carry extra columns,
        /// which are read but never used.
        /// </summary>
        static readonly string[] ItemColumns = { "UniqNumber", "OrdDate", "AccName", "BooKName", "AgentName", "AreaName", "ItemGrpname", "ItemName", "Pcs", "Pac", "Qty",
            "Rate", "Mrp", "MstRate", "Amt", "Gamt", "GstGamt", "SGSTPER", "SGSTAMT", "CGSTPER", "CGSTAMT", "IGSTPER", "IGSTAMT", "Dis1per", "Dis1amt", "Dis2per", "Dis2amt", "Rateperunit" };
        /// <summary>
        /// Voucher sheets need only these. AccName on each line is that line's account, and
        /// BooKName on the first line is the book.
        /// </summary>
        static readonly string[] VoucherColumns = { "UniqNumber", "OrdDate", "BooKName", "AccName", "Amt", "Remarks" };

        /// <summary>One kind of item document: its entry, the fields that number, date and mark it, and how it posts.</summary>
        class DocKind
        {
            /// <summary>
            /// No, Chr, Date and Ref hold property names, not values: Set uses them to reach a
            /// different field on each model, e.g. OrdNo for a sale order and SerialNo for a
            /// purchase. A null AdjType means no bill-adjustment entry is made.
            /// </summary>
            public string Caption, Entry, No, Chr, Date, Ref, AdjType, FormName;
            public int Journal; // 1: party debited, -1: book debited, 0: no journal
            /// <summary>
            /// NewMst and NewDet build the models untyped; Create casts back to the concrete type
            /// and calls its service.
            /// </summary>
            public Func<object> NewMst, NewDet;
            public Action<object> Create;
        }

        /// <summary>
        /// Purchases store the sheet's UniqNumber in InvNo and use Journal -1, so the book is
        /// debited and the party credited.
        /// </summary>
        private void btnPurchase_Click(object sender, EventArgs e) => ImportItemWorkbook(new DocKind { Caption = "Purchase", Entry = "PURC", No = "SerialNo", Chr = "SerialChr", Date = "SerialDt", Ref = "InvNo",
            Journal = -1, AdjType = "PMNT", FormName = "Transaction.frmPurcMst", NewMst = () => new Models.PurcMst.PurcMst(), NewDet = () => new Models.PurcMst.PurcDet(), Create = m => PurcmstService.Create((Models.PurcMst.PurcMst)m) }, AskWorkbook());

        /// <summary>
        /// Sales keep the UniqNumber in WebUniqNumber, debit the party, and raise an RCPT
        /// bill-adjustment entry.
        /// </summary>
        private void btnSaleImport_Click(object sender, EventArgs e) => ImportItemWorkbook(new DocKind { Caption = "Sales", Entry = "SALE", No = "InvNo", Chr = "InvChr", Date = "InvDt", Ref = "WebUniqNumber",
            Journal = 1, AdjType = "RCPT", FormName = "Transaction.frmSaleMst", NewMst = () => new Models.SaleMst.SaleMst(), NewDet = () => new Models.SaleMst.SaleDet(), Create = m => SalemstService.Create((Models.SaleMst.SaleMst)m) }, AskWorkbook());

        /// <summary>
        /// Returns set no AdjType, so only journal entries are posted; the UniqNumber goes to
        /// DocNo.
        /// </summary>
        private void btnSaleReturn_Click(object sender, EventArgs e) => ImportItemWorkbook(new DocKind { Caption = "Sales Return", Entry = "SRTN", No = "SerialNo", Chr = "SerialChr", Date = "SerialDt", Ref = "DocNo",
            Journal = -1, FormName = "Transaction.frmSaleRtnMst", NewMst = () => new Models.SaleRtnMst.SaleRtnMst(), NewDet = () => new Models.SaleRtnMst.SaleRtnDet(), Create = m => SaleRtnmstService.Create((Models.SaleRtnMst.SaleRtnMst)m) }, AskWorkbook());

        private void btnPurcReturn_Click(object sender, EventArgs e) => ImportItemWorkbook(new DocKind { Caption = "Purchase Return", Entry = "PRTN", No = "SerialNo", Chr = "SerialChr", Date = "SerialDt", Ref = "DocNo",
            Journal = 1, FormName = "Transaction.frmPurcRtnMst", NewMst = () => new Models.PurcRtnMst.PurcRtnMst(), NewDet = () => new Models.PurcRtnMst.PurcRtnDet(), Create = m => PurcRtnmstService.Create((Models.PurcRtnMst.PurcRtnMst)m) }, AskWorkbook());

        /// <summary>
        /// Sale orders and branch issues leave Journal at 0, so their import stops after Create
        /// with no postings.
        /// </summary>
        private void btnSaleOrder_Click(object sender, EventArgs e) => ImportItemWorkbook(new DocKind { Caption = "Sales Order", Entry = "SORD", No = "OrdNo", Chr = "OrdChr", Date = "OrdDt", Ref = "WebUniqNumber",
            NewMst = () => new Models.SaleOrdMst.SaleOrdMst(), NewDet = () => new Models.SaleOrdMst.SaleOrdDet(), Create = m => SaleOrdmstService.Create((Models.SaleOrdMst.SaleOrdMst)m) }, AskWorkbook());

        private void BtnBranchIssue_Click(object sender, EventArgs e) => ImportItemWorkbook(new DocKind { Caption = "Branch Issue", Entry = "ISSU", No = "SerialNo", Chr = "SerialChr", Date = "SerialDt", Ref = "ChlNo",
            NewMst = () => new Models.IssueMst.IssueMst(), NewDet = () => new Models.IssueMst.IssueDet(), Create = m => IssuemstService.Create((Models.IssueMst.IssueMst)m) }, AskWorkbook());

        /// <summary>Bank Payment, Bank Receipt, Cash Payment and Cash Receipt, told apart by the button.</summary>
        private void btnBankPayment_Click(object sender, EventArgs e)
        {
            // Example: the Cash Receipt button gives bank false and payment false, hence entry
            // CRCT and code CVR, while Bank Payment gives BPMT and BVR. The button's text becomes
            // the caption.
            bool bank = sender == btnBankPayment || sender == btnBankReceipt;
            bool payment = sender == btnBankPayment || sender == btnCashPayment;
            ImportVoucherWorkbook(((Control)sender).Text, (bank ? "B" : "C") + (payment ? "PMT" : "RCT"), bank ? "BVR" : "CVR", payment, AskWorkbook());
        }

        string AskWorkbook()
        {
            // Returns an empty string on cancel, and both import methods return at once on it.
            using (var d = new OpenFileDialog { Filter = "Excel Workbook|*.xlsx", Title = "Select the workbook to import" })
                return d.ShowDialog(this) == DialogResult.OK ? d.FileName : "";
        }

        /// <summary>The first sheet as a table, its header row giving the column names; null, with a message, when columns are missing.</summary>
        static DataTable ReadWorkbook(string path, string[] columns)
        {
            var dt = new DataTable();
            using (var wb = new XLWorkbook(path))
            {
                var ws = wb.Worksheet(1);
                var range = ws.RangeUsed();
                // An empty sheet returns a table with no columns and skips the column check. The
                // import then loops over nothing and still reports success.
                if (range == null) return dt;
                // Header cells become column names after trimming; a repeated header name makes
                // Columns.Add throw.
                foreach (var c in range.FirstRow().Cells()) dt.Columns.Add(c.GetString().Trim());
                // Each later used row is read across exactly as many cells as there are headers.
                // Date cells become dd/MM/yyyy text and all other cells their string form, so
                // every column holds strings.
                foreach (var row in range.RowsUsed().Skip(1))
                    dt.Rows.Add(row.Cells(1, dt.Columns.Count).Select(c => c.DataType == XLDataType.DateTime ? (object)c.GetDateTime().ToString("dd/MM/yyyy") : c.GetString()).ToArray());
            }
            var missing = columns.Where(c => !dt.Columns.Contains(c)).ToList();
            if (missing.Count > 0)
            {
                MessageBox.Show("Columns missing in the sheet : " + string.Join(", ", missing), "Alert Message!");
                return null;
            }
            return dt;
        }

        static void Set(object o, string name, object value)
        {
            // Missing properties and null values are ignored, so one list of Set calls can fill
            // every model type. The value is converted to the property's type with ToType.
            var p = o.GetType().GetProperty(name);
            if (p == null || value == null) return;
            p.SetValue(o, value.ToType(p.PropertyType));
        }

        /// <summary>
        /// Highest existing value plus one for the book, ignoring rows whose Code is OPEN. Example:
        /// a highest SerialNo of 41 gives 42, and a book with no rows gives 1.
        /// </summary>
        static int NextNumber(string table, string field, int BookId) =>
            BaseClass.Scalar("Select ifnull(max(" + field + "),0) + 1 from " + GlobalVars.gCurDatabase + "." + table + " where BookId = @b and ifnull(Code,'') <> 'OPEN'", BaseClass.P("@b", BookId)).ToInt32();

        /// <summary>
        /// Null when the book has no AccMst row or the value read is not a string.
        /// </summary>
        static string BookChr(int BookId) =>
            BaseClass.Scalar("Select BookChr from " + GlobalVars.gCurDatabase + ".AccMst where AccId = @b", BaseClass.P("@b", BookId)) as string;

        /// <summary>
        /// True when any row of the table already has this entry and this reference value; the
        /// reference field differs per kind.
        /// </summary>
        static bool Imported(string table, string field, string entry, string uniq) =>
            BaseClass.Scalar("Select count(*) from " + GlobalVars.gCurDatabase + "." + table + " where Entry = @e and " + field + " = @u", BaseClass.P("@e", entry), BaseClass.P("@u", uniq)).ToInt32() > 0;

        void ImportItemWorkbook(DocKind kind, string path)
        {
            if (path == "") return;
            DataTable dt = ReadWorkbook(path, ItemColumns);
            if (dt == null) return;
            // GroupBy keeps the order of first appearance and gathers a document's rows even when
            // they are not adjacent. Rows with a blank UniqNumber are dropped.
            foreach (var lines in dt.Rows.Cast<DataRow>().GroupBy(r => r["UniqNumber"].Tostring().Trim()).Where(g => g.Key != ""))
            {
                object mst = kind.NewMst();
                // The table name is the model's class name, so the model is created before the
                // duplicate check to learn it.
                string table = mst.GetType().Name;
                if (Imported(table, kind.Ref, kind.Entry, lines.Key)) continue;
                DataRow r0 = lines.First();
                // Book, party and agent come from the group's first row only.
                int BookId = GetAccId(r0["BooKName"].Tostring().Trim().ToUpper(), "AccName", "AccMst");
                int PartyId = GetAccId(r0["AccName"].Tostring().Trim().ToUpper(), "AccName", "AccMst");
                int AgentId = GetAccId(r0["AgentName"].Tostring().Trim().ToUpper(), "AccName", "AccMst");
                int No = NextNumber(table, kind.No, BookId);
                string Chr = BookChr(BookId);
                DateTime Dt = r0["OrdDate"].ToDateTime().Date;
                // Entry and Code both receive the kind's entry value.
                foreach (var f in new[] { "Entry", "Code" }) Set(mst, f, kind.Entry);
                // Fixed defaults, each applied only where the model has that property.
                Set(mst, "TaxType", "TAX INVOICE"); Set(mst, "Mode", "Credit"); Set(mst, "Status", "P"); Set(mst, "IsRcm", "N");
                Set(mst, kind.No, No); Set(mst, kind.Chr, Chr); Set(mst, kind.Ref, lines.Key);
                // Dates in 1911 or earlier are left unset. The date is also offered to InvDt and
                // ChlDt, which only the models that have them take.
                if (Dt.Year > 1911) { Set(mst, kind.Date, Dt); Set(mst, "InvDt", Dt); Set(mst, "ChlDt", Dt); }
                Set(mst, "AccId", PartyId); Set(mst, "BookId", BookId);
                if (AgentId > 0) Set(mst, "AgentId", AgentId);
                Set(mst, "AreaId", GetAccId(r0["AreaName"].Tostring().Trim().ToUpper(), "AreaName", "AreaMst", "AreaId"));
                Set(mst, "ItemGrpId", GetAccId(r0["ItemGrpname"].Tostring().Trim().ToUpper(), "ItemGrpName", "ItemGrpMst", "ItemGrpId"));
                // The detail collection is taken to be the first IList-typed property of the
                // master.
                var dets = (System.Collections.IList)mst.GetType().GetProperties().First(p => typeof(System.Collections.IList).IsAssignableFrom(p.PropertyType)).GetValue(mst);
                int SrNo = 1, ItemId = 0;
                foreach (DataRow r in lines)
                {
                    object det = kind.NewDet();
                    ItemId = GetAccId(r["ItemName"].Tostring().Trim().ToUpper(), "ItemName", "ItemMst", "ItemId");
                    if (ItemId > 0) Set(det, "ItemId", ItemId);
                    Set(det, "SrNo", SrNo++);
                    // Qty fills Pcs and NetPcs, Pcs goes to PCase and Pac to PackPer. Amt is
                    // offered as both Amt and Amount so it fits either model.
                    Set(det, "Pcs", r["Qty"]); Set(det, "NetPcs", r["Qty"]); Set(det, "PackPer", r["Pac"]); Set(det, "PCase", r["Pcs"]);
                    Set(det, "Rate", r["Rate"]); Set(det, "Mrp", r["Mrp"]); Set(det, "MstRate", r["MstRate"]); Set(det, "Amt", r["Amt"]); Set(det, "Amount", r["Amt"]);
                    Set(det, "RatePerUnit", r["Rateperunit"]); Set(det, "DiscPer", r["Dis1per"]); Set(det, "DiscAmt", r["Dis1amt"]); Set(det, "Disc1Per", r["Dis2per"]); Set(det, "Disc1Amt", r["Dis2amt"]);
                    Set(det, "SGstPer", r["SGSTPER"]); Set(det, "SGstAmt", r["SGSTAMT"]); Set(det, "CGstPer", r["CGSTPER"]); Set(det, "CGstAmt", r["CGSTAMT"]);
                    Set(det, "IGstPer", r["IGSTPER"]); Set(det, "IGstAmt", r["IGSTAMT"]); Set(det, "GAmt", r["Gamt"]); Set(det, "GstGAmt", r["GstGamt"]);
                    dets.Add(det);
                }
                double Sum(string c) => lines.Sum(r => r[c].ToDouble());
                // Example: Gamt lines of 1000.40 and 200.25 give TNetAmt 1200.65 and TFinalAmt
                // 1201, so Amt_RndOff is 0.35. Math.Round with no mode rounds midpoints to even.
                double TNetAmt = Sum("Gamt"), TFinalAmt = Math.Round(TNetAmt, 0);
                Set(mst, "TAmt", Sum("Amt")); Set(mst, "TGAmt", TNetAmt); Set(mst, "NetAmt", TNetAmt); Set(mst, "FinalAmt", TFinalAmt);
                Set(mst, "TSGstAmt", Sum("SGSTAMT")); Set(mst, "TCGstAmt", Sum("CGSTAMT")); Set(mst, "TIGstAmt", Sum("IGSTAMT"));
                Set(mst, "TDiscAmt", Sum("Dis1amt")); Set(mst, "TDisc1Amt", Sum("Dis2amt"));
                double Amt_RndOff = Math.Round(TFinalAmt - TNetAmt, 2);
                // RndOffAmt is stored only when the box is ticked; FinalAmt is the rounded total
                // either way.
                if (chkNetAmtRndOff.Checked) Set(mst, "RndOffAmt", Amt_RndOff);
                kind.Create(mst);
                if (kind.Journal == 0) continue;
                // The key is read after Create, from the property ModelService.KeyOf names for
                // this type. The journal and adjustment entries refer to it.
                int Id = mst.GetType().GetProperty(ModelService.KeyOf(mst.GetType())).GetValue(mst).ToInt32();
                // Journal 1 debits the party and credits the book; -1 does the reverse.
                int DrAcId = kind.Journal > 0 ? PartyId : BookId, CrAcId = kind.Journal > 0 ? BookId : PartyId;
                string VchCheque = "B.No:" + No;
                if (chkNetAmtRndOff.Checked && TFinalAmt != TNetAmt)
                {
                    int RndAccId = BaseClass.AddNewAccount("ROUND OFF A/C", "EXPENSE", "P & L EXPENSE", "");
                    // between the book and the round-off account; the party carries the final amount
                    bool BookDr = Amt_RndOff > 0 == kind.Journal > 0;
                    // Example: a sale with a round-off of 0.35 gives BookDr true, so the book is
                    // debited and ROUND OFF A/C credited 0.35. A negative round-off reverses the
                    // two.
                    BaseClass.AddToJournal(Id, 0, kind.Entry, kind.Entry, No, "", Dt, BookDr ? BookId : RndAccId, BookDr ? RndAccId : BookId, Math.Abs(Amt_RndOff), "", "", kind.FormName);
                }
                // The main entry always carries the rounded total, with the book number as cheque
                // text, e.g. B.No:42.
                BaseClass.AddToJournal(Id, 0, kind.Entry, kind.Entry, No, "", Dt, DrAcId, CrAcId, TFinalAmt, "", "", kind.FormName, VchCheque);
                if (lVatAcEffect)
                {
                    // One entry for each GST type whose total over the group is positive, between
                    // the book and that GST account. Its direction follows the Journal sign.
                    foreach (var g in new[] { ("S-GST A/C", "SGSTAMT"), ("C-GST A/C", "CGSTAMT"), ("I-GST A/C", "IGSTAMT") })
                        if (Sum(g.Item2) > 0)
                        {
                            int GstAccId = BaseClass.AddNewAccount(g.Item1, "EXPENSE", "P & L EXPENSE", "");
                            BaseClass.AddToJournal(Id, 0, kind.Entry, kind.Entry, No, "", Dt, kind.Journal > 0 ? BookId : GstAccId, kind.Journal > 0 ? GstAccId : BookId, Sum(g.Item2), "", "", kind.FormName);
                        }
                }
                if (kind.AdjType != null && TFinalAmt > 0)
                {
                    // Only for kinds with an AdjType and a positive total. ItemId here is the item
                    // of the group's last line.
                    BaseClass.AddToAdjBillMst(Id, kind.Entry, kind.Entry, kind.AdjType, No, "", Dt, PartyId, BookId, TFinalAmt, VchCheque, "P", "TAX INVOICE", No.ToString(), kind.FormName, "", ItemId, Sum("Pcs"), Sum("Qty"));
                }
            }
            MessageBox.Show("Import " + kind.Caption + " Successfully", "Alert Message!");
        }

        void ImportVoucherWorkbook(string caption, string entry, string code, bool payment, string path)
        {
            if (path == "") return;
            DataTable dt = ReadWorkbook(path, VoucherColumns);
            if (dt == null) return;
            foreach (var lines in dt.Rows.Cast<DataRow>().GroupBy(r => r["UniqNumber"].Tostring().Trim()).Where(g => g.Key != ""))
            {
                // Bank and cash vouchers both go to BankMst, with the UniqNumber in WebUniqNumber;
                // duplicates are checked per entry.
                if (Imported("BankMst", "WebUniqNumber", entry, lines.Key)) continue;
                DataRow r0 = lines.First();
                int BookId = GetAccId(r0["BooKName"].Tostring().Trim().ToUpper(), "AccName", "AccMst");
                DateTime Dt = r0["OrdDate"].ToDateTime().Date;
                // The header Amt is the sum of all line amounts, while Remarks and the book come
                // from the first row.
                Bankmst = new BankMst { Entry = entry, Code = code, VchNo = NextNumber("BankMst", "VchNo", BookId), BookId = BookId, WebUniqNumber = lines.Key,
                    Amt = lines.Sum(r => r["Amt"].ToDouble()), Remarks = r0["Remarks"].Tostring() };
                Bankmst.VchChr = BookChr(BookId);
                if (Dt.Year > 1911) Bankmst.VchDt = Dt;
                int SrNo = 1;
                foreach (DataRow r in lines)
                {
                    // Each line posts against its own account, named in its AccName cell.
                    Bankdet = new BankDet { SrNo = SrNo++, AccId = GetAccId(r["AccName"].Tostring().Trim().ToUpper(), "AccName", "AccMst"), Amt = r["Amt"].ToDouble(), Remarks = r["Remarks"].Tostring() };
                    Bankmst.BankDet.Add(Bankdet);
                }
                BankmstService.Create(Bankmst);
                foreach (var d in Bankmst.BankDet)
                {
                    // BankId and BankDetId are read after Create. A payment debits the line
                    // account and credits the book; a receipt reverses them.
                    BaseClass.AddToJournal(Bankmst.BankId.ToInt32(), d.BankDetId.ToInt32(), entry, code, Bankmst.VchNo.ToInt32(), Bankmst.VchChr, Dt,
                        payment ? d.AccId.ToInt32() : BookId, payment ? BookId : d.AccId.ToInt32(), d.Amt.ToDouble(), d.Remarks, "", "Liabrary.frmBankMst");
                }
            }
            MessageBox.Show("Import " + caption + " Successfully", "Alert Message!");
        }
    }
}
