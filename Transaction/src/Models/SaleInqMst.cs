/*
 * Holds a SaleInqMst header with its SaleInqDet lines as Liabrary.Entity objects whose properties
 * use the inherited Get/Set pair. The lines are lighter than the other line types here, with only
 * PCase, Pcs, Rate, Amount and Remarks and no discount or tax fields. Nothing computes Amount or
 * the header totals, so callers fill each value themselves.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleInqMst
{
    public class SaleInqMst : Liabrary.Entity
    {
        public int? SaleInqId { get => Get<int?>(); set => Set(value); }
        public string Entry { get => Get<string>(); set => Set(value); }
        public string Code { get => Get<string>(); set => Set(value); }
        public string OrdChr { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// OrdNo is int? here with a separate OrdChr, while SaleMst.OrdNo is a string. Copying from
        /// one to the other needs a conversion.
        /// </summary>
        public int? OrdNo { get => Get<int?>(); set => Set(value); }
        public DateTime? OrdDt { get => Get<DateTime?>(); set => Set(value); }
        public int? BookId { get => Get<int?>(); set => Set(value); }
        public int? AccId { get => Get<int?>(); set => Set(value); }
        public int? AgentId { get => Get<int?>(); set => Set(value); }
        public int? TransportId { get => Get<int?>(); set => Set(value); }
        public string LocalOgs { get => Get<string>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// TAmt and NetAmt are plain stored values, not sums of the lines' Amount.
        /// </summary>
        public double? TAmt { get => Get<double?>(); set => Set(value); }
        public double? NetAmt { get => Get<double?>(); set => Set(value); }
        public int? BranchId { get => Get<int?>(); set => Set(value); }
        public int? CrtBy { get => Get<int?>(); set => Set(value); }
        public DateTime? CrtDate { get => Get<DateTime?>(); set => Set(value); }
        public int? MdfBy { get => Get<int?>(); set => Set(value); }
        public DateTime? MdfDate { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// Initialised empty, but the public setter accepts null, and list changes bypass the
        /// inherited Set.
        /// </summary>
        public List<SaleInqDet> SaleInqDet { get; set; } = new List<SaleInqDet>();
    }

    public class SaleInqDet : Liabrary.Entity
    {
        public int? SaleInqDetId { get => Get<int?>(); set => Set(value); }
        public int? SaleInqId { get => Get<int?>(); set => Set(value); }
        public int? SrNo { get => Get<int?>(); set => Set(value); }
        public int? ItemId { get => Get<int?>(); set => Set(value); }
        public double? PCase { get => Get<double?>(); set => Set(value); }
        public double? Pcs { get => Get<double?>(); set => Set(value); }
        public double? Rate { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// Named Amount, where most line types here use Amt, so copying by property name will miss
        /// it. Nothing here computes it from Pcs and Rate.
        /// </summary>
        public double? Amount { get => Get<double?>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
    }
}
