/*
 * Holds a SaleOrdMst header and its SaleOrdDet lines as Liabrary.Entity objects whose properties
 * use the inherited Get/Set pair. The header has order identifiers and party and group ids but no
 * totals. The lines carry Pcs, rate, discount and per-kind tax values. Nothing here computes
 * Amount or any tax value, so callers set every field.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleOrdMst
{
    public class SaleOrdMst : Liabrary.Entity
    {
        public int? SaleOrdId { get => Get<int?>(); set => Set(value); }
        public string Entry { get => Get<string>(); set => Set(value); }
        public string Code { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// OrdNo is int? with a separate OrdChr, while SaleMst.OrdNo is a string, so moving an
        /// order number onto a SaleMst needs a conversion.
        /// </summary>
        public int? OrdNo { get => Get<int?>(); set => Set(value); }
        public string OrdChr { get => Get<string>(); set => Set(value); }
        public DateTime? OrdDt { get => Get<DateTime?>(); set => Set(value); }
        public int? AccId { get => Get<int?>(); set => Set(value); }
        public int? AreaId { get => Get<int?>(); set => Set(value); }
        public int? ItemGrpId { get => Get<int?>(); set => Set(value); }
        public int? BookId { get => Get<int?>(); set => Set(value); }
        public string WebUniqNumber { get => Get<string>(); set => Set(value); }
        public int? AgentId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// Starts empty so Add works without a null check, but the public setter allows null, and
        /// list changes bypass the inherited Set.
        /// </summary>
        public List<SaleOrdDet> SaleOrdDet { get; set; } = new List<SaleOrdDet>();
    }

    /// <summary>
    /// Lacks RateApp and Remarks and does not implement IGstLine, unlike SaleDet, so it cannot go
    /// where that interface is expected.
    /// </summary>
    public class SaleOrdDet : Liabrary.Entity
    {
        public int? SaleOrdDetId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// The caller must copy the header's SaleOrdId into each line, since adding to SaleOrdDet
        /// does not set it.
        /// </summary>
        public int? SaleOrdId { get => Get<int?>(); set => Set(value); }
        public int? ItemId { get => Get<int?>(); set => Set(value); }
        public int? SrNo { get => Get<int?>(); set => Set(value); }
        public double? Pcs { get => Get<double?>(); set => Set(value); }
        public double? NetPcs { get => Get<double?>(); set => Set(value); }
        public double? PackPer { get => Get<double?>(); set => Set(value); }
        public double? PCase { get => Get<double?>(); set => Set(value); }
        public double? Rate { get => Get<double?>(); set => Set(value); }
        public double? Mrp { get => Get<double?>(); set => Set(value); }
        public double? MstRate { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// Named Amount where the challan, invoice and return lines use Amt, so copying lines by
        /// property name will miss this value.
        /// </summary>
        public double? Amount { get => Get<double?>(); set => Set(value); }
        public double? RatePerUnit { get => Get<double?>(); set => Set(value); }
        public double? DiscPer { get => Get<double?>(); set => Set(value); }
        public double? DiscAmt { get => Get<double?>(); set => Set(value); }
        public double? Disc1Per { get => Get<double?>(); set => Set(value); }
        public double? Disc1Amt { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// Each ...Per property has an ...Amt partner stored independently, so both must be set
        /// together.
        /// </summary>
        public double? SGstPer { get => Get<double?>(); set => Set(value); }
        public double? SGstAmt { get => Get<double?>(); set => Set(value); }
        public double? CGstPer { get => Get<double?>(); set => Set(value); }
        public double? CGstAmt { get => Get<double?>(); set => Set(value); }
        public double? IGstPer { get => Get<double?>(); set => Set(value); }
        public double? IGstAmt { get => Get<double?>(); set => Set(value); }
        public double? GAmt { get => Get<double?>(); set => Set(value); }
        public double? GstGAmt { get => Get<double?>(); set => Set(value); }
    }
}
