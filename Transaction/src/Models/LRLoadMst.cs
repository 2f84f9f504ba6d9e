/*
 * Defines a header entity and its line entity for a load record, both deriving from
 * Liabrary.Entity. Every scalar value is read and written through the base class's Get and Set
 * rather than a backing field of its own. LRLoadMst holds ChlNo/ChlDt numbering, hire and
 * deduction amounts, nine repeated deduction-style groups and audit stamps. It also owns a list of
 * LRLoadDet lines, each of which refers back to its header through a matching LRLoadId.
 */
using System;
using System.Collections.Generic;

namespace Transaction.Models.LRLoadMst
{
    public class LRLoadMst : Liabrary.Entity
    {
        /// <summary>
        /// LRLoadId is a plain int and so can never be null. The nullable types used elsewhere let
        /// an unset value be told apart from zero.
        /// </summary>
        public int LRLoadId { get => Get<int>(); set => Set(value); }
        public string Entry { get => Get<string>(); set => Set(value); }
        public string Code { get => Get<string>(); set => Set(value); }
        public string ChlChr { get => Get<string>(); set => Set(value); }
        public string FromChl { get => Get<string>(); set => Set(value); }
        public int? ChlNo { get => Get<int?>(); set => Set(value); }
        public DateTime? ChlDt { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// Money and percentage values are double?, so totals built from them carry binary
        /// floating-point rounding.
        /// </summary>
        public double? HireAmt { get => Get<double?>(); set => Set(value); }
        public int? AccId { get => Get<int?>(); set => Set(value); }
        public int? VehicleId { get => Get<int?>(); set => Set(value); }
        public int? DriverId { get => Get<int?>(); set => Set(value); }
        public int? HasteId { get => Get<int?>(); set => Set(value); }
        public int? THasteId { get => Get<int?>(); set => Set(value); }
        public int? BookId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// TDSPer, TDSAmt, NetAmt and PaybleAmt are separate stored values. Nothing in this class
        /// derives one from another, so changing HireAmt or TDSPer leaves the others as they were.
        /// </summary>
        public double? TDSPer { get => Get<double?>(); set => Set(value); }
        public double? TDSAmt { get => Get<double?>(); set => Set(value); }
        public double? NetAmt { get => Get<double?>(); set => Set(value); }
        public double? PaybleAmt { get => Get<double?>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Begins nine fixed groups, AdLsFld1 through AdLsFld9, each made of Caption, Sign, Perc,
        /// Amt and AcId, for 45 properties in all. A tenth group would need five more properties
        /// here. Sign is a free string with no allowed values enforced by this class.
        /// </summary>
        public string AdLsFld1Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld1Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld1Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld1Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld1AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld2Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld2Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld2Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld2Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld2AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld3Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld3Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld3Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld3Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld3AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld4Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld4Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld4Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld4Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld4AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld5Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld5Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld5Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld5Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld5AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld6Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld6Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld6Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld6Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld6AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld7Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld7Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld7Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld7Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld7AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld8Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld8Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld8Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld8Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld8AcId { get => Get<int?>(); set => Set(value); }
        public string AdLsFld9Caption { get => Get<string>(); set => Set(value); }
        public string AdLsFld9Sign { get => Get<string>(); set => Set(value); }
        public double? AdLsFld9Perc { get => Get<double?>(); set => Set(value); }
        public double? AdLsFld9Amt { get => Get<double?>(); set => Set(value); }
        public int? AdLsFld9AcId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// BranchId and the CrtBy/CrtDate/MdfBy/MdfDate stamps are not filled by anything in this
        /// class on creation or change.
        /// </summary>
        public int? BranchId { get => Get<int?>(); set => Set(value); }
        public int? CrtBy { get => Get<int?>(); set => Set(value); }
        public DateTime? CrtDate { get => Get<DateTime?>(); set => Set(value); }
        public int? MdfBy { get => Get<int?>(); set => Set(value); }
        public DateTime? MdfDate { get => Get<DateTime?>(); set => Set(value); }
        /// <summary>
        /// The line list is a plain auto-property that does not go through Get and Set. It starts
        /// as an empty list, so lines can be added without a null check, though nothing stops it
        /// being set to null. The property shares its name with the LRLoadDet type, and C# still
        /// resolves the generic argument as that type.
        /// </summary>
        public List<LRLoadDet> LRLoadDet { get; set; } = new List<LRLoadDet>();
    }

    public class LRLoadDet : Liabrary.Entity
    {
        /// <summary>
        /// LRLoadDetId is nullable, unlike the header's LRLoadId, so a line can exist before it has
        /// an id of its own.
        /// </summary>
        public int? LRLoadDetId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// Adding a line to the header's LRLoadDet list does not set this value. It has to be
        /// copied from the header's LRLoadId for the line to match its parent.
        /// </summary>
        public int LRLoadId { get => Get<int>(); set => Set(value); }
        public int? SrNo { get => Get<int?>(); set => Set(value); }
        public int? SaleChlnId { get => Get<int?>(); set => Set(value); }
        public int? ItemId { get => Get<int?>(); set => Set(value); }
        /// <summary>
        /// A line carries its own VehicleId, independent of the header's VehicleId, so the two can
        /// differ.
        /// </summary>
        public int? VehicleId { get => Get<int?>(); set => Set(value); }
        public int? PrefixId { get => Get<int?>(); set => Set(value); }
        public int? UnitId { get => Get<int?>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
        /// <summary>The challan's transporter, shown in the grid; not stored with the line.</summary>
        public int? TransportId { get => Get<int?>(); set => Set(value); }
    }
}
