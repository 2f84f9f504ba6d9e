using System;
using Liabrary;

namespace Transaction.Models
{
    /// <summary>An invoice line that carries its qty, rate, GST rates and amounts (purchase and sale lines).</summary>
    public interface IGstLine
    {
        double? PCase { get; set; }
        double? Rate { get; set; }
        double? Amt { get; set; }
        double? GstGAmt { get; set; }
        double? SGstPer { get; set; }
        double? SGstAmt { get; set; }
        double? CGstPer { get; set; }
        double? CGstAmt { get; set; }
        double? IGstPer { get; set; }
        double? IGstAmt { get; set; }
        double? GAmt { get; set; }
    }

    public static class GstLine
    {
        /// <summary>A line's amount, GST and gross from its qty and rate, as billing a note computes them: at the rates
        /// billing put on the line by the party's state; a reverse-charge line's gross stays without the tax.</summary>
        public static void Update(IGstLine det)
        {
            bool lTaxed = Math.Round(det.GAmt.ToDouble() - det.GstGAmt.ToDouble(), 2) != 0;
            det.Amt = Math.Round(det.PCase.ToDouble() * det.Rate.ToDouble(), 2, MidpointRounding.AwayFromZero);
            det.GstGAmt = det.Amt;
            det.SGstAmt = Math.Round(det.Amt.ToDouble() * det.SGstPer.ToDouble() / 100, 2, MidpointRounding.AwayFromZero);
            det.CGstAmt = Math.Round(det.Amt.ToDouble() * det.CGstPer.ToDouble() / 100, 2, MidpointRounding.AwayFromZero);
            det.IGstAmt = Math.Round(det.Amt.ToDouble() * det.IGstPer.ToDouble() / 100, 2, MidpointRounding.AwayFromZero);
            det.GAmt = Math.Round(det.Amt.ToDouble() + (lTaxed ? det.SGstAmt.ToDouble() + det.CGstAmt.ToDouble() + det.IGstAmt.ToDouble() : 0), 2, MidpointRounding.AwayFromZero);
        }
    }
}
