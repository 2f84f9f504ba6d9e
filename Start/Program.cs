/*
 * Starts the program. Main passes the application settings to Prepare, then runs either the screen
 * named by the first argument or a menu window listing Screens. Prepare must come first, because
 * it loads the settings into GlobalVars, resets BaseClass and creates both databases. It then
 * builds each project's tables and cascade triggers and then their views, and finally loads or
 * creates the company row that fills the company and financial-year globals. The menu and the
 * command line both draw on the same Screens list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Liabrary;

namespace Start
{
    public static class Program
    {
        /// <summary>The screens the host menu offers: caption, form, and the Entry, Code and MenuName it sets.</summary>
        public static readonly List<(string Name, string Caption, Func<Form> Create)> Screens = new List<(string, string, Func<Form>)>
        {
            ("RepItemDateWiseEntryStk", "Item Stock Datewise Entry", () => new Reports.RepItemDateWiseEntryStk()),
            ("RepServiceReg", "Service Register", () => new Reports.RepServiceReg()),
            ("frmImportTransaction", "Transaction Import", () => new Transaction.frmImportTransaction()),
            ("frmTravelsDutyImport", "Travels Duty Import", () => new Transaction.frmTravelsDutyImport()),
            ("frmLrSaleMst", "LR Invoice", () => new Transaction.frmLrSaleMst { Entry = "SALE", Code = "LRIN", MenuName = "LR Invoice" }),
            ("frmPurcMst", "Purchase Invoice", () => new Transaction.frmPurcMst { Entry = "PURC", Code = "PURC", MenuName = "Purchase Invoice" }),
            ("frmSaleMst", "Sale Invoice", () => new Transaction.frmSaleMst { Entry = "SALE", Code = "SALE", MenuName = "Sale Invoice" }),
            ("frmSaleBrcdMst", "Sale By Barcode", () => new Transaction.frmSaleBrcdMst { Entry = "SALE", Code = "BRCD", MenuName = "Sale By Barcode" }),
            ("frmSaleInquiryMst", "Sale Inquiry", () => new Transaction.frmSaleInquiryMst { Entry = "SINQ", Code = "SINQ", MenuName = "Sale Inquiry" }),
            ("frmLRLoadMst", "LR Load", () => new Transaction.frmLRLoadMst { Entry = "LRLD", Code = "LRLD", MenuName = "LR Load" }),
        };

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Prepare(ConfigurationManager.AppSettings);
            // The argument may be a screen's Name or its Caption, such as frmSaleMst or Sale
            // Invoice. When nothing matches, the default tuple has a null Create, and the menu
            // window opens instead.
            var screen = args.Length > 0 ? Screens.FirstOrDefault(s => s.Name == args[0] || s.Caption == args[0]) : default;
            Application.Run(screen.Create != null ? screen.Create() : MainWindow());
        }

        /// <summary>Prepares the program before a screen opens: settings, databases, tables and views, the company row.</summary>
        public static void Prepare(NameValueCollection settings)
        {
            // Sets en-GB on this thread and as the default for new threads, so dates and numbers
            // read and show day-first everywhere.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-GB");
            // Cleared first, so calling Prepare again keeps no keys from an earlier settings set.
            GlobalVars.Settings.Clear();
            foreach (string k in settings.AllKeys) GlobalVars.Settings[k] = settings[k];
            GlobalVars.gServer = GlobalVars.Setting("Server");
            GlobalVars.gPort = (uint)GlobalVars.Setting("Port").ToInt32();
            GlobalVars.gUser = GlobalVars.Setting("User");
            GlobalVars.gPassword = GlobalVars.Setting("Password");
            GlobalVars.gWebServer = GlobalVars.Setting("WebServer");
            // The database names are lower-cased before use in every query and in the DbName
            // lookup below.
            GlobalVars.gComDatabase = GlobalVars.Setting("ComDatabase").ToLower();
            GlobalVars.gCurDatabase = GlobalVars.Setting("CurDatabase").ToLower();
            GlobalVars.gnUserID = GlobalVars.Setting("UserID").ToInt32();
            GlobalVars.gnBranchId = GlobalVars.Setting("BranchId").ToInt32();
            // Runs only after the connection values above are in GlobalVars.
            BaseClass.Reset();

            // Both the company and the current database are created when absent, before any table
            // is made in them.
            foreach (var db in new[] { GlobalVars.gComDatabase, GlobalVars.gCurDatabase })
                BaseClass.ExecuteSQL("CREATE DATABASE IF NOT EXISTS `" + db + "`");
            BaseClass.UseCurrent();
            var projects = new IProject[] { new MasterProject(), new Transaction.ProjectClass() };
            BaseClass.Projects = projects.ToList();
            // Row 0 of each table array holds the name, the column definition and the kind. Kind
            // "M" builds the table in both databases; any other kind builds it in the current one
            // only.
            foreach (var project in projects)
                foreach (var tbl in project.GetTables())
                    foreach (var db in tbl[0, 2] == "M" ? new[] { GlobalVars.gComDatabase, GlobalVars.gCurDatabase } : new[] { GlobalVars.gCurDatabase })
                    {
                        // A table is created only when information_schema has no table of that
                        // name in that database, so existing tables are left as they are.
                        if (BaseClass.Scalar("select count(*) from information_schema.tables where table_schema = @db and table_name = @t", BaseClass.P("@db", db), BaseClass.P("@t", tbl[0, 0])).ToInt32() == 0)
                            BaseClass.ExecuteSQL("CREATE TABLE " + db + ".dbo." + tbl[0, 0] + " " + tbl[0, 1]);
                        // a "Cascade" row: deleting the header (made before) deletes the rows that refer to it, as on SQL Server
                        // (a trigger, as a constraint would refuse the 0s that inserts write into key columns)
                        for (int i = 1; i < tbl.GetLength(0); i++)
                            if (tbl[i, 2] == "Cascade")
                                BaseClass.ExecuteSQL("CREATE TRIGGER IF NOT EXISTS " + db + "." + tbl[0, 0] + "_" + tbl[i, 3] + "_Cascade AFTER DELETE ON " + db + "." + tbl[i, 0] +
                                    " FOR EACH ROW DELETE FROM " + db + "." + tbl[0, 0] + " WHERE " + tbl[i, 3] + " = OLD." + tbl[i, 1]);
                    }
            // Views are created only after every project's tables exist, so a view may read tables
            // of either project.
            foreach (var project in projects) project.CreateViews();

            string comp = GlobalVars.gComDatabase + ".CompMst";
            // The company is the CompMst row whose DbName is the current database.
            var dt = BaseClass.GetTable("select * from " + comp + " where DbName = @db", BaseClass.P("@db", GlobalVars.gCurDatabase));
            // With no row yet, one is inserted from the settings. ToDate is FyStart plus one year
            // minus one day, so a year starting on the 1st of a month ends on the last day of the
            // month before.
            if (dt.Rows.Count == 0)
            {
                var fyStart = GlobalVars.Setting("FyStart").ToDateTime();
                BaseClass.ExecuteSQL("insert into " + comp + " (CompName, State, DbName, FromDate, ToDate) values (@n, @s, @db, @f, @t)",
                    BaseClass.P("@n", GlobalVars.Setting("CompName")), BaseClass.P("@s", GlobalVars.Setting("CompState")), BaseClass.P("@db", GlobalVars.gCurDatabase),
                    BaseClass.P("@f", fyStart), BaseClass.P("@t", fyStart.AddYears(1).AddDays(-1)));
                // Read again so that the generated CompId and any column defaults are loaded too.
                dt = BaseClass.GetTable("select * from " + comp + " where DbName = @db", BaseClass.P("@db", GlobalVars.gCurDatabase));
            }
            // When several rows match, the first one returned is used.
            DataRow r = dt.Rows[0];
            GlobalVars.gnCompId = r["CompId"].ToInt32();
            GlobalVars.gcCompName = r["CompName"].Tostring(); GlobalVars.gcCompCode = r["CompCode"].Tostring(); GlobalVars.gcCompCaption = r["Caption"].Tostring();
            GlobalVars.gcCompAdd1 = r["Add1"].Tostring(); GlobalVars.gcCompAdd2 = r["Add2"].Tostring(); GlobalVars.gcCompAdd3 = r["Add3"].Tostring();
            GlobalVars.gcCompCity = r["City"].Tostring(); GlobalVars.gcCompState = r["State"].Tostring(); GlobalVars.gcCompCountry = r["Country"].Tostring();
            GlobalVars.gcCompPinCode = r["PinCode"].Tostring(); GlobalVars.gcCompPhoneNo = r["PhoneNo"].Tostring(); GlobalVars.gcCompPAN = r["PAN"].Tostring();
            GlobalVars.gcCompGstNo = r["GstNo"].Tostring(); GlobalVars.gcCompGstDate = r["GstDate"].Tostring(); GlobalVars.gcCompNewGstNo = r["NewGstNo"].Tostring();
            GlobalVars.gcCompNewGstDate = r["NewGstDate"].Tostring(); GlobalVars.gcCompCstNo = r["CstNo"].Tostring(); GlobalVars.gcCompCstDate = r["CstDate"].Tostring();
            GlobalVars.gcCompBankName = r["BankName"].Tostring(); GlobalVars.gcCompBankBranch = r["BankBranch"].Tostring(); GlobalVars.gcCompBankAcNo = r["BankAcNo"].Tostring();
            GlobalVars.gcCompBankIFSC = r["BankIFSC"].Tostring(); GlobalVars.gcCompRemarks = r["Remarks"].Tostring();
            GlobalVars.FyStartDate = r["FromDate"].ToDateTime(); GlobalVars.FyEndDate = r["ToDate"].ToDateTime();
            // FinYear takes the starting year of the financial year.
            GlobalVars.sYear = GlobalVars.FyStartDate.Year; GlobalVars.eYear = GlobalVars.FyEndDate.Year; GlobalVars.FinYear = GlobalVars.sYear;
        }

        static Form MainWindow()
        {
            // The title shows the company name and the start and end years of the financial year.
            var f = new Form { Text = GlobalVars.gcCompName + " - " + GlobalVars.FyStartDate.Year + "-" + GlobalVars.FyEndDate.Year, Width = 420, Height = 420, Name = "frmMain" };
            var list = new ListBox { Dock = DockStyle.Fill };
            foreach (var s in Screens) list.Items.Add(s.Caption);
            // List positions match Screens because the captions were added in the same order. Each
            // double-click builds a new form and shows it modeless, so one screen can be open more
            // than once.
            list.DoubleClick += (o, e) => { if (list.SelectedIndex >= 0) Screens[list.SelectedIndex].Create().Show(); };
            f.Controls.Add(list);
            return f;
        }
    }
}
