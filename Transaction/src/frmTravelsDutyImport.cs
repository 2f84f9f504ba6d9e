/*
 * Imports approved travel duties from a web MySQL database into the local accounting tables as
 * sale invoices, sale challans, purchase invoices and purchase challans, one document per web
 * enquiry. frmTravelsDutyImport_Load must run first, because it builds the connection string that
 * FillTablePHPSwift uses. btnSave_Click then runs each ticked import in a fixed order. Each import
 * reads enquiry rows joined to their grid lines and groups them by enquiry id. It skips enquiries
 * already present locally, finds or creates accounts and masters, works out quantities and GST per
 * line, and saves the document through its service; only the invoice imports then post journal and
 * adjustment-bill entries.
 */
using System;
using Liabrary ;
using BaseClass = Liabrary.BaseClass;

using MySql.Data.MySqlClient;
using System.Data;
using System.IO;
using System.Linq;
using System.Data.SqlClient;
using Transaction.Models.Services;
using Transaction.Models.SaleMst;
using Transaction.Models.SaleChlnMst;
using Transaction.Models.PurcMst;
using Transaction.Models.PurcChlnMst;

namespace Transaction
{

    /// <summary>
    /// The form keeps one service, one header model and one detail model for each of the four
    /// document kinds. The import methods build into these fields and then hand the header to the
    /// matching service's Create. Each field holds only the last document or line built, because
    /// the imports replace the models for every enquiry and every grid row.
    /// </summary>
    public class frmTravelsDutyImport : BaseForm
    {
        /// <summary>
        /// Service for the sale invoice import. Create receives the fully built Salemst with its
        /// SaleDet lines. Right after that call, the import reads Salemst.SaleId and uses it as the
        /// document id for the journal postings and the adjustment bill.
        /// </summary>
        protected SaleMstService SalemstService = new SaleMstService();
        /// <summary>
        /// Working header for the sale invoice import. It is replaced by a new SaleMst for each
        /// enquiry being imported, so between imports it holds the last invoice built.
        /// </summary>
        protected SaleMst Salemst = new SaleMst();
        /// <summary>
        /// Working sale detail line. A new SaleDet is assigned for every grid row and appended to
        /// Salemst.SaleDet, so this field ends up pointing at the last line added.
        /// </summary>
        protected SaleDet Saledet = new SaleDet();
 
        /// <summary>
        /// Service for the sale challan import. After Create the import reads
        /// SaleChlnmst.SaleChlnId, but the challan path posts no journal or adjustment entry with
        /// it.
        /// </summary>
        protected SaleChlnMstService SaleChlnmstService = new SaleChlnMstService();
        /// <summary>
        /// Working challan header. It is replaced for each enquiry imported as a sale challan, and
        /// its SaleChlnDet list is filled one line per grid row.
        /// </summary>
        protected SaleChlnMst SaleChlnmst = new SaleChlnMst();
        protected SaleChlnDet SaleChlndet = new SaleChlnDet();

        /// <summary>
        /// Service for the purchase invoice import. The PurcId read after Create becomes the
        /// document id for the purchase journal entries and for the adjustment bill of type PMNT.
        /// </summary>
        protected PurcMstService PurcmstService = new PurcMstService();
        /// <summary>
        /// Working purchase header. It is replaced per imported enquiry, and Purcdet below is
        /// replaced per grid row and appended to its PurcDet list.
        /// </summary>
        protected PurcMst Purcmst = new PurcMst();
        protected PurcDet Purcdet = new PurcDet();
 
        /// <summary>
        /// Service for the purchase challan import. That import saves the challan through Create
        /// and posts nothing further.
        /// </summary>
        protected PurcChlnMstService PurcChlnmstService = new PurcChlnMstService();
        /// <summary>
        /// Working purchase challan header and line. They are rebuilt per enquiry and per grid row,
        /// the same way as the other three pairs.
        /// </summary>
        protected PurcChlnMst PurcChlnmst = new PurcChlnMst();
        protected PurcChlnDet PurcChlndet = new PurcChlnDet();

        /// <summary>
        /// Set once on Load to the trimmed, upper-cased application product name.
        /// </summary>
        private string Product_Name = "";
        /// <summary>
        /// MySQL connection string for the web database. It stays empty until
        /// frmTravelsDutyImport_Load fills it. FillTablePHPSwift and ExecutePHPSwift both open
        /// their connections from it, so neither can reach the server before Load has run.
        /// </summary>
        private string connString = "";

        public frmTravelsDutyImport()
        {
            // Creates the controls and wires the Proceed and Close buttons and the Load handler.
            // Everything the import methods touch (the checkboxes and the status text box) exists
            // only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads, before the user can press Proceed, and prepares the
        /// connection string for the web MySQL database. Nothing is connected here; the connection
        /// string is only assembled.
        /// </summary>
        private void frmTravelsDutyImport_Load(object sender, EventArgs e)
        {
            Product_Name = System.Windows.Forms.Application.ProductName.Trim().ToUpper();
            // The server name comes from GlobalVars.gWebServer and the port is fixed at 3306.
            var builder = new MySqlConnectionStringBuilder();
            builder.Server = GlobalVars.gWebServer;
            builder.Port = 3306;
            builder.UserID = "<DB_USER>";
            builder.Password = "<DB_PASSWORD>";
            // The import queries use bare table names (enquiry, package_grid, purchase_enquiry,
            // purchase_package_grid), so they resolve inside this database. The rows for the
            // current company are picked by the db_name filter, not by this setting.
            builder.Database = "travels_portal";
            // With pooling off, each FillTablePHPSwift or ExecutePHPSwift call opens its own
            // physical connection, and disposing it really disconnects. Each import issues a
            // single MySQL query, so a full run opens at most four connections.
            builder.Pooling = false;
            // ConvertZeroDateTime makes the connector return DateTime.MinValue for MySQL zero
            // dates instead of throwing while the adapter fills the table. Without it, a single
            // zero journey or approval date could make the whole fill fail.
            builder.ConvertZeroDateTime = true;

            // Only the finished string is kept; the builder is not used again.
            connString = builder.ToString();
            builder = null ;

        }

        /// <summary>
        /// Runs up to four imports in a fixed order: sale invoices, sale challans, purchase
        /// invoices, purchase challans. Each runs only when its checkbox is ticked, and each shows
        /// its own result message. An import that fails shows the error and rethrows it, so the
        /// imports after it in this sequence don't run for that click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        { 
            // chkImortData gates the sale invoice import. The called method checks the same box
            // again before doing anything.
            if (chkImortData.Checked)
            {
                TravelsDutyImport_SaleMst();
            }

            // chkSaleChlnImortData gates the sale challan import, which runs after the sale
            // invoices.
            if (chkSaleChlnImortData.Checked)
            {
                TravelsDutyImport_SaleChlnMst();
            }

            // chkPurcImortData gates the purchase invoice import. It reads purchase_enquiry rather
            // than enquiry.
            if (chkPurcImortData.Checked)
            {
                TravelsDutyImport_PurcMst();
            }

            // chkPurcChlnImortData gates the purchase challan import, the last in the sequence.
            if (chkPurcChlnImortData.Checked)
            {
                TravelsDutyImport_PurcChlnMst();
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form; no import state needs saving, since every import writes its records
            // as it goes.
            Close();
        }

        /// <summary>
        /// Creates one sale invoice for each approved web enquiry that has no SaleMst row with the
        /// same WebUniqId yet. It reads the enquiry rows joined to their grid lines in one query,
        /// ordered by enquiry id and then grid id. The outer loop takes the first row of each
        /// enquiry as the header; the inner loop turns it and every following row with the same id
        /// into detail lines. After Create it posts the total, the GST amounts and a receipt
        /// adjustment bill against the new SaleId.
        /// </summary>
        private void TravelsDutyImport_SaleMst()
        {
            // The status text is repainted at once because the whole import runs on the UI thread.
            // Without Refresh the new text would not appear until the method returns.
            txtProgBar.Text = "...Import Data...Please Wait...";
            txtProgBar.Refresh();

            // Rechecked even though btnSave_Click already tested the box. When the box is
            // unchecked, the method only rewrites the status text.
            if (chkImortData.Checked)
            {
                try
                {
                    // Declared once per run but recomputed for each new enquiry from the highest
                    // stored SALE number. Numbers are therefore consecutive within a run as long
                    // as each created invoice is stored with its number.
                    int InvNo = 0;

                    // Both values are SALE. They tag the header, narrow the duplicate check, and
                    // go to the journal and the adjustment bill, so changing them would stop
                    // already-imported invoices from being recognised by that check.
                    string Entry = "SALE";
                    string Code = "SALE";

                    // Without an internet connection the whole import is skipped with a message;
                    // nothing is read or written.
                    if (Liabrary.OnlineFunc.CheckForInternetConnection() == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Check your Internet Connection.", "Alert Message!");
                    }
                    else
                    using (DataTable Tbl = new DataTable())
                    {
                        // Returns one row per package_grid line, with the enquiry columns repeated
                        // on each row; the left join keeps an enquiry that has no grid lines as
                        // one row with empty grid columns. The filters are: duty_approved 1,
                        // status 3, db_name equal to the current company database, an approval
                        // date inside the fiscal year range, and web_code SALE. Ordering by
                        // enquiry.id first is what lets the loops below treat consecutive rows
                        // with the same id as one invoice.
                        string cSQL = " Select  enquiry.id WebUniqId, enquiry.user_type UserType, enquiry.company_name CompanyName, " +
                                      " enquiry.name Name, enquiry.journey_date JourneyDate,enquiry.end_journey_date EndJourneyDate , " +
                                      " enquiry.total_days TotalDays,enquiry.mobile_number MobileNumber, enquiry.email Email, " +
                                      " enquiry.pickup_from PickupFrom,enquiry.drop_to DropTo, enquiry.vehicle_name VehicleName, " +
                                      " enquiry.vehicle Vehicle, enquiry.journey_type JourneyType, enquiry.booker_name BookerName, " +
                                      " enquiry.booker_mobile BookerMobile, enquiry.status Status, " +
                                      " enquiry.booking_id BookingId, enquiry.driver_id DriverId, enquiry.driver_name DriverName, " + 
                                      " enquiry.vendor_id VendorId,enquiry.vendor_name VendorName,enquiry.vehicle_number_id VehicleNumberID, enquiry.vehicle_number VehicleNumber, " +
                                      " enquiry.pickup_location PickupLocation,enquiry.pickup_time PickupTime, " +
                                      " enquiry.start_point_kilometer StartPointKilometer, enquiry.duty_on_kilometer DutyonKilometer, " +
                                      " enquiry.duty_start_time DutyStartTime,enquiry.end_point_kilometer EndPointKilometer, " +
                                      " enquiry.duty_closed_kilometer DutyClosedKilometer,enquiry.duty_end_time DutyEndTime, enquiry.end_duty_date EndDutyDate," +
                                      " enquiry.remarks Remarks, " +
                                      " enquiry.common_remarks CommonRemarks, " +
                                      " enquiry.total_out_station_days TotalOutStationDays," +
                                      " enquiry.fastag_amount FastagAmount, " +
                                      " enquiry.guest_name GuestName, enquiry.guest_number GuestNumber," +
                                      " enquiry.company_id CompanyId, " +
                                      " enquiry.db_name DBName," +
                                      " enquiry.duty_closed DutyClosed," +
                                      " enquiry.duty_approved DutyApproved, " +
                                      " enquiry.duty_approved_date DutyApprovedDate," +
                                      " enquiry.total_kilometer TotalKilometer," +
                                      " enquiry.extra_kilometer ExtraKilometer," +
                                      " enquiry.extra_time ExtraTime, enquiry.total_amount TotalAmount," +
                                      " enquiry.package_company_id PackageCompanyId, " +
                                      " enquiry.package_company_name PackageCompanyName, " +
                                      " enquiry.package_category_id PackageCategoryId," +
                                      " enquiry.package_category_name PackageCategoryName, " +
                                      " package_grid.package_name PackageName," +
                                      " package_grid.charge_name ChargeName, " +
                                      " package_grid.flag flag," +
                                      " package_grid.date Tourdate," +
                                      " enquiry.package_km PackageKm, " +
                                      " enquiry.package_hr PackageHr,enquiry.final_remarks FinalRemarks,enquiry.is_rcm IsRcm, " +
                                      " package_grid.id WebUniqDetNumber, package_grid.enquiry_id EnquiryId, " +
                                      " package_grid.package_id PackageId, package_grid.charge_id ChargeId, " +
                                      " package_grid.rate Rate, package_grid.ex_km ExKm, package_grid.ex_hr ExHr, package_grid.amount Amount, " +
                                      " package_grid.remarks GridRemarks from enquiry " +
                                      " left join package_grid on package_grid.enquiry_id = enquiry.id " +
                                      " Where enquiry.duty_approved = 1 " +
                                      " And enquiry.db_name = " + BaseClass.v2c(GlobalVars.gCurDatabase, "C") +
                                      " And enquiry.status = 3 " +
                                      " And enquiry.duty_approved_date BETWEEN " + BaseClass.v2c(GlobalVars.FyStartDate.ToShortDateString(), "D") +
                                      " AND " + BaseClass.v2c(GlobalVars.FyEndDate.ToShortDateString(), "D") +
                                      " AND web_code = 'SALE' " +
                                      " Order By enquiry.id, package_grid.id ";

                        // A MySqlException is swallowed inside FillTablePHPSwift. For a connection
                        // failure this leaves Tbl empty, and the run then ends with the No Record
                        // Found message instead of an error.
                        FillTablePHPSwift(Tbl, cSQL);

                        // n is the one cursor over Tbl, and the outer loop never moves it by
                        // itself. It advances either by one in the already-imported branch, or
                        // through the inner detail loop, which leaves it on the first row of the
                        // next enquiry.
                        int n = 0;
                        int nCount = Tbl.Rows.Count;
                        // Becomes true once any invoice is created, and chooses between the
                        // success and No Record Found messages. A run in which every enquiry was
                        // already imported also reports No Record Found.
                        bool MessageRecord = false;
                        while (n < nCount)
                        {

                            // Header values are taken from row n. The enquiry columns repeat on
                            // every joined row, so every row of the group carries the same header
                            // data.
                            int WebUniqId = Liabrary.Extension.ToInt32(Tbl.Rows[n]["WebUniqId"]);
                            // These are fixed for every imported invoice. Status P is also one of
                            // the two conditions for posting the adjustment bill after Create.
                            string TaxType = "TAX INVOICE";
                            string Mode = "Credit";
                            string Status = "P";
                            string FromOrdChl = "Direct";

                            // The invoice date is the duty approval date, which the query has
                            // already limited to the fiscal year range. It becomes InvDt and the
                            // date of every journal and adjustment posting.
                            DateTime BillingDate = Extension.ToDateTime(Tbl.Rows[n]["DutyApprovedDate"]);
                            // BookingId is read as a double and later stored as text in OrdNo.
                            double BookingId = Extension.ToDouble(Tbl.Rows[n]["BookingId"]);
                             
                            // Every sale invoice uses the one book account named SALES INVOICE,
                            // found or created by AddNewAccount. This and all the account work
                            // below run before the already-imported check. They are therefore
                            // repeated for every row visited by the outer loop, including each row
                            // of a skipped enquiry.
                            var BookName = Extension.Tostring("SALES INVOICE").Trim().ToUpper();
                            int BookId = Liabrary.BaseClass.AddNewAccount(BookName, "SALES BOOK", "TRADING INCOME", "");
                           
                            string InvChr = "";
                            using (DataTable BookTbl = new DataTable())
                            {
                                // BookChr of the book account becomes the invoice prefix InvChr.
                                // It is read from the current-year AccMst and stays empty when no
                                // row matches BookId.
                                string sSQL = " Select BookChr From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + BookId.ToString();

                                Liabrary.BaseClass.FillTable(BookTbl, sSQL);

                                if (BookTbl.Rows.Count > 0)
                                {
                                    InvChr = Liabrary.Extension.Tostring(BookTbl.Rows[0]["BookChr"]).Trim();
                                }
                            }

                            string InvoiceNumberChar = InvChr;
                            // The enquiry's Name and MobileNumber are stored on the header as
                            // ContainerNo and ContainerSealNo. They are also joined into the
                            // customer name used for SELF bookings.
                            string containerno = Extension.Tostring(Tbl.DefaultView[n]["Name"]).Trim().ToUpper();
                            string containersealno = Extension.Tostring(Tbl.DefaultView[n]["MobileNumber"]).Trim().ToUpper();


                            string customer = "";
                            // For example, a name ABC and mobile 12345 give the account name "ABC
                            // - 12345".
                            string Name = containerno + " - " + containersealno;
                            string UserType = Extension.Tostring(Tbl.DefaultView[n]["UserType"]).Trim().ToUpper();

                            string CompanyName = "";
                            CompanyName = Extension.Tostring(Tbl.DefaultView[n]["PackageCompanyName"]).Trim().ToUpper();
                            // SELF bookings use that combined name, and COMPANY bookings use the
                            // package company name when it is present. Any other user type, or a
                            // COMPANY row with an empty package company name, leaves customer as
                            // an empty string, which is what AddNewAccount then receives.
                            if (UserType == "SELF")
                            {
                                customer = Name;
                            }
                            else if (CompanyName != "" && UserType == "COMPANY")
                            {
                                customer = CompanyName;
                            }
                            // The customer account is grouped under SUNDRY DEBTORS. Its AccId
                            // becomes the invoice party, the account whose state decides the GST
                            // split, and the account posted in the main journal entry and the
                            // adjustment bill.
                            int AccId = Liabrary.BaseClass.AddNewAccount(customer, "SALES", "SUNDRY DEBTORS", "");

                            string BookerName = Extension.Tostring(Tbl.DefaultView[n]["BookerName"]).Trim().ToUpper();
                            // The booker gets a separate account, stored as DAccId on the header.
                            // The next block may also fill in its mobile number.
                            int DAccId = Liabrary.BaseClass.AddNewAccount(BookerName, "SALES", "SUNDRY DEBTORS", "");

                            string BookerMobile = Extension.Tostring(Tbl.Rows[n]["BookerMobile"]).Trim().ToUpper();
                            // CommonRemarks of the enquiry becomes the header Remarks.
                            string Narration = Extension.Tostring(Tbl.Rows[n]["CommonRemarks"]).Trim();

                            // If the booker account in the current-year AccMst has no mobile
                            // number, the booker mobile from the enquiry is written to AccMst in
                            // both the common and the current-year database, so the two copies
                            // match. A number that is already stored is left as it is.
                            using (DataTable dDataTab3 = new DataTable())
                            {

                                string cSQL3 = "Select top 1 isnull(AccMst.AccName,'') AccName,isnull(AccMst.MobNo,'') MobNo From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + DAccId.ToString();

                                Liabrary.BaseClass.FillTable(dDataTab3, cSQL3);

                                if (dDataTab3.Rows.Count > 0)
                                {
                                    string sMobNo = Extension.Tostring(dDataTab3.Rows[0]["MobNo"]).Trim();
                                    if (sMobNo == "")
                                    {
                                        string sSQL1 = " Update " + GlobalVars.gComDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                             " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL1);
                                        string sSQL2 = " Update " + GlobalVars.gCurDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                                " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL2);

                                    }
                                }
                            }

                            string VendorName = Extension.Tostring(Tbl.DefaultView[n]["VendorName"]).Trim().ToUpper();
                            // The vendor of the duty becomes the agent account under SUNDRY
                            // DEBTORS FOR OTHERS, stored as AgentId on the header.
                            int AgentId = Liabrary.BaseClass.AddNewAccount(VendorName , "AGENT", "SUNDRY DEBTORS FOR OTHERS", "");

                            // The journey start and end dates go to SDate and EDate on the header.
                            var SDate = Extension.ToDateTime(Tbl.Rows[n]["JourneyDate"]);
                            var EDate = Extension.ToDateTime(Tbl.Rows[n]["EndJourneyDate"]);

                            string VehicleNumber = Extension.Tostring(Tbl.DefaultView[n]["VehicleNumber"]).Trim().ToUpper();
                            // The vehicle is looked up by number in the common VehicleMst and
                            // inserted when missing. An empty vehicle number gives 0 without any
                            // query.
                            int VehicleId = GetAccId(VehicleNumber, "VehicleNumber", "VehicleMst", "VehicleId");
                            string DriverName = Extension.Tostring(Tbl.DefaultView[n]["DriverName"]).Trim().ToUpper();
                            // The driver is found or created by name in DriverMst the same way; an
                            // empty name gives 0.
                            int DriverId = GetAccId(DriverName, "DriverName", "DriverMst", "DriverId");

                            double ExtraTime = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                            double ExtraKilometer = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);

                            // The enquiry's day count drives several quantity rules below.
                            // Category 1 checks whether it is above 1, and category 2 multiplies
                            // by it.
                            int TotalDays = Extension.ToInt32(Tbl.DefaultView[n]["TotalDays"]);

                            // The package category chooses the quantity rules for every line of
                            // the enquiry. Values other than 1, 2 and 3 leave each line's qty at 0
                            // and nPcs at 1.
                            int CategoryId = Extension.ToInt32(Tbl.DefaultView[n]["PackageCategoryId"]);
                            // Only the exact value N adds GST into the line totals and triggers
                            // the GST journal postings. Every other value, including an empty one,
                            // keeps taxes out of the line totals.
                            string IsRcm = Extension.Tostring(Tbl.DefaultView[n]["IsRcm"]).Trim().ToUpper();


                            // Starts at 0 and nothing changes it before the check after the loop,
                            // so that check always fills it from NetAmt.
                            double TotalAmount = 0;


                            using (DataTable dt = new DataTable())
                            {
                                // Any SaleMst row with this WebUniqId, whatever its Entry or book,
                                // marks the enquiry as already imported. Only the cursor moves by
                                // one, so an enquiry with three grid rows is checked three times
                                // before the loop gets past it.
                                string sSQL = " Select WebUniqId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst  Where WebUniqId = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N");
                                Liabrary.BaseClass.FillTable(dt, sSQL);
                                if (dt.Rows.Count > 0)
                                {
                                    n += 1;
                                }
                                else
                                {

                                    using (DataTable dtstock = new DataTable())
                                    {
                                        // The next invoice number is one more than the highest
                                        // InvNo among SALE rows in the current-year SaleMst. No
                                        // rows, or a highest value of 0 or less, gives 1. Example:
                                        // a highest stored number of 41 gives 42.
                                        cSQL = " Select top 1 isnull(InvNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where Code = 'SALE'  order by isnull(InvNo,0) Desc";

                                        Liabrary.BaseClass.FillTable(dtstock, cSQL);

                                        if (dtstock.Rows.Count > 0)
                                        {
                                            if (Liabrary.Extension.ToInt32(dtstock.Rows[0]["InvNo"]) > 0)
                                            {
                                                InvNo = Liabrary.Extension.ToInt32(dtstock.Rows[0]["InvNo"]) + 1;
                                            }
                                            else
                                            {
                                                InvNo = 1;
                                            }
                                        }
                                        else
                                        {
                                            InvNo = 1;
                                        }
                                    }

                                    // Kept as an int copy of the number; after Create it becomes
                                    // the bill text in Aremarks and NewBillChr.
                                    int inv = Extension.ToInt32(InvNo);
                                    string ConFyYear = "";
                                    // ConFyYear joins the last two characters of sYear with the
                                    // last two of eYear. For example, years ending in 15 and 16
                                    // give 1516, so invoice 42 gets GrSrNo GST/42/1516.
                                    ConFyYear = Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.sYear), 2) + Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.eYear), 2);

                                    string GRSRNO = "GST/" + InvNo + "/" + ConFyYear;

                                    using (DataTable dtBill = new DataTable())
                                    {
                                        // This check adds Entry, Code, BookId and a positive InvNo
                                        // to the WebUniqId match. The broader check above just
                                        // found no SaleMst row with this WebUniqId, so this one
                                        // finds none either. The creating branch therefore runs,
                                        // and its inner loop is what moves n past the enquiry.
                                        sSQL = "Select isnull(SaleId,0) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleMst " +
                                                       "Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                                                       " And isnull(WebUniqId,'') = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N") +
                                                      " And isnull(BookId,0) = " + BookId.ToString() + " And isnull(InvNo,0) > 0";

                                        Liabrary.BaseClass.FillTable(dtBill, sSQL);

                                        if (dtBill.Rows.Count == 0)
                                        {
                                            //***SaleMst
                                            Salemst = new SaleMst();

                                            Salemst.WebUniqId = WebUniqId;
                                            Salemst.Entry = Entry;
                                            Salemst.Code = Code;
                                            Salemst.TaxType = TaxType;
                                            Salemst.FromOrdChl = FromOrdChl;
                                            Salemst.Mode = Mode;
                                            Salemst.Status = Status;
                                            // The numbering fields come from the values worked out
                                            // above: InvNo, GrSrNo from the fiscal year suffix,
                                            // and InvChr from the book's BookChr.
                                            Salemst.InvNo = Liabrary.Extension.ToInt32(InvNo);
                                            Salemst.GrSrNo = GRSRNO;
                                            Salemst.InvDt = BillingDate;
                                            Salemst.InvChr = InvoiceNumberChar;
                                            // The web booking id is kept as text in OrdNo so the
                                            // invoice can be traced back to its booking.
                                            Salemst.OrdNo = Extension.Tostring(BookingId).Trim();
                                            Salemst.BookId = BookId;
                                            Salemst.AccId = AccId;
                                            Salemst.DAccId = DAccId;
                                            Salemst.AgentId = AgentId;
                                            Salemst.SDate = SDate;
                                            Salemst.EDate = EDate;
                                            Salemst.VehicleId = VehicleId;
                                            Salemst.DriverId = DriverId;
                                            Salemst.ContainerNo = containerno;
                                            Salemst.ContainerSealNo = containersealno;
                                            // IsRcm is stored as read, already upper-cased, and
                                            // the same value later decides whether GST is posted.
                                            Salemst.IsRcm = Extension.Tostring(IsRcm).Trim();
                                            Salemst.Remarks = Extension.Tostring(Narration).Trim();


                                            //***SaleDet
                                            int SrNo = 1;
                                            // Running totals over the enquiry's lines. The tax
                                            // totals feed the header and the GST journal entries,
                                            // TotalKm and TotalHrs feed the adjustment bill, and
                                            // NetAmt becomes the net and, once rounded, the final
                                            // amount.
                                            double TSGstAmt = 0;
                                            double TIGstAmt = 0;
                                            double TCGstAmt = 0;

                                            double TotalKm = 0;
                                            double TotalHrs = 0;
                                            double TotalRate = 0;
                                            double TAmt = 0;
                                            double TGAmt = 0;
                                            double NetAmt = 0;
                                            

                                            // Per-line working values. They are declared outside
                                            // the loop and cleared at the end of each pass, except
                                            // TempItemId, which keeps the last line's item after
                                            // the loop ends.
                                            int TempItemId = 0;
                                            double TempSGstAmt = 0;
                                            double TempCGstAmt = 0;
                                            double TempIGstAmt = 0;

                                            double SGstPer = 0;
                                            double CGstPer = 0;
                                            double IGstPer = 0;

                                            double GstGAmt = 0;
                                            double GAmt = 0;

                                            // Consumes consecutive rows with this enquiry's id. It
                                            // stops at the end of the table or at the first row of
                                            // the next enquiry, which then becomes the outer
                                            // loop's header row. The current row always matches on
                                            // entry, so every invoice created gets at least one
                                            // line.
                                            while (n < nCount && WebUniqId == Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["WebUniqId"]))
                                            {

                                                // flag 0 names the line after ChargeName, and any
                                                // other value after PackageName. flag also selects
                                                // which quantity rule applies below.
                                                int flag = Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["flag"]);
                                                string sitemname = "";
                                                if (flag == 0)
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["ChargeName"]).Trim().ToUpper();
                                                }
                                                else
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["PackageName"]).Trim().ToUpper();
                                                }

                                                // The line item is found or created by name in the
                                                // common ItemMst. An empty name gives 0, and the
                                                // detail line is then saved without an ItemId.
                                                TempItemId = GetAccId(sitemname, "ItemName", "ItemMst", "ItemId");

                                                // The grid's ChargeId is compared with 4 and 5 for
                                                // flag 0 lines in categories 2 and 3.
                                                int TotalKmHr = Extension.ToInt32(Tbl.DefaultView[n]["ChargeId"]);

                                                // qty holds the kilometre-type quantity and stays 0
                                                // unless a km rule applies. nPcs starts at 1 and is
                                                // replaced only by the rules below.
                                                double qty = 0;
                                                double nPcs = 1;
                                                // Category 1 with more than one day takes flag 2 and
                                                // flag 3 quantities from the grid line's own ExKm
                                                // and ExHr. With one day or less it takes the
                                                // enquiry-level ExtraKilometer and ExtraTime. Each
                                                // value is also added to TotalKm or TotalHrs.
                                                if (CategoryId == 1)
                                                {
                                                    if (TotalDays > 1)
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExKm"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExHr"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                }

                                                // Category 2 flag 1 lines get PackageKm times
                                                // TotalDays, rounded half away from zero: 250 km
                                                // over 3 days gives 750. Flag 0 lines with ChargeId
                                                // 4 get nPcs = TotalDays (3), and with ChargeId 5
                                                // get TotalDays - 1 (2). A one-day booking therefore
                                                // gives ChargeId 5 an nPcs of 0.
                                                if (CategoryId == 2)
                                                {

                                                    if (flag == 1)
                                                    {
                                                        // TotalDays is an int, so the product is rounded to
                                                        // a whole number. A PackageKm of 80.5 over 3 days
                                                        // gives 241.5, which rounds to 242.
                                                        qty = Math.Round(Extension.ToDouble(Tbl.DefaultView[n]["PackageKm"]) * TotalDays, 0, MidpointRounding.AwayFromZero);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                    if (flag == 0 && TotalKmHr == 5)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays - 1), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // Category 3 uses the enquiry-level ExtraKilometer
                                                // and ExtraTime for flag 2 and flag 3 lines. For
                                                // flag 0 lines with ChargeId 4 it uses
                                                // TotalOutStationDays rounded half away from zero,
                                                // so 2.5 becomes 3.
                                                if (CategoryId == 3)
                                                {

                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 3)
                                                    {
                                                        nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                        TotalHrs = TotalHrs + nPcs;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (Extension.ToDouble(Tbl.DefaultView[n]["TotalOutStationDays"])), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // The grid rate is kept only while nPcs is positive.
                                                // A zero count, such as ChargeId 5 on a one-day
                                                // category 2 booking or a zero ExtraTime, leaves the
                                                // line's Rate at 0.
                                                double nRate = 0;
                                                if (nPcs > 0)
                                                {
                                                    nRate = Extension.ToDouble(Tbl.DefaultView[n]["Rate"]);
                                                    TotalRate = TotalRate + nRate;
                                                }
                                                // The line amount is the grid's Amount as stored. It
                                                // is not recalculated from rate, qty or nPcs, so
                                                // those fields on the line are informational.
                                                double nlAmt = Extension.ToDouble(Tbl.DefaultView[n]["Amount"]);
                                                TAmt = TAmt + nlAmt;

                                                string Remarks = Extension.Tostring(Tbl.DefaultView[n]["GridRemarks"]).Trim();
                                                string dt2 = Extension.Tostring(Tbl.DefaultView[n]["Tourdate"]).Trim();

                                                // GST depends on the state of the customer account,
                                                // read from the common database for every line. A
                                                // missing account row or an empty state name skips
                                                // the rate look-up, and the line then carries no
                                                // tax.
                                                string AccState = "";
                                                using (DataTable dtAcc = new DataTable())
                                                {
                                                    sSQL = " Select top 1 isnull(StateMst.StateName,'') StateName " +
                                                                  " From " + GlobalVars.gComDatabase + ".dbo.AccMst left join " + GlobalVars.gComDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                                                                  " where isnull(AccMst.AccId,0) = " + AccId.ToString();

                                                    Liabrary.BaseClass.FillTable(dtAcc, sSQL);

                                                    if (dtAcc.Rows.Count > 0)
                                                    {
                                                        AccState = Extension.Tostring(dtAcc.Rows[0]["StateName"]).Trim();
                                                        if (AccState != "")
                                                        {
                                                            using (DataTable dtItem = new DataTable())
                                                            {
                                                                // Rates come from the item's GstMst row in the
                                                                // current-year database. An item without a GstMst
                                                                // match yields 0 for all three rates, because of the
                                                                // isnull wrappers.
                                                                cSQL = " Select isnull(GstMst.SGSTPer,0) SGSTPer, " +
                                                                              " isnull(GstMst.CGSTPer,0) CGSTPer, " +
                                                                              " isnull(GstMst.IGSTPer,0) IGSTPer " +
                                                                              " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId" +
                                                                              " Where isnull(ItemMst.ItemId,0) = " + TempItemId.ToString();

                                                                Liabrary.BaseClass.FillTable(dtItem, cSQL);

                                                                if (dtItem.Rows.Count > 0)
                                                                {
                                                                    SGstPer = Extension.ToDouble(dtItem.Rows[0]["SGSTPer"]);
                                                                    CGstPer = Extension.ToDouble(dtItem.Rows[0]["CGSTPer"]);


                                                                    // When the party's state equals
                                                                    // GlobalVars.gcCompState and both rates are
                                                                    // positive, SGST and CGST are each computed on the
                                                                    // line amount and rounded to 2 places half away from
                                                                    // zero. Example: 1000 at 2.5% and 2.5% gives 25.00
                                                                    // each.
                                                                    if (AccState == Extension.Tostring(GlobalVars.gcCompState) && SGstPer > 0 && CGstPer > 0)
                                                                    {
                                                                        TempSGstAmt = Math.Round(Extension.ToDouble(nlAmt) * SGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TSGstAmt = TSGstAmt + TempSGstAmt;
                                                                        TempCGstAmt = Math.Round(Extension.ToDouble(nlAmt) * CGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TCGstAmt = TCGstAmt + TempCGstAmt;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Otherwise the IGST rate is read. A different state
                                                                        // with a positive IGST rate taxes the whole line at
                                                                        // that rate (1000 at 5% gives 50.00) and zeroes the
                                                                        // SGST and CGST rates, so the line records IGST
                                                                        // only.
                                                                        IGstPer = Extension.ToDouble(dtItem.Rows[0]["IGSTPer"]);
                                                                        if (AccState != Extension.Tostring(GlobalVars.gcCompState))
                                                                        {
                                                                            if (IGstPer > 0)
                                                                            {
                                                                                TempIGstAmt = Math.Round(Extension.ToDouble(nlAmt) * IGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                                TIGstAmt = TIGstAmt + TempIGstAmt;
                                                                                SGstPer = 0;
                                                                                CGstPer = 0;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                    }
                                                }

                                                // GstGAmt is the untaxed line amount, and TGAmt sums
                                                // those amounts across the lines.
                                                GstGAmt = Extension.ToDouble(nlAmt);
                                                TGAmt = TGAmt + GstGAmt;

                                                GAmt = 0;
                                                // With IsRcm N the gross line amount includes the
                                                // taxes: 1000 + 25.00 + 25.00 = 1050.00. For any
                                                // other value the gross is just the amount, 1000.00,
                                                // even though the tax amounts are still stored on
                                                // the line.
                                                if (Extension.Tostring(IsRcm).Trim() == "N")
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt) + TempSGstAmt + TempCGstAmt + TempIGstAmt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt), 2, MidpointRounding.AwayFromZero);
                                                }
                                                NetAmt = NetAmt + GAmt;

                                                // A new detail object per grid row; reusing the
                                                // previous one would add the same instance to the
                                                // list twice.
                                                Saledet = new SaleDet();
                                                if (TempItemId > 0)
                                                {
                                                    Saledet.ItemId = TempItemId;
                                                }
                                                Saledet.SrNo = SrNo;
                                                // PCase receives the count nPcs, and Pcs receives
                                                // the kilometre quantity qty.
                                                Saledet.PCase = nPcs;
                                                Saledet.Pcs = qty;
                                                Saledet.Rate = nRate;
                                                Saledet.Amt = nlAmt;
                                                // The rate basis is KMS whenever a kilometre
                                                // quantity was set for the line, and Trip otherwise,
                                                // including lines whose only count is nPcs.
                                                if (qty > 0)
                                                {
                                                    Saledet.RateApp = "KMS";
                                                }
                                                else
                                                {
                                                    Saledet.RateApp = "Trip";
                                                }
                                                
                                                Saledet.SGstPer = SGstPer;
                                                Saledet.SGstAmt = TempSGstAmt;
                                                Saledet.CGstPer = CGstPer;
                                                Saledet.CGstAmt = TempCGstAmt;
                                                Saledet.IGstPer = IGstPer;
                                                Saledet.IGstAmt = TempIGstAmt;
                                                Saledet.GAmt = GAmt;
                                                Saledet.GstGAmt = Extension.ToDouble(nlAmt);
                                                Saledet.Remarks = Remarks;
                                                Saledet.Amt = Extension.ToDouble(nlAmt);
                                                // Lines are added in grid id order, with SrNo
                                                // running 1, 2, 3 within the invoice.
                                                Salemst.SaleDet.Add(Saledet);

                                                // Clears the per-line taxes and rates so that a
                                                // following line that finds no rates, or takes the
                                                // other tax branch, does not inherit them. The
                                                // running totals are left untouched. TempItemId is
                                                // not cleared, so after the loop it holds the last
                                                // line's item, which is what AddToAdjBillMst
                                                // receives.
                                                TempIGstAmt = 0; TempCGstAmt = 0; TempSGstAmt = 0; SGstPer = 0; CGstPer = 0; IGstPer = 0;
                                                n += 1;
                                                SrNo += 1;
                                            }

                                            // Header tax totals are set only when positive;
                                            // otherwise the model keeps its own default.
                                            if (TSGstAmt > 0)
                                            {
                                                Salemst.TSGstAmt = TSGstAmt;
                                            }
                                            if (TCGstAmt > 0)
                                            {
                                                Salemst.TCGstAmt = TCGstAmt;
                                            }
                                            if (TIGstAmt > 0)
                                            {
                                                Salemst.TIGstAmt = TIGstAmt;
                                            }

                                            // TAmt is the sum of the untaxed line amounts.
                                            Salemst.TAmt = TAmt;
                                            if (Extension.Tostring(IsRcm).Trim() == "Y")
                                            {
                                                Salemst.TGAmt = TGAmt;
                                            }
                                            else
                                            {
                                                Salemst.TGAmt = NetAmt;
                                            }
                                            Salemst.TGAmt = NetAmt ;
                                            Salemst.NetAmt = NetAmt;
                                            // TotalAmount is still 0 here, so FinalAmt is always
                                            // NetAmt rounded to whole units. That rounding uses
                                            // Math.Round's default to-even rule, so 1050.50
                                            // becomes 1050 and 1051.50 becomes 1052, unlike the
                                            // away-from-zero rounding used for the lines.
                                            if (TotalAmount == 0)
                                            {
                                                TotalAmount = Math.Round(Extension.ToDouble(NetAmt), 0);
                                            }
                                            Salemst.FinalAmt = TotalAmount;
                                          
                                            // Saves the header with all its lines. Salemst.SaleId
                                            // is read immediately after this call.
                                            SalemstService.Create(Salemst);
                                            MessageRecord = true;

                                            // The id of the saved invoice links every posting
                                            // below back to it.
                                            int NewId = Liabrary.Extension.ToInt32(Salemst.SaleId);
                                             

                                            string NewBillChr = "";
                                            // For example, invoice number 42 produces the
                                            // narration "B.No:42", used for the main journal entry
                                            // and the adjustment bill.
                                            NewBillChr = Liabrary.Extension.Tostring(Liabrary.Extension.ToInt32(inv)).Trim();
                                            string Aremarks = "B.No:" + NewBillChr;

                                            // Posts the rounded invoice total, tagged with Entry,
                                            // Code, the invoice number, prefix, date and the
                                            // frmSaleMst form name. Here AccId is passed ahead of
                                            // BookId. The GST postings below pass BookId first and
                                            // the tax account second, and the purchase import
                                            // swaps the order of its main entry.
                                            Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), Liabrary.Extension.Tostring(InvoiceNumberChar).Trim(), Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(AccId), Liabrary.Extension.ToInt32(BookId), Liabrary.Extension.ToDouble(TotalAmount), "", "", "Transaction.frmSaleMst", Aremarks, "",DateTime.MinValue);


                                            // S-GST is posted only for invoices with IsRcm N and a
                                            // positive S-GST total. The tax account is found or
                                            // created by name under P & L EXPENSE, and nothing is
                                            // posted if AddNewAccount returns 0.
                                            if (Liabrary.Extension.ToDouble(TSGstAmt) > 0 && Extension.Tostring(IsRcm).Trim() == "N")
                                            {
                                                int AcId = Liabrary.BaseClass.AddNewAccount("S-GST A/C", "EXPENSE", "P & L EXPENSE", "");

                                                if (AcId > 0)
                                                {
                                                    Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), "", Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(BookId), Liabrary.Extension.ToInt32(AcId), Liabrary.Extension.ToDouble(TSGstAmt), "", "", "Transaction.frmSaleMst");
                                                }
                                            }

                                            // C-GST follows the same rule with its own account. An
                                            // invoice usually posts either this pair or the I-GST
                                            // entry below, since a line takes only one of the two
                                            // tax branches.
                                            if (Liabrary.Extension.ToDouble(TCGstAmt) > 0 && Extension.Tostring(IsRcm).Trim() == "N")
                                            {
                                                int AcId = Liabrary.BaseClass.AddNewAccount("C-GST A/C", "EXPENSE", "P & L EXPENSE", "");

                                                if (AcId > 0)
                                                {
                                                    Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), "", Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(BookId), Liabrary.Extension.ToInt32(AcId), Liabrary.Extension.ToDouble(TCGstAmt), "", "", "Transaction.frmSaleMst");
                                                }
                                            }

                                            // The I-GST total is posted against the I-GST account
                                            // under the same IsRcm N and positive-total
                                            // conditions.
                                            if (Liabrary.Extension.ToDouble(TIGstAmt) > 0 && Extension.Tostring(IsRcm).Trim() == "N")
                                            {
                                                int AcId = Liabrary.BaseClass.AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");

                                                if (AcId > 0)
                                                {
                                                    Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), "", Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(BookId), Liabrary.Extension.ToInt32(AcId), Liabrary.Extension.ToDouble(TIGstAmt), "", "", "Transaction.frmSaleMst");
                                                }
                                            }

                                            // The kilometre and hour totals gathered from the
                                            // lines are handed to the adjustment bill.
                                            double TotalAdjusmentKm = TotalKm;
                                            double TotalAdjusmentHr = TotalHrs;

                                            // Registers the invoice in the adjustment bill table
                                            // with type RCPT. It passes the rounded total, status
                                            // P, the tax type, the bill text, the last line's
                                            // item, and the km and hour totals. A total that
                                            // rounds to 0 gets no adjustment bill.
                                            if (TotalAmount > 0 && Status == "P")
                                            {
                                                Liabrary.BaseClass.AddToAdjBillMst(NewId, Entry.Trim().ToUpper(), Code.Trim().ToUpper(), "RCPT", Extension.ToInt32(InvNo), "", BillingDate, AccId, BookId, Extension.ToDouble(TotalAmount), Aremarks, Status, TaxType, NewBillChr, "Transaction.frmSaleMst", "", TempItemId, TotalAdjusmentKm, TotalAdjusmentHr);
                                            }

                                        }
                                    }
                                }

                            }
                        }
                        // One message per run, shown after all rows have been walked. It does not
                        // report how many invoices were created.
                        if (MessageRecord)
                        {
                            System.Windows.Forms.MessageBox.Show("Import Sale Invoice Successfully.", "Bluepeak Software");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No Record Found!", "Bluepeak Software");
                        }
                    }
                }
                catch (Exception exceprion)
                {
                    System.Windows.Forms.MessageBox.Show(exceprion.Message, "Alert Message!");
                    throw;
                }
            }

            // Reached whenever the method returns normally, including when the import was skipped
            // for lack of a connection or an unticked box.
            txtProgBar.Text = "...Import Data Sucessfully...";
            txtProgBar.Refresh();
        }

        /// <summary>
        /// Creates sale challans the same way the sale invoice import creates invoices, but from
        /// rows with web_code SCHL, numbered by ChlNo and saved as SaleChlnMst. It reuses the SALES
        /// INVOICE book account and its BookChr. It stores the rcm value as WebIsRcm and sets no
        /// Status, SDate or EDate. After Create it posts no journal or adjustment entries.
        /// </summary>
        private void TravelsDutyImport_SaleChlnMst()
        {
            // Repainted at once for the same reason as in the invoice import: the work runs on the
            // UI thread.
            txtProgBar.Text = "...Import Data...Please Wait...";
            txtProgBar.Refresh();

            if (chkSaleChlnImortData.Checked)
            {
                try
                {
                    // Recomputed per enquiry from the highest stored SCHL challan number.
                    int ChlNo = 0;

                    // Both values are SCHL, and they narrow the duplicate check on SaleChlnMst.
                    string Entry = "SCHL";
                    string Code = "SCHL";

                    // With no connection the challan import stops with a message, and
                    // btnSave_Click goes on to the next ticked import.
                    if (Liabrary.OnlineFunc.CheckForInternetConnection() == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Check your Internet Connection.", "Alert Message!");
                    }
                    else
                    using (DataTable Tbl = new DataTable())
                    {
                        // Same columns, join, filters and ordering as the sale invoice query,
                        // except that web_code must be SCHL. An enquiry is thus imported as an
                        // invoice or as a challan according to its web_code.
                        string cSQL = " Select  enquiry.id WebUniqId, enquiry.user_type UserType, enquiry.company_name CompanyName, " +
                                      " enquiry.name Name, enquiry.journey_date JourneyDate,enquiry.end_journey_date EndJourneyDate , " +
                                      " enquiry.total_days TotalDays,enquiry.mobile_number MobileNumber, enquiry.email Email, " +
                                      " enquiry.pickup_from PickupFrom,enquiry.drop_to DropTo, enquiry.vehicle_name VehicleName, " +
                                      " enquiry.vehicle Vehicle, enquiry.journey_type JourneyType, enquiry.booker_name BookerName, " +
                                      " enquiry.booker_mobile BookerMobile, enquiry.status Status, " +
                                      " enquiry.booking_id BookingId, enquiry.driver_id DriverId, enquiry.driver_name DriverName, " + 
                                      " enquiry.vendor_id VendorId,enquiry.vendor_name VendorName,enquiry.vehicle_number_id VehicleNumberID, enquiry.vehicle_number VehicleNumber, " +
                                      " enquiry.pickup_location PickupLocation,enquiry.pickup_time PickupTime, " +
                                      " enquiry.start_point_kilometer StartPointKilometer, enquiry.duty_on_kilometer DutyonKilometer, " +
                                      " enquiry.duty_start_time DutyStartTime,enquiry.end_point_kilometer EndPointKilometer, " +
                                      " enquiry.duty_closed_kilometer DutyClosedKilometer,enquiry.duty_end_time DutyEndTime, enquiry.end_duty_date EndDutyDate," +
                                      " enquiry.remarks Remarks, " +
                                      " enquiry.common_remarks CommonRemarks, " +
                                      " enquiry.total_out_station_days TotalOutStationDays," +
                                      " enquiry.fastag_amount FastagAmount, " +
                                      " enquiry.guest_name GuestName, enquiry.guest_number GuestNumber," +
                                      " enquiry.company_id CompanyId, " +
                                      " enquiry.db_name DBName," +
                                      " enquiry.duty_closed DutyClosed," +
                                      " enquiry.duty_approved DutyApproved, " +
                                      " enquiry.duty_approved_date DutyApprovedDate," +
                                      " enquiry.total_kilometer TotalKilometer," +
                                      " enquiry.extra_kilometer ExtraKilometer," +
                                      " enquiry.extra_time ExtraTime, enquiry.total_amount TotalAmount," +
                                      " enquiry.package_company_id PackageCompanyId, " +
                                      " enquiry.package_company_name PackageCompanyName, " +
                                      " enquiry.package_category_id PackageCategoryId," +
                                      " enquiry.package_category_name PackageCategoryName, " +
                                      " package_grid.package_name PackageName," +
                                      " package_grid.charge_name ChargeName, " +
                                      " package_grid.flag flag," +
                                      " package_grid.date Tourdate," +
                                      " enquiry.package_km PackageKm, " +
                                      " enquiry.package_hr PackageHr,enquiry.final_remarks FinalRemarks,enquiry.is_rcm IsRcm, " +
                                      " package_grid.id WebUniqDetNumber, package_grid.enquiry_id EnquiryId, " +
                                      " package_grid.package_id PackageId, package_grid.charge_id ChargeId, " +
                                      " package_grid.rate Rate, package_grid.ex_km ExKm, package_grid.ex_hr ExHr, package_grid.amount Amount, " +
                                      " package_grid.remarks GridRemarks from enquiry " +
                                      " left join package_grid on package_grid.enquiry_id = enquiry.id " +
                                      " Where enquiry.duty_approved = 1 " +
                                      " And enquiry.db_name = " + BaseClass.v2c(GlobalVars.gCurDatabase, "C") +
                                      " And enquiry.status = 3 " +
                                      " And enquiry.duty_approved_date BETWEEN " + BaseClass.v2c(GlobalVars.FyStartDate.ToShortDateString(), "D") +
                                      " AND " + BaseClass.v2c(GlobalVars.FyEndDate.ToShortDateString(), "D") +
                                      " AND web_code = 'SCHL' " +
                                      " Order By enquiry.id, package_grid.id ";

                        // A swallowed MySqlException leaves Tbl empty here as well, giving the No
                        // Record Found message.
                        FillTablePHPSwift(Tbl, cSQL);

                        // Same cursor rule as the invoice import: n advances either by one for an
                        // already-imported enquiry or through the inner detail loop.
                        int n = 0;
                        int nCount = Tbl.Rows.Count;
                        bool MessageRecord = false;
                        while (n < nCount)
                        {

                            // Header values come from the first row of each enquiry group.
                            int WebUniqId = Liabrary.Extension.ToInt32(Tbl.Rows[n]["WebUniqId"]);
                            string TaxType = "TAX INVOICE";
                            string Mode = "Credit";
                            string FromOrdChl = "Direct";

                            DateTime BillingDate = Extension.ToDateTime(Tbl.Rows[n]["DutyApprovedDate"]);
                            double BookingId = Extension.ToDouble(Tbl.Rows[n]["BookingId"]);
                             
                            // The challan uses the same SALES INVOICE book account as the sale
                            // invoices, so both share its BookChr and the same BookId in their
                            // duplicate checks.
                            var BookName = Extension.Tostring("SALES INVOICE").Trim().ToUpper();
                            int BookId = Liabrary.BaseClass.AddNewAccount(BookName, "SALES BOOK", "TRADING INCOME", "");
                           
                            // BookChr becomes the challan prefix ChlChr, and stays empty when the
                            // book row is missing from the current-year AccMst.
                            string ChlnChr = "";
                            using (DataTable BookTbl = new DataTable())
                            {
                                string sSQL = " Select BookChr From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + BookId.ToString();

                                Liabrary.BaseClass.FillTable(BookTbl, sSQL);

                                if (BookTbl.Rows.Count > 0)
                                {
                                    ChlnChr = Liabrary.Extension.Tostring(BookTbl.Rows[0]["BookChr"]).Trim();
                                }
                            }

                            string InvoiceNumberChar = ChlnChr; 

                            // Name and MobileNumber are stored as ContainerNo and ContainerSealNo
                            // and are joined for SELF bookings, as in the invoice import.
                            string containerno = Extension.Tostring(Tbl.DefaultView[n]["Name"]).Trim().ToUpper();
                            string containersealno = Extension.Tostring(Tbl.DefaultView[n]["MobileNumber"]).Trim().ToUpper();

                            string customer = "";
                            string Name = containerno + " - " + containersealno;
                            string UserType = Extension.Tostring(Tbl.DefaultView[n]["UserType"]).Trim().ToUpper();

                            string CompanyName = "";
                            CompanyName = Extension.Tostring(Tbl.DefaultView[n]["PackageCompanyName"]).Trim().ToUpper();
                            // The customer is chosen by the same rule as for invoices: the
                            // combined name for SELF, the package company for COMPANY, otherwise
                            // an empty name.
                            if (UserType == "SELF")
                            {
                                customer = Name;
                            }
                            else if (CompanyName != "" && UserType == "COMPANY")
                            {
                                customer = CompanyName;
                            }
                            int AccId = Liabrary.BaseClass.AddNewAccount(customer, "SALES", "SUNDRY DEBTORS", "");

                            string BookerName = Extension.Tostring(Tbl.DefaultView[n]["BookerName"]).Trim().ToUpper();
                            // The booker account becomes DAccId on the challan header.
                            int DAccId = Liabrary.BaseClass.AddNewAccount(BookerName, "SALES", "SUNDRY DEBTORS", "");

                            string BookerMobile = Extension.Tostring(Tbl.Rows[n]["BookerMobile"]).Trim().ToUpper();
                            string Narration = Extension.Tostring(Tbl.Rows[n]["CommonRemarks"]).Trim();

                            // An empty booker mobile in the current-year AccMst is filled from the
                            // enquiry in both databases; an existing number is kept.
                            using (DataTable dDataTab3 = new DataTable())
                            {

                                string cSQL3 = "Select top 1 isnull(AccMst.AccName,'') AccName,isnull(AccMst.MobNo,'') MobNo From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + DAccId.ToString();

                                Liabrary.BaseClass.FillTable(dDataTab3, cSQL3);

                                if (dDataTab3.Rows.Count > 0)
                                {
                                    string sMobNo = Extension.Tostring(dDataTab3.Rows[0]["MobNo"]).Trim();
                                    if (sMobNo == "")
                                    {
                                        string sSQL1 = " Update " + GlobalVars.gComDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                             " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL1);
                                        string sSQL2 = " Update " + GlobalVars.gCurDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                                " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL2);

                                    }
                                }
                            }

                            string VendorName = Extension.Tostring(Tbl.DefaultView[n]["VendorName"]).Trim().ToUpper();
                            // The vendor becomes the challan's AgentId.
                            int AgentId = Liabrary.BaseClass.AddNewAccount(VendorName , "AGENT", "SUNDRY DEBTORS FOR OTHERS", "");

                            var SDate = Extension.ToDateTime(Tbl.Rows[n]["JourneyDate"]);
                            var EDate = Extension.ToDateTime(Tbl.Rows[n]["EndJourneyDate"]);

                            string VehicleNumber = Extension.Tostring(Tbl.DefaultView[n]["VehicleNumber"]).Trim().ToUpper();
                            // The vehicle and driver are found or created through GetAccId; empty
                            // values give 0.
                            int VehicleId = GetAccId(VehicleNumber, "VehicleNumber", "VehicleMst", "VehicleId");
                            string DriverName = Extension.Tostring(Tbl.DefaultView[n]["DriverName"]).Trim().ToUpper();
                            int DriverId = GetAccId(DriverName, "DriverName", "DriverMst", "DriverId");

                            double ExtraTime = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                            double ExtraKilometer = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);

                            int TotalDays = Extension.ToInt32(Tbl.DefaultView[n]["TotalDays"]);

                            // The category and rcm value follow the same rules as in the invoice
                            // import and are read once per enquiry.
                            int CategoryId = Extension.ToInt32(Tbl.DefaultView[n]["PackageCategoryId"]);
                            string IsRcm = Extension.Tostring(Tbl.DefaultView[n]["IsRcm"]).Trim().ToUpper();


                            double TotalAmount = 0;


                            using (DataTable dt = new DataTable())
                            {
                                // Any SaleChlnMst row with this WebUniqId marks the enquiry as
                                // done. Only the cursor moves, so each of its grid rows is checked
                                // once.
                                string sSQL = " Select WebUniqId from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst  Where WebUniqId = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N");
                                Liabrary.BaseClass.FillTable(dt, sSQL);
                                if (dt.Rows.Count > 0)
                                {
                                    n += 1;
                                }
                                else
                                {

                                    using (DataTable dtstock = new DataTable())
                                    {
                                        // The next challan number is one more than the highest
                                        // SCHL ChlNo, or 1 when there is none or it is 0 or less.
                                        // Example: 17 gives 18.
                                        cSQL = " Select top 1 isnull(ChlNo,0) ChlNo from " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst Where Code = 'SCHL'  order by isnull(ChlNo,0) Desc";

                                        Liabrary.BaseClass.FillTable(dtstock, cSQL);

                                        if (dtstock.Rows.Count > 0)
                                        {
                                            if (Liabrary.Extension.ToInt32(dtstock.Rows[0]["ChlNo"]) > 0)
                                            {
                                                ChlNo = Liabrary.Extension.ToInt32(dtstock.Rows[0]["ChlNo"]) + 1;
                                            }
                                            else
                                            {
                                                ChlNo = 1;
                                            }
                                        }
                                        else
                                        {
                                            ChlNo = 1;
                                        }
                                    }

                                    int inv = Extension.ToInt32(ChlNo);
                                    string ConFyYear = "";
                                    // The fiscal year suffix is built the same way as for
                                    // invoices, but no GrSrNo is stored on the challan header.
                                    ConFyYear = Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.sYear), 2) + Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.eYear), 2);


                                    using (DataTable dtBill = new DataTable())
                                    {
                                        // The broader WebUniqId check above has just found
                                        // nothing, so this narrower one also finds no row and the
                                        // challan is always built.
                                        sSQL = "Select isnull(SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst " +
                                                       "Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                                                       " And isnull(WebUniqId,'') = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N") +
                                                      " And isnull(BookId,0) = " + BookId.ToString() + " And isnull(ChlNo,0) > 0";

                                        Liabrary.BaseClass.FillTable(dtBill, sSQL);

                                        if (dtBill.Rows.Count == 0)
                                        {
                                            //***SaleChlnMst
                                            SaleChlnmst = new SaleChlnMst();

                                            SaleChlnmst.WebUniqId = WebUniqId;
                                            SaleChlnmst.Entry = Entry;
                                            SaleChlnmst.Code = Code;
                                            SaleChlnmst.TaxType = TaxType;
                                            SaleChlnmst.FromOrdChl = FromOrdChl;
                                            SaleChlnmst.Mode = Mode;
                                            // The challan number, date and prefix take the places
                                            // that InvNo, InvDt and InvChr have on an invoice.
                                            SaleChlnmst.ChlNo = Liabrary.Extension.ToInt32(ChlNo);

                                            SaleChlnmst.ChlDt = BillingDate;
                                            SaleChlnmst.ChlChr = InvoiceNumberChar;
                                            SaleChlnmst.OrderNo = Extension.Tostring(BookingId).Trim();
                                             
                                            SaleChlnmst.BookId = BookId;
                                            SaleChlnmst.AccId = AccId;
                                            SaleChlnmst.DAccId = DAccId;
                                            
                                            SaleChlnmst.VehicleId = VehicleId;
                                            SaleChlnmst.DriverId = DriverId;  

                                            SaleChlnmst.ContainerNo = containerno;
                                            SaleChlnmst.ContainerSealNo = containersealno;

                                            // The rcm value goes to WebIsRcm on the challan. The
                                            // same value still decides below whether taxes are
                                            // included in each line's gross.
                                            SaleChlnmst.WebIsRcm = Extension.Tostring(IsRcm).Trim();
                                            SaleChlnmst.Remarks = Extension.Tostring(Narration).Trim();
                                             
                                            SaleChlnmst.AgentId = AgentId;


                                            //***SaleChlnDet
                                            int SrNo = 1;
                                            // Running totals for the challan lines. From these,
                                            // only NetAmt is written to the challan header.
                                            double TotalKm = 0;
                                            double TotalHrs = 0; 
                                            double TotalRate = 0;
                                            double TAmt = 0;
                                            double TGAmt = 0;
                                            double NetAmt = 0;
                                            double TSGstAmt = 0;
                                            double TIGstAmt = 0;
                                            double TCGstAmt = 0;

                                            int TempItemId = 0;
                                            double TempSGstAmt = 0;
                                            double TempCGstAmt = 0;
                                            double TempIGstAmt = 0;

                                            double SGstPer = 0;
                                            double CGstPer = 0;
                                            double IGstPer = 0;

                                            double GstGAmt = 0;
                                            double GAmt = 0;

                                            // Consumes every row of the current enquiry and leaves
                                            // n on the first row of the next one.
                                            while (n < nCount && WebUniqId == Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["WebUniqId"]))
                                            {

                                                // flag 0 names the line after ChargeName, and other
                                                // values after PackageName.
                                                int flag = Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["flag"]);
                                                string sitemname = "";
                                                if (flag == 0)
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["ChargeName"]).Trim().ToUpper();
                                                }
                                                else
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["PackageName"]).Trim().ToUpper();
                                                }

                                                // The line item is found or created in the common
                                                // ItemMst; an empty name gives 0 and no ItemId on
                                                // the line.
                                                TempItemId = GetAccId(sitemname, "ItemName", "ItemMst", "ItemId");

                                                int TotalKmHr = Extension.ToInt32(Tbl.DefaultView[n]["ChargeId"]);

                                                double qty = 0;
                                                double nPcs = 1;
                                                // Category 1: for more than one day, use the grid's
                                                // ExKm and ExHr; for one day or less, use the
                                                // enquiry's ExtraKilometer and ExtraTime.
                                                if (CategoryId == 1)
                                                {

                                                    if (TotalDays > 1)
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExKm"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExHr"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                }

                                                // Category 2 rules match the invoice import: package
                                                // km times days, extra km, and ChargeId 4 or 5 day
                                                // counts. For example, 3 days gives nPcs 3 for
                                                // ChargeId 4 and 2 for ChargeId 5.
                                                if (CategoryId == 2)
                                                {

                                                    if (flag == 1)
                                                    {
                                                        qty = Math.Round(Extension.ToDouble(Tbl.DefaultView[n]["PackageKm"]) * TotalDays, 0, MidpointRounding.AwayFromZero);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                    if (flag == 0 && TotalKmHr == 5)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays - 1), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // Category 3: extra km and extra time from the
                                                // enquiry, and the out-station day count for flag 0
                                                // lines with ChargeId 4.
                                                if (CategoryId == 3)
                                                {

                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 3)
                                                    {
                                                        nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                        TotalHrs = TotalHrs + nPcs;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (Extension.ToDouble(Tbl.DefaultView[n]["TotalOutStationDays"])), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // The rate is kept only for a positive count, and
                                                // the amount is the grid's Amount as stored.
                                                double nRate = 0;
                                                if (nPcs > 0)
                                                {
                                                    nRate = Extension.ToDouble(Tbl.DefaultView[n]["Rate"]);
                                                    TotalRate = TotalRate + nRate;
                                                }
                                                double nlAmt = Extension.ToDouble(Tbl.DefaultView[n]["Amount"]);
                                                TAmt = TAmt + nlAmt;

                                                string Remarks = Extension.Tostring(Tbl.DefaultView[n]["GridRemarks"]).Trim();
                                                string dt2 = Extension.Tostring(Tbl.DefaultView[n]["Tourdate"]).Trim();

                                                string AccState = "";
                                                // GST again depends on the customer account's state
                                                // in the common database. Without a state, the line
                                                // is untaxed.
                                                using (DataTable dtAcc = new DataTable())
                                                {
                                                    sSQL = " Select top 1 isnull(StateMst.StateName,'') StateName " +
                                                                  " From " + GlobalVars.gComDatabase + ".dbo.AccMst left join " + GlobalVars.gComDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                                                                  " where isnull(AccMst.AccId,0) = " + AccId.ToString();

                                                    Liabrary.BaseClass.FillTable(dtAcc, sSQL);

                                                    if (dtAcc.Rows.Count > 0)
                                                    {
                                                        AccState = Extension.Tostring(dtAcc.Rows[0]["StateName"]).Trim();
                                                        if (AccState != "")
                                                        {
                                                            using (DataTable dtItem = new DataTable())
                                                            {
                                                                cSQL = " Select isnull(GstMst.SGSTPer,0) SGSTPer, " +
                                                                              " isnull(GstMst.CGSTPer,0) CGSTPer, " +
                                                                              " isnull(GstMst.IGSTPer,0) IGSTPer " +
                                                                              " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId" +
                                                                              " Where isnull(ItemMst.ItemId,0) = " + TempItemId.ToString();

                                                                Liabrary.BaseClass.FillTable(dtItem, cSQL);

                                                                if (dtItem.Rows.Count > 0)
                                                                {
                                                                    SGstPer = Extension.ToDouble(dtItem.Rows[0]["SGSTPer"]);
                                                                    CGstPer = Extension.ToDouble(dtItem.Rows[0]["CGSTPer"]);


                                                                    // The same-state split into SGST and CGST applies
                                                                    // only when both rates are positive. Example: 500 at
                                                                    // 6% and 6% gives 30.00 each.
                                                                    if (AccState == Extension.Tostring(GlobalVars.gcCompState) && SGstPer > 0 && CGstPer > 0)
                                                                    {
                                                                        TempSGstAmt = Math.Round(Extension.ToDouble(nlAmt) * SGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TSGstAmt = TSGstAmt + TempSGstAmt;
                                                                        TempCGstAmt = Math.Round(Extension.ToDouble(nlAmt) * CGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TCGstAmt = TCGstAmt + TempCGstAmt;
                                                                    }
                                                                    else
                                                                    {
                                                                        // A different state with a positive IGST rate taxes
                                                                        // the full line amount: 500 at 12% gives 60.00.
                                                                        IGstPer = Extension.ToDouble(dtItem.Rows[0]["IGSTPer"]);
                                                                        if (AccState != Extension.Tostring(GlobalVars.gcCompState))
                                                                        {
                                                                            if (IGstPer > 0)
                                                                            {
                                                                                TempIGstAmt = Math.Round(Extension.ToDouble(nlAmt) * IGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                                TIGstAmt = TIGstAmt + TempIGstAmt;
                                                                                SGstPer = 0;
                                                                                CGstPer = 0;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                    }
                                                }

                                                GstGAmt = Extension.ToDouble(nlAmt);
                                                TGAmt = TGAmt + GstGAmt;

                                                GAmt = 0;
                                                // The gross includes the taxes only when the rcm
                                                // value is exactly N.
                                                if (Extension.Tostring(IsRcm).Trim() == "N")
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt) + TempSGstAmt + TempCGstAmt + TempIGstAmt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt), 2, MidpointRounding.AwayFromZero);
                                                }
                                                NetAmt = NetAmt + GAmt;
                                                 
                                                // A fresh challan line is built for each row and
                                                // appended to SaleChlnmst.SaleChlnDet.
                                                SaleChlndet = new SaleChlnDet();

                                                if (TempItemId > 0)
                                                {
                                                    SaleChlndet.ItemId = TempItemId;
                                                }

                                                SaleChlndet.SrNo = SrNo;
                                                SaleChlndet.PCase = nPcs;
                                                SaleChlndet.Pcs = qty;
                                                SaleChlndet.Rate = nRate;
                                                SaleChlndet.Amt = nlAmt;
                                                // The rate basis is KMS when a kilometre quantity
                                                // was set for the line, and Trip otherwise.
                                                if (qty > 0)
                                                {
                                                    SaleChlndet.RateApp = "KMS";
                                                }
                                                else
                                                {
                                                    SaleChlndet.RateApp = "Trip";
                                                }

                                                SaleChlndet.SGstPer = SGstPer;
                                                SaleChlndet.SGstAmt = TempSGstAmt;
                                                SaleChlndet.CGstPer = CGstPer;
                                                SaleChlndet.CGstAmt = TempCGstAmt;
                                                SaleChlndet.IGstPer = IGstPer;
                                                SaleChlndet.IGstAmt = TempIGstAmt;
                                                SaleChlndet.GAmt = GAmt;
                                                SaleChlndet.GstGAmt = Extension.ToDouble(nlAmt);
                                                SaleChlndet.Remarks = Remarks;
                                                SaleChlndet.Amt = Extension.ToDouble(nlAmt);
                                                SaleChlnmst.SaleChlnDet.Add(SaleChlndet);
 
                                                // The per-line taxes and rates are cleared so the
                                                // next line starts untaxed; the running totals carry
                                                // on.
                                                TempIGstAmt = 0; TempCGstAmt = 0; TempSGstAmt = 0; SGstPer = 0; CGstPer = 0; IGstPer = 0;
                                                n += 1;
                                                SrNo += 1;
                                            }

                                            // SaleChlnMst receives only NetAmt from these totals.
                                            // The tax totals, TAmt and this rounded TotalAmount
                                            // are not written to the challan header.
                                            if (TotalAmount == 0)
                                            {
                                                TotalAmount = Math.Round(Extension.ToDouble(NetAmt), 0);
                                            }

                                            SaleChlnmst.NetAmt = NetAmt;
                                             
                                            // Saves the challan and its lines, and marks the run
                                            // as having imported something.
                                            SaleChlnmstService.Create(SaleChlnmst);
                                            MessageRecord = true;

                                            // The new challan id and bill text are worked out
                                            // after Create, but no posting is made from them.
                                            int NewId = Liabrary.Extension.ToInt32(SaleChlnmst.SaleChlnId);
                                             
                                            string NewBillChr = "";
                                            NewBillChr = Liabrary.Extension.Tostring(Liabrary.Extension.ToInt32(inv)).Trim();
                                            string Aremarks = "B.No:" + NewBillChr;

                                            double TotalAdjusmentKm = TotalKm;
                                            double TotalAdjusmentHr = TotalHrs;

                                        }
                                    }
                                }

                            }
                        }
                        // One summary message per run, shown after all rows have been processed.
                        if (MessageRecord)
                        {
                            System.Windows.Forms.MessageBox.Show("Import Sale Challan Successfully.", "Bluepeak Software");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No Record Found!", "Bluepeak Software");
                        }

                    }

                }
                catch (Exception exceprion)
                {
                    // Shows the error and rethrows it, which stops the purchase imports that would
                    // follow in btnSave_Click.
                    System.Windows.Forms.MessageBox.Show(exceprion.Message, "Alert Message!");
                    throw;
                }
            }

            // Set whenever the method returns normally, including when the challan import was
            // skipped.
            txtProgBar.Text = "...Import Data Sucessfully...";
            txtProgBar.Refresh();
        }

        /// <summary>
        /// Creates purchase invoices for approved purchase enquiries with web_code PURC, numbered
        /// by SerialNo and saved as PurcMst. Unlike sales, the party account is the vendor, the
        /// book is PURCHASE INVOICE and TaxType is RETAIL. The main journal entry passes BookId
        /// before AccId and carries the booking id as its reference. The adjustment bill uses type
        /// PMNT.
        /// </summary>
        private void TravelsDutyImport_PurcMst()
        {
            txtProgBar.Text = "...Import Data...Please Wait...";
            txtProgBar.Refresh();

            if (chkPurcImortData.Checked)
            {
                try
                {
                    // Holds the next purchase serial number, recomputed per enquiry from the
                    // highest stored PURC SerialNo.
                    int InvNo = 0;

                    // Both values are PURC, and they narrow the duplicate check on PurcMst.
                    string Entry = "PURC";
                    string Code = "PURC";

                    if (Liabrary.OnlineFunc.CheckForInternetConnection() == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Check your Internet Connection.", "Alert Message!");
                    }
                    else
                    using (DataTable Tbl = new DataTable())
                    {
                        // Reads purchase_enquiry joined to purchase_package_grid, exposing the
                        // same column aliases as the sale query, so the loop below reads rows
                        // exactly as the sale import does. Filters: duty_approved 1, status 3, the
                        // current db_name, the fiscal year approval range, and web_code PURC. Rows
                        // are ordered by enquiry id, then grid id.
                        string cSQL = " Select  purchase_enquiry.id WebUniqId, purchase_enquiry.user_type UserType, " +
                                      " purchase_enquiry.company_name CompanyName, purchase_enquiry.name Name, " +
                                      " purchase_enquiry.journey_date JourneyDate,purchase_enquiry.end_journey_date EndJourneyDate, " +
                                      " purchase_enquiry.total_days TotalDays,purchase_enquiry.mobile_number MobileNumber, purchase_enquiry.email Email, purchase_enquiry.pickup_from PickupFrom, purchase_enquiry.drop_to DropTo, " +
                                      " purchase_enquiry.vehicle_name VehicleName, purchase_enquiry.vehicle Vehicle, " +
                                      " purchase_enquiry.journey_type JourneyType, purchase_enquiry.booker_name BookerName, " +
                                      " purchase_enquiry.booker_mobile BookerMobile, purchase_enquiry.status Status, " +
                                      " purchase_enquiry.booking_id BookingId, purchase_enquiry.driver_id DriverId, " +
                                      " purchase_enquiry.driver_name DriverName, purchase_enquiry.vendor_id VendorId, " +
                                      " purchase_enquiry.vendor_name VendorName, purchase_enquiry.vehicle_number_id VehicleNumberID, " +
                                      " purchase_enquiry.vehicle_number VehicleNumber, purchase_enquiry.pickup_location PickupLocation, " +
                                      " purchase_enquiry.pickup_time PickupTime, purchase_enquiry.start_point_kilometer StartPointKilometer, " +
                                      " purchase_enquiry.duty_on_kilometer DutyonKilometer, purchase_enquiry.duty_start_time DutyStartTime, " +
                                      " purchase_enquiry.end_point_kilometer EndPointKilometer, purchase_enquiry.duty_closed_kilometer DutyClosedKilometer, " +
                                      " purchase_enquiry.duty_end_time DutyEndTime, purchase_enquiry.end_duty_date EndDutyDate, purchase_enquiry.remarks Remarks, " +
                                      " purchase_enquiry.common_remarks CommonRemarks, purchase_enquiry.total_out_station_days TotalOutStationDays, " +
                                      " purchase_enquiry.fastag_amount FastagAmount, purchase_enquiry.guest_name GuestName, purchase_enquiry.guest_number GuestNumber, " +
                                      " purchase_enquiry.company_id CompanyId, purchase_enquiry.db_name DBName, purchase_enquiry.duty_closed DutyClosed, " +
                                      " purchase_enquiry.duty_approved DutyApproved, purchase_enquiry.duty_approved_date DutyApprovedDate, " +
                                      " purchase_enquiry.total_kilometer TotalKilometer, purchase_enquiry.extra_kilometer ExtraKilometer, " +
                                      " purchase_enquiry.extra_time ExtraTime, purchase_enquiry.total_amount TotalAmount, " +
                                      " purchase_enquiry.package_company_id PackageCompanyId, purchase_enquiry.package_company_name PackageCompanyName, " +
                                      " purchase_enquiry.package_category_id PackageCategoryId, purchase_enquiry.package_category_name PackageCategoryName, " +
                                      " purchase_package_grid.package_name PackageName, purchase_package_grid.charge_name ChargeName, purchase_package_grid.flag flag, " +
                                      " purchase_package_grid.date Tourdate, purchase_enquiry.package_km PackageKm, purchase_enquiry.package_hr PackageHr, " +
                                      " purchase_enquiry.final_remarks FinalRemarks, purchase_enquiry.is_rcm IsRcm, purchase_package_grid.id WebUniqDetNumber, " +
                                      " purchase_package_grid.enquiry_id EnquiryId, purchase_package_grid.package_id PackageId, purchase_package_grid.charge_id ChargeId, " +
                                      " purchase_package_grid.rate Rate, purchase_package_grid.ex_km ExKm, purchase_package_grid.ex_hr ExHr, " +
                                      " purchase_package_grid.amount Amount, purchase_package_grid.remarks GridRemarks " +
                                      " from purchase_enquiry " +
                                      " left join purchase_package_grid on purchase_package_grid.enquiry_id = purchase_enquiry.id " +
                                      " Where purchase_enquiry.duty_approved = 1 " +
                                      " And purchase_enquiry.db_name = " + BaseClass.v2c(GlobalVars.gCurDatabase, "C") +
                                      " And purchase_enquiry.status = 3 " +
                                      " And purchase_enquiry.duty_approved_date BETWEEN " + BaseClass.v2c(GlobalVars.FyStartDate.ToShortDateString(), "D") +
                                      " AND " + BaseClass.v2c(GlobalVars.FyEndDate.ToShortDateString(), "D") +
                                      " AND web_code = 'PURC' " +
                                      " Order By purchase_enquiry.id, purchase_package_grid.id ";

                        // A swallowed MySqlException leaves the table empty here too, ending with
                        // No Record Found.
                        FillTablePHPSwift(Tbl, cSQL);

                        // Same cursor rule: n advances by one for a skipped enquiry, or past the
                        // whole group when an invoice is built.
                        int n = 0;
                        int nCount = Tbl.Rows.Count;
                        bool MessageRecord = false;
                        while (n < nCount)
                        {

                            int WebUniqId = Liabrary.Extension.ToInt32(Tbl.Rows[n]["WebUniqId"]);
                            // Purchase invoices carry TaxType RETAIL and Status P. Status P is one
                            // of the conditions for the PMNT adjustment bill.
                            string TaxType = "RETAIL";
                            string Mode = "Credit";
                            string Status = "P";
                            string FromOrdChl = "Direct";

                            DateTime BillingDate = Extension.ToDateTime(Tbl.Rows[n]["DutyApprovedDate"]); 
                            double BookingId = Extension.ToDouble(Tbl.Rows[n]["BookingId"]);

                            // Every purchase invoice uses one book account named PURCHASE INVOICE
                            // under TRADING EXPENSE. Its BookChr becomes the serial prefix.
                            var BookName = Extension.Tostring("PURCHASE INVOICE").Trim().ToUpper();
                            int BookId = Liabrary.BaseClass.AddNewAccount(BookName, "PURCHASE BOOK", "TRADING EXPENSE", "");

                            string InvChr = "";
                            using (DataTable BookTbl = new DataTable())
                            {
                                string sSQL = " Select BookChr From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + BookId.ToString();

                                Liabrary.BaseClass.FillTable(BookTbl, sSQL);

                                if (BookTbl.Rows.Count > 0)
                                {
                                    InvChr = Liabrary.Extension.Tostring(BookTbl.Rows[0]["BookChr"]).Trim();
                                }
                            }

                            string InvoiceNumberChar = InvChr;
                            string containerno = Extension.Tostring(Tbl.DefaultView[n]["Name"]).Trim().ToUpper();
                            string containersealno = Extension.Tostring(Tbl.DefaultView[n]["MobileNumber"]).Trim().ToUpper();


                            string customer = "";
                            string Name = containerno + " - " + containersealno;
                            string UserType = Extension.Tostring(Tbl.DefaultView[n]["UserType"]).Trim().ToUpper();

                            string CompanyName = "";
                            // For purchases, the party is always the vendor named on the enquiry.
                            // UserType and the package company play no part in the choice, and an
                            // empty vendor name leaves customer empty.
                            CompanyName = Extension.Tostring(Tbl.DefaultView[n]["VendorName"]).Trim().ToUpper();
                            
                            if (CompanyName != "" )
                            {
                                customer = CompanyName;
                            }
                            
                            // The vendor account is grouped under SUNDRY DEBTORS FOR OTHERS. It is
                            // the purchase party, the account whose state decides GST, and the
                            // account in the main journal entry and the adjustment bill.
                            int AccId = Liabrary.BaseClass.AddNewAccount(customer, "AGENT", "SUNDRY DEBTORS FOR OTHERS", "");

                            string BookerName = Extension.Tostring(Tbl.DefaultView[n]["BookerName"]).Trim().ToUpper();
                            // The booker gets an account under PURCHASE. Its only use in this
                            // method is the mobile number fill below.
                            int DAccId = Liabrary.BaseClass.AddNewAccount(BookerName, "PURCHASE", "SUNDRY DEBTORS FOR OTHERS", "");

                            string BookerMobile = Extension.Tostring(Tbl.Rows[n]["BookerMobile"]).Trim().ToUpper();
                            string Narration = Extension.Tostring(Tbl.Rows[n]["CommonRemarks"]).Trim();

                            // An empty booker mobile in the current-year AccMst is written to both
                            // AccMst copies; an existing number is kept.
                            using (DataTable dDataTab3 = new DataTable())
                            {

                                string cSQL3 = "Select top 1 isnull(AccMst.AccName,'') AccName,isnull(AccMst.MobNo,'') MobNo From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + DAccId.ToString();

                                Liabrary.BaseClass.FillTable(dDataTab3, cSQL3);

                                if (dDataTab3.Rows.Count > 0)
                                {
                                    string sMobNo = Extension.Tostring(dDataTab3.Rows[0]["MobNo"]).Trim();
                                    if (sMobNo == "")
                                    {
                                        string sSQL1 = " Update " + GlobalVars.gComDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                             " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL1);
                                        string sSQL2 = " Update " + GlobalVars.gCurDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                                " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL2);

                                    }
                                }
                            }

                            string VendorName = Extension.Tostring(Tbl.DefaultView[n]["VendorName"]).Trim().ToUpper();
                            // AgentId uses the same vendor name and grouping as AccId, so
                            // AddNewAccount is asked for the same account twice.
                            int AgentId = Liabrary.BaseClass.AddNewAccount(VendorName, "AGENT", "SUNDRY DEBTORS FOR OTHERS", "");

                            var SDate = Extension.ToDateTime(Tbl.Rows[n]["JourneyDate"]);
                            var EDate = Extension.ToDateTime(Tbl.Rows[n]["EndJourneyDate"]);

                            string VehicleNumber = Extension.Tostring(Tbl.DefaultView[n]["VehicleNumber"]).Trim().ToUpper();
                            // The vehicle and driver are found or created through GetAccId, with 0
                            // for empty values.
                            int VehicleId = GetAccId(VehicleNumber, "VehicleNumber", "VehicleMst", "VehicleId");
                            string DriverName = Extension.Tostring(Tbl.DefaultView[n]["DriverName"]).Trim().ToUpper();
                            int DriverId = GetAccId(DriverName, "DriverName", "DriverMst", "DriverId");

                            double ExtraTime = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                            double ExtraKilometer = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);

                            int TotalDays = Extension.ToInt32(Tbl.DefaultView[n]["TotalDays"]);

                            // The category and rcm value are read once per enquiry and drive the
                            // line rules exactly as for sales.
                            int CategoryId = Extension.ToInt32(Tbl.DefaultView[n]["PackageCategoryId"]);
                            string IsRcm = Extension.Tostring(Tbl.DefaultView[n]["IsRcm"]).Trim().ToUpper();

                            double TotalAmount = 0;

                            using (DataTable dt = new DataTable())
                            {
                                // Any PurcMst row with this WebUniqId means the enquiry was
                                // already imported; only the cursor moves.
                                string sSQL = " Select WebUniqId from " + GlobalVars.gCurDatabase + ".dbo.PurcMst  Where WebUniqId = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N");
                                Liabrary.BaseClass.FillTable(dt, sSQL);
                                if (dt.Rows.Count > 0)
                                {
                                    n += 1;
                                }
                                else
                                {

                                    using (DataTable dtstock = new DataTable())
                                    {
                                        // The next serial is one more than the highest PURC
                                        // SerialNo, or 1 when there is none. Example: 9 gives 10.
                                        // The same number is stored both as SerialNo and, as text,
                                        // as InvNo.
                                        cSQL = " Select top 1 isnull(SerialNo,0) SerialNo from " + GlobalVars.gCurDatabase + ".dbo.PurcMst Where Code = 'PURC'  order by isnull(SerialNo,0) Desc";

                                        Liabrary.BaseClass.FillTable(dtstock, cSQL);

                                        if (dtstock.Rows.Count > 0)
                                        {
                                            if (Liabrary.Extension.ToInt32(dtstock.Rows[0]["SerialNo"]) > 0)
                                            {
                                                InvNo = Liabrary.Extension.ToInt32(dtstock.Rows[0]["SerialNo"]) + 1;
                                            }
                                            else
                                            {
                                                InvNo = 1;
                                            }
                                        }
                                        else
                                        {
                                            InvNo = 1;
                                        }
                                    }

                                    int inv = Extension.ToInt32(InvNo);
                                    string ConFyYear = "";
                                    // The fiscal year suffix is built as in the sale import: years
                                    // ending 15 and 16 give 1516.
                                    ConFyYear = Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.sYear), 2) + Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.eYear), 2);

                                    string GRSRNO = "GST/" + InvNo + "/" + ConFyYear;

                                    using (DataTable dtBill = new DataTable())
                                    {
                                        // This narrower check cannot find a row once the broader
                                        // WebUniqId check above came back empty, so the invoice is
                                        // always built.
                                        sSQL = "Select isnull(PurcId,0) PurcId From " + GlobalVars.gCurDatabase + ".dbo.PurcMst " +
                                                       "Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                                                       " And isnull(WebUniqId,'') = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N") +
                                                      " And isnull(BookId,0) = " + BookId.ToString() + " And isnull(SerialNo,0) > 0";

                                        Liabrary.BaseClass.FillTable(dtBill, sSQL);

                                        if (dtBill.Rows.Count == 0)
                                        {
                                            //***PurcMst
                                            Purcmst = new PurcMst();

                                            Purcmst.WebUniqId = WebUniqId;
                                            Purcmst.Entry = Entry;
                                            Purcmst.Code = Code;
                                            Purcmst.TaxType = TaxType;
                                            Purcmst.FromOrdChl = FromOrdChl;
                                            Purcmst.Mode = Mode;
                                            Purcmst.Status = Status;
                                            // The serial number, prefix and date come from the
                                            // purchase book. InvNo repeats the serial as text, and
                                            // InvDt repeats the approval date.
                                            Purcmst.SerialNo = Liabrary.Extension.ToInt32(InvNo);
                                            Purcmst.SerialChr = InvoiceNumberChar;
                                            Purcmst.SerialDt = BillingDate;
                                            Purcmst.InvNo = Liabrary.Extension.Tostring(InvNo);
                                            Purcmst.InvDt = BillingDate;
                                            // The booking id is kept as text in OrdNo, and is also
                                            // the reference of the main journal entry.
                                            Purcmst.OrdNo = Extension.Tostring(BookingId).Trim();
                                            Purcmst.BookId = BookId;
                                            Purcmst.AccId = AccId;
                                            Purcmst.AgentId = AgentId;
                                            Purcmst.EDate = EDate;
                                            Purcmst.VehicleId = VehicleId;
                                            Purcmst.DriverId = DriverId;
                                            Purcmst.IsRcm = Extension.Tostring(IsRcm).Trim();
                                            Purcmst.Remarks = Extension.Tostring(Narration).Trim();


                                            //***PurcDet
                                            int SrNo = 1;
                                            // Running totals for the purchase lines, with the same
                                            // roles as in the sale invoice import.
                                            double TSGstAmt = 0;
                                            double TIGstAmt = 0;
                                            double TCGstAmt = 0;

                                            double TotalKm = 0;
                                            double TotalHrs = 0;
                                            double TotalRate = 0;
                                            double TAmt = 0;
                                            double TGAmt = 0;
                                            double NetAmt = 0;


                                            int TempItemId = 0;
                                            double TempSGstAmt = 0;
                                            double TempCGstAmt = 0;
                                            double TempIGstAmt = 0;

                                            double SGstPer = 0;
                                            double CGstPer = 0;
                                            double IGstPer = 0;

                                            double GstGAmt = 0;
                                            double GAmt = 0;

                                            // Consumes all rows of the current purchase enquiry,
                                            // leaving n on the next enquiry's first row.
                                            while (n < nCount && WebUniqId == Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["WebUniqId"]))
                                            {

                                                int flag = Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["flag"]);
                                                string sitemname = "";
                                                if (flag == 0)
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["ChargeName"]).Trim().ToUpper();
                                                }
                                                else
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["PackageName"]).Trim().ToUpper();
                                                }

                                                // The line item is found or created in ItemMst by
                                                // ChargeName for flag 0, and by PackageName
                                                // otherwise.
                                                TempItemId = GetAccId(sitemname, "ItemName", "ItemMst", "ItemId");

                                                int TotalKmHr = Extension.ToInt32(Tbl.DefaultView[n]["ChargeId"]);

                                                double qty = 0;
                                                double nPcs = 1;
                                                // Category 1: for more than one day, use the grid's
                                                // ExKm and ExHr; for one day or less, use the
                                                // enquiry's ExtraKilometer and ExtraTime. Each value
                                                // is added to TotalKm or TotalHrs.
                                                if (CategoryId == 1)
                                                {
                                                    if (TotalDays > 1)
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExKm"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExHr"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                }

                                                // Category 2: package km times days, rounded half
                                                // away from zero; extra km for flag 2; and a day
                                                // count for flag 0 lines with ChargeId 4 (TotalDays)
                                                // or ChargeId 5 (TotalDays - 1).
                                                if (CategoryId == 2)
                                                {

                                                    if (flag == 1)
                                                    {
                                                        qty = Math.Round(Extension.ToDouble(Tbl.DefaultView[n]["PackageKm"]) * TotalDays, 0, MidpointRounding.AwayFromZero);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                    if (flag == 0 && TotalKmHr == 5)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays - 1), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // Category 3: extra km and time from the enquiry,
                                                // and TotalOutStationDays for flag 0 lines with
                                                // ChargeId 4.
                                                if (CategoryId == 3)
                                                {

                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 3)
                                                    {
                                                        nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                        TotalHrs = TotalHrs + nPcs;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (Extension.ToDouble(Tbl.DefaultView[n]["TotalOutStationDays"])), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // Rate only with a positive count. The grid's Amount
                                                // is used unchanged as the line amount.
                                                double nRate = 0;
                                                if (nPcs > 0)
                                                {
                                                    nRate = Extension.ToDouble(Tbl.DefaultView[n]["Rate"]);
                                                    TotalRate = TotalRate + nRate;
                                                }
                                                double nlAmt = Extension.ToDouble(Tbl.DefaultView[n]["Amount"]);
                                                TAmt = TAmt + nlAmt;

                                                string Remarks = Extension.Tostring(Tbl.DefaultView[n]["GridRemarks"]).Trim();
                                                string dt2 = Extension.Tostring(Tbl.DefaultView[n]["Tourdate"]).Trim();

                                                string AccState = "";
                                                // GST follows the vendor account's state, so a
                                                // vendor registered in the company's own state gets
                                                // the SGST and CGST split.
                                                using (DataTable dtAcc = new DataTable())
                                                {
                                                    sSQL = " Select top 1 isnull(StateMst.StateName,'') StateName " +
                                                                  " From " + GlobalVars.gComDatabase + ".dbo.AccMst left join " + GlobalVars.gComDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                                                                  " where isnull(AccMst.AccId,0) = " + AccId.ToString();

                                                    Liabrary.BaseClass.FillTable(dtAcc, sSQL);

                                                    if (dtAcc.Rows.Count > 0)
                                                    {
                                                        AccState = Extension.Tostring(dtAcc.Rows[0]["StateName"]).Trim();
                                                        if (AccState != "")
                                                        {
                                                            using (DataTable dtItem = new DataTable())
                                                            {
                                                                cSQL = " Select isnull(GstMst.SGSTPer,0) SGSTPer, " +
                                                                              " isnull(GstMst.CGSTPer,0) CGSTPer, " +
                                                                              " isnull(GstMst.IGSTPer,0) IGSTPer " +
                                                                              " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId" +
                                                                              " Where isnull(ItemMst.ItemId,0) = " + TempItemId.ToString();

                                                                Liabrary.BaseClass.FillTable(dtItem, cSQL);

                                                                if (dtItem.Rows.Count > 0)
                                                                {
                                                                    SGstPer = Extension.ToDouble(dtItem.Rows[0]["SGSTPer"]);
                                                                    CGstPer = Extension.ToDouble(dtItem.Rows[0]["CGSTPer"]);


                                                                    // Same-state split. For example, 2000 at 9% and 9%
                                                                    // gives 180.00 SGST and 180.00 CGST, each rounded to
                                                                    // 2 places half away from zero.
                                                                    if (AccState == Extension.Tostring(GlobalVars.gcCompState) && SGstPer > 0 && CGstPer > 0)
                                                                    {
                                                                        TempSGstAmt = Math.Round(Extension.ToDouble(nlAmt) * SGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TSGstAmt = TSGstAmt + TempSGstAmt;
                                                                        TempCGstAmt = Math.Round(Extension.ToDouble(nlAmt) * CGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TCGstAmt = TCGstAmt + TempCGstAmt;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Different-state IGST. For example, 2000 at 18%
                                                                        // gives 360.00, and the SGST and CGST rates are
                                                                        // zeroed on that line.
                                                                        IGstPer = Extension.ToDouble(dtItem.Rows[0]["IGSTPer"]);
                                                                        if (AccState != Extension.Tostring(GlobalVars.gcCompState))
                                                                        {
                                                                            if (IGstPer > 0)
                                                                            {
                                                                                TempIGstAmt = Math.Round(Extension.ToDouble(nlAmt) * IGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                                TIGstAmt = TIGstAmt + TempIGstAmt;
                                                                                SGstPer = 0;
                                                                                CGstPer = 0;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                    }
                                                }

                                                GstGAmt = Extension.ToDouble(nlAmt);
                                                TGAmt = TGAmt + GstGAmt;

                                                GAmt = 0;
                                                // The taxes are included in the line gross only for
                                                // rcm value N.
                                                if (Extension.Tostring(IsRcm).Trim() == "N")
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt) + TempSGstAmt + TempCGstAmt + TempIGstAmt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt), 2, MidpointRounding.AwayFromZero);
                                                }
                                                NetAmt = NetAmt + GAmt;

                                                // A fresh PurcDet per row, added to Purcmst.PurcDet
                                                // with SrNo counting from 1.
                                                Purcdet = new PurcDet();
                                                if (TempItemId > 0)
                                                {
                                                    Purcdet.ItemId = TempItemId;
                                                }
                                                Purcdet.SrNo = SrNo;
                                                Purcdet.PCase = nPcs;
                                                Purcdet.Pcs = qty;
                                                Purcdet.Rate = nRate;
                                                Purcdet.Amt = nlAmt;
                                                if (qty > 0)
                                                {
                                                    Purcdet.RateApp = "KMS";
                                                }
                                                else
                                                {
                                                    Purcdet.RateApp = "Trip";
                                                }

                                                Purcdet.SGstPer = SGstPer;
                                                Purcdet.SGstAmt = TempSGstAmt;
                                                Purcdet.CGstPer = CGstPer;
                                                Purcdet.CGstAmt = TempCGstAmt;
                                                Purcdet.IGstPer = IGstPer;
                                                Purcdet.IGstAmt = TempIGstAmt;
                                                Purcdet.GAmt = GAmt;
                                                Purcdet.GstGAmt = Extension.ToDouble(nlAmt);
                                                Purcdet.Remarks = Remarks;
                                                Purcdet.Amt = Extension.ToDouble(nlAmt);
                                                Purcmst.PurcDet.Add(Purcdet);

                                                // The per-line taxes and rates are cleared.
                                                // TempItemId survives, so the adjustment bill gets
                                                // the last line's item.
                                                TempIGstAmt = 0; TempCGstAmt = 0; TempSGstAmt = 0; SGstPer = 0; CGstPer = 0; IGstPer = 0;
                                                n += 1;
                                                SrNo += 1;
                                            }

                                            // Header tax totals are set only when positive.
                                            if (TSGstAmt > 0)
                                            {
                                                Purcmst.TSGstAmt = TSGstAmt;
                                            }
                                            if (TCGstAmt > 0)
                                            {
                                                Purcmst.TCGstAmt = TCGstAmt;
                                            }
                                            if (TIGstAmt > 0)
                                            {
                                                Purcmst.TIGstAmt = TIGstAmt;
                                            }

                                            Purcmst.TAmt = TAmt;
                                            if (Extension.Tostring(IsRcm).Trim() == "Y")
                                            {
                                                Purcmst.TGAmt = TGAmt;
                                            }
                                            else
                                            {
                                                Purcmst.TGAmt = NetAmt;
                                            }
                                            Purcmst.TGAmt = NetAmt;
                                            Purcmst.NetAmt = NetAmt;
                                            // TotalAmount is still 0, so FinalAmt becomes NetAmt
                                            // rounded to whole units, to even at .5.
                                            if (TotalAmount == 0)
                                            {
                                                TotalAmount = Math.Round(Extension.ToDouble(NetAmt), 0);
                                            }
                                            Purcmst.FinalAmt = TotalAmount;

                                            // Saves the purchase invoice. Purcmst.PurcId is read
                                            // right after this call as the id for all postings.
                                            PurcmstService.Create(Purcmst);
                                            MessageRecord = true;

                                            int NewId = Liabrary.Extension.ToInt32(Purcmst.PurcId);

                                            string NewBillChr = "";
                                            NewBillChr = Liabrary.Extension.Tostring(Liabrary.Extension.ToInt32(inv)).Trim();
                                            string Aremarks = "B.No:" + NewBillChr;


                                            // Main purchase journal entry. BookId is passed before
                                            // the vendor AccId, the reverse of the sale entry,
                                            // with the booking id as reference and frmPurcMst as
                                            // the form name.
                                            Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), Liabrary.Extension.Tostring(InvoiceNumberChar).Trim(), Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(BookId), AccId, Liabrary.Extension.ToDouble(TotalAmount), Liabrary.Extension.Tostring(BookingId).Trim(), "", "Transaction.frmPurcMst", Aremarks, "", DateTime.MinValue);


                                            // The GST journal entries are posted only for rcm
                                            // value N and positive totals, each against an account
                                            // found or created by name, as in the sale import.
                                            if (Liabrary.Extension.ToDouble(TSGstAmt) > 0 && Extension.Tostring(IsRcm).Trim() == "N")
                                            {
                                                int AcId = Liabrary.BaseClass.AddNewAccount("S-GST A/C", "EXPENSE", "P & L EXPENSE", "");

                                                if (AcId > 0)
                                                {
                                                    Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), "", Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(BookId), Liabrary.Extension.ToInt32(AcId), Liabrary.Extension.ToDouble(TSGstAmt), "", "", "Transaction.frmPurcMst");
                                                }
                                            }

                                            // C-GST total posted under the same conditions.
                                            if (Liabrary.Extension.ToDouble(TCGstAmt) > 0 && Extension.Tostring(IsRcm).Trim() == "N")
                                            {
                                                int AcId = Liabrary.BaseClass.AddNewAccount("C-GST A/C", "EXPENSE", "P & L EXPENSE", "");

                                                if (AcId > 0)
                                                {
                                                    Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), "", Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(BookId), Liabrary.Extension.ToInt32(AcId), Liabrary.Extension.ToDouble(TCGstAmt), "", "", "Transaction.frmPurcMst");
                                                }
                                            }

                                            // I-GST total posted under the same conditions;
                                            // usually present when the vendor's state differs from
                                            // GlobalVars.gcCompState.
                                            if (Liabrary.Extension.ToDouble(TIGstAmt) > 0 && Extension.Tostring(IsRcm).Trim() == "N")
                                            {
                                                int AcId = Liabrary.BaseClass.AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");

                                                if (AcId > 0)
                                                {
                                                    Liabrary.BaseClass.AddToJournal(NewId, 0, Entry, Code, Liabrary.Extension.ToInt32(InvNo), "", Liabrary.Extension.ToDateTime(BillingDate), Liabrary.Extension.ToInt32(BookId), Liabrary.Extension.ToInt32(AcId), Liabrary.Extension.ToDouble(TIGstAmt), "", "", "Transaction.frmPurcMst");
                                                }
                                            }

                                            double TotalAdjusmentKm = TotalKm;
                                            double TotalAdjusmentHr = TotalHrs;

                                            // Registers the purchase in the adjustment bill table
                                            // with type PMNT and the rounded total. This is
                                            // skipped when the total rounds to 0.
                                            if (TotalAmount > 0 && Status == "P")
                                            {
                                                Liabrary.BaseClass.AddToAdjBillMst(NewId, Entry.Trim().ToUpper(), Code.Trim().ToUpper(), "PMNT", Extension.ToInt32(InvNo), "", BillingDate, AccId, BookId, Extension.ToDouble(TotalAmount), Aremarks, Status, TaxType, NewBillChr, "Transaction.frmPurcMst", "", TempItemId, TotalAdjusmentKm, TotalAdjusmentHr);
                                            }

                                        }
                                    }
                                }

                            }
                        }
                        // One summary message per run.
                        if (MessageRecord)
                        {
                            System.Windows.Forms.MessageBox.Show("Import Purc Invoice Successfully.", "Bluepeak Software");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No Record Found!", "Bluepeak Software");
                        }
                    }
                }
                catch (Exception exceprion)
                {
                    // Shows the error and rethrows it, which stops the purchase challan import
                    // that would follow.
                    System.Windows.Forms.MessageBox.Show(exceprion.Message, "Alert Message!");
                    throw;
                }
            }

            // Set whenever the method returns normally, including when the purchase import was
            // skipped.
            txtProgBar.Text = "...Import Data Sucessfully...";
            txtProgBar.Refresh();
        }

        /// <summary>
        /// Creates purchase challans from purchase enquiries with web_code PCHL, numbered by ChlNo
        /// and saved as PurcChlnMst. The same number and prefix are also stored as SerialNo and
        /// SerialChr. The party is the vendor, as for purchase invoices. After Create no journal or
        /// adjustment entries are posted.
        /// </summary>
        private void TravelsDutyImport_PurcChlnMst()
        {
            txtProgBar.Text = "...Import Data...Please Wait...";
            txtProgBar.Refresh();

            if (chkPurcChlnImortData.Checked)
            {
                try
                {
                    // Recomputed per enquiry from the highest stored PCHL challan number.
                    int ChlNo = 0;

                    // Both values are PCHL, and they narrow the duplicate check on PurcChlnMst.
                    string Entry = "PCHL";
                    string Code = "PCHL";

                    if (Liabrary.OnlineFunc.CheckForInternetConnection() == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Please Check your Internet Connection.", "Alert Message!");
                    }
                    else
                    using (DataTable Tbl = new DataTable())
                    {
                        // The same purchase query as the invoice import, limited to web_code PCHL,
                        // so each purchase enquiry goes to exactly one of the two purchase
                        // imports.
                        string cSQL = " Select  purchase_enquiry.id WebUniqId, purchase_enquiry.user_type UserType, " +
                                      " purchase_enquiry.company_name CompanyName, purchase_enquiry.name Name, " +
                                      " purchase_enquiry.journey_date JourneyDate,purchase_enquiry.end_journey_date EndJourneyDate, " +
                                      " purchase_enquiry.total_days TotalDays,purchase_enquiry.mobile_number MobileNumber, purchase_enquiry.email Email, purchase_enquiry.pickup_from PickupFrom, purchase_enquiry.drop_to DropTo, " +
                                      " purchase_enquiry.vehicle_name VehicleName, purchase_enquiry.vehicle Vehicle, " +
                                      " purchase_enquiry.journey_type JourneyType, purchase_enquiry.booker_name BookerName, " +
                                      " purchase_enquiry.booker_mobile BookerMobile, purchase_enquiry.status Status, " +
                                      " purchase_enquiry.booking_id BookingId, purchase_enquiry.driver_id DriverId, " +
                                      " purchase_enquiry.driver_name DriverName, purchase_enquiry.vendor_id VendorId, " +
                                      " purchase_enquiry.vendor_name VendorName, purchase_enquiry.vehicle_number_id VehicleNumberID, " +
                                      " purchase_enquiry.vehicle_number VehicleNumber, purchase_enquiry.pickup_location PickupLocation, " +
                                      " purchase_enquiry.pickup_time PickupTime, purchase_enquiry.start_point_kilometer StartPointKilometer, " +
                                      " purchase_enquiry.duty_on_kilometer DutyonKilometer, purchase_enquiry.duty_start_time DutyStartTime, " +
                                      " purchase_enquiry.end_point_kilometer EndPointKilometer, purchase_enquiry.duty_closed_kilometer DutyClosedKilometer, " +
                                      " purchase_enquiry.duty_end_time DutyEndTime, purchase_enquiry.end_duty_date EndDutyDate, purchase_enquiry.remarks Remarks, " +
                                      " purchase_enquiry.common_remarks CommonRemarks, purchase_enquiry.total_out_station_days TotalOutStationDays, " +
                                      " purchase_enquiry.fastag_amount FastagAmount, purchase_enquiry.guest_name GuestName, purchase_enquiry.guest_number GuestNumber, " +
                                      " purchase_enquiry.company_id CompanyId, purchase_enquiry.db_name DBName, purchase_enquiry.duty_closed DutyClosed, " +
                                      " purchase_enquiry.duty_approved DutyApproved, purchase_enquiry.duty_approved_date DutyApprovedDate, " +
                                      " purchase_enquiry.total_kilometer TotalKilometer, purchase_enquiry.extra_kilometer ExtraKilometer, " +
                                      " purchase_enquiry.extra_time ExtraTime, purchase_enquiry.total_amount TotalAmount, " +
                                      " purchase_enquiry.package_company_id PackageCompanyId, purchase_enquiry.package_company_name PackageCompanyName, " +
                                      " purchase_enquiry.package_category_id PackageCategoryId, purchase_enquiry.package_category_name PackageCategoryName, " +
                                      " purchase_package_grid.package_name PackageName, purchase_package_grid.charge_name ChargeName, purchase_package_grid.flag flag, " +
                                      " purchase_package_grid.date Tourdate, purchase_enquiry.package_km PackageKm, purchase_enquiry.package_hr PackageHr, " +
                                      " purchase_enquiry.final_remarks FinalRemarks, purchase_enquiry.is_rcm IsRcm, purchase_package_grid.id WebUniqDetNumber, " +
                                      " purchase_package_grid.enquiry_id EnquiryId, purchase_package_grid.package_id PackageId, purchase_package_grid.charge_id ChargeId, " +
                                      " purchase_package_grid.rate Rate, purchase_package_grid.ex_km ExKm, purchase_package_grid.ex_hr ExHr, " +
                                      " purchase_package_grid.amount Amount, purchase_package_grid.remarks GridRemarks " +
                                      " from purchase_enquiry " +
                                      " left join purchase_package_grid on purchase_package_grid.enquiry_id = purchase_enquiry.id " +
                                      " Where purchase_enquiry.duty_approved = 1 " +
                                      " And purchase_enquiry.db_name = " + BaseClass.v2c(GlobalVars.gCurDatabase, "C") +
                                      " And purchase_enquiry.status = 3 " +
                                      " And purchase_enquiry.duty_approved_date BETWEEN " + BaseClass.v2c(GlobalVars.FyStartDate.ToShortDateString(), "D") +
                                      " AND " + BaseClass.v2c(GlobalVars.FyEndDate.ToShortDateString(), "D") +
                                      " AND web_code = 'PCHL' " +
                                      " Order By purchase_enquiry.id, purchase_package_grid.id ";

                        // A swallowed MySqlException leaves the table empty, giving No Record
                        // Found.
                        FillTablePHPSwift(Tbl, cSQL);

                        // Same cursor rule as in the other imports.
                        int n = 0;
                        int nCount = Tbl.Rows.Count;
                        bool MessageRecord = false;
                        while (n < nCount)
                        {

                            int WebUniqId = Liabrary.Extension.ToInt32(Tbl.Rows[n]["WebUniqId"]);
                            string TaxType = "TAX INVOICE";
                            string FromOrdChl = "Direct";
 
                            DateTime BillingDate = Extension.ToDateTime(Tbl.Rows[n]["DutyApprovedDate"]);
                            double BookingId = Extension.ToDouble(Tbl.Rows[n]["BookingId"]);

                            var BookName = Extension.Tostring("PURCHASE INVOICE").Trim().ToUpper();
                            // The challans share the PURCHASE INVOICE book account, and so its
                            // BookChr, with the purchase invoices.
                            int BookId = Liabrary.BaseClass.AddNewAccount(BookName, "PURCHASE BOOK", "TRADING EXPENSE", "");

                            string ChlnChr = "";
                            using (DataTable BookTbl = new DataTable())
                            {
                                string sSQL = " Select BookChr From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + BookId.ToString();

                                Liabrary.BaseClass.FillTable(BookTbl, sSQL);

                                if (BookTbl.Rows.Count > 0)
                                {
                                    ChlnChr = Liabrary.Extension.Tostring(BookTbl.Rows[0]["BookChr"]).Trim();
                                }
                            }

                            string InvoiceNumberChar = ChlnChr;

                            string containerno = Extension.Tostring(Tbl.DefaultView[n]["Name"]).Trim().ToUpper();
                            string containersealno = Extension.Tostring(Tbl.DefaultView[n]["MobileNumber"]).Trim().ToUpper();

                            string customer = "";
                            string Name = containerno + " - " + containersealno;
                            string UserType = Extension.Tostring(Tbl.DefaultView[n]["UserType"]).Trim().ToUpper();

                            string CompanyName = "";
                            // The party is the vendor named on the enquiry; an empty name leaves
                            // customer empty.
                            CompanyName = Extension.Tostring(Tbl.DefaultView[n]["VendorName"]).Trim().ToUpper();
                           
                            if (CompanyName != "" )
                            {
                                customer = CompanyName;
                            }

                            int AccId = Liabrary.BaseClass.AddNewAccount(customer, "AGENT", "SUNDRY DEBTORS FOR OTHERS", "");

                            string BookerName = Extension.Tostring(Tbl.DefaultView[n]["BookerName"]).Trim().ToUpper();
                            // The booker account is used here only to fill in a missing mobile
                            // number.
                            int DAccId = Liabrary.BaseClass.AddNewAccount(BookerName, "PURCHASE", "SUNDRY DEBTORS FOR OTHERS", "");

                            string BookerMobile = Extension.Tostring(Tbl.Rows[n]["BookerMobile"]).Trim().ToUpper();
                            string Narration = Extension.Tostring(Tbl.Rows[n]["CommonRemarks"]).Trim();

                            // An empty booker mobile in the current-year AccMst is filled from the
                            // enquiry in both databases.
                            using (DataTable dDataTab3 = new DataTable())
                            {

                                string cSQL3 = "Select top 1 isnull(AccMst.AccName,'') AccName,isnull(AccMst.MobNo,'') MobNo From " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccId,0) = " + DAccId.ToString();

                                Liabrary.BaseClass.FillTable(dDataTab3, cSQL3);

                                if (dDataTab3.Rows.Count > 0)
                                {
                                    string sMobNo = Extension.Tostring(dDataTab3.Rows[0]["MobNo"]).Trim();
                                    if (sMobNo == "")
                                    {
                                        string sSQL1 = " Update " + GlobalVars.gComDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                             " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL1);
                                        string sSQL2 = " Update " + GlobalVars.gCurDatabase + ".dbo.AccMSt set MobNo = " + Liabrary.BaseClass.v2c(BookerMobile, "C") +
                                                " where isnull(AccMst.AccId,0) = " + DAccId.ToString();
                                        Liabrary.BaseClass.ExecuteSQL(sSQL2);

                                    }
                                }
                            }

                            string VendorName = Extension.Tostring(Tbl.DefaultView[n]["VendorName"]).Trim().ToUpper();
                            int AgentId = Liabrary.BaseClass.AddNewAccount(VendorName, "AGENT", "SUNDRY DEBTORS FOR OTHERS", "");

                            var SDate = Extension.ToDateTime(Tbl.Rows[n]["JourneyDate"]);
                            var EDate = Extension.ToDateTime(Tbl.Rows[n]["EndJourneyDate"]);

                            string VehicleNumber = Extension.Tostring(Tbl.DefaultView[n]["VehicleNumber"]).Trim().ToUpper();
                            // The vehicle and driver are found or created by name, with 0 for
                            // empty values.
                            int VehicleId = GetAccId(VehicleNumber, "VehicleNumber", "VehicleMst", "VehicleId");
                            string DriverName = Extension.Tostring(Tbl.DefaultView[n]["DriverName"]).Trim().ToUpper();
                            int DriverId = GetAccId(DriverName, "DriverName", "DriverMst", "DriverId");

                            double ExtraTime = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                            double ExtraKilometer = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);

                            int TotalDays = Extension.ToInt32(Tbl.DefaultView[n]["TotalDays"]);

                            int CategoryId = Extension.ToInt32(Tbl.DefaultView[n]["PackageCategoryId"]);
                            string IsRcm = Extension.Tostring(Tbl.DefaultView[n]["IsRcm"]).Trim().ToUpper();


                            double TotalAmount = 0;


                            using (DataTable dt = new DataTable())
                            {
                                // Any PurcChlnMst row with this WebUniqId marks the enquiry as
                                // already imported.
                                string sSQL = " Select WebUniqId from " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst  Where WebUniqId = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N");
                                Liabrary.BaseClass.FillTable(dt, sSQL);
                                if (dt.Rows.Count > 0)
                                {
                                    n += 1;
                                }
                                else
                                {

                                    using (DataTable dtstock = new DataTable())
                                    {
                                        // The next challan number is one more than the highest
                                        // PCHL ChlNo, or 1 when there is none. Example: 5 gives 6.
                                        cSQL = " Select top 1 isnull(ChlNo,0) ChlNo from " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst Where Code = 'PCHL'  order by isnull(ChlNo,0) Desc";

                                        Liabrary.BaseClass.FillTable(dtstock, cSQL);

                                        if (dtstock.Rows.Count > 0)
                                        {
                                            if (Liabrary.Extension.ToInt32(dtstock.Rows[0]["ChlNo"]) > 0)
                                            {
                                                ChlNo = Liabrary.Extension.ToInt32(dtstock.Rows[0]["ChlNo"]) + 1;
                                            }
                                            else
                                            {
                                                ChlNo = 1;
                                            }
                                        }
                                        else
                                        {
                                            ChlNo = 1;
                                        }
                                    }

                                    int inv = Extension.ToInt32(ChlNo);
                                    string ConFyYear = "";
                                    ConFyYear = Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.sYear), 2) + Liabrary.Extension.Right(Liabrary.Extension.Tostring(GlobalVars.eYear), 2);
                                    // A GST/number/year text is built here as in the invoice
                                    // imports, but the challan header does not store it.
                                    string GRSRNO = "GST/" + ChlNo + "/" + ConFyYear;

                                    using (DataTable dtBill = new DataTable())
                                    {
                                        // Always empty once the broader WebUniqId check above came
                                        // back empty, so the challan is always built.
                                        sSQL = "Select isnull(PurcChlnId,0) PurcChlnId From " + GlobalVars.gCurDatabase + ".dbo.PurcChlnMst " +
                                                       "Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                                                       " And isnull(WebUniqId,'') = " + BaseClass.v2c(Extension.Tostring(WebUniqId).Trim(), "N") +
                                                      " And isnull(BookId,0) = " + BookId.ToString() + " And isnull(ChlNo,0) > 0";

                                        Liabrary.BaseClass.FillTable(dtBill, sSQL);

                                        if (dtBill.Rows.Count == 0)
                                        {
                                            //***PurchaseChlnMst
                                            PurcChlnmst = new PurcChlnMst();

                                            PurcChlnmst.WebUniqId = WebUniqId;
                                            PurcChlnmst.Entry = Entry;
                                            PurcChlnmst.Code = Code;
                                            PurcChlnmst.TaxType = TaxType;
                                            PurcChlnmst.FromOrdChl = FromOrdChl;
                                            // The challan number also becomes the serial number,
                                            // and the book prefix serves as both ChlChr and
                                            // SerialChr.
                                            PurcChlnmst.ChlNo = Liabrary.Extension.ToInt32(ChlNo);
                                            
                                            PurcChlnmst.ChlDt = BillingDate;
                                            PurcChlnmst.ChlChr = InvoiceNumberChar;
                                            PurcChlnmst.SerialNo = Liabrary.Extension.ToInt32(ChlNo);
                                            PurcChlnmst.SerialChr = InvoiceNumberChar;
                                            PurcChlnmst.SerialDt = BillingDate;
                                            PurcChlnmst.OrdNo = Extension.Tostring(BookingId).Trim();
                                             
                                            PurcChlnmst.BookId = BookId;
                                            PurcChlnmst.AccId = AccId;

                                            PurcChlnmst.VehicleId = VehicleId;
                                            PurcChlnmst.DriverId = DriverId;

                                            // The rcm value is stored as WebIsRcm, and also
                                            // decides whether each line's gross includes tax.
                                            PurcChlnmst.WebIsRcm = Extension.Tostring(IsRcm).Trim();
                                            PurcChlnmst.Remarks = Extension.Tostring(Narration).Trim();

                                            PurcChlnmst.AgentId = AgentId;


                                            //***PurchaseChlnDet
                                            int SrNo = 1;
                                            // Running totals for the challan lines. Only NetAmt
                                            // ends up on the header.
                                            double TotalKm = 0;
                                            double TotalHrs = 0;
                                            double TotalRate = 0;
                                            double TAmt = 0;
                                            double TGAmt = 0;
                                            double NetAmt = 0;

                                            double TSGstAmt = 0;
                                            double TIGstAmt = 0;
                                            double TCGstAmt = 0;
                                            

                                            int TempItemId = 0;
                                            double TempSGstAmt = 0;
                                            double TempCGstAmt = 0;
                                            double TempIGstAmt = 0;


                                            double SGstPer = 0;
                                            double CGstPer = 0;
                                            double IGstPer = 0;

                                            double GstGAmt = 0;
                                            double GAmt = 0;

                                            // Consumes all rows of the current enquiry.
                                            while (n < nCount && WebUniqId == Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["WebUniqId"]))
                                            {

                                                int flag = Liabrary.Extension.ToInt32(Tbl.DefaultView[n]["flag"]);
                                                string sitemname = "";
                                                if (flag == 0)
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["ChargeName"]).Trim().ToUpper();
                                                }
                                                else
                                                {
                                                    sitemname = Extension.Tostring(Tbl.DefaultView[n]["PackageName"]).Trim().ToUpper();
                                                }

                                                // The line item is found or created in ItemMst by
                                                // ChargeName or PackageName, depending on flag.
                                                TempItemId = GetAccId(sitemname, "ItemName", "ItemMst", "ItemId");

                                                int TotalKmHr = Extension.ToInt32(Tbl.DefaultView[n]["ChargeId"]);

                                                double qty = 0;
                                                double nPcs = 1;
                                                // Category 1 uses the grid's ExKm and ExHr for
                                                // multi-day bookings, and the enquiry's extra km and
                                                // time otherwise.
                                                if (CategoryId == 1)
                                                {

                                                    if (TotalDays > 1)
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExKm"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExHr"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (flag == 2)
                                                        {
                                                            qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                            TotalKm = TotalKm + qty;
                                                        }
                                                        if (flag == 3)
                                                        {
                                                            nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                            TotalHrs = TotalHrs + nPcs;
                                                        }
                                                    }
                                                }

                                                // Category 2 rules: package km times days, extra km,
                                                // and day counts for ChargeId 4 and 5 on flag 0
                                                // lines.
                                                if (CategoryId == 2)
                                                {

                                                    if (flag == 1)
                                                    {
                                                        qty = Math.Round(Extension.ToDouble(Tbl.DefaultView[n]["PackageKm"]) * TotalDays, 0, MidpointRounding.AwayFromZero);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                    if (flag == 0 && TotalKmHr == 5)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (TotalDays - 1), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // Category 3 rules: extra km and time from the
                                                // enquiry, and out-station days for ChargeId 4.
                                                if (CategoryId == 3)
                                                {

                                                    if (flag == 2)
                                                    {
                                                        qty = Extension.ToDouble(Tbl.DefaultView[n]["ExtraKilometer"]);
                                                        TotalKm = TotalKm + qty;
                                                    }
                                                    if (flag == 3)
                                                    {
                                                        nPcs = Extension.ToDouble(Tbl.DefaultView[n]["ExtraTime"]);
                                                        TotalHrs = TotalHrs + nPcs;
                                                    }
                                                    if (flag == 0 && TotalKmHr == 4)
                                                    {
                                                        nPcs = Math.Round(Extension.ToDouble(nPcs) * (Extension.ToDouble(Tbl.DefaultView[n]["TotalOutStationDays"])), 0, MidpointRounding.AwayFromZero);
                                                    }
                                                }

                                                // Rate only for a positive count, and the line
                                                // amount taken directly from the grid.
                                                double nRate = 0;
                                                if (nPcs > 0)
                                                {
                                                    nRate = Extension.ToDouble(Tbl.DefaultView[n]["Rate"]);
                                                    TotalRate = TotalRate + nRate;
                                                }
                                                double nlAmt = Extension.ToDouble(Tbl.DefaultView[n]["Amount"]);
                                                TAmt = TAmt + nlAmt;

                                                string Remarks = Extension.Tostring(Tbl.DefaultView[n]["GridRemarks"]).Trim();
                                                string dt2 = Extension.Tostring(Tbl.DefaultView[n]["Tourdate"]).Trim();

                                                string AccState = "";
                                                // The GST split follows the vendor account's state
                                                // compared with GlobalVars.gcCompState.
                                                using (DataTable dtAcc = new DataTable())
                                                {
                                                    sSQL = " Select top 1 isnull(StateMst.StateName,'') StateName " +
                                                                  " From " + GlobalVars.gComDatabase + ".dbo.AccMst left join " + GlobalVars.gComDatabase + ".dbo.StateMst on StateMst.StateId = AccMst.StateId " +
                                                                  " where isnull(AccMst.AccId,0) = " + AccId.ToString();

                                                    Liabrary.BaseClass.FillTable(dtAcc, sSQL);

                                                    if (dtAcc.Rows.Count > 0)
                                                    {
                                                        AccState = Extension.Tostring(dtAcc.Rows[0]["StateName"]).Trim();
                                                        if (AccState != "")
                                                        {
                                                            using (DataTable dtItem = new DataTable())
                                                            {
                                                                cSQL = " Select isnull(GstMst.SGSTPer,0) SGSTPer, " +
                                                                              " isnull(GstMst.CGSTPer,0) CGSTPer, " +
                                                                              " isnull(GstMst.IGSTPer,0) IGSTPer " +
                                                                              " From " + GlobalVars.gCurDatabase + ".dbo.ItemMst left join " + GlobalVars.gCurDatabase + ".dbo.GstMst on GstMst.GstId = ItemMst.GstId" +
                                                                              " Where isnull(ItemMst.ItemId,0) = " + TempItemId.ToString();

                                                                Liabrary.BaseClass.FillTable(dtItem, cSQL);

                                                                if (dtItem.Rows.Count > 0)
                                                                {
                                                                    SGstPer = Extension.ToDouble(dtItem.Rows[0]["SGSTPer"]);
                                                                    CGstPer = Extension.ToDouble(dtItem.Rows[0]["CGSTPer"]);


                                                                    // Same-state SGST and CGST, each rounded to 2 places
                                                                    // half away from zero.
                                                                    if (AccState == Extension.Tostring(GlobalVars.gcCompState) && SGstPer > 0 && CGstPer > 0)
                                                                    {
                                                                        TempSGstAmt = Math.Round(Extension.ToDouble(nlAmt) * SGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TSGstAmt = TSGstAmt + TempSGstAmt;
                                                                        TempCGstAmt = Math.Round(Extension.ToDouble(nlAmt) * CGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                        TCGstAmt = TCGstAmt + TempCGstAmt;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Different-state IGST when the rate is positive,
                                                                        // with the SGST and CGST rates zeroed for the line.
                                                                        IGstPer = Extension.ToDouble(dtItem.Rows[0]["IGSTPer"]);
                                                                        if (AccState != Extension.Tostring(GlobalVars.gcCompState))
                                                                        {
                                                                            if (IGstPer > 0)
                                                                            {
                                                                                TempIGstAmt = Math.Round(Extension.ToDouble(nlAmt) * IGstPer / 100, 2, MidpointRounding.AwayFromZero);
                                                                                TIGstAmt = TIGstAmt + TempIGstAmt;
                                                                                SGstPer = 0;
                                                                                CGstPer = 0;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                    }
                                                }

                                                GstGAmt = Extension.ToDouble(nlAmt);
                                                TGAmt = TGAmt + GstGAmt;

                                                GAmt = 0;
                                                // The taxes are included in the line gross only for
                                                // rcm value N.
                                                if (Extension.Tostring(IsRcm).Trim() == "N")
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt) + TempSGstAmt + TempCGstAmt + TempIGstAmt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    GAmt = Math.Round(Extension.ToDouble(nlAmt), 2, MidpointRounding.AwayFromZero);
                                                }
                                                NetAmt = NetAmt + GAmt;

                                               
                                                // A fresh PurcChlnDet per grid row, appended to
                                                // PurcChlnmst.PurcChlnDet.
                                                PurcChlndet = new PurcChlnDet();

                                                if (TempItemId > 0)
                                                {
                                                    PurcChlndet.ItemId = TempItemId;
                                                }

                                                PurcChlndet.SrNo = SrNo;
                                                PurcChlndet.PCase = nPcs;
                                                PurcChlndet.Pcs = qty;
                                                PurcChlndet.Rate = nRate;
                                                PurcChlndet.Amt = nlAmt;
                                                if (qty > 0)
                                                {
                                                    PurcChlndet.RateApp = "KMS";
                                                }
                                                else
                                                {
                                                    PurcChlndet.RateApp = "Trip";
                                                }
                                                
                                                PurcChlndet.SGstPer = SGstPer;
                                                PurcChlndet.SGstAmt = TempSGstAmt;
                                                PurcChlndet.CGstPer = CGstPer;
                                                PurcChlndet.CGstAmt = TempCGstAmt;
                                                PurcChlndet.IGstPer = IGstPer;
                                                PurcChlndet.IGstAmt = TempIGstAmt;

                                                PurcChlndet.GAmt = GAmt;
                                                PurcChlndet.GstGAmt = Extension.ToDouble(nlAmt);

                                                PurcChlndet.Remarks = Remarks;
                                                PurcChlndet.Amt = Extension.ToDouble(nlAmt);
                                                PurcChlnmst.PurcChlnDet.Add(PurcChlndet);

                                                // The per-line taxes and rates are cleared before
                                                // the next row.
                                                TempIGstAmt = 0; TempCGstAmt = 0; TempSGstAmt = 0; SGstPer = 0; CGstPer = 0; IGstPer = 0;
                                                n += 1;
                                                SrNo += 1;
                                            }

                                            // Only NetAmt is written to the challan header; the
                                            // rounded total stays local.
                                            if (TotalAmount == 0)
                                            {
                                                TotalAmount = Math.Round(Extension.ToDouble(NetAmt), 0);
                                            }
                                            PurcChlnmst.NetAmt = NetAmt;

                                            // Saves the purchase challan with its lines; no
                                            // postings follow.
                                            PurcChlnmstService.Create(PurcChlnmst);
                                            MessageRecord = true;

                                            int NewId = Liabrary.Extension.ToInt32(PurcChlnmst.PurcChlnId);

                                            string NewBillChr = "";
                                            NewBillChr = Liabrary.Extension.Tostring(Liabrary.Extension.ToInt32(inv)).Trim();
                                            string Aremarks = "B.No:" + NewBillChr;
                                            
                                            double TotalAdjusmentKm = TotalKm;
                                            double TotalAdjusmentHr = TotalHrs;

                                        }
                                    }
                                }

                            }
                        }
                        // One summary message per run.
                        if (MessageRecord)
                        {
                            System.Windows.Forms.MessageBox.Show("Import Purc Challan Successfully.", "Bluepeak Software");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No Record Found!", "Bluepeak Software");
                        }

                    }

                }
                catch (Exception exceprion)
                {
                    // Shows the error and rethrows it to btnSave_Click. This is the last import in
                    // that sequence.
                    System.Windows.Forms.MessageBox.Show(exceprion.Message, "Alert Message!");
                    throw;
                }
            }

            // Set whenever the method returns normally.
            txtProgBar.Text = "...Import Data Sucessfully...";
            txtProgBar.Refresh();
        }
         
        /// <summary>
        /// Returns the id of the row in the common-database table whose FldName equals Value,
        /// inserting the row first when none matches. After an insert the loop queries again, so
        /// the id returned is always the one read back from the table, which relies on the insert
        /// producing a row the next select can find. Only ItemMst inserts add HsnCode and ItemCode,
        /// both empty unless the caller passes them.
        /// </summary>
        private int GetAccId(string Value, string FldName, string TableName, string IdName
                                     , string HsnCode = "", string ItemCode = "", double nSGstPer = 0, double nIGstPer = 0, double nMrp = 0)
        {
            // An empty name returns 0 without touching the database. That is why blank vehicle,
            // driver or item names give 0 ids in the imports.
            if (Value == "")
            {
                return 0;
            }

            int nAccId = 0;
         
            using (DataTable Tab15 = new DataTable())
            {

                while (true)
                {
                    string dSQL = "";
                    // The table and column names are placed into the statement as given, while the
                    // value is formatted by v2c. When several rows share a name, the first row
                    // returned supplies the id.
                    string cSQL15 = "select isnull(" + IdName + ",0) as " + IdName + " from " + GlobalVars.gComDatabase + ".dbo." + TableName + " Where isnull(" + FldName + ",'') = " + Liabrary.BaseClass.v2c(Value, "C");

                    Liabrary.BaseClass.FillTable(Tab15, cSQL15);

                    if (Tab15.Rows.Count > 0)
                    {
                        nAccId = Liabrary.Extension.ToInt32(Tab15.Rows[0][IdName]);
                        // UpdateInCurrent is called on every successful look-up with the table, id
                        // column and id, including the pass that follows a fresh insert.
                        Liabrary.BaseClass.UpdateInCurrent(TableName, IdName, nAccId);
                        break;
                    }
                    else
                    {
                        // The table name comparison ignores case and surrounding spaces, so
                        // ItemMst and ITEMMST both take the item insert with HsnCode and ItemCode.
                        if (TableName.ToUpper().Trim() == "ITEMMST")
                        {
                            dSQL = "Insert into " + GlobalVars.gComDatabase + ".dbo." + TableName + "(" + FldName + ",HsnCode,ItemCode)Values(" + Liabrary.BaseClass.v2c(Value, "C") + "," + Liabrary.BaseClass.v2c(HsnCode, "C") + "," + Liabrary.BaseClass.v2c(ItemCode, "C") + ")";
                            Liabrary.BaseClass.ExecuteSQL(dSQL);
                        }
                        else
                        {
                            dSQL = "Insert into " + GlobalVars.gComDatabase + ".dbo." + TableName + "(" + FldName + ")Values(" + Liabrary.BaseClass.v2c(Value, "C") + ")";
                            Liabrary.BaseClass.ExecuteSQL(dSQL);
                        }
                    }
                }
            }

            return nAccId;
        }

        /// <summary>
        /// Fills Table from a query on the web MySQL database. The adapter opens and closes the
        /// connection itself, so no explicit Open is needed.
        /// </summary>
        private void FillTablePHPSwift(DataTable Table, string cSQL)
        {
            // Clear removes existing rows but keeps the columns, so a reused table never mixes
            // rows from an earlier fill.
            Table.Clear();

            using (MySqlConnection cnn = new MySqlConnection(connString))
            {
                using (MySqlDataAdapter da = new MySqlDataAdapter(cSQL, cnn))
                {

                    try
                    {
                        // A timeout of 0 lets the query wait without limit, which keeps a large
                        // import query from being cut off.
                        da.SelectCommand.CommandTimeout = 0;
                        // A MySqlException is caught and ignored, so callers just see the rows
                        // filled so far; after a connection failure that means none.
                        da.Fill(Table);
                    }
                    catch (MySqlException)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Runs one non-query statement on the web MySQL database. A blank statement is not sent
        /// and counts as success. Otherwise the result is true unless a SqlException is caught, in
        /// which case the error and the statement text are shown and false is returned; other
        /// exceptions reach the caller.
        /// </summary>
        private bool ExecutePHPSwift(string cSQL)
        {
            bool lOk = true;

            if (cSQL.Trim() != "")
            {
                using (MySqlConnection cnn = new MySqlConnection(connString))
                {
                    using (MySqlCommand cmd = new MySqlCommand(cSQL, cnn))
                    {
                        try
                        {
                            cnn.Open();
                            // No command timeout, as in FillTablePHPSwift.
                            cmd.CommandTimeout = 0;
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            cnn.Close();
                        }
                        catch (SqlException exception)
                        {
                            System.Windows.Forms.MessageBox.Show(exception.Message + "\n" + cSQL);
                            lOk = false;
                        }
                    }
                }
            }
            return lOk;
        }

        #region Windows Form Designer generated code

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only when disposing explicitly, then lets
            // the base form release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSave = new Liabrary.ZalverioButton(this.components);
            this.btnClose = new Liabrary.ZalverioButton(this.components);
            this.chkImortData = new Liabrary.ZalverioCheckBox(this.components);
            this.txtProgBar = new System.Windows.Forms.TextBox();
            this.ProgressBar1 = new Liabrary.ZalverioProgressBar(this.components);
            this.chkSaleChlnImortData = new Liabrary.ZalverioCheckBox(this.components);
            this.chkPurcChlnImortData = new Liabrary.ZalverioCheckBox(this.components);
            this.chkPurcImortData = new Liabrary.ZalverioCheckBox(this.components);
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Turquoise;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Location = new System.Drawing.Point(13, 117);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 44);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Proceed";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Turquoise;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(149, 117);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 44);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkImortData
            // 
            this.chkImortData.AutoSize = true;
            this.chkImortData.BackColor = System.Drawing.Color.Transparent;
            this.chkImortData.Location = new System.Drawing.Point(12, 51);
            this.chkImortData.Margin = new System.Windows.Forms.Padding(4);
            this.chkImortData.Name = "chkImortData";
            this.chkImortData.Size = new System.Drawing.Size(245, 21);
            this.chkImortData.TabIndex = 5;
            this.chkImortData.Text = "Import Data-SaleMst-SingleBill";
            this.chkImortData.UseVisualStyleBackColor = false;
            // 
            // txtProgBar
            // 
            this.txtProgBar.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtProgBar.Enabled = false;
            this.txtProgBar.Location = new System.Drawing.Point(13, 183);
            this.txtProgBar.Margin = new System.Windows.Forms.Padding(4);
            this.txtProgBar.Name = "txtProgBar";
            this.txtProgBar.Size = new System.Drawing.Size(555, 24);
            this.txtProgBar.TabIndex = 27;
            this.txtProgBar.Text = "Data Transfer";
            this.txtProgBar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(13, 236);
            this.ProgressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(555, 26);
            this.ProgressBar1.TabIndex = 28;
            // 
            // chkSaleChlnImortData
            // 
            this.chkSaleChlnImortData.AutoSize = true;
            this.chkSaleChlnImortData.BackColor = System.Drawing.Color.Transparent;
            this.chkSaleChlnImortData.Location = new System.Drawing.Point(12, 22);
            this.chkSaleChlnImortData.Margin = new System.Windows.Forms.Padding(4);
            this.chkSaleChlnImortData.Name = "chkSaleChlnImortData";
            this.chkSaleChlnImortData.Size = new System.Drawing.Size(274, 21);
            this.chkSaleChlnImortData.TabIndex = 29;
            this.chkSaleChlnImortData.Text = "Import Data-SaleChlnMst-MultiBills";
            this.chkSaleChlnImortData.UseVisualStyleBackColor = false;
            // 
            // chkPurcChlnImortData
            // 
            this.chkPurcChlnImortData.AutoSize = true;
            this.chkPurcChlnImortData.BackColor = System.Drawing.Color.Transparent;
            this.chkPurcChlnImortData.Location = new System.Drawing.Point(299, 22);
            this.chkPurcChlnImortData.Margin = new System.Windows.Forms.Padding(4);
            this.chkPurcChlnImortData.Name = "chkPurcChlnImortData";
            this.chkPurcChlnImortData.Size = new System.Drawing.Size(275, 21);
            this.chkPurcChlnImortData.TabIndex = 30;
            this.chkPurcChlnImortData.Text = "Import Data-PurcChlnMst-MultiBills";
            this.chkPurcChlnImortData.UseVisualStyleBackColor = false;
            // 
            // chkPurcImortData
            // 
            this.chkPurcImortData.AutoSize = true;
            this.chkPurcImortData.BackColor = System.Drawing.Color.Transparent;
            this.chkPurcImortData.Location = new System.Drawing.Point(299, 51);
            this.chkPurcImortData.Margin = new System.Windows.Forms.Padding(4);
            this.chkPurcImortData.Name = "chkPurcImortData";
            this.chkPurcImortData.Size = new System.Drawing.Size(246, 21);
            this.chkPurcImortData.TabIndex = 31;
            this.chkPurcImortData.Text = "Import Data-PurcMst-SingleBill";
            this.chkPurcImortData.UseVisualStyleBackColor = false;
            // 
            // frmTravelsDutyImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 303);
            this.Controls.Add(this.chkPurcImortData);
            this.Controls.Add(this.chkPurcChlnImortData);
            this.Controls.Add(this.chkSaleChlnImortData);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.txtProgBar);
            this.Controls.Add(this.chkImortData);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.Name = "frmTravelsDutyImport";
            this.Text = "Travels Duty Import";
            this.Load += new System.EventHandler(this.frmTravelsDutyImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Liabrary.ZalverioButton btnSave;
        private Liabrary.ZalverioButton btnClose;
        /// <summary>
        /// Ticks the sale invoice import, captioned SaleMst-SingleBill.
        /// </summary>
        private Liabrary.ZalverioCheckBox chkImortData;
        /// <summary>
        /// Read-only status line that each import rewrites at its start and end. It is disabled, so
        /// the user cannot edit it.
        /// </summary>
        private System.Windows.Forms.TextBox txtProgBar;
        private Liabrary.ZalverioProgressBar ProgressBar1;
        /// <summary>
        /// Ticks the sale challan import, captioned SaleChlnMst-MultiBills.
        /// </summary>
        private Liabrary.ZalverioCheckBox chkSaleChlnImortData ;
        /// <summary>
        /// Ticks the purchase challan import, which runs last.
        /// </summary>
        private Liabrary.ZalverioCheckBox chkPurcChlnImortData ;
        /// <summary>
        /// Ticks the purchase invoice import, captioned PurcMst-SingleBill.
        /// </summary>
        private Liabrary.ZalverioCheckBox chkPurcImortData ;
    }
}
