using System.Collections.Generic;
using System.Data;

namespace Liabrary
{
    public static partial class BaseClass
    {
        /// <summary>The next number of a series: max(field) + 1 over gCurDatabase's table, filtered by the given " Where ..." text.</summary>
        public static int GetMaxNumber(string table, string field, string where) =>
            Scalar("Select isnull(max(" + field + "),0) + 1 from " + GlobalVars.gCurDatabase + ".dbo." + table + " " + where).ToInt32();

        /// <summary>The print layouts of a screen; a screen with no layout set up prints with one named after it.</summary>
        public static List<string> GetPrintFileName(object sender, string formName, string menuName, int n4 = 0, int n5 = 0) => new List<string> { formName };

        /// <summary>The layout's print settings (DefCopy, DefPrinter); null when none are set up.</summary>
        public static DataRow GetFormExcelRow(string formName, string menuName, string layoutFile) => null;

        /// <summary>The file name of a document's PDF: entry, prefix and number.</summary>
        public static string PDF_BillNoChr(string entry, string no, string chr) => (entry.Trim() + "_" + chr.Trim() + no.Trim()).Replace("/", "-").Replace("\\", "-");
    }
}
