using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleChlnMst
{
    public class SaleChlnMst
    {
        public int? SaleChlnId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public string TaxType { get; set; }
        public string FromOrdChl { get; set; }
        public string Mode { get; set; }
        public int? ChlNo { get; set; }
        public string ChlChr { get; set; }
        public DateTime? ChlDt { get; set; }
        public string OrderNo { get; set; }
        public string ContainerNo { get; set; }
        public string ContainerSealNo { get; set; }
        public string WebIsRcm { get; set; }
        public string Remarks { get; set; }
        public int? WebUniqId { get; set; }
        public int? AccId { get; set; }
        public int? DAccId { get; set; }
        public int? AreaId { get; set; }
        public int? BookId { get; set; }
        public string WebUniqNumber { get; set; }
        public int? AgentId { get; set; }
        public int? VehicleId { get; set; }
        public int? DriverId { get; set; }
        public double? TAmt { get; set; }
        public double? TGAmt { get; set; }
        public double? TSGstAmt { get; set; }
        public double? TCGstAmt { get; set; }
        public double? TIGstAmt { get; set; }
        public double? TDiscAmt { get; set; }
        public double? TDisc1Amt { get; set; }
        public double? NetAmt { get; set; }
        public List<SaleChlnDet> SaleChlnDet { get; set; } = new List<SaleChlnDet>();
    }

    public class SaleChlnDet
    {
        public int? SaleChlnDetId { get; set; }
        public int? SaleChlnId { get; set; }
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
