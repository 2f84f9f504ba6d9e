using System.Collections.Generic;
using System.Data;

namespace Liabrary
{
    public static partial class BaseClass
    {
        /// <summary>The next number of a series: max(field) + 1 over gCurDatabase's table, filtered by the given " Where ..." text and its parameters.</summary>
        public static int GetMaxNumber(string table, string field, string where, params MySql.Data.MySqlClient.MySqlParameter[] prms) =>
            Scalar("Select isnull(max(" + field + "),0) + 1 from " + GlobalVars.gCurDatabase + ".dbo." + table + " " + where, prms).ToInt32();

        /// <summary>The print layouts of a screen; a screen with no layout set up prints with one named after it.</summary>
        public static List<string> GetPrintFileName(object sender, string formName, string menuName, int n4 = 0, int n5 = 0) => new List<string> { formName };

        /// <summary>The layout's print settings (DefCopy, DefPrinter); null when none are set up.</summary>
        public static DataRow GetFormExcelRow(string formName, string menuName, string layoutFile) => null;

        /// <summary>The file name of a document's PDF: entry, prefix and number.</summary>
        public static string PDF_BillNoChr(string entry, string no, string chr) => (entry.Trim() + "_" + chr.Trim() + no.Trim()).Replace("/", "-").Replace("\\", "-");
    }
}

namespace Liabrary
{
    public static partial class BaseClass
    {
        /// <summary>The SMS text of a saved document: the add or modify message with each {Field} replaced by the document's value.</summary>
        public static string GetSMSMsg(int addEditMode, System.Windows.Forms.Form form, string msgAdd, string msgModify)
        {
            var msg = (addEditMode == 1 ? msgAdd : msgModify) ?? "";
            var doc = (form as frmNavigation)?.CurrentDocument;
            if (doc != null)
                foreach (var p in doc.GetType().GetProperties())
                    msg = msg.Replace("{" + p.Name + "}", p.GetValue(doc) is System.DateTime d ? d.ToString("dd/MM/yyyy") : p.GetValue(doc).Tostring());
            return msg;
        }
    }
}
