/*
 * The bank voucher model: a BankMst header with its BankDet lines, stored by BankMstService
 * through ModelService. BankId is the header's key and the column that ties lines to their header,
 * and BankDetId is each line's key. The properties are nullable so that Insert skips the ones left
 * unset.
 */
using System;
using System.Collections.Generic;

namespace Liabrary.Models.BankMst
{
    public class BankMst
    {
        public int? BankId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public int? VchNo { get; set; }
        public string VchChr { get; set; }
        public DateTime? VchDt { get; set; }
        public int? BookId { get; set; }
        public double? Amt { get; set; }
        public string Remarks { get; set; }
        public string WebUniqNumber { get; set; }
        /// <summary>
        /// Created here so Load can add lines to it and Create can loop over it even when empty.
        /// </summary>
        public List<BankDet> BankDet { get; set; } = new List<BankDet>();
    }

    public class BankDet
    {
        public int? BankDetId { get; set; }
        public int? BankId { get; set; }
        public int? SrNo { get; set; }
        public int? AccId { get; set; }
        public double? Amt { get; set; }
        public string Remarks { get; set; }
    }
}

namespace Liabrary.Models.Services
{
    /// <summary>
    /// Has no members of its own; Create, Edit and DeleteDet come from the base class.
    /// </summary>
    public class BankMstService : ModelService<BankMst.BankMst> { }
}
