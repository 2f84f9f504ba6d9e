/*
 * Base form whose properties read the company's settings from GlobalVars.Settings on every access,
 * so a change to Settings shows on the next read. A flag is true only for "Y" in any case with
 * surrounding spaces ignored; a missing flag is false and a missing text setting is "".
 */
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>Base of every screen: the company's screen settings, read from the start's appSettings (Y/N, default off).</summary>
    public class BaseForm : Form
    {
        public bool lPrintAlert => GlobalVars.Flag("lPrintAlert");
        public bool lSMSAlert => GlobalVars.Flag("lSMSAlert");
        public bool lNetAmtRndOff => GlobalVars.Flag("lNetAmtRndOff");
        public bool lLrLoadingPurch => GlobalVars.Flag("lLrLoadingPurch");
        public bool lBarcodeProdSr => GlobalVars.Flag("lBarcodeProdSr");
        public bool lVatAcEffect => GlobalVars.Flag("lVatAcEffect");
        public bool lRefreshAllList => GlobalVars.Flag("lRefreshAllList");
        /// <summary>
        /// Gives the flag as text, so any stored value other than Y becomes "N".
        /// </summary>
        public string BookWise_InvNo => GlobalVars.Flag("BookWise_InvNo") ? "Y" : "N";
        public string SmsMsgAddNew => GlobalVars.Setting("SmsMsgAddNew");
        public string SmsMsgModify => GlobalVars.Setting("SmsMsgModify");
        public string SmsTemplateAdd => GlobalVars.Setting("SmsTemplateAdd");
        public string SmsTemplateModify => GlobalVars.Setting("SmsTemplateModify");
    }
}
