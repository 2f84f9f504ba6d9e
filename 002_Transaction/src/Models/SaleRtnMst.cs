using System;
using System.Collections.Generic;

namespace Transaction.Models.SaleRtnMst
{
    public class SaleRtnMst
    {
        public int? SaleRtnId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public List<SaleRtnDet> SaleRtnDet { get; set; } = new List<SaleRtnDet>();
    }

    public class SaleRtnDet
    {
        public int? SaleRtnDetId { get; set; }
        public int? SaleRtnId { get; set; }
    }
}
