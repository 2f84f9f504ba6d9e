/*
 * Lists the schemas of the master and transaction tables as data for GetTables. Each entry gives a
 * table name, its key column and a column list ending in a comma; GetTables adds the common audit
 * columns. The types are written in SQL Server syntax (nVarChar, IDENTITY, [Range], image), the
 * dialect that BaseClass translates. ModelService and the posting helpers rely on these table and
 * column names. CreateViews adds nothing.
 */
using System.Collections.Generic;

namespace Liabrary
{
    /// <summary>The masters that the modules' SQL, models and bindings read, in GetTables' format.
    /// They are made in both databases; masters are added in gComDatabase and copied to gCurDatabase (UpdateInCurrent).</summary>
    public class MasterProject : IProject
    {
        /// <summary>
        /// The audit columns shared by every table. AddToJournal and AddToAdjBillMst fill BranchId,
        /// CrtBy and CrtDate; ModelService writes them only when a model has properties of those
        /// names.
        /// </summary>
        static readonly string BrFlds = "BranchId int,CrtBy INT,CrtDate DATETIME,MdfBy INT,MdfDate DATETIME";
        /// <summary>
        /// Each entry is { table, key, columns }. The column list must end with a comma because
        /// BrFlds is appended straight after it. For model tables the key must match
        /// ModelService.KeyOf, as BankMst has BankId and BankDet has BankDetId.
        /// </summary>
        static readonly string[][] Masters =
        {
            new[] { "AccMst", "AccId", "AccName nVarChar(100),AccType nVarChar(30),BookChr nVarChar(5),AcGrpId int,AreaId int,CityId int,StateId int,CountryId int,CategoryId int,CategoryType nVarChar(20)," +
                "Add1 nVarChar(100),Add2 nVarChar(100),Add3 nVarChar(100),BlockNo nVarChar(50),Street nVarChar(100),LandMark nVarChar(100),PinCode nVarChar(10),MobNo nVarChar(50),PhoneNo nVarChar(50),Email nVarChar(100),IsDnd nVarChar(1)," +
                "GstNo nVarChar(20),GstDate DateTime,NewGstNo nVarChar(20),NewGstDate DateTime,TinNo nVarChar(20),PanNo nVarChar(20),AgentId int,TransportId int,DueDays int,OpBal float,DrCr nVarChar(2),[Range] nVarChar(10),CurBal float,CurCrDr nVarChar(2),DrLimit float,CrLimit float,BlackList nVarChar(1),AccCode nVarChar(20),AdharNo nVarChar(20),PAN nVarChar(20),ApplyTcs nVarChar(1),ApplyRcm nVarChar(1),TaxType nVarChar(20),DiscPer float,DiscPer1 float,StationId int,DrLimitDays int,IsActive nVarChar(1)," },
            new[] { "AcGrpMst", "AcGrpId", "AcGrpName nVarChar(100),AcHead nVarChar(100)," },
            new[] { "ItemMst", "ItemId", "ItemName nVarChar(200),ItemCode nVarChar(50),HsnCode nVarChar(20),ItemGrpId int,ItemSubGrpId int,GstId int,UnitId int,SaleRate float,PurcRate float,Mrp float,PackPer float," +
                "OpCase float,OpBox float,OpPcs float,OpNetPcs float," },
            new[] { "ItemGrpMst", "ItemGrpId", "ItemGrpName nVarChar(100)," },
            new[] { "ItemSubGrpMst", "ItemSubGrpId", "ItemSubGrpName nVarChar(100)," },
            new[] { "AreaMst", "AreaId", "AreaName nVarChar(100)," },
            new[] { "CityMst", "CityId", "CityName nVarChar(100),StateId int," },
            new[] { "StateMst", "StateId", "StateName nVarChar(100),StateCode nVarChar(5)," },
            new[] { "CountryMst", "CountryId", "CountryName nVarChar(100)," },
            new[] { "CategoryMst", "CategoryId", "CategoryName nVarChar(100)," },
            new[] { "GstMst", "GstId", "GstName nVarChar(50),SGstPer float,CGstPer float,IGstPer float," },
            new[] { "VehicleMst", "VehicleId", "VehicleName nVarChar(100),VehicleNumber nVarChar(50),Owner nVarChar(100),DriverId int,MobNo nVarChar(50)," },
            new[] { "DriverMst", "DriverId", "DriverName nVarChar(100),LicNo nVarChar(50),MobNo nVarChar(50)," },
            new[] { "TransportMst", "TransportId", "TransportName nVarChar(100),GstNo nVarChar(20)," },
            new[] { "HasteMst", "HasteId", "HasteName nVarChar(100),MobNo nVarChar(50)," },
            new[] { "PrefixMst", "PrefixId", "PrefixName nVarChar(50)," },
            new[] { "UnitMst", "UnitId", "UnitName nVarChar(50)," },
            new[] { "LotMst", "LotId", "LotNo nVarChar(50)," },
            new[] { "ScreenMst", "ScreenId", "ScreenName nVarChar(100)," },
            new[] { "CurrencyMst", "CurrencyId", "CurrencyName nVarChar(50)," },
            new[] { "InsCompMst", "InsCompId", "InsCompName nVarChar(100)," },
            new[] { "UserMst", "UserId", "UserName nVarChar(100)," },
            new[] { "JournalMst", "JournalId", "Id int,DetId int,Entry nVarChar(4),Code nVarChar(4),VchNo int,VchChr nVarChar(5),Date DateTime,DrAcId int,CrAcId int,Amount float,AmountUSD float," +
                "Narration nVarChar(200),Narration1 nVarChar(200),FormName nVarChar(100),Cheque nVarChar(50),ChqBankId int," },
            new[] { "AdjBillMst", "AdjBillId", "RecordId int,Entry nVarChar(4),Code nVarChar(4),AdjType nVarChar(4),BillNo int,BillChr nVarChar(5),BillDt DateTime,AccId int,BookId int,Amt float,Cheque nVarChar(50)," +
                "Status nVarChar(1),TaxType nVarChar(20),BNo nVarChar(30),FormName nVarChar(100),Remarks nVarChar(100),ItemId int,Pcs float,Pac float,ItemAmt float,PAmt float,SAmt float," +
                "TotAdd float,TotLess float,RecAmt float,ReturnAmt float,PrevRecAmt float,PrevReturnAmt float,PrevTotAdd float,PrevTotLess float,AcEfctTotLess float," },
            new[] { "BankMst", "BankId", "Entry nVarChar(4),Code nVarChar(4),VchNo int,VchChr nVarChar(5),VchDt DateTime,BookId int,Amt float,Remarks nVarChar(200),WebUniqNumber nVarChar(50)," },
            new[] { "BankDet", "BankDetId", "BankId int,SrNo int,AccId int,Amt float,Cheque nVarChar(50),ChqDt DateTime,AdjBillId int,Remarks nVarChar(200)," },
            new[] { "CompMst", "CompId", "CompName nVarChar(100),CompCode nVarChar(10),Caption nVarChar(100),Add1 nVarChar(100),Add2 nVarChar(100),Add3 nVarChar(100),City nVarChar(50),State nVarChar(50),Country nVarChar(50)," +
                "PinCode nVarChar(10),PhoneNo nVarChar(50),PAN nVarChar(20),GstNo nVarChar(20),GstDate DateTime,NewGstNo nVarChar(20),NewGstDate DateTime,CstNo nVarChar(20),CstDate DateTime,CIN nVarChar(30)," +
                "BankName nVarChar(100),BankBranch nVarChar(100),BankAcNo nVarChar(50),BankIFSC nVarChar(20),Remarks nVarChar(200),CompSymbol nVarChar(10),ExRCMCNo nVarChar(100),DbName nVarChar(100),FromDate DateTime,ToDate DateTime,CompLogo image,CompStamp image," },
        };

        /// <summary>
        /// Builds one table definition per entry in Masters, in the order Masters lists them.
        /// </summary>
        public List<string[,]> GetTables()
        {
            var TblDef = new List<string[,]>();
            foreach (var m in Masters)
                TblDef.Add(new string[,] { { m[0], "(" + m[1] + " int primary key IDENTITY(1,1) NOT NULL," + m[2] + BrFlds + ")", "M", "N" } });
            return TblDef;
        }

        /// <summary>
        /// These tables need no views.
        /// </summary>
        public void CreateViews() { }
    }
}
