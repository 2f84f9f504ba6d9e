using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcRtnMst
{
    public class PurcRtnMst
    {
        public int? PurcRtnId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public List<PurcRtnDet> PurcRtnDet { get; set; } = new List<PurcRtnDet>();
    }

    public class PurcRtnDet
    {
        public int? PurcRtnDetId { get; set; }
        public int? PurcRtnId { get; set; }
    }
}
