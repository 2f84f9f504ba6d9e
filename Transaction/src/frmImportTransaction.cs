/*
 * On load, the form builds a MySQL connection string for a shared default account and then, when
 * online, tries to switch it to a per-company account. The switch happens only if the company
 * master in gComDatabase has a row for the current database with a non-empty ExRCMCNo, and that
 * value plus the company database name match a row in estrongapplogin. GetAccId and GetGstId are
 * lookup helpers. GetAccId finds an id by a text field and inserts the row when it is missing.
 * GetGstId maps a GST rate to its GstId.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models;
using MySql.Data.MySqlClient;
using Transaction.Models.Services;
using Transaction.Models.PurcMst;
using Transaction.Models.SaleMst;
using Liabrary.Models.Services;
using Liabrary.Models.BankMst;
using Transaction.Models.IssueMst;
using Transaction.Models.SaleRtnMst;
using Transaction.Models.SaleOrdMst;
using Transaction.Models.SaleChlnMst;
using Transaction.Models.PurcRtnMst;

namespace Transaction
{
    public partial class frmImportTransaction : Liabrary.BaseForm
    {
        #region Constructor

        public frmImportTransaction()
        {
            InitializeComponent();
            // ProjectName is the product name, trimmed and upper-cased.
            ProjectName = Extension.Tostring(Application.ProductName).Trim().ToUpper();
        }
        #endregion
        #region Property Settings

        /// <summary>
        /// These service and model instances are created with each form instance and live as long
        /// as it does.
        /// </summary>
        protected PurcMstService PurcmstService = new PurcMstService();
        protected SaleMstService SalemstService = new SaleMstService();
        protected SaleRtnMstService SaleRtnmstService = new SaleRtnMstService();
        protected SaleOrdMstService SaleOrdmstService = new SaleOrdMstService();
        protected SaleChlnMstService SaleChlnmstService = new SaleChlnMstService();
        protected PurcRtnMstService PurcRtnmstService = new PurcRtnMstService();
        protected BankMstService BankmstService = new BankMstService();
        protected IssueMstService IssuemstService = new IssueMstService();
        protected PurcMst Purcmst = new PurcMst();
        protected PurcDet Purcdet = new PurcDet();
        protected SaleMst Salemst = new SaleMst();
        protected SaleDet Saledet = new SaleDet();
        protected BankMst Bankmst = new BankMst();
        protected BankDet Bankdet = new BankDet();
        protected IssueMst Issuemst = new IssueMst();
        protected IssueDet Issuedet = new IssueDet();
        protected SaleRtnMst SaleRtnmst = new SaleRtnMst();
        protected SaleRtnDet SaleRtndet = new SaleRtnDet();
        protected SaleOrdMst SaleOrdmst = new SaleOrdMst();
        protected SaleOrdDet SaleOrddet = new SaleOrdDet();
        protected SaleChlnMst SaleChlnmst = new SaleChlnMst();
        protected SaleChlnDet SaleChlndet = new SaleChlnDet();
        protected PurcRtnMst PurcRtnmst = new PurcRtnMst();
        protected PurcRtnDet PurcRtndet = new PurcRtnDet();

        #endregion

        string ProjectName = "";
        /// <summary>
        /// Stays empty until the Load handler runs, so nothing should read it before the form is
        /// loaded.
        /// </summary>
        string connString = "";
        /// <summary>
        /// Holds the ExRCMCNo of the matched company row, or stays empty when no row is found or
        /// the machine is offline.
        /// </summary>
        string compemail = "";

        #region Base Form Events

        private void frmImportTransaction_Load(object sender, EventArgs e)
        {
            // The default account's settings go into connString first, so a usable value exists
            // even if the tenant lookup below fails or finds nothing.
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = GlobalVars.gWebServer;
            builder.Port = 3306;
            builder.UserID = "app_user";
            builder.Password = "<database-password>";
            builder.Database = "app_user";
            // Every connection built here requires SSL, disables pooling and converts MySQL zero
            // dates to DateTime.MinValue instead of throwing on read.
            builder.SslMode = MySqlSslMode.Required;
            builder.Pooling = false;
            builder.ConvertZeroDateTime = true;
            connString = builder.ToString();



            // When offline, connString keeps the default account and the user is warned.
            bool chk = OnlineFunc.CheckForInternetConnection();
            if (chk == true)
            {
                using (DataTable dt = new DataTable())
                {
                    compemail = "";
                    string compmaindb = "";
                    // This is a SQL Server query: single quotes in the database name are doubled,
                    // and isnull treats a missing DbName or ExRCMCNo as empty. Only the first
                    // matching row is used.
                    string sSql = " Select isnull(ExRCMCNo,'') ExRCMCNo,isnull(DbName,'') DbName,isnull(CompName,'') CompName "
                                  + " from " + GlobalVars.gComDatabase + ".dbo.CompMst  where isnull(Dbname,'') = '" + Extension.Tostring(GlobalVars.gCurDatabase).Replace("'", "''") + "' "
                                  + " and  isnull(EXRCMCNo,'') <> '' ";
                    BaseClass.FillTable(dt, sSql);
                    if (dt.Rows.Count > 0)
                    {
                        compemail = dt.Rows[0]["ExRCMCNo"].ToString();
                        compmaindb = GlobalVars.gComDatabase;
                        using (DataTable dtlogin = new DataTable())
                        {
                            // This query runs on the MySQL side, so values are escaped with
                            // MySqlHelper.EscapeString rather than by doubling quotes.
                            sSql = " Select * from estrongapplogin where "
                                  + " entryemail = '" + MySqlHelper.EscapeString(compemail) + "' "
                              + " and compmaindb = '" + MySqlHelper.EscapeString(compmaindb) + "' ";
                            FillTablePHPSwift(dtlogin, sSql);
                            if (dtlogin.Rows.Count > 0)
                            {
                                // The tenant user name also serves as the database name. For
                                // example, a compmaindb of "Acct" gives user and database
                                // "app_user_Acct".
                                string userid = "app_user_" + dtlogin.Rows[0]["compmaindb"].ToString();
                                // The tenant password comes from the WebTenantPassword setting,
                                // and the rest of the settings repeat the defaults so only the
                                // credentials and database change.
                                string password = GlobalVars.Setting("WebTenantPassword");
                                builder.Server = GlobalVars.gWebServer;
                                builder.Port = 3306;
                                builder.UserID = userid;
                                builder.Password = password;
                                builder.Database = userid;
                                builder.SslMode = MySqlSslMode.Required;
                                builder.Pooling = false;
                                builder.ConvertZeroDateTime = true;
                                connString = builder.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Check your Internet Connection!", "Alert Message!");
            }

            builder = null;
        }
        #endregion        

        /// <summary>
        /// Returns 0 for an empty Value without touching the database. Otherwise it loops: it
        /// selects the id where FldName equals Value, and when no row exists it inserts one and
        /// selects again. The id is read only by the select, never by the insert.
        /// </summary>
        private int GetAccId(string Value, string FldName, string TableName, string IdName = "AccId", string HsnCode = "", string ItemCode = "", double nSGstPer = 0, double nIGstPer = 0, double nMrp = 0)
        {
            if (Value == "")
            {
                return 0;
            }
            int Id = 0;
            using (DataTable dt = new DataTable())
            {
                while (true)
                {
                    string sSql = "", sInsert = "";
                    // Value goes through v2c with "C" as a quoted literal. TableName, FldName and
                    // IdName are joined into the SQL as given.
                    sSql = "select isnull(" + IdName + ",0) as " + IdName + " from " + GlobalVars.gComDatabase + ".dbo." + TableName + " Where isnull(" + FldName + ",'') = " + Value.v2c("C");
                    BaseClass.FillTable(dt, sSql);
                    if (dt.Rows.Count > 0)
                    {
                        Id = dt.Rows[0][IdName].ToInt32();
                        // Each found id is passed to UpdateInCurrent for the same table and id
                        // column before returning.
                        BaseClass.UpdateInCurrent(TableName, IdName, Id);
                        break;
                    }
                    else
                    {
                        // The name check ignores case and surrounding spaces, so "ItemMst " also
                        // matches. Item rows are inserted with HsnCode and ItemCode along with the
                        // name.
                        if (TableName.ToUpper().Trim() == "ITEMMST")
                        {
                            sInsert = "Insert into " + GlobalVars.gComDatabase + ".dbo." + TableName + "(" + FldName + ",HsnCode,ItemCode)"
                                            + "Values(" + Value.v2c("C") + "," + HsnCode.v2c("C") + "," +
                                             ItemCode.v2c("C") + ")";
                            BaseClass.ExecuteSQL(sInsert);
                        }
                        else
                        {
                            sInsert = "Insert into " + GlobalVars.gComDatabase + ".dbo." + TableName + "(" + FldName + ")Values(" + Value.v2c("C") + ")";
                            BaseClass.ExecuteSQL(sInsert);
                        }
                    }
                }
            }
            return Id;
        }

        /// <summary>
        /// Reads GstMst in the current database, unlike GetAccId, which uses gComDatabase. Returns
        /// 0 when no row matches.
        /// </summary>
        private int GetGstId(double nSGstPer, double nIGstPer)
        {
            int Id = 0;
            using (DataTable dt = new DataTable())
            {
                string sWhere = " Where isnull(SGstPer,0) = " + nSGstPer.ToString();
                // A positive IGST rate replaces the SGST filter. With SGst 9 and IGst 0 the query
                // filters SGstPer = 9, and with IGst 18 it filters IGstPer = 18, ignoring SGst.
                if (nIGstPer > 0)
                {
                    sWhere = " Where isnull(IGstPer,0) = " + nIGstPer.ToString();
                }
                string sSql = "Select isnull(GstId,0) GstId from " + GlobalVars.gCurDatabase + ".dbo.GstMst" + sWhere;
                BaseClass.FillTable(dt, sSql);
                if (dt.Rows.Count > 0)
                {
                    Id = dt.Rows[0]["GstId"].ToInt32();
                }
            }
            return Id;
        }
    }
}
