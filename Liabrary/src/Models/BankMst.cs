using System;
using System.Collections.Generic;

namespace Liabrary.Models.BankMst
{
    public class BankMst
    {
        public int? BankId { get; set; }
        public List<BankDet> BankDet { get; set; } = new List<BankDet>();
    }

    public class BankDet
    {
        public int? BankDetId { get; set; }
        public int? BankId { get; set; }
    }
}

namespace Liabrary.Models.Services
{
    public class BankMstService : ModelService<BankMst.BankMst> { }
}
