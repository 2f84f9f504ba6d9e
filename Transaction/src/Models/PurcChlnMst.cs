/*
 * Holds a PurcChlnMst header with its PurcChlnDet lines as Liabrary.Entity objects. Every scalar
 * property reads and writes through the Get/Set pair inherited from that base class, while the
 * line list is a plain auto-property. The header carries identifiers, dates and a single NetAmt.
 * Each line carries Pcs, Rate, discount and per-kind tax values. No member here computes, checks
 * or links any value, so no call order is needed and keeping the record consistent is left to the
 * caller.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcChlnMst
{
    public class PurcChlnMst : Liabrary.Entity
    {
        /// <summary>
        /// Each PurcChlnDet line has a PurcChlnId property of the same name, but nothing here
        /// copies this value into the lines, so the caller must set each line's PurcChlnId to
        /// match.
        /// </summary>
        public int? PurcChlnId { get => Get<int?>(); set => Set(value); }
        public string Entry { get => Get<string>(); set => Set(value); }
        public string Code { get => Get<string>(); set => Set(value); }
        public string TaxType { get => Get<string>(); set => Set(value); }
        public string FromOrdChl { get => Get<string>(); set => Set(value); }
        public string ChlChr { get => Get<string>(); set => Set(value); }
        public string SerialChr { get => Get<string>(); set => Set(value); }
        public string OrdNo { get => Get<string>(); set => Set(value); }
        public string WebIsRcm { get => Get<string>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
        public int? WebUniqId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// ChlNo is int? here, while PurcMst and SaleMst declare ChlNo as string. Carrying the
        /// value into those types therefore needs an explicit conversion.
        /// </summary>
        public int? ChlNo { get => Get<int?>(); set => Set(value); }
        public int? SerialNo { get => Get<int?>(); set => Set(value); }
        public int? BookId { get => Get<int?>(); set => Set(value); }
        public int? AccId { get => Get<int?>(); set => Set(value); }
        public int? VehicleId { get => Get<int?>(); set => Set(value); }
        public int? DriverId { get => Get<int?>(); set => Set(value); }
        public int? AgentId { get => Get<int?>(); set => Set(value); }
        public DateTime? ChlDt { get => Get<DateTime?>(); set => Set(value); }
        public DateTime? SerialDt { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// The only total on this header. It is not summed from PurcChlnDet, so it keeps whatever
        /// was last assigned and the caller must update it when lines change.
        /// </summary>
        public double? NetAmt { get => Get<double?>(); set => Set(value); }
        /// <summary>
        /// Starts as an empty list, so callers can Add without a null check, but the public setter
        /// can still replace it with null. Adding, removing or replacing lines never calls the
        /// inherited Set.
        /// </summary>
        public List<PurcChlnDet> PurcChlnDet { get; set; } = new List<PurcChlnDet>();
    }

    /// <summary>
    /// Unlike PurcDet and SaleDet, this line type does not implement IGstLine, so code written
    /// against that interface cannot accept it.
    /// </summary>
    public class PurcChlnDet : Liabrary.Entity
    {
        public int? PurcChlnDetId { get => Get<int?>(); set => Set(value); }
        public int? PurcChlnId { get => Get<int?>(); set => Set(value); }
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
        /// Each ...Per property has a matching ...Amt property, and this class derives neither from
        /// the other. Code that sets one must set its pair, or the two will disagree.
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
    }
}
