using System;
using System.Collections.Generic;

namespace Transaction.Models.IssueMst
{
    public class IssueMst
    {
        public int? IssueId { get; set; }
        public string Entry { get; set; }
        public string Code { get; set; }
        public List<IssueDet> IssueDet { get; set; } = new List<IssueDet>();
    }

    public class IssueDet
    {
        public int? IssueDetId { get; set; }
        public int? IssueId { get; set; }
    }
}
