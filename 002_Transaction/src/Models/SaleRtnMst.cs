using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleRtnMst
{
    public class SaleRtnMst
    {
        public int? SaleRtnId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public string TaxType { get; set; }
        public string Mode { get; set; }
        public string SerialChr { get; set; }
        public int? SerialNo { get; set; }
        public DateTime? SerialDt { get; set; }
        public string DocNo { get; set; }
        public int? BookId { get; set; }
        public int? AccId { get; set; }
        public int? AgentId { get; set; }
        public double? TAmt { get; set; }
        public double? TGAmt { get; set; }
        public double? TSGstAmt { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TDiscAmt { get; set; }
        public double? TDisc1Amt { get; set; }
        public double? NetAmt { get; set; }
        public double? FinalAmt { get; set; }
        public List<SaleRtnDet> SaleRtnDet { get; set; } = new List<SaleRtnDet>();
    }

    public class SaleRtnDet
    {
        public int? SaleRtnDetId { get; set; }
        public int? SaleRtnId { get; set; }
        public int? ItemId { get; set; }
        public int? SrNo { get; set; }
        public double? RatePerUnit { get; set; }
        public double? Pcs { get; set; }
        public double? NetPcs { get; set; }
        public double? PackPer { get; set; }
        public double? PCase { get; set; }
        public double? Rate { get; set; }
        public double? Mrp { get; set; }
        public double? MstRate { get; set; }
        public double? Amt { get; set; }
        public double? DiscPer { get; set; }
        public double? DiscAmt { get; set; }
        public double? Disc1Per { get; set; }
        public double? Disc1Amt { get; set; }
        public double? SGstPer { get; set; }
        public double? SGstAmt { get; set; }
        public double? CGstPer { get; set; }
        public double? CGstAmt { get; set; }
        public double? IGstPer { get; set; }
        public double? IGstAmt { get; set; }
        public double? GAmt { get; set; }
        public double? GstGAmt { get; set; }
        public string RateApp { get; set; }
        public string Remarks { get; set; }
    }
}
