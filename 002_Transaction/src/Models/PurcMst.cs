using System;
using System.Collections.Generic;

namespace Transaction.Models.PurcMst
{
    public class PurcMst
    {
        public int? PurcId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public List<PurcDet> PurcDet { get; set; } = new List<PurcDet>();
    }

    public class PurcDet
    {
        public int? PurcDetId { get; set; }
        public int? PurcId { get; set; }
    }
}
