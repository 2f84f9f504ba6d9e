using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleOrdMst
{
    public class SaleOrdMst
    {
        public int? SaleOrdId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public int? OrdNo { get; set; }
        public string OrdChr { get; set; }
        public DateTime? OrdDt { get; set; }
        public int? AccId { get; set; }
        public int? AreaId { get; set; }
        public int? ItemGrpId { get; set; }
        public int? BookId { get; set; }
        public string WebUniqNumber { get; set; }
        public int? AgentId { get; set; }
        public List<SaleOrdDet> SaleOrdDet { get; set; } = new List<SaleOrdDet>();
    }

    public class SaleOrdDet
    {
        public int? SaleOrdDetId { get; set; }
        public int? SaleOrdId { get; set; }
        public int? ItemId { get; set; }
        public int? SrNo { get; set; }
        public double? Pcs { get; set; }
        public double? NetPcs { get; set; }
        public double? PackPer { get; set; }
        public double? PCase { get; set; }
        public double? Rate { get; set; }
        public double? Mrp { get; set; }
        public double? MstRate { get; set; }
        public double? Amount { get; set; }
        public double? RatePerUnit { get; set; }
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
    }
}
