using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleMst
{
    public class SaleMst
    {
        public int? SaleId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public string TaxType { get; set; }
        public string FromOrdChl { get; set; }
        public string Mode { get; set; }
        public string Status { get; set; }
        public string GrSrNo { get; set; }
        public string IsRcm { get; set; }
        public int? InvNo { get; set; }
        public string InvChr { get; set; }
        public DateTime? InvDt { get; set; }
        public DateTime? SDate { get; set; }
        public DateTime? EDate { get; set; }
        public string OrdNo { get; set; }
        public string ContainerNo { get; set; }
        public string ContainerSealNo { get; set; }
        public string Remarks { get; set; }
        public int? WebUniqId { get; set; }
        public int? AccId { get; set; }
        public int? DAccId { get; set; }
        public int? AreaId { get; set; }
        public int? ItemGrpId { get; set; }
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
        public double? FinalAmt { get; set; }
        public double? RndOffAmt { get; set; }
        public List<SaleDet> SaleDet { get; set; } = new List<SaleDet>();
    }

    public class SaleDet
    {
        public int? SaleDetId { get; set; }
        public int? SaleId { get; set; }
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
