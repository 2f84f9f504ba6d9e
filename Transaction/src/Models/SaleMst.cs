/*
 * Holds a SaleMst header and its SaleDet lines as Liabrary.Entity objects whose scalar properties
 * all read and write through the inherited Get/Set pair. The header stores order, challan and
 * invoice references, two party ids, T-prefixed totals with NetAmt, FinalAmt and RndOffAmt, and
 * CrtBy/MdfBy fields. SaleDet is the widest line type here: it implements IGstLine and repeats
 * many header-like values such as AccId, ChlNo and TDiscAmt at line level. No member computes,
 * copies or checks anything, so header and lines stay consistent only if the caller keeps them so.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleMst
{
    public class SaleMst : Liabrary.Entity
    {
        public int? SaleId { get => Get<int?>(); set => Set(value); }
        public string Entry { get => Get<string>(); set => Set(value); }
        public string Code { get => Get<string>(); set => Set(value); }
        public string TaxType { get => Get<string>(); set => Set(value); }
        public string FromOrdChl { get => Get<string>(); set => Set(value); }
        public string Mode { get => Get<string>(); set => Set(value); }
        public string Status { get => Get<string>(); set => Set(value); }
        public string GrSrNo { get => Get<string>(); set => Set(value); }
        public string IsRcm { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// InvNo is int? with a separate InvChr, while PurcMst.InvNo is a string. Shared invoice
        /// code must convert between the two.
        /// </summary>
        public int? InvNo { get => Get<int?>(); set => Set(value); }
        public string InvChr { get => Get<string>(); set => Set(value); }
        public DateTime? InvDt { get => Get<DateTime?>(); set => Set(value); }
        public DateTime? SDate { get => Get<DateTime?>(); set => Set(value); }
        public DateTime? EDate { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// OrdNo is a string here but int? on SaleOrdMst and SaleInqMst. Carrying an order number
        /// in needs a conversion, such as ToString on the int.
        /// </summary>
        public string OrdNo { get => Get<string>(); set => Set(value); }
        public DateTime? OrdDt { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// ChlNo is a string on this header, while SaleChlnMst.ChlNo and SaleDet.ChlNo are int?.
        /// Copying between header and line requires a conversion.
        /// </summary>
        public string ChlNo { get => Get<string>(); set => Set(value); }
        public string ContainerNo { get => Get<string>(); set => Set(value); }
        public string ContainerSealNo { get => Get<string>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
        public int? WebUniqId { get => Get<int?>(); set => Set(value); }
        public int? AccId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// DAccId is a second party id beside AccId. Both also exist on SaleDet, and nothing copies
        /// the header values into the lines.
        /// </summary>
        public int? DAccId { get => Get<int?>(); set => Set(value); }
        public int? AreaId { get => Get<int?>(); set => Set(value); }
        public int? ItemGrpId { get => Get<int?>(); set => Set(value); }
        public int? BookId { get => Get<int?>(); set => Set(value); }
        public int? HasteId { get => Get<int?>(); set => Set(value); }
        public int? TransportId { get => Get<int?>(); set => Set(value); }
        public string WebUniqNumber { get => Get<string>(); set => Set(value); }
        public int? AgentId { get => Get<int?>(); set => Set(value); }
        public int? VehicleId { get => Get<int?>(); set => Set(value); }
        public int? DriverId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// DueDays and DueDate are independent. Nothing derives DueDate from a date plus DueDays,
        /// so setting one leaves the other as it was.
        /// </summary>
        public int? DueDays { get => Get<int?>(); set => Set(value); }
        public DateTime? DueDate { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// The T-prefixed totals are not summed from SaleDet. For example, three lines with IGstAmt
        /// 18, 18 and 9 leave TIGstAmt as last assigned until the caller sets 45.
        /// </summary>
        public double? TAmt { get => Get<double?>(); set => Set(value); }
        public double? TGAmt { get => Get<double?>(); set => Set(value); }
        public double? TSGstAmt { get => Get<double?>(); set => Set(value); }
        public double? TCGstAmt { get => Get<double?>(); set => Set(value); }
        public double? TIGstAmt { get => Get<double?>(); set => Set(value); }
        public double? TDiscAmt { get => Get<double?>(); set => Set(value); }
        public double? TDisc1Amt { get => Get<double?>(); set => Set(value); }
        public double? NetAmt { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// FinalAmt, NetAmt and RndOffAmt are stored separately, and this class keeps no relation
        /// between them.
        /// </summary>
        public double? FinalAmt { get => Get<double?>(); set => Set(value); }
        public double? RndOffAmt { get => Get<double?>(); set => Set(value); }
        public int? BranchId { get => Get<int?>(); set => Set(value); }
        public int? CrtBy { get => Get<int?>(); set => Set(value); }
        public DateTime? CrtDate { get => Get<DateTime?>(); set => Set(value); }
        public int? MdfBy { get => Get<int?>(); set => Set(value); }
        public DateTime? MdfDate { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// Starts as an empty list, so Add needs no null check, but the public setter can replace
        /// it with null. List changes never call the inherited Set.
        /// </summary>
        public List<SaleDet> SaleDet { get; set; } = new List<SaleDet>();
    }

    /// <summary>
    /// Together with PurcDet, the only line type here implementing IGstLine, so interface-based tax
    /// code accepts it.
    /// </summary>
    public class SaleDet : Liabrary.Entity, IGstLine
    {
        public int? SaleDetId { get => Get<int?>(); set => Set(value); }
        public int? SaleId { get => Get<int?>(); set => Set(value); }
        public int? ItemId { get => Get<int?>(); set => Set(value); }
        public int? SrNo { get => Get<int?>(); set => Set(value); }
        public double? RatePerUnit { get => Get<double?>(); set => Set(value); }
        public double? Pcs { get => Get<double?>(); set => Set(value); }
        public double? NetPcs { get => Get<double?>(); set => Set(value); }
        public double? PackPer { get => Get<double?>(); set => Set(value); }
        public double? PCase { get => Get<double?>(); set => Set(value); }
        public double? Rate { get => Get<double?>(); set => Set(value); }
        public double? Mrp { get => Get<double?>(); set => Set(value); }
        public double? MstRate { get => Get<double?>(); set => Set(value); }
        public double? Amt { get => Get<double?>(); set => Set(value); }
        public double? DiscPer { get => Get<double?>(); set => Set(value); }
        public double? DiscAmt { get => Get<double?>(); set => Set(value); }
        public double? Disc1Per { get => Get<double?>(); set => Set(value); }
        public double? Disc1Amt { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// Each ...Per value has an ...Amt partner stored independently. Code changing one must
        /// recompute and set the other.
        /// </summary>
        public double? SGstPer { get => Get<double?>(); set => Set(value); }
        public double? SGstAmt { get => Get<double?>(); set => Set(value); }
        public double? CGstPer { get => Get<double?>(); set => Set(value); }
        public double? CGstAmt { get => Get<double?>(); set => Set(value); }
        public double? IGstPer { get => Get<double?>(); set => Set(value); }
        public double? IGstAmt { get => Get<double?>(); set => Set(value); }
        public double? GAmt { get => Get<double?>(); set => Set(value); }
        public double? GstGAmt { get => Get<double?>(); set => Set(value); }
        public string RateApp { get => Get<string>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
        public string LrNo { get => Get<string>(); set => Set(value); }
        public DateTime? ScmFDate { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// Line-level AccId and DAccId are separate from the header's, and nothing keeps them
        /// equal.
        /// </summary>
        public int? AccId { get => Get<int?>(); set => Set(value); }
        public int? DAccId { get => Get<int?>(); set => Set(value); }
        public int? OHasteId { get => Get<int?>(); set => Set(value); }
        public int? DHasteId { get => Get<int?>(); set => Set(value); }
        public int? CityID { get => Get<int?>(); set => Set(value); }
        public int? DCityID { get => Get<int?>(); set => Set(value); }
        public int? VehicleId { get => Get<int?>(); set => Set(value); }
        public int? PrefixId { get => Get<int?>(); set => Set(value); }
        public int? HasteId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// Wt and Qty are stored beside Pcs and NetPcs, and nothing here derives any of them from
        /// another.
        /// </summary>
        public double? Wt { get => Get<double?>(); set => Set(value); }
        public double? Qty { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// TVatAmt, VatPer/VatAmt and CessPer/CessAmt sit beside the SGst/CGst/IGst pairs. Each is
        /// an independent stored value.
        /// </summary>
        public double? TVatAmt { get => Get<double?>(); set => Set(value); }
        public double? HireRate { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// These share names with the header's totals but hold separate per-line values, and
        /// neither side is summed from the other.
        /// </summary>
        public double? TDiscAmt { get => Get<double?>(); set => Set(value); }
        public double? TDisc1Amt { get => Get<double?>(); set => Set(value); }
        public double? AddAmt { get => Get<double?>(); set => Set(value); }
        public double? HireAmt { get => Get<double?>(); set => Set(value); }
        public string LocalOgs { get => Get<string>(); set => Set(value); }
        public double? VatPer { get => Get<double?>(); set => Set(value); }
        public double? VatAmt { get => Get<double?>(); set => Set(value); }
        public double? CessPer { get => Get<double?>(); set => Set(value); }
        public double? CessAmt { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// int? here, while the header's ChlNo is a string, so copying it between a line and its
        /// SaleMst needs a conversion.
        /// </summary>
        public int? ChlNo { get => Get<int?>(); set => Set(value); }
        public string ChlChr { get => Get<string>(); set => Set(value); }
        public DateTime? ChlDt { get => Get<DateTime?>(); set => Set(value); }
        public string OrderNo { get => Get<string>(); set => Set(value); }
        public string DeliveryAt { get => Get<string>(); set => Set(value); }
        public double? CurrencyAmt { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// A line-level NetAmt, independent of the header's NetAmt and not computed from this
        /// line's amounts.
        /// </summary>
        public double? NetAmt { get => Get<double?>(); set => Set(value); }
        public string Mode { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Lets a line refer to a SaleChlnMst by its key. Null is allowed, and no existence check
        /// is made here.
        /// </summary>
        public int? SaleChlnId { get => Get<int?>(); set => Set(value); }
        public DateTime? TDate { get => Get<DateTime?>(); set => Set(value); }
        public int? PurcSubDetId { get => Get<int?>(); set => Set(value); }
    }
}
