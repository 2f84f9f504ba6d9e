// Stand-in for the Excel layout printing host: it does not fill Excel layouts or drive a printer.
// Preview shows the rows in a window; print, PDF and PDF to WhatsApp write the filled rows as text
// files into a Print folder beside the program (a WhatsApp send also logs the number).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Liabrary
{
    public static class PrintExcelFile
    {
        public static string PrintFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print");

        /// <summary>Shows the rows under their titles in a window.</summary>
        public static Form Preview(DataTable rows, IEnumerable<string> titles, string caption)
        {
            var f = new Form { Text = "Preview - " + caption, Width = 900, Height = 600, Name = "frmPreview" };
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = rows };
            var head = new Label { Dock = DockStyle.Top, Text = string.Join(Environment.NewLine, titles ?? Enumerable.Empty<string>()), AutoSize = false };
            head.Height = (head.Text.Split('\n').Length) * (head.Font.Height + 2) + 4;
            f.Controls.Add(grid);
            f.Controls.Add(head);
            f.Show();
            return f;
        }

        /// <summary>Prints, previews, or writes the PDF (and sends it by WhatsApp) of the documents in data.</summary>
        public static void OpenExcelPrint(DataTable data, string layoutFile, string keyColumn, bool preview, int copies, bool p6, string p7, string printerName, bool p9,
            bool pdf, bool pdfWhatsApp, bool pdfMail, bool p13, string mobileNo, string pdfFileName)
        {
            if (preview) { Preview(data, new[] { layoutFile }, layoutFile); return; }
            Directory.CreateDirectory(PrintFolder);
            var name = (pdf || pdfWhatsApp || pdfMail) && !string.IsNullOrEmpty(pdfFileName) ? pdfFileName : layoutFile;
            var text = RowsText(data, layoutFile);
            File.WriteAllText(Path.Combine(PrintFolder, name + ((pdf || pdfWhatsApp || pdfMail) ? ".pdf.txt" : ".txt")),
                pdf || pdfWhatsApp || pdfMail ? text : string.Concat(Enumerable.Repeat(text, Math.Max(1, copies))));
            if (pdfWhatsApp) File.AppendAllText(Path.Combine(PrintFolder, "whatsapp.txt"), mobileNo + "\t" + name + Environment.NewLine);
        }

        /// <summary>Text of the rows, one line a row with its columns.</summary>
        public static string RowsText(DataTable data, string layoutFile)
        {
            var sb = new StringBuilder(layoutFile + Environment.NewLine);
            sb.AppendLine(string.Join("\t", data.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(byte[])).Select(c => c.ColumnName)));
            foreach (DataRow r in data.Rows)
                sb.AppendLine(string.Join("\t", data.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(byte[])).Select(c => r[c].Tostring())));
            return sb.ToString();
        }
    }
}
