/*
 * State shared by the whole program. The defaults point at a local server; the start fills in the
 * database names, user, branch, company details, financial year and Settings. BaseClass reads the
 * server fields to build its connection string, and the posting helpers stamp gnBranchId and
 * gnUserID on every row they insert.
 */
using System;
using System.Collections.Generic;

namespace Liabrary
{
    /// <summary>Program-wide settings and the company's details, filled by the start.</summary>
    public static class GlobalVars
    {
        public static string gServer = "127.0.0.1";
        public static uint gPort = 3306;
        public static string gUser = "root";
        public static string gPassword = "";
        public static string gWebServer = "127.0.0.1";
        /// <summary>
        /// Masters are created in gComDatabase. Journals, bills and documents go to gCurDatabase,
        /// which Connection also makes the default database. Both are null until the start sets
        /// them.
        /// </summary>
        public static string gComDatabase;
        public static string gCurDatabase;
        public static int gnUserID;
        public static int gnBranchId;
        public static int gnCompId;
        public static string gcCompCode, gcCompName, gcCompCaption, gcCompAdd1, gcCompAdd2, gcCompAdd3, gcCompCity, gcCompState, gcCompCountry,
            gcCompPinCode, gcCompPhoneNo, gcCompPAN, gcCompGstNo, gcCompGstDate, gcCompNewGstNo, gcCompNewGstDate, gcCompCstNo, gcCompCstDate,
            gcCompBankName, gcCompBankBranch, gcCompBankAcNo, gcCompBankIFSC, gcCompRemarks;
        public static DateTime FyStartDate, FyEndDate;
        public static int sYear, eYear;
        public static int FinYear;
        /// <summary>The start's appSettings (Y/N flags and texts), read by the screens under the same names.</summary>
        public static Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// True only when the setting, trimmed and upper-cased, is "Y"; a missing setting gives
        /// false.
        /// </summary>
        public static bool Flag(string name) => Settings.TryGetValue(name, out var v) && v.Trim().ToUpper() == "Y";
        public static string Setting(string name) => Settings.TryGetValue(name, out var v) ? v : "";
    }
}
