/*
 * Builds and returns the schema description for a set of SQL Server tables, as a list of
 * rectangular string arrays, one array per table. Row 0 of each array holds the table name, a
 * parenthesized column list in SQL Server syntax, and the two literals "C" and "N". Any later rows
 * each name another table, one of its columns, either an empty string or "Cascade", and a column
 * of the table being defined. A shared fragment of six columns, held in a local, is appended to
 * the end of every column list. Nothing is cached or kept in fields, so each call builds a fresh
 * list from literals alone.
 */
using System;
using System.Collections.Generic;
namespace Transaction
{
    public partial class ProjectClass : Liabrary.IProject
    {
        /// <summary>
        /// Builds a new list, adds 48 arrays in a fixed order, and returns it with no sorting,
        /// filtering or lookups, so callers see tables in the order written here. Each array is a
        /// C# rectangular array, so every row must have exactly four strings or the initializer
        /// will not compile. Where a "Cascade" row appears, it is the row right after row 0 and
        /// names a table added earlier in this list. Rows with an empty third value may name tables
        /// added later, such as SaleChlnMst from PurcDet, or tables this method never adds, such as
        /// AccMst or ItemMst.
        /// </summary>
        public List<string[,]> GetTables()
        {
            // Six columns are shared by every table: BranchId, CrtBy, CrtDate, MdfBy, MdfDate and
            // IsPrint. Every column list ends with this fragment followed by ")". The fragment has
            // no leading comma, so the text just before it must end in a comma. It has no trailing
            // comma, so the closing parenthesis follows directly. For example, the PurcChlnSubDet
            // text ends "...Remarks nVarChar(50),BranchId int,CrtBy INT,...,IsPrint nVarchar(1))".
            // The "$" prefixes have no placeholders, so both pieces are plain literals joined by
            // "+". If a column is added after the fragment, a comma must first be added after
            // IsPrint.
            var BrFlds = $"BranchId int,CrtBy INT,CrtDate DATETIME,MdfBy INT,MdfDate DATETIME" + $",IsPrint nVarchar(1)";
            // Holds one string[,] per table. For an array a, a[0,0] is the table name, a[0,1] the
            // column list, and a[0,2] and a[0,3] the two literals. a.GetLength(0) minus one gives
            // the number of reference rows. For example, the PurcOrdDet array is 4 by 4: row 0 is
            // the table, row 1 points PurcOrdId at PurcOrdMst with "Cascade", and rows 2 and 3
            // point ItemId and ItemSubGrpId at their tables with an empty third value. History and
            // deletion-log tables have no reference rows, so their arrays are 1 by 4.
            List<string[,]> TblDef = new List<string[,]>();

            //PurcOrdMst
            TblDef.Add(new string[,]
            {
                   { "PurcOrdMst", $"(PurcOrdId int primary key IDENTITY(1,1) NOT NULL,"
                             + "Entry     nVarChar(4),"
                             + "Code     nVarChar(4),"
                                + "OrdChr    nVarChar(3),"
                                + "OrdNo     INT,"
                                + "OrdDt     DateTime,"
                                + "PtyRefNo  nVarChar(50),"
                                + "BookId    Int,"
                              + "AreaId Int,"+
                              "AccId Int," +
                              "AgentId Int,"+
                              "HasteId Int," +
                              "StationId Int,"
                                + "Remarks    nVarChar(50),"
                                + "TransportId    Int,"
                                + "CurrencyId     int,"
                                + "CurrencyRate  Float,"
                                + "CurrencyAmt  Float,"
                                + "LocalOgs  nVarChar(5),"
                                + "LrNo  nVarChar(50),"
                                + "LrDt       datetime,"
                                + "TAmt Float,"
                              + "TSGstAmt Float,"
                              + "TCGstAmt Float,"
                              + "TIGstAmt Float,"
                              + "TFSGstAmt Float,"
                              + "TFCGstAmt Float,"
                              + "TFIGstAmt Float,"
                              + "TGAmt Float,"
                              + "NetAmt    Float,"

                              + "gAmt0 float,"
                              + "gAmt4 float,"
                              + "gAmt12 float,"
                              + "gAmt5 float,"
                              + "gAmt18 float,"
                              + "gAmt28 float,"
                              + "Vat0Amt float,"
                              + "Vat4Amt float,"
                              + "Vat12Amt float,"

                              + "SGst0Amt float,"
                              + "SGst5Amt float,"
                              + "SGst12Amt float,"
                              + "SGst18Amt float,"
                              + "SGst28Amt float,"

                              + "Cess0Amt float,"
                              + "Cess4Amt float,"
                              + "Cess12Amt float,"

                              + "CGst0Amt float,"
                              + "CGst5Amt float,"
                              + "CGst12Amt float,"
                              + "CGst18Amt float,"
                              + "CGst28Amt float,"

                              + "IGst0Amt float,"
                              + "IGst5Amt float,"
                              + "IGst12Amt float,"
                              + "IGst18Amt float,"
                              + "IGst28Amt float,"


                                + BrFlds + ")" ,"C","N" },
                   { "AccMst","AccId","","AccId" },
                   { "AccMst","AccId","","BookID" },
                   { "AccMst","AccId","","AgentId" },
                   { "AreaMst","AreaId","","AreaId" },
                   { "CityMst","CityId","","StationId" },
                   { "HasteMst","HasteId","","HasteId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },

            });

            //PurcOrdDet
            TblDef.Add(new string[,]{

                //PurcOrdDet
                { "PurcOrdDet","(PurcOrdDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "PurcOrdId    INT Not Null," +
                               "ItemId    Int,"+
                               "SrNo    Int,"+
                               "LotId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "DispDate DateTime,"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate      Float,"+
                               "Mrp      Float,"+
                               "RatePerUnit float," +
                               "RateApp   nvarchar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amount    Float,"+
                               "SGstPer Float,"+
                               "SGstAmt Float,"+
                               "CGstPer Float,"+
                               "CGstAmt Float,"+
                               "IGstPer Float,"+
                               "IGstAmt Float,"+
                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+
                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "Remarks   nVarchar(50),"+
                               "Status   nVarchar(7)," +
                               "Type   nVarchar(5)," +
                               BrFlds + ")","C","N" },
                { "PurcOrdMst", "PurcOrdId", "Cascade", "PurcOrdId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" }
            });

            //PurcInqMst
            TblDef.Add(new string[,]
            {
                {"PurcInqMst","(PurcInqId int primary key IDENTITY(1,1) NOT NULL," +
                               "Entry     nVarChar(4)," +
                               "Code     nVarChar(4)," +
                               "OrdChr    nVarChar(3)," +
                               "OrdNo     INT," +
                               "OrdDt     DateTime," +
                               "PtyRefNo  nVarChar(50)," +
                               "BookId    Int," +
                               "AreaId Int,"+
                               "AccId Int,"+
                               "AgentId Int,"+
                               "HasteId Int," +
                               "StationId Int," +
                               "Remarks    nVarChar(50)," +
                               "TransportId    Int," +
                               "CurrencyId     int," +
                               "CurrencyRate  Float," +
                               "CurrencyAmt  Float," +
                               "LocalOgs  nVarChar(5)," +
                               "LrNo  nVarChar(50)," +
                               "LrDt       datetime," +
                               "TAmt Float,"+
                               "TSGstAmt Float,"+
                               "TCGstAmt Float,"+
                               "TIGstAmt Float,"+
                               "TFSGstAmt Float,"+
                               "TFCGstAmt Float,"+
                               "TFIGstAmt Float,"+
                               "TGAmt Float,"+
                               "NetAmt    Float,"+

                               "gAmt0 float,"+
                               "gAmt4 float,"+
                               "gAmt12 float,"+
                               "gAmt5 float,"+
                               "gAmt18 float,"+
                               "gAmt28 float,"+
                               "Vat0Amt float,"+
                               "Vat4Amt float,"+
                               "Vat12Amt float,"+

                               "SGst0Amt float,"+
                               "SGst5Amt float,"+
                               "SGst12Amt float,"+
                               "SGst18Amt float,"+
                               "SGst28Amt float,"+

                               "Cess0Amt float,"+
                               "Cess4Amt float,"+
                               "Cess12Amt float,"+

                               "CGst0Amt float,"+
                               "CGst5Amt float,"+
                               "CGst12Amt float,"+
                               "CGst18Amt float,"+
                               "CGst28Amt float,"+

                               "IGst0Amt float,"+
                               "IGst5Amt float,"+
                               "IGst12Amt float,"+
                               "IGst18Amt float,"+
                               "IGst28Amt float,"+


                               BrFlds + ")","C","N" },
                   { "AccMst","AccId","","AccId" },
                   { "AccMst","AccId","","BookID" },
                   { "AccMst","AccId","","AgentId" },
                   { "AreaMst","AreaId","","AreaId" },
                   { "CityMst","CityId","","StationId" },
                   { "HasteMst","HasteId","","HasteId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },

            });

            //PurcInqDet
            TblDef.Add(new string[,]{

                //PurcInqDet
                { "PurcInqDet","(PurcInqDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "PurcInqId    INT Not Null," +
                               "ItemId    Int,"+
                               "SrNo    Int,"+
                               "LotId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+

                               "DispDate DateTime,"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate      Float,"+
                               "Mrp      Float,"+
                               "RatePerUnit float," +
                               "RateApp   nvarchar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amount    Float,"+
                               "SGstPer Float,"+
                               "SGstAmt Float,"+
                               "CGstPer Float,"+
                               "CGstAmt Float,"+
                               "IGstPer Float,"+
                               "IGstAmt Float,"+
                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+
                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+
                               "Remarks   nVarchar(50)," +
                               "Status   nVarchar(7)," +
                               "Type   nVarchar(5)," +
                               BrFlds + ")","C","N" },
                { "PurcInqMst", "PurcInqId", "Cascade", "PurcInqId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" }
            });


            //PurcChlnMst
            TblDef.Add(new string[,]
            {
                   { "PurcChlnMst", $"(PurcChlnId int primary key IDENTITY(1,1) NOT NULL,"
                                + "Entry    nVarChar(4),"
                                + "Code    nVarChar(4),"
                                + "TaxType    nVarChar(20),"
                                + "SerialChr    nVarChar(3),"
                                + "SerialNo     INT,"
                                + "SerialDt     DateTime,"
                                + "ChlChr    nVarChar(3),"
                                + "ChlNo     INT,"
                                + "ChlDt     DateTime,"
                                + "OrdNo    nVarChar(30),"
                                + "OrdDt     DateTime,"
                                + "eBillDt     DateTime,"
                                + "eBillNo    nVarChar(20),"
                                + "FromOrdChl  nVarChar(7),"
                                + "BookId    Int,"
                                + "AccId Int,"
                                + "AgentId    Int,"
                                + "AreaId int,"
                                + "HasteId Int,"
                                + "VehicleId    Int,"
                                + "DriverId    Int,"
                                + "TransportId    Int,"
                                + "WebUniqId   int,"
                                + "WebIsRcm    nVarChar(1),"
                                + "CurrencyId     int,"
                                + "CurrencyRate  Float,"
                                + "CurrencyAmt  Float,"
                                + "Remarks    nVarChar(50),"
                                + "LocalOgs  nVarChar(5),"
                                + "RdUrd  nVarChar(20),"
                                + "LrNo  nVarChar(50),"
                                + "LrDt     DateTime,"
                                + "TAmt Float,"
                                + "TDiscAmt Float,"
                                + "TDisc1Amt Float,"
                                + "TDisc2Amt Float,"
                                + "TVatAmt Float,"
                                + "TCessAmt Float,"
                                + "TSGstAmt Float,"
                                + "TCGstAmt Float,"
                                + "TIGstAmt Float,"
                                + "TFSGstAmt Float,"
                                + "TFCGstAmt Float,"
                                + "TFIGstAmt Float,"
                                + "TGAmt Float,"
                                + "CstAcId Float,"
                                + "CstPer Float,"
                                + "CstAmt Float,"
                                + "LessAcId Float,"
                                + "LessPer Float,"
                                + "LessAmt Float,"
                                + "AddAcId Float,"
                                + "AddPer Float,"
                                + "AddAmt Float,"
                                + "NetAmt Float,"
                                + "PrevPurcChlnId int,"
                                + BrFlds + ")" ,"C","N" },
                   { "AccMst","AccID","","AccID" },
                  { "AccMst","AccID","","BookID" }, 
                  { "AccMst","AccId","","AgentId" },
                   { "AreaMst","AreaId","","AreaId" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "DriverMst","DriverId","","DriverId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },

            });

            //PurcChlnDet
            TblDef.Add(new string[,]{

                //PurcChlnDet
                { "PurcChlnDet","(PurcChlnDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "PurcChlnId   INT Not Null," +
                               "PurcOrdDetId   INT ,"+
                               "SrNo          INT,"+
                               "ItemId    Int,"+
                               "ScreenId    Int,"+
                               "LotId    Int,"+
                               "UnitId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "Type    nVarChar(5),"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate   Float," +

                               "Mrp   float,"+
                               "NMrpPer   float,"+
                               "NMrp   float,"+
                               "GRate  float,"+
                               "SaleRate   float,"+
                               "RatePerUnit float," +
                               "RateApp nVarchar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amt Float,"+

                               "Remarks    nVarChar(2000)," +                      
                               "AddPer Float,"+
                               "AddAmt Float,"+

                               "DiscPer Float,"+
                               "DiscAmt Float,"+

                               "Disc1Per Float,"+
                               "Disc1Amt Float,"+

                               "Disc2Per Float,"+
                               "Disc2Amt Float,"+

                               "VatPer Float,"+
                               "VatAmt Float,"+

                               "CessPer Float,"+
                               "CessAmt Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+

                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "FAmt Float,"+
                               BrFlds + ")","C","N" },
                { "PurcChlnMst", "PurcChlnID", "Cascade", "PurcChlnID" },
                { "PurcOrdDet", "PurcOrdDetId", "", "PurcOrdDetId" },
                { "ItemMst", "ItemID", "", "ItemID"},
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" },
                { "ScreenMst", "ScreenID", "", "ScreenID"}
            });

            // PurcChlnSubDet adds numbered per-unit rows (ProdNo, EngineNo, ChasisNo, Colour,
            // KeyNo) under a PurcChlnDet line. Its single reference row ties PurcChlnDetId to
            // PurcChlnDet with "Cascade". Here PurcChlnDetId is declared plain "INT" without NOT
            // NULL. The matching sub-detail tables PurcSubDet, SaleChlnSubDet, SaleSubDet,
            // PurcRtnSubDet and SaleRtnSubDet do declare their parent column NOT NULL. The array
            // is 2 by 4. The initializer ends with a trailing comma after the last row, which C#
            // accepts and which adds no row.
            TblDef.Add(new string[,]
            {
                //PurcChlnSubDet
                { "PurcChlnSubDet","(PurcChlnSubDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"PurcChlnDetId INT ,"+
                               "SrNo          INT,"+
                               "ProdNo        nVarChar(50)," +
                               "EngineNo      nVarChar(30)," +
                               "ChasisNo      nVarChar(30)," +
                               "Colour        nVarChar(30)," +
                               "KeyNo         nVarChar(30)," +
                               "Remarks       nVarChar(50)," +
                               BrFlds + ")","C","N" },
                    { "PurcChlnDet", "PurcChlnDetId","Cascade","PurcChlnDetId" },
            });


            //PurcMst
            TblDef.Add(new string[,]
            {
                   { "PurcMst", $"(PurcId int primary key IDENTITY(1,1) NOT NULL,"
                                + "Entry    nVarChar(4),"
                                + "Code    nVarChar(4),"
                                + "TaxType    nVarChar(20),"
                                + "Mode    nVarChar(7),"
                                + "IsRcm    nVarChar(1),"
                                + "CashCredit    nVarChar(7),"
                                + "SerialChr    nVarChar(3),"
                                + "SerialNo     INT,"
                                + "Gst3BDt     DateTime,"
                                + "SerialDt     DateTime,"
                                + "eBillDt     DateTime,"
                                + "eBillNo    nVarChar(20),"
                                + "FDate     DateTime,"
                                + "EDate     DateTime,"
                                + "InvNo     nVarchar(20),"
                                + "InvDt     DateTime,"
                                + "RcvdDt     DateTime,"
                                + "ChlNo    nVarChar(30),"
                                + "ChlDt     DateTime,"

                                + "OrdNo    nVarChar(30),"
                                + "OrdDt     DateTime,"
                                + "DueDays   INT,"
                                + "DueDate    DateTime,"
                                + "FromOrdChl  nVarChar(7),"
                                + "BookId    Int,"
                                + "AccId Int,"
                           + "WebUniqId   int,"
                           + "CreditAccId Int,"
                           + "AgentId    Int,"
                                + "HasteId Int,"
                                + "CostProId    Int,"
                                + "AreaId int,"
                                + "Remarks    nVarChar(200),"
                                + "FormNo    nVarChar(20),"
                                + "VehicleId    Int,"
                                + "DriverId    Int,"

                                + "TransportId    Int,"
                                + "LocalOgs  nVarChar(5),"
                                + "RdUrd  nVarChar(20),"
                                + "LrNo  nVarChar(50),"
                                + "LrDt     DateTime,"
                                + "TAmt Float,"
                                + "TDiscAmt Float,"
                                + "TDisc1Amt Float,"
                                + "TDisc2Amt Float,"
                                + "TVatAmt Float,"
                                + "TCessAmt Float,"
                                + "TSGstAmt Float,"
                                + "TCGstAmt Float,"
                                + "TIGstAmt Float,"
                                + "TFSGstAmt Float,"
                                + "TFCGstAmt Float,"
                                + "TFIGstAmt Float,"
                                + "TAdvanceAmt Float,"
                                + "TAddAmt Float,"
                                + "TGAmt Float,"
                                + "TCSPer Float,"
                                + "TCSAmt Float,"
                                + "FinalAmt Float,"
                                + "RndOff Float,"
                                + "RndOffAmt Float,"
                                + "CurrencyId     int,"
                                + "CurrencyRate  Float,"
                                + "CurrencyAmt  Float,"

                                + "AdLsFld1Caption nvarchar(15),"
                                + "AdLsFld1Sign nVarchar(1),"
                                + "AdLsFld1Perc Float,"
                                + "AdLsFld1Amt  Float,"
                                + "AdLsFld1AcId  int,"
                                + "AdLsFld1Formula  nVarchar(199)," +
                                "AdLsFld2Caption nvarchar(15),"
                                + "AdLsFld2Sign nVarchar(1),"
                                + "AdLsFld2Perc Float,"
                                + "AdLsFld2Amt  Float,"
                                + "AdLsFld2AcId  int,"
                                + "AdLsFld2Formula  nVarchar(199)," +
                                "AdLsFld3Caption nvarchar(15),"
                                + "AdLsFld3Sign nVarchar(1),"
                                + "AdLsFld3Perc Float,"
                                + "AdLsFld3Amt  Float,"
                                + "AdLsFld3AcId  int,"
                                + "AdLsFld3Formula  nVarchar(199)," +
                                "AdLsFld4Caption nvarchar(15),"
                                + "AdLsFld4Sign nVarchar(1),"
                                + "AdLsFld4Perc Float,"
                                + "AdLsFld4Amt  Float,"
                                + "AdLsFld4AcId  int,"
                                + "AdLsFld4Formula  nVarchar(199)," +
                                "AdLsFld5Caption nvarchar(15),"
                                + "AdLsFld5Sign nVarchar(1),"
                                + "AdLsFld5Perc Float,"
                                + "AdLsFld5Amt  Float,"
                                + "AdLsFld5AcId  int,"
                                + "AdLsFld5Formula  nVarchar(199)," +
                                "AdLsFld6Caption nvarchar(15),"
                                + "AdLsFld6Sign nVarchar(1),"
                                + "AdLsFld6Perc Float,"
                                + "AdLsFld6Amt  Float,"
                                + "AdLsFld6AcId  int,"
                                + "AdLsFld6Formula  nVarchar(199)," +
                                "AdLsFld7Caption nvarchar(15),"
                                + "AdLsFld7Sign nVarchar(1),"
                                + "AdLsFld7Perc Float,"
                                + "AdLsFld7Amt  Float,"
                                + "AdLsFld7AcId  int,"
                                + "AdLsFld7Formula  nVarchar(199)," +
                                "AdLsFld8Caption nvarchar(15),"
                                + "AdLsFld8Sign nVarchar(1),"
                                + "AdLsFld8Perc Float,"
                                + "AdLsFld8Amt  Float,"
                                + "AdLsFld8AcId  int,"
                                + "AdLsFld8Formula  nVarchar(199)," +
                                "AdLsFld9Caption nvarchar(15),"
                                + "AdLsFld9Sign nVarchar(1),"
                                + "AdLsFld9Perc Float,"
                                + "AdLsFld9Amt  Float,"
                                + "AdLsFld9AcId  int,"
                                + "AdLsFld9Formula  nVarchar(199),"
                                

                + "LessPer Float,"
                + "LessAmt Float,"
                + "AddPer Float,"
                + "AddAmt Float,"

                + "PrevRecAmt float,"
                + "PrevTotAdd   float,"
                + "PrevTotLess  float,"
                + "PrevReturnAmt   float,"
                + "ReturnAmt Float,"

                + "TdsOnNetAmt nVarChar(1),"
                + "TDSAmt Float,"
                + "TDSPer Float,"

                + "PaybleAmt Float,"
                + "NetAmt Float,"

                + "gAmt0 float,"
                + "gAmt4 float,"
                + "gAmt12 float,"
                + "gAmt5 float,"
                + "gAmt18 float,"
                + "gAmt40 float,"
                + "gAmt28 float,"
                + "Vat0Amt float,"
                + "Vat4Amt float,"
                + "Vat12Amt float,"

                + "SGst0Amt float,"
                + "SGst1_5Amt float,"
                + "SGst3Amt float,"
                + "SGst5Amt float,"
                + "SGst12Amt float,"
                + "SGst18Amt float,"
                + "SGst40Amt float,"
                + "SGst28Amt float,"

                + "Cess0Amt float,"
                + "Cess4Amt float,"
                + "Cess12Amt float,"

                + "CGst0Amt float,"
                + "CGst1_5Amt float,"
                + "CGst3Amt float,"
                + "CGst5Amt float,"
                + "CGst12Amt float,"
                + "CGst18Amt float,"
                + "CGst40Amt float,"
                + "CGst28Amt float,"

                + "IGst0Amt float,"
                + "IGst1_5Amt float,"
                + "IGst3Amt float,"
                + "IGst5Amt float,"
                + "IGst12Amt float,"
                + "IGst18Amt float,"
                + "IGst40Amt float,"
                + "IGst28Amt float,"

                + "ItemId int,"
                + "Pcs float,"
                + "Meter float,"
                + "Wt float,"

                + "PrevPurcId int,"
                + "Status nVarchar(1)," +

                BrFlds + ")" ,"C","N" },
                   { "AccMst","AccID","","AccID" },
                  { "AccMst","AccID","","BookID" },
                   { "AccMst","AccId","","AgentId" },
                   { "AccMst","AccId","","CreditAccId" },
                   { "AreaMst","AreaId","","AreaId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "DriverMst","DriverId","","DriverId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },

            });

            //PurcMst_History
            TblDef.Add(new string[,]
            {
                   { "PurcMst_History", $"(PurcHistoryId int primary key IDENTITY(1,1) NOT NULL,"
                            + "PurcId int  NOT NULL,"
                                + "Entry    nVarChar(4),"
                                + "Code    nVarChar(4),"
                                + "IsDeleted  INT, "
                                + "TaxType    nVarChar(20),"
                                + "Mode    nVarChar(7),"
                                + "IsRcm    nVarChar(1),"
                                + "CashCredit    nVarChar(7),"
                                + "SerialChr    nVarChar(3),"
                                + "SerialNo     INT,"
                                + "SerialDt     DateTime,"
                                + "eBillDt     DateTime,"
                                + "eBillNo    nVarChar(20),"
                                + "FDate     DateTime,"
                                + "EDate     DateTime,"
                                + "InvNo     nVarchar(20),"
                                + "InvDt     DateTime,"
                                + "RcvdDt     DateTime,"
                                + "ChlNo    nVarChar(30),"
                                + "ChlDt     DateTime,"
                                + "OrdNo    nVarChar(30),"
                                + "OrdDt     DateTime,"
                                + "DueDays   INT,"
                                + "DueDate    DateTime,"
                                + "FromOrdChl  nVarChar(7),"
                                + "BookId    Int,"
                                + "AccId Int,"
                                + "CreditAccId Int,"
                                + "AgentId    Int,"
                                + "HasteId Int,"
                                + "AreaId int,"
                                + "Remarks    nVarChar(200),"
                                + "FormNo    nVarChar(20),"
                                + "VehicleId    Int,"
                                + "DriverId    Int,"

                                + "TransportId    Int,"
                                + "LocalOgs  nVarChar(5),"
                                + "RdUrd  nVarChar(20),"
                                + "LrNo  nVarChar(50),"
                                + "LrDt     DateTime,"
                                + "TAmt Float,"
                                + "TDiscAmt Float,"
                                + "TDisc1Amt Float,"
                                + "TDisc2Amt Float,"
                                + "TVatAmt Float,"
                                + "TCessAmt Float,"
                                + "TSGstAmt Float,"
                                + "TCGstAmt Float,"
                                + "TIGstAmt Float,"
                                + "TFSGstAmt Float,"
                                + "TFCGstAmt Float,"
                                + "TFIGstAmt Float,"

                                + "TAdvanceAmt Float,"
                                + "TAddAmt Float,"
                                + "TGAmt Float,"

                                + "TCSPer Float,"
                                + "TCSAmt Float,"
                                + "FinalAmt Float,"
                                + "RndOff Float," 

                                + "CurrencyId     int,"
                                + "CurrencyRate  Float,"
                                + "CurrencyAmt  Float,"

                                + "AdLsFld1Caption nvarchar(15),"
                                + "AdLsFld1Sign nVarchar(1),"
                                + "AdLsFld1Perc Float,"
                                + "AdLsFld1Amt  Float,"
                                + "AdLsFld1AcId  int,"
                                + "AdLsFld1Formula  nVarchar(199)," +
                                "AdLsFld2Caption nvarchar(15),"
                                + "AdLsFld2Sign nVarchar(1),"
                                + "AdLsFld2Perc Float,"
                                + "AdLsFld2Amt  Float,"
                                + "AdLsFld2AcId  int,"
                                + "AdLsFld2Formula  nVarchar(199)," +
                                "AdLsFld3Caption nvarchar(15),"
                                + "AdLsFld3Sign nVarchar(1),"
                                + "AdLsFld3Perc Float,"
                                + "AdLsFld3Amt  Float,"
                                + "AdLsFld3AcId  int,"
                                + "AdLsFld3Formula  nVarchar(199)," +
                                "AdLsFld4Caption nvarchar(15),"
                                + "AdLsFld4Sign nVarchar(1),"
                                + "AdLsFld4Perc Float,"
                                + "AdLsFld4Amt  Float,"
                                + "AdLsFld4AcId  int,"
                                + "AdLsFld4Formula  nVarchar(199)," +
                                "AdLsFld5Caption nvarchar(15),"
                                + "AdLsFld5Sign nVarchar(1),"
                                + "AdLsFld5Perc Float,"
                                + "AdLsFld5Amt  Float,"
                                + "AdLsFld5AcId  int,"
                                + "AdLsFld5Formula  nVarchar(199)," +
                                "AdLsFld6Caption nvarchar(15),"
                                + "AdLsFld6Sign nVarchar(1),"
                                + "AdLsFld6Perc Float,"
                                + "AdLsFld6Amt  Float,"
                                + "AdLsFld6AcId  int,"
                                + "AdLsFld6Formula  nVarchar(199)," +
                                "AdLsFld7Caption nvarchar(15),"
                                + "AdLsFld7Sign nVarchar(1),"
                                + "AdLsFld7Perc Float,"
                                + "AdLsFld7Amt  Float,"
                                + "AdLsFld7AcId  int,"
                                + "AdLsFld7Formula  nVarchar(199)," +
                                "AdLsFld8Caption nvarchar(15),"
                                + "AdLsFld8Sign nVarchar(1),"
                                + "AdLsFld8Perc Float,"
                                + "AdLsFld8Amt  Float,"
                                + "AdLsFld8AcId  int,"
                                + "AdLsFld8Formula  nVarchar(199)," +
                                "AdLsFld9Caption nvarchar(15),"
                                + "AdLsFld9Sign nVarchar(1),"
                                + "AdLsFld9Perc Float,"
                                + "AdLsFld9Amt  Float,"
                                + "AdLsFld9AcId  int,"
                                + "AdLsFld9Formula  nVarchar(199),"
                                

                + "LessPer Float,"
                + "LessAmt Float,"
                + "AddPer Float,"
                + "AddAmt Float,"

                + "PrevRecAmt float,"
                + "PrevTotAdd   float,"
                + "PrevTotLess  float,"
                + "PrevReturnAmt   float,"
                + "ReturnAmt Float,"

                + "TdsOnNetAmt nVarChar(1),"
                + "TDSAmt Float,"
                + "TDSPer Float,"

                + "PaybleAmt Float,"
                + "NetAmt Float,"

                + "gAmt0 float,"
                + "gAmt4 float,"
                + "gAmt12 float,"
                + "gAmt5 float,"
                + "gAmt18 float,"
                + "gAmt28 float,"
                + "Vat0Amt float,"
                + "Vat4Amt float,"
                + "Vat12Amt float,"

                + "SGst0Amt float,"
                + "SGst5Amt float,"
                + "SGst12Amt float,"
                + "SGst18Amt float,"
                + "SGst28Amt float,"

                + "Cess0Amt float,"
                + "Cess4Amt float,"
                + "Cess12Amt float,"

                + "CGst0Amt float,"
                + "CGst5Amt float,"
                + "CGst12Amt float,"
                + "CGst18Amt float,"
                + "CGst28Amt float,"

                + "IGst0Amt float,"
                + "IGst5Amt float,"
                + "IGst12Amt float,"
                + "IGst18Amt float,"
                + "IGst28Amt float,"

                + "ItemId int,"
                + "Pcs float,"
                + "Meter float,"
                + "Wt float,"
                + "PrevPurcId int,"
                + "Status nVarchar(1)," +
                BrFlds + ")" ,"C","N" },

            });

            //PurcDet
            TblDef.Add(new string[,]{

                //PurcDet
                { "PurcDet","(PurcDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "PurcId   INT Not Null," +
                               "PurcChlnId   INT ," +
                               "PurcChlnDetId   INT ," +
                               "PurcOrdDetId   INT ,"+
                               "PrevPurcDetId   INT ,"+
                               "SrNo          INT,"+
                               "SaleChlnId int,"+
                               "ItemId    Int,"+
                              "ScreenId Int," +
                               "LotId    Int,"+
                               "UnitId    Int,"+
                               "IsRSP     nVarChar(1),"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "Type    nVarChar(5),"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Mrp       float,"+
                               "NMrpPer   float,"+
                               "NMrp   float,"+
                               "GRate  float,"+
                               "SaleRate   float,"+
                               "Rate   Float,"+
                               "RatePerUnit float," +
                               "RateApp nVarchar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amt Float,"+
                               "AddPer Float,"+
                               "AddAmt Float,"+


                               "DiscPer Float,"+
                               "DiscAmt Float,"+

                               "Disc1Per Float,"+
                               "Disc1Amt Float,"+

                               "Disc2Per Float,"+
                               "Disc2Amt Float,"+

                               "CstPer Float,"+
                               "CstAmt Float,"+

                               "VatPer Float,"+
                               "VatAmt Float,"+

                               "CessPer Float,"+
                               "CessAmt Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+

                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "FAmt Float,"+
                               "HireRate float,"+
                               "AdvanceAmt float,"+
                               "LoadUnLoadAmt float,"+
                               "TollChargeAmt float,"+
                               "HireAmt float,"+

                               "ChlChr        nVarChar(3),"+
                               "ChlNo         INT,"+
                               "ChlDt         DateTime,"+
                               "OrderNo       nVarChar(50)," +
                               "AccId         Int,"+
                               "CityID        Int,"+
                               "DAccId        Int,"+
                               "DCityID       Int,"+
                               "DeliveryAt    nVarChar(10)," +
                               "VehicleId     Int,"+
                               "CurrencyRate  Float,"+
                               "CurrencyAmt   Float,"+
                               "HasteId       Int,"+
                               "OHasteId       Int,"+
                               "DHasteId       Int,"+
                               "Wt            Float,"+
                               "Qty           Float,"+
                               "LocalOgs      nVarChar(5)," +
                               "Mode          nVarChar(6)," +
                               "LrNo          nVarChar(50)," +
                               "LessAmt       Float,"+
                               "NetAmt        Float,"+

                               "Remarks    nVarChar(2000)," +
                               BrFlds + ")","C","N" },
                { "PurcMst", "PurcID", "Cascade", "PurcID" },
                { "PurcOrdDet", "PurcOrdDetId", "", "PurcOrdDetId" },
                { "PurcChlnDet", "PurcChlnDetId", "", "PurcChlnDetId" },
                { "SaleChlnMst", "SaleChlnId", "", "SaleChlnId" },
                { "ItemMst", "ItemID", "", "ItemID"},
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" },
                { "ScreenMst", "ScreenID", "", "ScreenID"}
            });

            //PurcSubDet
            TblDef.Add(new string[,]
            {
                //PurcSubDet
                { "PurcSubDet","(PurcSubDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"PurcDetId   INT Not Null," +
                               "PurcChlnDetId   INT,"+
                               "SaleDetId   INT,"+
                               "SrNo          INT,"+
                               "ProdNo  nVarChar(50)," +
                               "EngineNo      nVarChar(30)," +
                               "ChasisNo      nVarChar(30)," +
                               "Colour        nVarChar(30)," +
                               "KeyNo         nVarChar(30)," +
                               "PrevPurcSubDetId   int," +
                               "Remarks    nVarChar(50)," +
                               BrFlds + ")","C","N" },
                    { "PurcDet", "PurcDetId","Cascade","PurcDetId" },
            });



            // PurcRtnMst is the purchase-return header. Its reference rows tie AccID and BookID to
            // AccMst and CurrencyId to CurrencyMst, giving a 4 by 4 array. Both AccId and BookId
            // point at the same AccMst key column, so one master table can back several columns
            // here. Beyond the older rate columns it carries the 1_5, 3 and 40 slab columns, the
            // eInvoice columns including an image column, and DAccId, FAccId and VehicleId. In
            // this table LessAcId and AddAcId are declared Float, while in SaleRtnMst the same
            // names are int.
            TblDef.Add(new string[,]
            {
                   { "PurcRtnMst", $"(PurcRtnId int primary key IDENTITY(1,1) NOT NULL,"
                    + "Entry    nVarChar(4),"
                    + "Code    nVarChar(4),"
                    + "TaxType    nVarChar(20),"
                    + "Mode    nVarChar(7),"
                    + "IsRcm    nVarChar(1),"
                    + "EntryFor    nVarChar(10),"
                    + "SerialChr    nVarChar(3),"
                    + "SerialNo     INT,"
                    + "SerialDt     DateTime,"
                    + "Gst3BDt     DateTime,"
                    + "DueDays   INT,"
                    + "eBillDt     DateTime,"
                    + "eBillNo    nVarChar(20),"
                    + "eInvoiceImg image,"
                    + "eInvoiceAckNo nVarChar(50),"
                    + "eInvoiceAckDt DateTime,"
                    + "eInvoiceIrn nVarChar(100),"
                    + "PurcSerial   nvarchar(15),"
                    + "FromOrdChl  nVarChar(7),"
                    + "NewOld  nVarChar(7),"
                    + "LrNo  nVarChar(50),"
                    + "LrDt  DateTime,"

                    + "BookId    Int,"
                    + "AccId Int,"
                    + "DAccId Int,"
                    + "FAccId        Int,"
                    + "AgentId    Int,"
                    + "TransportId    Int,"
                    + "VehicleId    Int,"
                    + "Remarks    nVarChar(100),"
                    + "Reason    nVarChar(50),"
                    + "DocNo    nVarChar(20),"
                    + "DocDt     DateTime,"
                    + "AdjBills   nVarChar(200),"
                    + "LocalOgs  nVarChar(5),"
                    
                    + "LessAcId Float,"
                                + "LessPer Float,"
                                + "LessAmt Float,"
                                + "AddAcId Float,"
                                + "AddPer Float,"
                                + "AddAmt Float,"


                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TFSGstAmt Float,"
                    + "TFCGstAmt Float,"
                    + "TFIGstAmt Float,"
                    + "TCessAmt Float,"

                    + "TGAmt Float,"
                    + "CurrencyId     int,"
                    + "CurrencyRate  Float,"
                    + "CurrencyAmt  Float,"


                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign nVarchar(1),"
                    + "AdLsFld1Perc Float,"
                    + "AdLsFld1Amt  Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign nVarchar(1),"
                    + "AdLsFld2Perc Float,"
                    + "AdLsFld2Amt  Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign nVarchar(1),"
                    + "AdLsFld3Perc Float,"
                    + "AdLsFld3Amt  Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign nVarchar(1),"
                    + "AdLsFld4Perc Float,"
                    + "AdLsFld4Amt  Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign nVarchar(1),"
                    + "AdLsFld5Perc Float,"
                    + "AdLsFld5Amt  Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign nVarchar(1),"
                    + "AdLsFld6Perc Float,"
                    + "AdLsFld6Amt  Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign nVarchar(1),"
                    + "AdLsFld7Perc Float,"
                    + "AdLsFld7Amt  Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign nVarchar(1),"
                    + "AdLsFld8Perc Float,"
                    + "AdLsFld8Amt  Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign nVarchar(1),"
                    + "AdLsFld9Perc Float,"
                    + "AdLsFld9Amt  Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199),"

    + "PrevRecAmt float,"
    + "PrevTotAdd   float,"
    + "PrevTotLess  float,"
    + "PrevReturnAmt   float,"
    + "ReturnAmt Float,"

    + "TdsOnNetAmt nVarChar(1),"
    + "TDSAmt Float,"
    + "TDSPer Float,"
    + "PaybleAmt Float,"

    + "TCSPer Float,"
    + "TCSAmt Float,"
    + "FinalAmt Float,"
    + "RndOffAmt Float,"
    + "NetAmt Float,"


    + "gAmt0 float,"
    + "gAmt4 float,"
    + "gAmt12 float,"
    + "gAmt5 float,"
    + "gAmt18 float,"
    + "gAmt28 float,"
    + "gAmt40 float,"
    + "Vat0Amt float,"
    + "Vat4Amt float,"
    + "Vat12Amt float,"

    + "SGst0Amt float,"
    + "SGst1_5Amt float,"
    + "SGst3Amt float,"
    + "SGst5Amt float,"
    + "SGst12Amt float,"
    + "SGst18Amt float,"
    + "SGst28Amt float,"
    + "SGst40Amt float,"

    + "Cess0Amt float,"
    + "Cess4Amt float,"
    + "Cess12Amt float,"

    + "CGst0Amt float,"
    + "CGst1_5Amt float,"
    + "CGst3Amt float,"
    + "CGst5Amt float,"
    + "CGst12Amt float,"
    + "CGst18Amt float,"
    + "CGst28Amt float,"
    + "CGst40Amt float,"


    + "IGst0Amt float,"
    + "IGst1_5Amt float,"
    + "IGst3Amt float,"
    + "IGst5Amt float,"
    + "IGst12Amt float,"
    + "IGst18Amt float,"
    + "IGst28Amt float,"
    + "IGst40Amt float,"

    + "PrevPurcRtnId int,"
    + "Status nVarchar(1),"
    + BrFlds + ")","C","N" },
                   { "AccMst","AccID","","AccID" },
                   { "AccMst","AccID","","BookID" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },
            });
            // PurcRtnMst_History has its own identity key, PurcRtnHistoryId, and stores PurcRtnId
            // as a NOT NULL int. It adds an IsDeleted INT column. It has no reference rows, so its
            // array is 1 by 4 and PurcRtnId is not tied to PurcRtnMst here. Its column list is
            // shorter than PurcRtnMst's: it has no IsRcm, Gst3BDt, DueDays, DAccId, FAccId,
            // VehicleId, eInvoice columns or RndOffAmt, and no 1_5, 3 or 40 slab columns. A copy
            // of a PurcRtnMst row therefore needs those columns dropped.
            TblDef.Add(new string[,]{
                //PurcRtnMst_History
                            { "PurcRtnMst_History", $"(PurcRtnHistoryId int primary key IDENTITY(1,1) NOT NULL,"+
                   "PurcRtnId int NOT NULL,"+ "Entry    nVarChar(4),"
                    + "Code    nVarChar(4),"
                    + "IsDeleted INT,"
                    + "TaxType    nVarChar(20),"
                    + "Mode    nVarChar(7),"
                    + "EntryFor    nVarChar(10),"
                    + "SerialChr    nVarChar(3),"
                    + "SerialNo     INT,"
                    + "SerialDt     DateTime,"
                    + "eBillDt     DateTime,"
                    + "eBillNo    nVarChar(20),"
                    + "PurcSerial   nvarchar(15),"
                    + "FromOrdChl  nVarChar(7),"
                    + "NewOld  nVarChar(7),"
                    + "LrNo  nVarChar(50),"
                    + "LrDt  DateTime,"

                    + "BookId    Int,"
                    + "AccId Int,"
                    + "AgentId    Int,"
                    + "TransportId    Int,"
                    + "Remarks    nVarChar(100),"
                    + "Reason    nVarChar(50),"
                    + "DocNo    nVarChar(20),"
                    + "DocDt     DateTime,"
                    + "AdjBills   nVarChar(200),"
                    + "LocalOgs  nVarChar(5),"
                    
                    + "LessAcId Float,"
                                + "LessPer Float,"
                                + "LessAmt Float,"
                                + "AddAcId Float,"
                                + "AddPer Float,"
                                + "AddAmt Float,"


                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TFSGstAmt Float,"
                    + "TFCGstAmt Float,"
                    + "TFIGstAmt Float,"
                    + "TCessAmt Float,"

                    + "TGAmt Float,"
                    + "CurrencyId     int,"
                    + "CurrencyRate  Float,"
                    + "CurrencyAmt  Float,"

                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign nVarchar(1),"
                    + "AdLsFld1Perc Float,"
                    + "AdLsFld1Amt  Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign nVarchar(1),"
                    + "AdLsFld2Perc Float,"
                    + "AdLsFld2Amt  Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign nVarchar(1),"
                    + "AdLsFld3Perc Float,"
                    + "AdLsFld3Amt  Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign nVarchar(1),"
                    + "AdLsFld4Perc Float,"
                    + "AdLsFld4Amt  Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign nVarchar(1),"
                    + "AdLsFld5Perc Float,"
                    + "AdLsFld5Amt  Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign nVarchar(1),"
                    + "AdLsFld6Perc Float,"
                    + "AdLsFld6Amt  Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign nVarchar(1),"
                    + "AdLsFld7Perc Float,"
                    + "AdLsFld7Amt  Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign nVarchar(1),"
                    + "AdLsFld8Perc Float,"
                    + "AdLsFld8Amt  Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign nVarchar(1),"
                    + "AdLsFld9Perc Float,"
                    + "AdLsFld9Amt  Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199),"

    + "PrevRecAmt float,"
    + "PrevTotAdd   float,"
    + "PrevTotLess  float,"
    + "PrevReturnAmt   float,"
    + "ReturnAmt Float,"

    + "TdsOnNetAmt nVarChar(1),"
    + "TDSAmt Float,"
    + "TDSPer Float,"
    + "PaybleAmt Float,"

    + "TCSPer Float,"
    + "TCSAmt Float,"
    + "FinalAmt Float,"
    + "NetAmt Float,"


    + "gAmt0 float,"
    + "gAmt4 float,"
    + "gAmt12 float,"
    + "gAmt5 float,"
    + "gAmt18 float,"
    + "gAmt28 float,"
    + "Vat0Amt float,"
    + "Vat4Amt float,"
    + "Vat12Amt float,"

    + "SGst0Amt float,"
    + "SGst5Amt float,"
    + "SGst12Amt float,"
    + "SGst18Amt float,"
    + "SGst28Amt float,"

    + "Cess0Amt float,"
    + "Cess4Amt float,"
    + "Cess12Amt float,"

    + "CGst0Amt float,"
    + "CGst5Amt float,"
    + "CGst12Amt float,"
    + "CGst18Amt float,"
    + "CGst28Amt float,"


    + "IGst0Amt float,"
    + "IGst5Amt float,"
    + "IGst12Amt float,"
    + "IGst18Amt float,"
    + "IGst28Amt float,"

    + "PrevPurcRtnId int,"
    + "Status nVarchar(1),"
    + BrFlds + ")","C","N" },
            });

            //PurcRtnDet
            TblDef.Add(new string[,]{

                //PurcRtnDet
                { "PurcRtnDet","(PurcRtnDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "PurcRtnId int not null," +
                               "PurcDetId   INT ,"+
                               "SrNo          INT,"+
                               "ItemId    Int,"+
                               "LotId    Int,"+
                               "UnitId    Int,"+
                               "IsRSP    nVarChar(1),"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "Type    nVarChar(5),"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate   Float," +
                               "PRate   Float,"+
                               "PTR   Float,"+
                               "PTS   Float,"+
                               "Mrp float,"+
                               "NMrpPer   float,"+
                               "NMrp   float,"+
                               "RatePerUnit float," +
                               "RateApp nVarchar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amt Float,"+
                               "AddPer Float,"+
                               "AddAmt Float,"+

                               "DiscPer Float,"+
                               "DiscAmt Float,"+

                               "Disc1Per Float,"+
                               "Disc1Amt Float,"+

                               "Disc2Per Float,"+
                               "Disc2Amt Float,"+

                               "VatPer Float,"+
                               "VatAmt Float,"+

                               "CessPer Float,"+
                               "CessAmt Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+

                "PMrp float,"+
                "PSaleRate float," +

                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "FAmt Float,"+

                               "Remarks    nVarChar(2000)," +
                               "SubString nvarchar(600),"+

                               BrFlds + ")","C","N" },
                { "PurcRtnMst", "PurcRtnId", "Cascade", "PurcRtnId" },
                { "PurcDet", "PurcDetId", "", "PurcDetId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" },
                { "ItemMst", "ItemID", "", "ItemID"}
            });

            //PurcRtnAdjDet
            TblDef.Add(new string[,]
            {
                //PurcRtnAdjDet
                { "PurcRtnAdjDet","(PurcRtnAdjDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"PurcRtnId     INT Not Null,"+
                               "PurcId     INT,"+
                               "AdjBillId     INT,"+
                               "AdjAmt     Float," +

                               BrFlds + ")","C","N" },
                    { "PurcRtnMst", "PurcRtnId","Cascade","PurcRtnId" },
                    { "PurcMst", "PurcId","","PurcId" },
                    { "AdjBillMst", "AdjBillId","","AdjBillId" }
            });

            //PurcRtnSubDet
            TblDef.Add(new string[,]
            {
                //PurcRtnSubDet
                { "PurcRtnSubDet","(PurcRtnSubDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"PurcRtnDetId  INT Not Null," +
                               "PurcSubDetId     INT,"+
                               "SrNo          INT,"+
                               "ProdNo        nVarChar(50)," +
                               "EngineNo      nVarChar(30)," +
                               "ChasisNo      nVarChar(30)," +
                               "Colour        nVarChar(30)," +
                               "KeyNo         nVarChar(30)," +
                               "Remarks       nVarChar(50)," +
                               BrFlds + ")","C","N" },
                    { "PurcRtnDet", "PurcRtnDetId","Cascade","PurcRtnDetId" },
                    { "PurcSubDet", "PurcSubDetId","","PurcSubDetId" },
            });


            //SaleOrdMst
            TblDef.Add(new string[,]
            {
                   { "SaleOrdMst", $"(SaleOrdId int primary key IDENTITY(1,1) NOT NULL,"
                                + "Entry     nVarChar(4),"
                                + "Code     nVarChar(4),"
                                + "OrdChr    nVarChar(3),"
                                + "OrdNo     INT,"
                                + "OrdDt     DateTime,"
                                + "OrdNoStr nVarChar(50),"
                                + "WebUniqNumber nVarChar(100),"
                                + "PtyRefNo  nVarChar(50),"
                                + "BookId    Int,"
                                + "AccId Int,"
                                + "AreaId    Int,"
                                + "ItemGrpId     Int,"
                                + "AgentId Int,"
                                + "HasteId Int,"
                                + "StationId Int,"
                                + "Remarks    nVarChar(50),"
                                + "TransportId    Int,"
                                + "CurrencyId     int,"
                                + "CurrencyRate  Float,"
                                + "CurrencyAmt  Float,"
                                + "LocalOgs  nVarChar(5),"
                                + "LrNo      nVarChar(50),"
                                + "LrDt      datetime,"
                                + "TAmt Float,"
                                + "TSGstAmt Float,"
                                + "TCGstAmt Float,"
                                + "TIGstAmt Float,"
                                + "TFSGstAmt Float,"
                                + "TFCGstAmt Float,"
                                + "TFIGstAmt Float,"
                                + "TGAmt Float,"
                                + "NetAmt    Float,"

                                + "gAmt0 float,"
                                + "gAmt4 float,"
                                + "gAmt12 float,"
                                + "gAmt5 float,"
                                + "gAmt18 float,"
                                + "gAmt28 float,"
                                + "Vat0Amt float,"
                                + "Vat4Amt float,"
                                + "Vat12Amt float,"

                                + "SGst0Amt float,"
                                + "SGst5Amt float,"
                                + "SGst12Amt float,"
                                + "SGst18Amt float,"
                                + "SGst28Amt float,"

                                + "Cess0Amt float,"
                                + "Cess4Amt float,"
                                + "Cess12Amt float,"

                                + "CGst0Amt float,"
                                + "CGst5Amt float,"
                                + "CGst12Amt float,"
                                + "CGst18Amt float,"
                                + "CGst28Amt float,"

                                + "IGst0Amt float,"
                                + "IGst5Amt float,"
                                + "IGst12Amt float,"
                                + "IGst18Amt float,"
                                + "IGst28Amt float,"


                                + BrFlds + ")" ,"C","N" },
                   { "AccMst","AccId","","AccId" },
                   { "AccMst","AccId","","BookID" },
                   { "CityMst","CityId","","StationId" },
                   { "HasteMst","HasteId","","HasteId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },

            });

            //SaleOrdDet
            TblDef.Add(new string[,]{

                //SaleOrdDet
                { "SaleOrdDet","(SaleOrdDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "SaleOrdId    INT Not Null," +
                               "ItemId    Int,"+
                               "SrNo    Int,"+
                               "LotId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "DispDate DateTime,"+
                                "Type    nVarChar(5),"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate      Float,"+
                               "Mrp       Float,"+
                               "RatePerUnit float," +
                               "RateApp   nvarchar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amount    Float,"+
                               "SGstPer Float,"+
                               "SGstAmt Float,"+
                               "CGstPer Float,"+
                               "CGstAmt Float,"+
                               "IGstPer Float,"+
                               "IGstAmt Float,"+
                                "DiscPer       Float,"+
                                "DiscAmt       Float,"+
                                "Disc1Per      Float,"+
                                "Disc1Amt      Float,"+
                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+
                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "Remarks   nVarchar(50),"+
                               "Status   nVarchar(1)," +
                               BrFlds + ")","C","N" },
                { "SaleOrdMst", "SaleOrdId", "Cascade", "SaleOrdId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" }
            });

            //SaleInqMst
            TblDef.Add(new string[,]
            {
                {"SaleInqMst","(SaleInqId int primary key IDENTITY(1,1) NOT NULL," +
                               "Entry     nVarChar(4)," +
                               "Code     nVarChar(4)," +
                               "OrdChr    nVarChar(3)," +
                               "OrdNo     INT," +
                               "OrdDt     DateTime,"
                + "OrdNoStr nVarChar(50),"
                + "WebUniqNumber nVarChar(100),"+
                               "PtyRefNo  nVarChar(50)," +
                               "BookId    Int," +
                                "AccId Int,"+
                                "AreaId    Int,"+
                                "ItemGrpId     Int,"+
                                "AgentId Int,"+
                                "HasteId Int," +
                                "StationId Int," +
                               "Remarks    nVarChar(50)," +
                                "TransportId    Int," +
                                "CurrencyId     int," +
                                "CurrencyRate  Float," +
                                "CurrencyAmt  Float," +

                                "LocalOgs  nVarChar(5)," +
                                "LrNo      nVarChar(50)," +
                                "LrDt      datetime," +
                                "TAmt Float,"+
                               "TSGstAmt Float,"+
                               "TCGstAmt Float,"+
                               "TIGstAmt Float,"+
                               "TFSGstAmt Float,"+
                               "TFCGstAmt Float,"+
                               "TFIGstAmt Float,"+
                               "TGAmt Float,"+
                               "NetAmt    Float,"+
                               
                               "gAmt0 float,"+
                               "gAmt4 float,"+
                               "gAmt12 float,"+
                               "gAmt5 float,"+
                               "gAmt18 float,"+
                               "gAmt28 float,"+
                               "Vat0Amt float,"+
                               "Vat4Amt float,"+
                               "Vat12Amt float,"+
                               
                               "SGst0Amt float,"+
                               "SGst5Amt float,"+
                               "SGst12Amt float,"+
                               "SGst18Amt float,"+
                               "SGst28Amt float,"+
                               
                               "Cess0Amt float,"+
                               "Cess4Amt float,"+
                               "Cess12Amt float,"+
                               
                               "CGst0Amt float,"+
                               "CGst5Amt float,"+
                               "CGst12Amt float,"+
                               "CGst18Amt float,"+
                               "CGst28Amt float,"+
                               
                               "IGst0Amt float,"+
                               "IGst5Amt float,"+
                               "IGst12Amt float,"+
                               "IGst18Amt float,"+
                               "IGst28Amt float,"+
                               

                               BrFlds + ")","C","N" },
                   { "AccMst","AccId","","AccId" },
                   { "AccMst","AccId","","BookID" },
                   { "CityMst","CityId","","StationId" },
                   { "HasteMst","HasteId","","HasteId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },

            });

            //SaleInqDet
            TblDef.Add(new string[,]{

                //SaleInqDet
                { "SaleInqDet","(SaleInqDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "SaleInqId    INT Not Null," +
                               "ItemId    Int,"+
                               "SrNo    Int,"+
                               "LotId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+

                               "DispDate DateTime,"+
                               "Type    nVarChar(5),"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate      Float,"+
                               "Mrp       Float,"+
                               "RatePerUnit float," +
                               "RateApp   nvarchar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amount    Float,"+
                               "SGstPer Float,"+
                               "SGstAmt Float,"+
                               "CGstPer Float,"+
                               "CGstAmt Float,"+
                                       "IGstPer Float,"+
                               "IGstAmt Float,"+
                                
                               "DiscPer       Float,"+
                                "DiscAmt       Float,"+
                                "Disc1Per      Float,"+
                                "Disc1Amt      Float,"+
                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+
                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+
                               "Remarks   nVarchar(50)," +
                               "Status   nVarchar(7)," +
                               BrFlds + ")","C","N" },
                { "SaleInqMst", "SaleInqId", "Cascade", "SaleInqId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" }
            });


            //SaleChlnMst
            TblDef.Add(new string[,]
            {
                   { "SaleChlnMst", $"(SaleChlnId int primary key IDENTITY(1,1) NOT NULL,"+
                               "SaleOrdId int, SaleOrdDetId int, "
                    + "Entry       nVarChar(4),"
                    + "Code        nVarChar(4),"
                    + "WebUniqId   int,"
                    + "WebIsRcm    nVarChar(1),"

                    + "TaxType     nVarChar(20),"
                    + "ChlChr      nVarChar(3),"
                    + "eBillDt     DateTime,"
                    + "eBillNo    nVarChar(20),"
                    + "ChlNo       INT,"
                    + "ERIRNo    nVarChar(30),"
                    + "ChlDt       DateTime,"
                    + "ChlTime     DateTime,"
                    + "FromOrdChl  nVarChar(7),"
                    + "WebUniqNumber nVarChar(100),"
                    + "OrderNo     nVarChar(100),"
                    + "Dimension   nVarChar(100),"
                    + "InvNo     nVarChar(20),"
                    + "OwnerRisk    nVarChar(1),"
                    + "BookId      Int,"

                    + "AccId       Int,"
                    + "AcBranchId       Int,"
                    + "fromAcc     nVarChar(50),"
                    //Shipping Details
                    + "Add1        nVarChar(50),"
                    + "Add2        nVarChar(50),"
                    + "Add3        nVarChar(50),"
                    + "CityID      int,"
                    + "ContactNo   nVarChar(15),"
                    + "PinCode   nVarChar(10),"
                    + "TinNo   nVarChar(20),"

                    + "DPinCode   nVarChar(10),"
                    + "DTinNo   nVarChar(20),"
                    + "DAccId        Int,"
                    + "ToAcc         nVarChar(50),"
                    //Delivery Details
                    + "DAdd1         nVarChar(50),"
                    + "DAdd2         nVarChar(50),"
                    + "DAdd3         nVarChar(50),"
                    + "DCityID       int,"
                    + "DContactNo   nVarChar(15),"

                    + "AgentId       Int,"
                    + "AreaId        Int,"
                    + "InsCompId   Int,"

                    + "Remarks       nVarChar(200),"
                    + "DeliveryAt    nVarChar(10)," +
                    "ContainerNo  nVarChar(20),"
                    + "ContainerSealNo  nVarChar(20),"
                    + "GrSrNo  nVarChar(20),"
                    + "GrNo  nVarChar(20),"
                    + "GrDt       DateTime,"
                    + "TransportId   Int,"

                    + "PrefixId   Int,"
                    + "VehicleId     Int,"
                    + "DriverId     Int,"

                    + "CurrencyId    int,"
                    + "CurrencyRate  Float,"
                    + "CurrencyAmt   Float,"

                    + "StationId     Int,"
                    + "TStationId    Int,"
                    + "ItemId        Int,"
                    + "HasteId       Int,"
                    + "OHasteId       Int,"
                    + "DHasteId       Int,"
                    + "Pcs           Float,"
                    + "NetPcs    Float,"
                    + "FNetPcs   Float,"
                    + "Wt            Float,"
                    + "Qty           Float,"
                    + "LocalOgs      nVarChar(5),"
                    + "RdUrd         nVarChar(20)," +
                    "Mode          nVarChar(6)," +
                    "LrNo          nVarChar(50)," +
                    "LrDt          DateTime," +

                    "TAmt          Float," +
                    "RAmt          Float," +

                    "TDiscAmt      Float," +
                    "TDisc1Amt     Float," +
                    "TDisc2Amt     Float," +
                    "TVatAmt       Float," +
                      "TSGstAmt Float,"+
                               "TCGstAmt Float,"+
                               "TIGstAmt Float,"+
                               "TFSGstAmt Float,"+
                               "TFCGstAmt Float,"+
                               "TFIGstAmt Float,"+
                    "TCessAmt      Float," +
                    "TGAmt         Float," +

                    "CstAcId       Float," +
                    "CstPer        Float," +
                    "CstAmt        Float," +

                    "LessAcId      Float," +
                    "LessPer       Float," +
                    "LessAmt       Float," +

                    "HireRate      Float," +
                    "Advance       Float," +
                    "HireAmt       Float," +

                    "LocalCollection Float," +
                    "DoorDelivery    Float," +

                    "AddAcId       Float," +
                    "AddPer        Float," +
                    "AddAmt        Float," +

                    "TDSPer      Float," +
                    "TDSAmt      Float," +

                    "NetAmt        Float," +
                    "PaybleAmt   Float," +

                    "PrevSaleChlnId int,"+

                    "UnitId        int," +
                    BrFlds + ")" ,"C","N" },
                   { "AccMst","AccID","","AccID" },
                   { "AccMst","AccID","","BookID" },
                   { "AccMst","AccId","","AgentId" },
                   { "AccMst","AccId","","DAccId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "DriverMst","DriverId","","DriverId" },
                   { "CityMst","CityId","","StationId" },
                   { "AreaMst","AreaId","","AreaId" },
                   { "CityMst","CityId","","TStationId" },
                   { "HasteMst","HasteId","","HasteId" },
                   { "HasteMst","HasteId","","OHasteId"},
                    { "HasteMst","HasteId","","DHasteId"},
                   { "CurrencyMst","CurrencyId","","CurrencyId" },
                   { "PrefixMst","PrefixId","","PrefixId" },
                   { "InsCompMst","InsCompId","","InsCompId" },
                   { "SaleOrdMst","SaleOrdId","","SaleOrdId" }

            });

            //SaleChlnDet
            TblDef.Add(new string[,]{

                //SaleChlnDet
                { "SaleChlnDet","(SaleChlnDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "SaleChlnId   INT Not Null," +
                                "SaleOrdDetId   INT ,"+
                                "SrNo          INT,"+
                               "ItemId    Int,"+
                                "ScreenId Int," +
                               "LotId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "Type    nVarChar(5),"+
                               "PCase      float,"+
                               "Box      float,"+
                               "Pcs       Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase      float,"+
                               "FBox      float,"+
                               "FPcs       Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate   Float," +
                                "PRate          Float,"+
                                "PTR          Float,"+
                                "PTS          Float,"+
                               "Mrp   Float,"+
                               "NMrpPer   float,"+
                               "NMrp   float,"+
                               "GRate  float,"+
                               "RatePerUnit float," +
                               "RateApp   nVarChar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amt Float,"+

                               "Remarks nVarChar(2000)," +
                               "AddPer Float,"+
                               "AddAmt Float,"+

                               "DiscPer Float,"+
                               "DiscAmt Float,"+

                               "Disc1Per Float,"+
                               "Disc1Amt Float,"+

                               "Disc2Per Float,"+
                               "Disc2Amt Float,"+

                               "VatPer Float,"+
                               "VatAmt Float,"+

                               "CessPer Float,"+
                               "CessAmt Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+

                                "PMrp float," +
                                "PSaleRate float," +

                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "FAmt Float,"+
                               "ScmFreePcs float,"+
                               "ScmOnSalePcs float,"+
                               "ScmFDate DateTime,"+
                               "ScmTDate DateTime,"+
                               "ScmDiscPer float,"+
                               "ScmDiscAmt float,"+
                               "ScmDFDate DateTime,"+
                               "ScmDTDate DateTime,"+
                                "SubString nvarchar(600)," +


                               BrFlds + ")","C","N" },
                { "SaleChlnMst", "SaleChlnId", "Cascade", "SaleChlnId" },
                { "SaleOrdDet", "SaleOrdDetId", "", "SaleOrdDetId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" },
                { "ScreenMst", "ScreenID", "", "ScreenID"}
            });

            //SaleChlnSubDet
            TblDef.Add(new string[,]
            {
                //SaleChlnSubDet
                { "SaleChlnSubDet","(SaleChlnSubDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"SaleChlnDetId INT Not Null," +

                                "PurcSubDetId  INT ,"+
                                "PurcChlnSubDetId  INT ,"+
                               "SrNo          INT,"+
                               "ProdNo        nVarChar(50)," +
                               "EngineNo      nVarChar(30)," +
                               "ChasisNo      nVarChar(30)," +
                               "Colour        nVarChar(30)," +
                               "KeyNo         nVarChar(30)," +
                               "Remarks       nVarChar(50)," +
                               BrFlds + ")","C","N" },
                    { "SaleChlnDet", "SaleChlnDetId","Cascade","SaleChlnDetId" },
            });


            //LoadMst
            TblDef.Add(new string[,]
            {
                   { "LRLoadMst", "(LRLoadId int primary key IDENTITY(1,1) NOT NULL," +
                               "Entry       nVarChar(4),"
                    + "Code        nVarChar(4),"
                    + "ChlChr      nVarChar(3),"
                    + "FromChl     nVarChar(10),"
                    + "ChlNo       INT,"
                    + "ChlDt       DateTime,"
                     + "InsCompId  Int,"
                                + "StartDate DateTime,"
                                + "EndDate DateTime,"
                                + "PolicyName    nvarchar(50),"
                                + "PolicyNo    nvarchar(20)," +
                                "Amount float," +
                                "HireAmt float," +
                    "AccId Int, "
                    + "VehicleId     Int,"
                    + "DriverId     Int,"
                     + "HasteId     Int,"
                    + "THasteId    Int,"
                    + "AreaId    Int,"
                    + "CityId    Int,"
                     + "AgentId    Int,"
                    + "BookId    Int,"
                    + "TDSPer      Float,"
                    + "TDSAmt      Float,"

                    + "NetAmt      Float,"
                    + "PaybleAmt   Float,"
                    + "PrevLRLoadId int,"
                + "TransportId int,"
                + "LrNo    nvarchar(20)," +
                "LrDt       DateTime,"
                + "LessPer Float,"
                + "LessAmt Float,"
                + "InsBalAmt Float,"
                + "GrossAmt Float,"
                + "BalAmt Float,"
                + "MonthName  nVarchar(15),"

                    + "Remarks       nVarChar(200),"
                    + "UnitId        int,"


                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign nVarchar(1),"
                    + "AdLsFld1Perc Float,"
                    + "AdLsFld1Amt  Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign nVarchar(1),"
                    + "AdLsFld2Perc Float,"
                    + "AdLsFld2Amt  Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign nVarchar(1),"
                    + "AdLsFld3Perc Float,"
                    + "AdLsFld3Amt  Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign nVarchar(1),"
                    + "AdLsFld4Perc Float,"
                    + "AdLsFld4Amt  Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign nVarchar(1),"
                    + "AdLsFld5Perc Float,"
                    + "AdLsFld5Amt  Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign nVarchar(1),"
                    + "AdLsFld6Perc Float,"
                    + "AdLsFld6Amt  Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign nVarchar(1),"
                    + "AdLsFld7Perc Float,"
                    + "AdLsFld7Amt  Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign nVarchar(1),"
                    + "AdLsFld8Perc Float,"
                    + "AdLsFld8Amt  Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign nVarchar(1),"
                    + "AdLsFld9Perc Float,"
                    + "AdLsFld9Amt  Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199)," +
                    BrFlds + ")" ,"C","N" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "DriverMst","DriverId","","DriverId" },
                   { "HasteMst","HasteId","","HasteId" },
                   { "HasteMst","HasteId","","THasteId" },
                   { "AccMst","AccId","","AgentId" },
                   { "CityMst","CityId","","CityId" },
                   { "AreaMst","AreaId","","AreaId" },
                   { "TransportMst","TransportId","","TransportId" }

            });

            //LoadDet
            TblDef.Add(new string[,]{

                //LoadDet
                { "LRLoadDet","(LRLoadDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "LRLoadId   INT Not Null," +
                    "SrNo          INT,"
                    + "SaleChlnId int,"
                      + "SaleId int,"
                      + "ChlInvNo nvarchar(20),"
                      + "InvNo     int,"
                    + "InvChr    nVarChar(5),"
                    + "InvDt     DateTime,"
                    + "BookName nVarChar(50),"
                    + "AccName nVarChar(50),"
                      + "TPcase float,"
                      + "TPbox float,"
                      + "TPcs float,"
                    + "TGAmt float,"
                      + "FinalAmt float,"
                      + "DedBillAmt float,"
                      + "TransportName nVarChar(50),"
                      + "VehicleNumber nVarChar(50),"
                      + "StateName nVarChar(50),"
                      + "CityName nVarChar(50),"
                    + "LrNo nVarChar(50)," +
                "LrDt     DateTime," +

                               "ItemId    Int,"  +
                               "VehicleId    Int,"+
                               "PrefixId    Int,"+
                               "UnitId    Int,"+
                               "Amt       float,"+
                               "Remarks nVarChar(50)," +
                               BrFlds + ")","C","N" },
                { "LRLoadMst", "LRLoadId", "Cascade", "LRLoadId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "UnitMst", "UnitId", "", "UnitId" },
                { "SaleChlnMst", "SaleChlnId", "", "SaleChlnId" },
                 { "SaleMst", "SaleId", "", "SaleId" }
            });


            // LRUnLoadMst is a short header holding voucher number fields, vehicle, driver, two
            // haste ids, a previous-id link, unit and remarks. It has four reference rows:
            // VehicleId, DriverId, HasteId and THasteId. The last two both point at
            // HasteMst.HasteId, so the array is 5 by 4. The LRUnLoadDet array added next ties back
            // to it with "Cascade". Unlike LRLoadMst, this header has no amount, TDS or add/less
            // fields.
            TblDef.Add(new string[,]
            {
                   { "LRUnLoadMst", "(LRUnLoadId int primary key IDENTITY(1,1) NOT NULL," +
                               "Entry       nVarChar(4),"
                    + "Code        nVarChar(4),"
                    + "ChlChr      nVarChar(3),"
                    + "ChlNo       INT,"
                    + "ChlDt       DateTime,"
                    + "VehicleId     Int,"
                    + "DriverId     Int,"
                     + "HasteId     Int,"
                    + "THasteId    Int,"
                    + "PrevLRUnLoadId int,"
                    + "UnitId        int,"
                    + "Remarks       nVarChar(200)," +

                    BrFlds + ")" ,"C","N" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "DriverMst","DriverId","","DriverId" },
                    { "HasteMst","HasteId","","HasteId" },
                   { "HasteMst","HasteId","","THasteId" },
            });

            //LRUnLoadDet
            TblDef.Add(new string[,]{

                //LRUnLoadDet
                { "LRUnLoadDet","(LRUnLoadDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "LRUnLoadId   INT Not Null," +
                    "SrNo          INT,"
                      + "SaleChlnId int,"
                    + "ItemId    Int,"
                      + "UnitId    Int,"
                    + "Remarks nVarChar(50)," +
                               BrFlds + ")","C","N" },
                { "LRUnLoadMst", "LRUnLoadId", "Cascade", "LRUnLoadId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "UnitMst", "UnitId", "", "UnitId" },
                { "SaleChlnMst", "SaleChlnId", "", "SaleChlnId" }
            });

            //SaleMst
            TblDef.Add(new string[,]
            {
                   { "SaleMst", $"(SaleId int primary key IDENTITY(1,1) NOT NULL,"
                                + "Entry    nVarChar(4),"
                                + "Code    nVarChar(4),"
                                + "TaxType    nVarChar(20),"
                                + "Mode    nVarChar(7),"
                                + "IsRcm    nVarChar(1),"
                                + "CashCredit    nVarChar(7),"
                                + "InvChr    nVarChar(5),"
                                + "WebUniqNumber nVarChar(100),"
                                + "WebUniqId int,"
                    + "InvNo     int,"
                    + "InvDt     DateTime,"
                    + "InvTime   DateTime,"
                      + "eBillDt     DateTime,"
                    + "eBillNo    nVarChar(20),"
                    + "ChlNo    nVarChar(30),"
                    + "ChlDt     DateTime,"
                    + "BillNoStr nVarChar(200),"
                    + "OrdNo    nVarChar(100),"
                    + "OrdDt     DateTime,"
                    + "BookId    Int,"
                    + "AccId Int,"
                    + "DAccId Int,"
                    + "FAccId        Int,"
                    + "CreditAccId Int,"
                    + "AreaId    Int,"
                    + "LotId    Int,"
                      + "AgentId    Int,"
                      + "HasteId Int,"
                    + "CostProId    Int,"
                    + "VehicleId    Int,"
                     + "DriverId    Int,"

                    + "AcBranchId int,"
                    + "SaleChlnId int,"
                    + "CategoryId int,"
                    + "SaleServiceId int,"
                    + "DueDays    Int,"
                    + "DueDate  datetime,"
                    + "DelvLoadNo Int, "

                    + "Remarks    nVarChar(200)," +
                    "MobNo nVarChar(10)," +
                    "RefName    nVarChar(100)," +

                    "FromOrdChl  nVarChar(14)," +
                    "TransportId    Int,"
                    + "FormNo  nVarChar(5),"
                    + "LocalOgs  nVarChar(5),"
                    + "RdUrd  nVarChar(20),"
                    + "ContainerNo  nVarChar(20),"
                    + "ContainerSealNo  nVarChar(20),"
                    + "LrNo  nVarChar(50),"
                    + "LrDt       datetime,"
                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TFSGstAmt Float,"
                    + "TFCGstAmt Float,"
                    + "TFIGstAmt Float,"
                    + "TCessAmt Float,"
                    + "TCSPer Float,"
                    + "TCSAmt Float,"

                    + "TGAmt Float,"
                    + "RndOff Float,"
                    + "DoorDelivery    Float,"

                    + "PrefixId   Int,"

                    + "GrSrNo  nVarChar(20),"
                    + "GrNo  nVarChar(20)," +
                    "GrDt       DateTime," +
                    "DContactNo    nVarChar(20)," +

                    "UnitId    int,"

                    + "CurrencyId     int,"
                    + "CurrencyRate  Float,"
                    + "TUSDAmt  Float,"
                    + "CurrencyAmt  Float,"

                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign nVarchar(1),"
                    + "AdLsFld1Perc Float,"
                    + "AdLsFld1Amt  Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign nVarchar(1),"
                    + "AdLsFld2Perc Float,"
                    + "AdLsFld2Amt  Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign nVarchar(1),"
                    + "AdLsFld3Perc Float,"
                    + "AdLsFld3Amt  Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign nVarchar(1),"
                    + "AdLsFld4Perc Float,"
                    + "AdLsFld4Amt  Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign nVarchar(1),"
                    + "AdLsFld5Perc Float,"
                    + "AdLsFld5Amt  Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign nVarchar(1),"
                    + "AdLsFld6Perc Float,"
                    + "AdLsFld6Amt  Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign nVarchar(1),"
                    + "AdLsFld7Perc Float,"
                    + "AdLsFld7Amt  Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign nVarchar(1),"
                    + "AdLsFld8Perc Float,"
                    + "AdLsFld8Amt  Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign nVarchar(1),"
                    + "AdLsFld9Perc Float,"
                    + "AdLsFld9Amt  Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199),"+

                           "CstPer Float,"+
                           "CstAmt Float,"+

                           "LessAcId Float,"+
                           "LessPer Float,"+
                           "LessAmt Float,"+

                           "AddAcId Float,"+
                           "AddPer Float,"+
                           "AddAmt Float,"+

                           "NetAmt Float,"+
                           "FinalAmt Float,"+
                           "RndOffAmt Float,"+
                           "NetAmtPrev Float,"+

                           "gAmt0 float,"+
                           "gAmt4 float,"+
                           "gAmt12 float,"+
                           "gAmt5 float,"+
                           "gAmt18 float,"+
                           "gAmt28 float,"+
                           "gAmt40 float,"+
                           "Vat0Amt float,"+
                           "Vat4Amt float,"+
                           "Vat12Amt float,"+

                           "SGst0Amt float,"+
                           "SGst1_5Amt float,"+
                           "SGst3Amt float,"+
                           "SGst5Amt float,"+
                           "SGst12Amt float,"+
                           "SGst18Amt float,"+
                           "SGst28Amt float,"+
                           "SGst40Amt float,"+

                           "Cess0Amt float,"+
                           "Cess4Amt float,"+
                           "Cess12Amt float,"+

                           "CGst0Amt float,"+
                           "CGst1_5Amt float,"+
                           "CGst3Amt float,"+
                           "CGst5Amt float,"+
                           "CGst12Amt float,"+
                           "CGst18Amt float,"+
                           "CGst28Amt float,"+
                           "CGst40Amt float,"+

                           "IGst0Amt float,"+
                           "IGst1_5Amt float,"+
                           "IGst3Amt float,"+
                           "IGst5Amt float,"+
                           "IGst12Amt float,"+
                           "IGst18Amt float,"+
                           "IGst40Amt float,"+
                           "IGst28Amt float,"+
                                "PrevRecAmt float,"+
                                "PrevTotAdd   float,"+
                                "PrevTotLess  float,"+
                                "PrevReturnAmt   float,"+
                                "ReturnAmt Float," +

                                "PrevRecAmtUsd float,"+
                                "PrevTotAddUsd   float,"+
                                "PrevTotLessUsd  float,"+
                                "PrevReturnAmtUsd   float,"+
                                "ReturnAmtUsd Float," +

                               "ItemGrpId     Int,"+
                               "ItemId int,"+
                               "IssDt     DateTime,"+
                               "RecDt     DateTime,"+
                               "SItemGrpId     Int,"+
                               "SItemId    Int,"+
                               "SIssDt     DateTime,"+
                               "SRecDt     DateTime,"+
                               "AcEfct      nVarChar(1),"+
                               "AcStatus    nVarChar(1),"+
                               "DtStatus    nVarChar(1),"+
                               "NxtSrvsDays    Int,"+

                               "Pcs float,"+
                               "Meter float,"+
                               "Wt float,"+
                               "PrevSaleId Int," +
                               "BlockNo nvarchar(100)," +
                               "Street nvarchar(100)," +
                               "LandMark nvarchar(100)," +
                               "eInvoiceImg image," +
                               "eInvoiceAckNo nVarChar(50),"
                + "eInvoiceAckDt DateTime,"
                + "eInvoiceIrn nVarChar(100),"+
                               "CityId Int," +
                               "Status nVarchar(1)," +
                               "SDate     DateTime,"+
                               "EDate     DateTime," +
                                BrFlds + ")" ,"C","N" },
                   { "AccMst","AccID","","AccID" },
                   { "AccMst","AccID","","BookID" },
                   { "AccMst","AccId","","AgentId" },
                   { "AccMst","AccId","","DAccId" },
                   { "AccMst","AccId","","CreditAccId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "DriverMst","DriverId","","DriverId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" }

            });

            //SaleMst_History
            TblDef.Add(new string[,]
            {
                   { "SaleMst_History", $"(SaleHistoryId int primary key IDENTITY(1,1) NOT NULL,"
                    +"SaleId int NOT NULL,"
                                + "Entry    nVarChar(4),"
                                + "Code    nVarChar(4),"
                                + "IsDeleted  INT,"
                                + "TaxType    nVarChar(20),"
                                + "Mode    nVarChar(7),"
                                + "CashCredit    nVarChar(7),"
                                + "InvChr    nVarChar(5),"
                    + "InvNo     int,"
                    + "InvDt     DateTime,"
                    + "InvTime   DateTime,"
                      + "eBillDt     DateTime,"
                    + "eBillNo    nVarChar(20),"
                    + "ChlNo    nVarChar(30),"
                    + "ChlDt     DateTime,"
                    + "BillNoStr nVarChar(200),"
                    + "OrdNo    nVarChar(100),"
                    + "OrdDt     DateTime,"
                    + "BookId    Int,"
                    + "AccId Int,"
                    + "DAccId Int,"
                    + "CreditAccId Int,"
                    + "AreaId    Int,"
                    + "LotId    Int,"
                      + "AgentId    Int,"
                      + "HasteId Int,"
                    + "VehicleId    Int,"
                     + "DriverId    Int,"

                    + "AcBranchId int,"
                    + "SaleChlnId int,"
                    + "CategoryId int,"
                    + "SaleServiceId int,"
                    + "DueDays    Int,"
                    + "DueDate  datetime,"

                    + "Remarks    nVarChar(200)," +
                    "MobNo nVarChar(10)," +
                    "RefName    nVarChar(100)," +

                    "FromOrdChl  nVarChar(14)," +
                    "TransportId    Int,"
                    + "FormNo  nVarChar(5),"
                    + "LocalOgs  nVarChar(5),"
                    + "RdUrd  nVarChar(20),"
                    + "ContainerNo  nVarChar(20),"
                    + "ContainerSealNo  nVarChar(20),"
                    + "LrNo  nVarChar(50),"
                    + "LrDt       datetime,"
                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TFSGstAmt Float,"
                    + "TFCGstAmt Float,"
                    + "TFIGstAmt Float,"
                    + "TCessAmt Float,"
                    + "TCSPer Float,"
                    + "TCSAmt Float,"

                    + "TGAmt Float,"
                    + "RndOff Float,"
                    + "DoorDelivery    Float,"

                    + "PrefixId   Int,"

                    + "GrSrNo  nVarChar(20),"
                    + "GrNo  nVarChar(20)," +
                    "GrDt       DateTime," +
                    "DContactNo    nVarChar(20)," +

                    "UnitId    int,"

                    + "CurrencyId     int,"
                    + "CurrencyRate  Float,"
                    + "TUSDAmt  Float,"
                    + "CurrencyAmt  Float,"

                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign nVarchar(1),"
                    + "AdLsFld1Perc Float,"
                    + "AdLsFld1Amt  Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign nVarchar(1),"
                    + "AdLsFld2Perc Float,"
                    + "AdLsFld2Amt  Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign nVarchar(1),"
                    + "AdLsFld3Perc Float,"
                    + "AdLsFld3Amt  Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign nVarchar(1),"
                    + "AdLsFld4Perc Float,"
                    + "AdLsFld4Amt  Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign nVarchar(1),"
                    + "AdLsFld5Perc Float,"
                    + "AdLsFld5Amt  Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign nVarchar(1),"
                    + "AdLsFld6Perc Float,"
                    + "AdLsFld6Amt  Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign nVarchar(1),"
                    + "AdLsFld7Perc Float,"
                    + "AdLsFld7Amt  Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign nVarchar(1),"
                    + "AdLsFld8Perc Float,"
                    + "AdLsFld8Amt  Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign nVarchar(1),"
                    + "AdLsFld9Perc Float,"
                    + "AdLsFld9Amt  Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199)," +

                           "CstPer Float,"+
                           "CstAmt Float,"+

                           "LessAcId Float,"+
                           "LessPer Float,"+
                           "LessAmt Float,"+

                           "AddAcId Float,"+
                           "AddPer Float,"+
                           "AddAmt Float,"+

                           "NetAmt Float,"+
                           "FinalAmt Float,"+
                           "NetAmtPrev Float,"+

                           "gAmt0 float,"+
                           "gAmt4 float,"+
                           "gAmt12 float,"+
                           "gAmt5 float,"+
                           "gAmt18 float,"+
                           "gAmt28 float,"+
                           "Vat0Amt float,"+
                           "Vat4Amt float,"+
                           "Vat12Amt float,"+

                           "SGst0Amt float,"+
                           "SGst5Amt float,"+
                           "SGst12Amt float,"+
                           "SGst18Amt float,"+
                           "SGst28Amt float,"+

                           "Cess0Amt float,"+
                           "Cess4Amt float,"+
                           "Cess12Amt float,"+

                           "CGst0Amt float,"+
                           "CGst5Amt float,"+
                           "CGst12Amt float,"+
                           "CGst18Amt float,"+
                           "CGst28Amt float,"+

                           "IGst0Amt float,"+
                           "IGst5Amt float,"+
                           "IGst12Amt float,"+
                           "IGst18Amt float,"+
                           "IGst28Amt float,"+

                                "PrevRecAmt float,"+
                                "PrevTotAdd   float,"+
                                "PrevTotLess  float,"+
                                "PrevReturnAmt   float,"+
                                "ReturnAmt Float," +

                                "PrevRecAmtUsd float,"+
                                "PrevTotAddUsd   float,"+
                                "PrevTotLessUsd  float,"+
                                "PrevReturnAmtUsd   float,"+
                                "ReturnAmtUsd Float," +

                               "ItemGrpId     Int,"+
                               "ItemId int,"+
                               "IssDt     DateTime,"+
                               "RecDt     DateTime,"+
                               "SItemGrpId     Int,"+
                               "SItemId    Int,"+
                               "SIssDt     DateTime,"+
                               "SRecDt     DateTime,"+
                               "AcEfct      nVarChar(1),"+
                               "AcStatus    nVarChar(1),"+
                               "DtStatus    nVarChar(1),"+

                               "Pcs float,"+
                               "Meter float,"+
                               "Wt float,"+
                               "PrevSaleId Int," +
                               "BlockNo nvarchar(100)," +
                               "Street nvarchar(100)," +
                               "LandMark nvarchar(100)," +

                               "CityId Int," +
                               "Status nVarchar(1)," +
                               "SDate     DateTime,"+
                               "EDate     DateTime," +
                                BrFlds + ")" ,"C","N" },
            });

            //SaleDet
            TblDef.Add(new string[,]{

                //SaleDet
                { "SaleDet","(SaleDetId    int primary key IDENTITY(1,1) NOT NULL," +
                               "SaleId        INT Not Null," +
                               "SaleOrdDetId  INT,"+
                               "SaleChlnDetId INT,"+
                               "EstimateSaleDetId INT,"+
                               "PurcSubDetId  INT ,"+
                               "SaleChlnId    INT,"+
                               "SrNo          INT,"+
                                "ItemId        Int,"+
                                "ScreenId      Int,"+
                               "LotId    Int,"+
                               "IsRSP    nVarChar(1),"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "Type    nVarChar(5),"+
                               "PCase         float,"+
                               "Box           float,"+
                               "Pcs           Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase         float,"+
                               "FBox          float,"+
                               "FPcs          Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate          Float,"+
                                "PRate          Float,"+
                                "PTR          Float,"+
                                "PTS          Float,"+
                               "RatePerUnit float," +
                               "Mrp           Float,"+
                               "NMrpPer   float,"+
                               "NMrp   float,"+
                               "GRate  float,"+
                               "RateApp       nVarChar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amt           Float,"+
                               "Remarks       nVarChar(2000)," +
                               "AddPer Float,"+
                               "AddAmt Float,"+

                               "DiscPer       Float,"+
                               "DiscAmt       Float,"+

                               "Disc1Per      Float,"+
                               "Disc1Amt      Float,"+

                               "Disc2Per      Float,"+
                               "Disc2Amt      Float,"+
                               "RateDiff Float,"+
                               "RateDiffAmt Float,"+

                                "VatPer        Float,"+
                                "VatAmt        Float,"+

                                "CessPer       Float,"+
                                "CessAmt       Float,"+

                                "CstPer        Float,"+
                                "CstAmt        Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+

                                "PMrp float," +
                                "PSaleRate float," +

                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "FAmt Float,"+
                               "ScmFreePcs    float,"+
                               "ScmOnSalePcs  float,"+
                               "ScmFDate      DateTime,"+
                               "ScmTDate      DateTime,"+
                               "ScmDiscPer    float,"+
                               "ScmDiscAmt    float,"+
                               "ScmDFDate     DateTime,"+
                               "ScmDTDate     DateTime,"+

                               "TDate      DateTime,"+
                               "FDate      DateTime,"+
                               "Days         INT,"+

                               "ChlChr        nVarChar(3),"+
                               "ChlNo         INT,"+
                               "ChlDt         DateTime,"+
                               "OrderNo       nVarChar(50)," +
                               "OHasteId      Int,"+
                               "DHasteId      Int,"+
                               "AccId         Int,"+
                               "CityID        Int,"+
                               "DAccId        Int,"+
                               "DCityID       Int,"+
                               "DeliveryAt    nVarChar(10)," +
                               "VehicleId     Int,"+
                                "PrefixId     Int,"+
                                "DriverId     Int,"+
                               "CurrencyRate  Float,"+
                               "CurrencyAmt   Float,"+
                               "HasteId       Int,"+
                               "Wt            Float,"+
                               "Qty           Float,"+
                               "TVatAmt       Float,"+
                                "HireRate       Float,"+
                                "TDiscAmt       Float,"+
                                "TDisc1Amt       Float,"+
                                "HireAmt       Float,"+
                               "LocalOgs      nVarChar(5)," +
                               "Mode          nVarChar(6)," +
                               "LrNo          nVarChar(50)," +
                               "LessAmt       Float,"+
                               "NetAmt        Float,"+
                               "SubString nvarchar(600)," +
                               BrFlds + ")","C","N" },
                { "SaleMst", "SaleId", "Cascade", "SaleId" },
                { "SaleOrdDet", "SaleOrdDetId", "", "SaleOrdDetId" },
                { "SaleChlnMst", "SaleChlnId", "", "SaleChlnId" },
                { "SaleChlnDet", "SaleChlnDetId", "", "SaleChlnDetId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" },
                { "ScreenMst", "ScreenID", "", "ScreenID"}
            });

            // SaleMst_EInvDel is a flat record keyed by its own identity Id. It holds a SaleId
            // plus the invoice prefix, number and date and the three eInvoice acknowledgement
            // fields. It has no image column. There are no reference rows, so the array is 1 by 4
            // and SaleId is a nullable int not tied to SaleMst here. The sale-return counterpart,
            // SaleRtnMst_EInvDel, follows the same shape.
            TblDef.Add(new string[,]
            {
                   { "SaleMst_EInvDel", $"(Id int primary key IDENTITY(1,1) NOT NULL,"
                                + "SaleId      int,"
                                + "InvChr       nVarChar(5),"
                                + "InvNo        INT,"
                                + "InvDt        DateTime,"
                                + "eInvoiceAckNo nVarChar(50),"
                                + "eInvoiceAckDt DateTime,"
                                + "eInvoiceIrn nVarChar(100)," +

                                BrFlds + ")" ,"C","N" },
            });

            // SaleDet_DelRec has its own identity Id and declares both SaleId and SaleDetId as INT
            // NOT NULL. It has no reference rows, so neither column is tied to SaleMst or SaleDet
            // in this array, which is 1 by 4. The table stores invoice identifiers, party, agent,
            // city, area, item, group, lot, vehicle and the four quantity columns (PCase, Box,
            // Pcs, NetPcs). It also holds a CurrUserName of at most 10 characters. InvNoChr, at 10
            // characters, sits alongside separate InvNo and InvChr columns.
            TblDef.Add(new string[,]
            {
                   { "SaleDet_DelRec", $"(Id    int primary key IDENTITY(1,1) NOT NULL,"
                                + "SaleId        INT Not Null,"
                                + "SaleDetId        INT Not Null,"
                                + "InvNoChr       nVarChar(10)," +
                                "InvNo        INT,"
                                + "InvChr        nVarChar(5)," +
                                "InvDt        DateTime,"
                               + "SrNo          INT,"+
                               "BookId         Int,"+
                                "AccId         Int,"+
                               "AgentId    Int,"+
                               "CityId    Int,"+
                               "AreaId    Int,"+
                                "ItemId        Int,"+
                               "ItemGrpId        Int,"+
                               "LotId    Int,"+
                                 "VehicleId     Int,"+
                               "PCase         float,"+
                               "Box           float,"+
                               "Pcs           Float,"+
                               "NetPcs    Float,"+
                                "CurrUserName   nVarChar(10)," +
                               BrFlds + ")","C","N" },
            });

            //SaleChargeDet
            TblDef.Add(new string[,]
            {
                //SaleChargeDet
                { "SaleChargeDet","(SaleChargeDetId    int primary key IDENTITY(1,1) NOT NULL," +
                               "SaleId        INT Not Null," +
                               "SrNo          INT,"+
                                "AccId        Int,"+
                               "Rate          Float,"+
                               "ChargeAmt     Float," +
                                BrFlds + ")","C","N" },
                    { "SaleMst", "SaleId","Cascade","SaleId" },
            });

            //SaleSubDet
            TblDef.Add(new string[,]
            {
                //SaleSubDet
                { "SaleSubDet","(SaleSubDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"SaleDetId     INT Not Null," +
                               "SaleChlnDetId INT ,"+
                               "PurcChlnSubDetId  INT ,"+
                               "PurcSubDetId  INT ,"+
                               "SrNo          INT ,"+
                               "ProdNo        nVarChar(50)," +
                               "EngineNo      nVarChar(30)," +
                               "ChasisNo      nVarChar(30)," +
                               "Colour        nVarChar(30)," +
                               "KeyNo         nVarChar(30)," +
                               "Remarks       nVarChar(50)," +
                               BrFlds + ")","C","N" },
                    { "SaleDet", "SaleDetId","Cascade","SaleDetId" },
            });
            // SaleRtnMst is the sale-return header. Its reference rows tie AccID to AccMst,
            // CurrencyId to CurrencyMst and BookID to AccMst, so the array is 4 by 4. The
            // CurrencyMst row sits between the two AccMst rows, unlike the order in PurcRtnMst.
            // Here LessAcId and AddAcId are int. The table carries eInvoice columns, including an
            // image column, and the 1_5, 3 and 40 slab columns. In the CGst and IGst groups, the 5
            // columns come before 1_5 and 3, while in the SGst group 1_5 and 3 come first. That
            // ordering only affects the column order in the created table.
            TblDef.Add(new string[,]
            {
                   { "SaleRtnMst", $"(SaleRtnId int primary key IDENTITY(1,1) NOT NULL,"
                    + "Entry    nVarChar(4),"
                    + "Code    nVarChar(4),"
                    + "TaxType    nVarChar(20),"
                    + "Mode    nVarChar(7),"
                    + "IsRcm    nVarChar(1),"
                    + "EntryFor    nVarChar(10),"
                    + "SerialChr    nVarChar(3),"
                    + "SaleSerial   nVarChar(15),"
                    + "SerialNo     INT,"
                    + "SerialDt     DateTime,"
                    + "eBillDt     DateTime,"
                    + "eBillNo    nVarChar(20),"

                    + "eInvoiceImg image,"
                    + "eInvoiceAckNo nVarChar(50),"
                    + "eInvoiceAckDt DateTime,"
                    + "eInvoiceIrn nVarChar(100),"

                    + "BookId    Int,"
                    + "AccId Int,"
                    + "AgentId Int,"
                    + "VehicleId Int,"

                    + "Remarks    nVarChar(100),"
                    + "Reason    nVarChar(50),"
                    + "DocNo    nVarChar(20),"
                    + "DocDt     DateTime,"
                    + "AdjBills   nVarChar(200),"

                    + "FromOrdChl  nVarChar(7),"
                    + "TransportId    Int,"

                    
                    + "LocalOgs  nVarChar(5),"
                    + "RdUrd  nVarChar(20)," +
                    "LrNo  nVarChar(50)," +
                    "LrDt  DateTime,"

                    + "DueDays   INT,"

                    + "LessAcId int,"
                              + "LessPer Float,"
                              + "LessAmt Float,"
                              + "AddAcId int,"
                              + "AddPer Float,"
                              + "AddAmt Float,"

                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TFSGstAmt Float,"
                    + "TFCGstAmt Float,"
                    + "TFIGstAmt Float,"
                    + "TCessAmt Float,"

                    + "TGAmt Float,"

                    + "CurrencyId    int,"
                    + "CurrencyRate  Float,"
                    + "CurrencyAmt   Float,"


                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign  nVarchar(1),"
                    + "AdLsFld1Perc  Float,"
                    + "AdLsFld1Amt   Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign  nVarchar(1),"
                    + "AdLsFld2Perc  Float,"
                    + "AdLsFld2Amt   Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign  nVarchar(1),"
                    + "AdLsFld3Perc  Float,"
                    + "AdLsFld3Amt   Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign  nVarchar(1),"
                    + "AdLsFld4Perc  Float,"
                    + "AdLsFld4Amt   Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign  nVarchar(1),"
                    + "AdLsFld5Perc  Float,"
                    + "AdLsFld5Amt   Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign  nVarchar(1),"
                    + "AdLsFld6Perc  Float,"
                    + "AdLsFld6Amt   Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign  nVarchar(1),"
                    + "AdLsFld7Perc  Float,"
                    + "AdLsFld7Amt   Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign  nVarchar(1),"
                    + "AdLsFld8Perc  Float,"
                    + "AdLsFld8Amt   Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign  nVarchar(1),"
                    + "AdLsFld9Perc  Float,"
                    + "AdLsFld9Amt   Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199)," +

                    "TdsOnNetAmt nVarChar(1),"
                    + "TDSAmt Float,"
                    + "TDSPer Float,"

                    + "TCSPer Float,"
                    + "TCSAmt Float,"
                    + "FinalAmt Float,"
                    + "RndOffAmt Float,"
                    + "PaybleAmt Float,"
                    + "NetAmt        Float,"

                    + "gAmt0 float,"
                    + "gAmt4 float,"
                    + "gAmt12 float,"
                    + "gAmt5 float,"
                    + "gAmt18 float,"
                    + "gAmt28 float,"
                    + "gAmt40 float,"
                    + "Vat0Amt float,"
                    + "Vat4Amt float,"
                    + "Vat12Amt float,"

                    + "SGst0Amt float,"
                    + "SGst1_5Amt float,"
                    + "SGst3Amt float,"
                    + "SGst5Amt float,"
                    + "SGst12Amt float,"
                    + "SGst18Amt float,"
                    + "SGst28Amt float,"
                    + "SGst40Amt float,"

                    + "Cess0Amt float,"
                    + "Cess4Amt float,"
                    + "Cess12Amt float,"

                    + "CGst0Amt float,"
                    + "CGst5Amt float,"
                    + "CGst1_5Amt float,"
                    + "CGst3Amt float,"
                    + "CGst12Amt float,"
                    + "CGst18Amt float,"
                    + "CGst28Amt float,"
                    + "CGst40Amt float,"


                    + "IGst0Amt float,"
                    + "IGst5Amt float,"
                    + "IGst1_5Amt float,"
                    + "IGst3Amt float,"
                    + "IGst12Amt float,"
                    + "IGst18Amt float,"
                    + "IGst28Amt float,"
                    + "IGst40Amt float,"

                    + "Status        nVarchar(1),"
                    + "PrevSaleRtnId Int,"
                    + BrFlds + ")","C","N" },
                   { "AccMst","AccID","","AccID" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" },
                   { "AccMst","AccID","","BookID" }
            });
            // SaleRtnMst_History has its own identity key, SaleRtnHistoryId, with SaleRtnId NOT
            // NULL and an IsDeleted INT. It has no reference rows, so the array is 1 by 4.
            // Compared with SaleRtnMst, it has no IsRcm, no eInvoice columns, no RndOffAmt, and no
            // 1_5, 3 or 40 slab columns. Any code copying SaleRtnMst rows into it must leave those
            // columns out. The string ends with "PrevSaleRtnId Int," directly before the shared
            // fragment.
            TblDef.Add(new string[,]{
                //SaleRtnMst_History
                            { "SaleRtnMst_History", $"(SaleRtnHistoryId int primary key IDENTITY(1,1) NOT NULL,"+
                   "SaleRtnId int NOT NULL,"+ "Entry    nVarChar(4),"
                    + "Code    nVarChar(4),"
                    + "IsDeleted  INT,"
                    + "TaxType    nVarChar(20),"
                    + "Mode    nVarChar(7),"
                    + "EntryFor    nVarChar(10),"
                    + "SerialChr    nVarChar(3),"
                    + "SaleSerial   nVarChar(15),"
                    + "SerialNo     INT,"
                    + "SerialDt     DateTime,"
                    + "eBillDt     DateTime,"
                    + "eBillNo    nVarChar(20),"

                    + "BookId    Int,"
                    + "AccId Int,"
                    + "AgentId Int,"
                    + "VehicleId Int,"
                    + "Remarks    nVarChar(100),"
                    + "Reason    nVarChar(50),"
                    + "DocNo    nVarChar(20),"
                    + "DocDt     DateTime,"
                    + "AdjBills   nVarChar(200),"
                    + "FromOrdChl  nVarChar(7),"
                    + "TransportId    Int,"
                    + "LocalOgs  nVarChar(5),"
                    + "RdUrd  nVarChar(20)," +
                    "LrNo  nVarChar(50)," +
                    "LrDt  DateTime,"

                    + "DueDays   INT,"

                    + "LessAcId int,"
                              + "LessPer Float,"
                              + "LessAmt Float,"
                              + "AddAcId int,"
                              + "AddPer Float,"
                              + "AddAmt Float,"

                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TFSGstAmt Float,"
                    + "TFCGstAmt Float,"
                    + "TFIGstAmt Float,"
                    + "TCessAmt Float,"

                    + "TGAmt Float,"

                    + "CurrencyId    int,"
                    + "CurrencyRate  Float,"
                    + "CurrencyAmt   Float,"


                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign  nVarchar(1),"
                    + "AdLsFld1Perc  Float,"
                    + "AdLsFld1Amt   Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign  nVarchar(1),"
                    + "AdLsFld2Perc  Float,"
                    + "AdLsFld2Amt   Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign  nVarchar(1),"
                    + "AdLsFld3Perc  Float,"
                    + "AdLsFld3Amt   Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign  nVarchar(1),"
                    + "AdLsFld4Perc  Float,"
                    + "AdLsFld4Amt   Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign  nVarchar(1),"
                    + "AdLsFld5Perc  Float,"
                    + "AdLsFld5Amt   Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign  nVarchar(1),"
                    + "AdLsFld6Perc  Float,"
                    + "AdLsFld6Amt   Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign  nVarchar(1),"
                    + "AdLsFld7Perc  Float,"
                    + "AdLsFld7Amt   Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign  nVarchar(1),"
                    + "AdLsFld8Perc  Float,"
                    + "AdLsFld8Amt   Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign  nVarchar(1),"
                    + "AdLsFld9Perc  Float,"
                    + "AdLsFld9Amt   Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199)," +

                    "TdsOnNetAmt nVarChar(1),"
                    + "TDSAmt Float,"
                    + "TDSPer Float,"

                    + "TCSPer Float,"
                    + "TCSAmt Float,"
                    + "FinalAmt Float,"
                    + "PaybleAmt Float,"
                    + "NetAmt        Float,"

                    + "gAmt0 float,"
                    + "gAmt4 float,"
                    + "gAmt12 float,"
                    + "gAmt5 float,"
                    + "gAmt18 float,"
                    + "gAmt28 float,"
                    + "Vat0Amt float,"
                    + "Vat4Amt float,"
                    + "Vat12Amt float,"

                    + "SGst0Amt float,"
                    + "SGst5Amt float,"
                    + "SGst12Amt float,"
                    + "SGst18Amt float,"
                    + "SGst28Amt float,"

                    + "Cess0Amt float,"
                    + "Cess4Amt float,"
                    + "Cess12Amt float,"

                    + "CGst0Amt float,"
                    + "CGst5Amt float,"
                    + "CGst12Amt float,"
                    + "CGst18Amt float,"
                    + "CGst28Amt float,"


                    + "IGst0Amt float,"
                    + "IGst5Amt float,"
                    + "IGst12Amt float,"
                    + "IGst18Amt float,"
                    + "IGst28Amt float,"

                    + "Status        nVarchar(1),"
                    + "PrevSaleRtnId Int," +
                    BrFlds + ")","C","N" },
            });

            //SaleRtnDet
            TblDef.Add(new string[,]{

                //SaleRtnDet
                { "SaleRtnDet","(SaleRtnDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "SaleRtnId   INT Not Null," +
                               "SaleDetId   INT,"+
                               "SrNo        INT,"+
                               "ItemId      Int,"+
                               "LotId    Int,"+
                               "IsRSP    nVarChar(1),"+
                               "ItemSubGrpId    Int,"+
                               "ExpDt    nVarChar(5),"+
                               "PkgDt    nVarChar(5),"+
                               "Type    nVarChar(5),"+
                               "PCase       float,"+
                               "Box         float,"+
                               "Pcs         Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase       float,"+
                               "FBox        float,"+
                               "FPcs        Float,"+
                               "PackPer   Float," +
                               "MstRate   Float," +
                               "Rate        Float,"+
                               "PRate   Float,"+
                               "PTR   Float,"+
                               "PTS   Float,"+
                               "RatePerUnit float," +
                               "Mrp         Float,"+
                               "NMrpPer   float,"+
                               "NMrp   float,"+
                               "RateApp     nVarChar(10)," +
                               "RateAppOnField   nvarchar(20)," +
                               "Amt         Float,"+
                               "Remarks     nVarChar(2000)," +
                               "AddPer Float,"+
                               "AddAmt Float,"+

                               "DiscPer     Float,"+
                               "DiscAmt Float,"+

                               "Disc1Per Float,"+
                               "Disc1Amt Float,"+

                               "Disc2Per Float,"+
                               "Disc2Amt Float,"+

                               "VatPer Float,"+
                               "VatAmt Float,"+

                               "CessPer Float,"+
                               "CessAmt Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+

                "PMrp float," +
                "PSaleRate float," +

                               "FSGstPer Float,"+
                               "FSGstAmt Float,"+
                               "FCGstPer Float,"+
                               "FCGstAmt Float,"+
                               "FIGstPer Float,"+
                               "FIGstAmt Float,"+
                               "FGstGAmt Float,"+

                               "FAmt Float,"+
                               "ScmFreePcs float,"+
                               "ScmOnSalePcs float,"+
                               "ScmFDate DateTime,"+
                               "ScmTDate DateTime,"+
                               "ScmDiscPer float,"+
                               "ScmDiscAmt float,"+
                               "ScmDFDate DateTime,"+
                               "ScmDTDate DateTime,"+

                               "SubString nvarchar(600)," +

                               BrFlds + ")","C","N" },
                { "SaleRtnMst", "SaleRtnId", "Cascade", "SaleRtnId" },
                { "SaleDet", "SaleDetId", "", "SaleDetId" },
                 { "ItemMst", "ItemID", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" }
            });

            // SaleRtnMst_EInvDel mirrors SaleMst_EInvDel but identifies the document by SaleRtnId
            // and the SerialChr, SerialNo and SerialDt fields, instead of invoice prefix, number
            // and date. It holds the same three eInvoice acknowledgement fields and no image. It
            // has no reference rows, so the array is 1 by 4 and SaleRtnId is a nullable int.
            TblDef.Add(new string[,]
            {
                   { "SaleRtnMst_EInvDel", $"(Id int primary key IDENTITY(1,1) NOT NULL,"
                                + "SaleRtnId      int,"
                                + "SerialChr    nVarChar(3),"
                                + "SerialNo     INT,"
                                + "SerialDt     DateTime,"
                                + "eInvoiceAckNo nVarChar(50),"
                                + "eInvoiceAckDt DateTime,"
                                + "eInvoiceIrn nVarChar(100)," +


                                BrFlds + ")" ,"C","N" },
            });

            //SaleRtnAdjDet
            TblDef.Add(new string[,]
            {
                //SaleRtnAdjDet
                { "SaleRtnAdjDet","(SaleRtnAdjDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"SaleRtnId     INT Not Null,"+
                               "SaleId     INT,"+
                               "AdjBillId     INT,"+
                               "AdjAmt     Float," +

                               BrFlds + ")","C","N" },
                    { "SaleRtnMst", "SaleRtnId","Cascade","SaleRtnId" },
                    { "SaleMst", "SaleId","","SaleId" },
                    { "AdjBillMst", "AdjBillId","","AdjBillId" }
            });

            //SaleRtnSubDet
            TblDef.Add(new string[,]
            {
                //SaleRtnSubDet
                { "SaleRtnSubDet","(SaleRtnSubDetId int primary key IDENTITY(1,1) NOT NULL,"
                               +"SaleRtnDetId     INT Not Null," +
                               "SaleSubDetId     INT,"+
                               "SrNo          INT,"+
                               "ProdNo        nVarChar(50)," +
                               "EngineNo      nVarChar(30)," +
                               "ChasisNo      nVarChar(30)," +
                               "Colour        nVarChar(30)," +
                               "KeyNo         nVarChar(30)," +
                               "Remarks       nVarChar(50)," +
                               BrFlds + ")","C","N" },
                    { "SaleRtnDet", "SaleRtnDetId","Cascade","SaleRtnDetId" },
                    { "SaleSubDet", "SaleSubDetId","","SaleSubDetId" },
            });

            //SaleRcptMst
            TblDef.Add(new string[,]
            {
                   { "SaleRcptMst", $"(SaleRcptId int primary key IDENTITY(1,1) NOT NULL,"
                                + "Entry     nVarChar(4),"
                                + "Code     nVarChar(4),"
                                + "SerialChr    nVarChar(3),"
                                + "SerialNo     INT,"
                                + "SerialDt     DateTime,"
                                + "AgentId    Int,"
                                + "Remarks    nVarChar(100),"
                                + BrFlds + ")" ,"C","N" },
                   { "AccMst","AccId","","AgentId" },
            });

            //SaleRcptDet
            TblDef.Add(new string[,]{

                //SaleRcptDet
                { "SaleRcptDet","(SaleRcptDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "SaleRcptId    INT Not Null," +
                               "SaleId    Int,"+
                               "SlipNo    Int,"+
                               "AdjAmt    Float," +
                               "Fld1Caption nVarchar(15),"+
                               "Fld1Perc float,"+
                               "Fld1AdLsSign nVarchar(1),"+
                               "Fld1Amount float,"+
                               "Fld1AccId int,"+
                               "Fld1Formula nVarchar(100),"+
                               "Fld2Caption nVarchar(15),"+
                               "Fld2Perc float,"+
                               "Fld2AdLsSign nVarchar(1),"+
                               "Fld2Amount float,"+
                               "Fld2AccId int,"+
                               "Fld2Formula nVarchar(100),"+
                               "Fld3Caption nVarchar(15),"+
                               "Fld3Perc float,"+
                               "Fld3AdLsSign nVarchar(1),"+
                               "Fld3Amount float,"+
                               "Fld3AccId int,"+
                               "Fld3Formula nVarchar(100),"+
                               "Fld4Caption nVarchar(15),"+
                               "Fld4Perc float,"+
                               "Fld4AdLsSign nVarchar(1),"+
                               "Fld4Amount float,"+
                               "Fld4AccId int,"+
                               "Fld4Formula nVarchar(100),"+
                               "Fld5Caption nVarchar(15),"+
                               "Fld5Perc float,"+
                               "Fld5AdLsSign nVarchar(1),"+
                               "Fld5Amount float,"+
                               "Fld5AccId int,"+
                               "Fld5Formula nVarchar(100),"+
                               "AcEfctTotAdd    float,"+
                               "AcEfctTotLess   float,"+
                               "TotAdd    float,"+
                               "TotLess   float,"+
                               "OrgTotAdd    float,"+
                               "OrgTotLess   float,"+
                               "BookId    int,"+
                               "AdjBillId    Int,"+
                               "AccId    Int,"+
                               "BankDetId    int,"+
                               "Remarks    nVarChar(50),"+
                               "ChqName nVarChar(50)," +
                               "ChqBankId Int,"+
                               "ChqNo Int,"+
                               "ChqDate DateTime,"+

                               "" +
                               BrFlds + ")","C","N" },
                { "SaleRcptMst", "SaleRcptId", "Cascade", "SaleRcptId" },
                    { "AccMst","AccId","","AccId" },
                  { "AccMst","AccId","","BookId" },
                   { "BankDet","BankDetId","","BankDetId" },
                   { "AdjBillMst","AdjBillId","","AdjBillId" },
            });

            //ProdMst
            TblDef.Add(new string[,]
            {
                   { "ProdMst", $"(ProdId int primary key IDENTITY(1,1) NOT NULL,"
                                + "Entry    nVarChar(4),"
                                + "Code    nVarChar(4),"
                                + "SerialChr    nVarChar(3),"
                                + "SerialNo     INT,"
                                + "SerialDt     DateTime,"
                                + "ItemGrpId     Int,"
                                + "ItemId    Int,"
                                + "Amount    float,"
                                + "NetQty    float,"
                                + "PrevProdId    int,"
                                + "BatchNo      nVarChar(25),"
                                + "LotNo        nVarChar(25),"
                                + "Remarks      nVarChar(100)," +
                                BrFlds + ")" ,"C","N" },
            });

            //ProdDet
            TblDef.Add(new string[,]{

                //ProdDet
                { "ProdDet","(ProdDetId int primary key IDENTITY(1,1) NOT NULL," +
                               "ProdId   INT Not Null," +
                               "SrNo          INT,"+
                               "ItemId    Int,"+
                               "ProdPer   Float," +
                               "ScreenId    Int,"+
                               "Pcs     int,"+
                               "Qty     float,"+
                               "Wt    float,"+
                                "Rate   Float," +
                                "RateApp nVarChar(10)," +
                                "RateAppOnField   nvarchar(20)," +
                                "Remarks   nvarchar(99)," +
                               "Amt Float,"+
                               "CompId    int," +
                               BrFlds + ")","C","N" },
                { "ProdMst", "ProdID", "Cascade", "ProdID" },
                { "ItemMst", "ItemID", "", "ItemID" },
                { "ScreenMst", "ScreenId", "", "ScreenId" }
            });

            // IssueMst is a header with serial and challan numbers, party, agent, vehicle, driver,
            // transport and the totals and nine add/less slots shared with other headers. It ends
            // with PrevIssueId and ToBranchId. SerialChr here is nVarChar(5), where most other
            // headers use nVarChar(3). Its total columns stop at TCessAmt, with no TFSGstAmt,
            // TFCGstAmt or TFIGstAmt, although RcvdMst has them. It has six reference rows: AccID,
            // BookID and AgentId to AccMst, then TransportId, VehicleId and CurrencyId. That gives
            // a 7 by 4 array.
            TblDef.Add(new string[,]
            {
                   { "IssueMst", $"(IssueId int primary key IDENTITY(1,1) NOT NULL,"
                    + "Entry    nVarChar(4),"
                    + "Code    nVarChar(4),"
                    + "TaxType    nVarChar(20),"
                    + "Mode    nVarChar(7),"
                    + "FromOrdChl   nVarChar(7),"
                    + "SerialChr    nVarChar(5),"
                    + "SerialNo     int,"
                    + "SerialDt     DateTime,"
                    + "ChlDt     DateTime,"
                    + "ChlNo    nVarChar(20),"

                    + "BookId    Int,"
                    + "AccId Int,"
                    + "AgentId    Int,"
                    + "VehicleId    Int,"
                    + "DriverId    Int,"

                    + "Remarks    nVarChar(200)," +

                    "TransportId    Int,"

                    + "LrNo  nVarChar(50),"
                    + "LrDt       datetime,"
                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TCessAmt Float,"

                    + "TGAmt Float,"

                    + "CurrencyId     int,"
                    + "CurrencyRate  Float,"
                    + "CurrencyAmt  Float,"

                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign nVarchar(1),"
                    + "AdLsFld1Perc Float,"
                    + "AdLsFld1Amt  Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign nVarchar(1),"
                    + "AdLsFld2Perc Float,"
                    + "AdLsFld2Amt  Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign nVarchar(1),"
                    + "AdLsFld3Perc Float,"
                    + "AdLsFld3Amt  Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign nVarchar(1),"
                    + "AdLsFld4Perc Float,"
                    + "AdLsFld4Amt  Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign nVarchar(1),"
                    + "AdLsFld5Perc Float,"
                    + "AdLsFld5Amt  Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign nVarchar(1),"
                    + "AdLsFld6Perc Float,"
                    + "AdLsFld6Amt  Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign nVarchar(1),"
                    + "AdLsFld7Perc Float,"
                    + "AdLsFld7Amt  Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign nVarchar(1),"
                    + "AdLsFld8Perc Float,"
                    + "AdLsFld8Amt  Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign nVarchar(1),"
                    + "AdLsFld9Perc Float,"
                    + "AdLsFld9Amt  Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199),"

                    + "NetAmt Float,"

                    + "gAmt0 float,"
                    + "gAmt4 float,"
                    + "gAmt12 float,"
                    + "gAmt5 float,"
                    + "gAmt18 float,"
                    + "gAmt28 float,"
                    + "Vat0Amt float,"
                    + "Vat4Amt float,"
                    + "Vat12Amt float,"

                    + "SGst0Amt float,"
                    + "SGst5Amt float,"
                    + "SGst12Amt float,"
                    + "SGst18Amt float,"
                    + "SGst28Amt float,"

                    + "Cess0Amt float,"
                    + "Cess4Amt float,"
                    + "Cess12Amt float,"

                    + "CGst0Amt float,"
                    + "CGst5Amt float,"
                    + "CGst12Amt float,"
                    + "CGst18Amt float,"
                    + "CGst28Amt float,"

                    + "IGst0Amt float,"
                    + "IGst5Amt float,"
                    + "IGst12Amt float,"
                    + "IGst18Amt float,"
                    + "IGst28Amt float," +
                    "PrevRecAmt float,"
                    + "PrevTotAdd   float,"
                    + "PrevTotLess  float,"
                    + "PrevReturnAmt   float,"
                    + "ReturnAmt Float,"

                    + "PrevIssueId Int,"
                    + "ToBranchId Int," +

                    BrFlds + ")","C","N" },
                   { "AccMst","AccID","","AccID" },
                   { "AccMst","AccID","","BookID" },
                   { "AccMst","AccId","","AgentId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" }

            });

            // IssueDet is the line table for IssueMst. Its first reference row ties IssueId to
            // IssueMst with "Cascade". A second row ties PurcChlnDetId to PurcChlnDet with an
            // empty third value. Further rows cover item, item sub-group and screen, giving a 6 by
            // 4 array. The F-prefixed GST columns here are amounts only (FSGstAmt, FCGstAmt,
            // FIGstAmt, FGstGAmt) with no matching percent columns. It has no Type, PackPer,
            // MstRate or RateAppOnField columns, which many other detail tables carry.
            TblDef.Add(new string[,]{

                //IssueDet
                { "IssueDet","(IssueDetId    int primary key IDENTITY(1,1) NOT NULL," +
                               "IssueId        INT Not Null," +
                               "PurcChlnDetId INT,"+
                               "SrNo          INT,"+
                                "ItemId        Int,"+
                                "ScreenId      Int,"+
                               "LotId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "PCase         float,"+
                               "Box           float,"+
                               "Pcs           Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase         float,"+
                               "FBox          float,"+
                               "FPcs          Float,"+
                               "Rate          Float,"+
                               "RateApp       nVarChar(10)," +
                               "Amt           Float,"+
                               "Remarks       nVarChar(200)," +
                               "AddPer Float,"+
                               "AddAmt Float,"+

                               "DiscPer       Float,"+
                               "DiscAmt       Float,"+

                               "Disc1Per      Float,"+
                               "Disc1Amt      Float,"+

                               "Disc2Per      Float,"+
                               "Disc2Amt      Float,"+

                                "VatPer        Float,"+
                                "VatAmt        Float,"+

                                "CessPer       Float,"+
                                "CessAmt       Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "FSGstAmt Float,"+
                               "FCGstAmt Float,"+
                               "FIGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+
                               "FGstGAmt       Float,"+

                               "ChlChr        nVarChar(3),"+
                               "ChlNo         INT,"+
                               "ChlDt         DateTime," +
                               BrFlds + ")","C","N" },
                { "IssueMst", "IssueId", "Cascade", "IssueId" },
                { "PurcChlnDet", "PurcChlnDetId", "", "PurcChlnDetId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" },
                { "ScreenMst", "ScreenID", "", "ScreenID"}
            });

            // RcvdMst follows the IssueMst layout. It adds FromIssue nVarChar(7) and the
            // TFSGstAmt, TFCGstAmt and TFIGstAmt totals, and uses PrevRcvdId in place of
            // PrevIssueId. It also ends with ToBranchId. Its six reference rows match IssueMst's
            // exactly: AccID, BookID and AgentId to AccMst, then transport, vehicle and currency.
            // That gives a 7 by 4 array.
            TblDef.Add(new string[,]
            {
                   { "RcvdMst", $"(RcvdId int primary key IDENTITY(1,1) NOT NULL,"
                    + "Entry    nVarChar(4),"
                    + "Code    nVarChar(4),"
                    + "FromIssue nVarChar(7),"
                    + "TaxType    nVarChar(20),"
                    + "Mode    nVarChar(7),"
                    + "SerialChr    nVarChar(5),"
                    + "SerialNo     int,"
                    + "SerialDt     DateTime,"
                    + "ChlDt     DateTime,"
                    + "ChlNo    nVarChar(20),"

                    + "BookId    Int,"
                    + "AccId Int,"
                    + "AgentId    Int,"
                    + "VehicleId    Int,"
                    + "DriverId    Int,"

                    + "Remarks    nVarChar(200)," +

                    "TransportId    Int,"

                    + "LrNo  nVarChar(50),"
                    + "LrDt       datetime,"
                    + "TAmt Float,"
                    + "TDiscAmt Float,"
                    + "TDisc1Amt Float,"
                    + "TDisc2Amt Float,"
                    + "TVatAmt Float,"
                    + "TSGstAmt Float,"
                    + "TCGstAmt Float,"
                    + "TIGstAmt Float,"
                    + "TFSGstAmt Float,"
                    + "TFCGstAmt Float,"
                    + "TFIGstAmt Float,"
                    + "TCessAmt Float,"

                    + "TGAmt Float,"

                    + "CurrencyId     int,"
                    + "CurrencyRate  Float,"
                    + "CurrencyAmt  Float,"

                    + "AdLsFld1Caption nvarchar(15),"
                    + "AdLsFld1Sign nVarchar(1),"
                    + "AdLsFld1Perc Float,"
                    + "AdLsFld1Amt  Float,"
                    + "AdLsFld1AcId  int,"
                    + "AdLsFld1Formula  nVarchar(199)," +
                    "AdLsFld2Caption nvarchar(15),"
                    + "AdLsFld2Sign nVarchar(1),"
                    + "AdLsFld2Perc Float,"
                    + "AdLsFld2Amt  Float,"
                    + "AdLsFld2AcId  int,"
                    + "AdLsFld2Formula  nVarchar(199)," +
                    "AdLsFld3Caption nvarchar(15),"
                    + "AdLsFld3Sign nVarchar(1),"
                    + "AdLsFld3Perc Float,"
                    + "AdLsFld3Amt  Float,"
                    + "AdLsFld3AcId  int,"
                    + "AdLsFld3Formula  nVarchar(199)," +
                    "AdLsFld4Caption nvarchar(15),"
                    + "AdLsFld4Sign nVarchar(1),"
                    + "AdLsFld4Perc Float,"
                    + "AdLsFld4Amt  Float,"
                    + "AdLsFld4AcId  int,"
                    + "AdLsFld4Formula  nVarchar(199)," +
                    "AdLsFld5Caption nvarchar(15),"
                    + "AdLsFld5Sign nVarchar(1),"
                    + "AdLsFld5Perc Float,"
                    + "AdLsFld5Amt  Float,"
                    + "AdLsFld5AcId  int,"
                    + "AdLsFld5Formula  nVarchar(199)," +
                    "AdLsFld6Caption nvarchar(15),"
                    + "AdLsFld6Sign nVarchar(1),"
                    + "AdLsFld6Perc Float,"
                    + "AdLsFld6Amt  Float,"
                    + "AdLsFld6AcId  int,"
                    + "AdLsFld6Formula  nVarchar(199)," +
                    "AdLsFld7Caption nvarchar(15),"
                    + "AdLsFld7Sign nVarchar(1),"
                    + "AdLsFld7Perc Float,"
                    + "AdLsFld7Amt  Float,"
                    + "AdLsFld7AcId  int,"
                    + "AdLsFld7Formula  nVarchar(199)," +
                    "AdLsFld8Caption nvarchar(15),"
                    + "AdLsFld8Sign nVarchar(1),"
                    + "AdLsFld8Perc Float,"
                    + "AdLsFld8Amt  Float,"
                    + "AdLsFld8AcId  int,"
                    + "AdLsFld8Formula  nVarchar(199)," +
                    "AdLsFld9Caption nvarchar(15),"
                    + "AdLsFld9Sign nVarchar(1),"
                    + "AdLsFld9Perc Float,"
                    + "AdLsFld9Amt  Float,"
                    + "AdLsFld9AcId  int,"
                    + "AdLsFld9Formula  nVarchar(199)," +
                    "NetAmt Float,"

                    + "gAmt0 float,"
                    + "gAmt4 float,"
                    + "gAmt12 float,"
                    + "gAmt5 float,"
                    + "gAmt18 float,"
                    + "gAmt28 float,"
                    + "Vat0Amt float,"
                    + "Vat4Amt float,"
                    + "Vat12Amt float,"

                    + "SGst0Amt float,"
                    + "SGst5Amt float,"
                    + "SGst12Amt float,"
                    + "SGst18Amt float,"
                    + "SGst28Amt float,"

                    + "Cess0Amt float,"
                    + "Cess4Amt float,"
                    + "Cess12Amt float,"

                    + "CGst0Amt float,"
                    + "CGst5Amt float,"
                    + "CGst12Amt float,"
                    + "CGst18Amt float,"
                    + "CGst28Amt float,"

                    + "IGst0Amt float,"
                    + "IGst5Amt float,"
                    + "IGst12Amt float,"
                    + "IGst18Amt float,"
                    + "IGst28Amt float," +
                            "PrevRecAmt float,"
                    + "PrevTotAdd   float,"
                    + "PrevTotLess  float,"
                    + "PrevReturnAmt   float,"
                    + "ReturnAmt Float,"

                    + "PrevRcvdId Int,"
                    + "ToBranchId Int," +

                    BrFlds + ")","C","N" },
                   { "AccMst","AccID","","AccID" },
                   { "AccMst","AccID","","BookID" },
                   { "AccMst","AccId","","AgentId" },
                   { "TransportMst","TransportId","","TransportId" },
                   { "VehicleMst","VehicleId","","VehicleId" },
                   { "CurrencyMst","CurrencyId","","CurrencyId" }

            });

            // RcvdDet is the line table for RcvdMst. Row 1 ties RcvdId to RcvdMst with "Cascade".
            // Row 2 ties IssueDetId to IssueDet with an empty third value, so a received line can
            // name the issued line it answers. The next three rows cover item, item sub-group and
            // screen, giving a 6 by 4 array. Unlike IssueDet, it has a Type column. It has no
            // F-prefixed GST columns and no PurcChlnDetId.
            TblDef.Add(new string[,]{

                //RcvdDet
                { "RcvdDet","(RcvdDetId    int primary key IDENTITY(1,1) NOT NULL," +
                               "RcvdId        INT Not Null,"  +
                               "IssueDetId INT,"+
                               "SrNo          INT,"+
                                "ItemId        Int,"+
                                "ScreenId      Int,"+
                               "LotId    Int,"+
                               "ItemSubGrpId    Int,"+
                               "Type    nVarChar(5),"+
                               "PCase         float,"+
                               "Box           float,"+
                               "Pcs           Float,"+
                               "NetPcs    Float,"+
                               "FNetPcs   Float,"+
                               "FCase         float,"+
                               "FBox          float,"+
                               "FPcs          Float,"+
                               "Rate          Float,"+
                               "RateApp       nVarChar(10)," +
                               "Amt           Float,"+
                               "Remarks       nVarChar(200)," +
                               "AddPer Float,"+
                               "AddAmt Float,"+

                               "DiscPer       Float,"+
                               "DiscAmt       Float,"+

                               "Disc1Per      Float,"+
                               "Disc1Amt      Float,"+

                               "Disc2Per      Float,"+
                               "Disc2Amt      Float,"+

                                "VatPer        Float,"+
                                "VatAmt        Float,"+

                                "CessPer       Float,"+
                                "CessAmt       Float,"+

                               "SGstPer Float,"+
                               "SGstAmt Float,"+

                               "CGstPer Float,"+
                               "CGstAmt Float,"+

                               "IGstPer Float,"+
                               "IGstAmt Float,"+

                               "GAmt Float,"+
                               "VatGAmt       Float,"+
                               "GstGAmt       Float,"+

                               "ChlChr        nVarChar(3),"+
                               "ChlNo         INT,"+
                               "ChlDt         DateTime," +
                               BrFlds + ")","C","N" },
                { "RcvdMst", "RcvdId", "Cascade", "RcvdId" },
                { "IssueDet", "IssueDetId", "", "IssueDetId" },
                { "ItemMst", "ItemId", "", "ItemId" },
                { "ItemSubGrpMst", "ItemSubGrpId", "", "ItemSubGrpId" },
                { "ScreenMst", "ScreenID", "", "ScreenID"}
            });

            // Returns the list built in this call. No field or cache holds it, so each caller gets
            // its own list and changes to it do not reach later calls. The list always has the
            // same 48 arrays in the order added above. Callers that look up a table by a[0,0] must
            // scan the list, since no index by name is built.
            return TblDef;
        }
    }
}
