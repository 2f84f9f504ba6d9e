// Stand-in for the print host's dialogs: frmPrintOption asks how to print a range of documents;
// frmeMailStatus, standing in for the mail sender, writes one .eml a document into an Outbox
// folder beside the program.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    public class frmPrintOption : Form
    {
        public int nCopy = 1, nFInvNo, nTInvNo;
        public string cInvChr = "", cTaxType = "";
        readonly NumericUpDown txtFrom, txtTo, txtCopy;

        public frmPrintOption(object sender, int fromNo, int toNo, string invChr, string taxType, int defCopy, int companyId = 0, string companyWhere = "", int n9 = 0, int n10 = 0,
            string s11 = "", string s12 = "", long n13 = 0, long n14 = 0, int n15 = 0, int n16 = 0, object o17 = null, object o18 = null)
        {
            Name = "frmPrintOption"; Text = "Print Option"; Width = 420; Height = 190; FormBorderStyle = FormBorderStyle.FixedDialog; StartPosition = FormStartPosition.CenterParent;
            cInvChr = invChr; cTaxType = taxType; Tag = "Cancel";
            NumericUpDown Num(int v, int x) { var n = new NumericUpDown { Maximum = 99999999, Value = Math.Max(0, v), Location = new Point(x, 30), Width = 90 }; Controls.Add(n); return n; }
            Controls.Add(new Label { Text = "From          To             Copies", Location = new Point(10, 8), AutoSize = true });
            txtFrom = Num(fromNo, 10); txtTo = Num(toNo, 110); txtCopy = Num(defCopy > 0 ? defCopy : 1, 210);
            int x = 10;
            foreach (var choice in new[] { "Print", "Preview", "PDF", "PDFWA", "Mail" })
            {
                var b = new Button { Text = choice == "PDFWA" ? "PDF to WhatsApp" : choice, Name = "btn" + choice, Location = new Point(x, 80), Width = choice == "PDFWA" ? 110 : 65 };
                b.Click += (s, e) => Choose(choice);
                Controls.Add(b);
                x += b.Width + 6;
            }
        }

        /// <summary>Closes with the choice in Tag ("Print", "Preview", "PDF", "PDFWA", "Mail").</summary>
        public void Choose(string choice)
        {
            nFInvNo = (int)txtFrom.Value; nTInvNo = (int)txtTo.Value; nCopy = (int)txtCopy.Value;
            Tag = choice;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    public class frmeMailStatus : Form
    {
        public static string Outbox => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Outbox");

        public frmeMailStatus(DataTable data, string layoutFile, string keyColumn)
        {
            Name = "frmeMailStatus"; Text = "e-Mail Status"; Width = 500; Height = 300; StartPosition = FormStartPosition.CenterParent;
            var list = new ListBox { Dock = DockStyle.Fill };
            Controls.Add(list);
            Directory.CreateDirectory(Outbox);
            foreach (var doc in data.Rows.Cast<DataRow>().GroupBy(r => r[keyColumn].Tostring()))
            {
                var rows = data.Clone();
                foreach (var r in doc) rows.ImportRow(r);
                var email = data.Columns.Cast<DataColumn>().Where(c => c.ColumnName.ToLower().Contains("email")).Select(c => doc.First()[c].Tostring()).FirstOrDefault(e => e != "") ?? "";
                var file = Path.Combine(Outbox, layoutFile + "_" + doc.Key + ".eml");
                File.WriteAllText(file, "To: " + email + "\r\nSubject: " + layoutFile + " " + doc.Key + "\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" + PrintExcelFile.RowsText(rows, layoutFile));
                list.Items.Add(Path.GetFileName(file) + " written" + (email == "" ? " (no e-mail address)" : " for " + email));
            }
            if (list.Items.Count == 0) list.Items.Add("Record Not Found");
        }
    }
}
