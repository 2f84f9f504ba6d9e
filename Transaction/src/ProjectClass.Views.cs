/*
 * Builds every drop and create batch from the static GlobalVars.gCurDatabase, read when
 * CreateViews runs, as both USE target and three-part table prefix, so it must name the company
 * database before the call. Six batches go through BaseClass.ExecuteSQL, a drop then a create per
 * view. Both stock views union the same ten branches over challans, invoices, both kinds of
 * return, production headers and lines, issues and receipts. The first keeps document detail, the
 * second only item and book totals. If a call throws, the views after it keep their old
 * definitions.
 */
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using Microsoft.SqlServer.Server;

namespace Transaction
{
    public partial class ProjectClass : IProject
    {
        /// <summary>
        /// Drops and recreates the three reporting views in the current company database, one after
        /// another. Each view reads only base tables and never another of these views, so the three
        /// can be rebuilt in any order. Any change to the tables they read needs this method to run
        /// again before the views reflect it.
        /// </summary>
        public void CreateViews()
        {
            // View_ItemStock gives one row per item and document movement. The right join on
            // ItemMst keeps every item, including those with no movement at all. For such an item
            // every A column is null, so ItemId and every plain sum come back null. PGRate and
            // PrtnGRate come back 0 because of their isnull wrappers. A branch row whose item is
            // missing from ItemMst gets ItemId 0. It survives the right join only if an ItemMst
            // row with id 0 exists.
            var viewName = "View_ItemStock";
            // USE switches the session to the company database, so object_id resolves the
            // bracketed name there. The OBJECTPROPERTY IsView test means a table or other object
            // with the same name is never dropped. In that case the following CREATE VIEW fails
            // because the name is taken. SQL Server stores ANSI_NULLS and QUOTED_IDENTIFIER with a
            // view when it is created. They are set here in a batch separate from the CREATE, so
            // they reach it only if both calls run on the same session.
            var dropSql = "USE [" + GlobalVars.gCurDatabase + @"]
 SET ANSI_NULLS ON SET QUOTED_IDENTIFIER ON; IF EXISTS (SELECT * FROM sys.sysobjects WHERE id = object_id(N'[" + viewName + @"]') AND OBJECTPROPERTY(id, N'IsView') = 1) BEGIN        DROP View [" + viewName + @"] END ";

            // Must run before the CREATE below. With no existing view the IF EXISTS test makes
            // this a no-op, so the first run on a fresh database also works.
            BaseClass.ExecuteSQL(dropSql);

            // Each branch of the inner UNION ALL reads one document type and fills only its own
            // quantity and amount columns, leaving the rest as literal zeros. That keeps purchase,
            // purchase return, sale, sale return, production, issue and receipt figures apart in
            // the outer sums. UNION ALL takes column names from the first branch and matches the
            // other branches by position only, and aliases in later branches are ignored. A column
            // added or moved must therefore go in the same place in all ten branches. Each
            // column's type is resolved across all branches, so a literal 0 beside a decimal sum
            // ends up decimal.
            var createSql = "CREATE View [dbo].[" + viewName + @"] As 
select ItemMst.ItemName,ItemGrpMst.ItemGrpName,ItemSubGrpMst.ItemSubGrpName,A.ItemId, ItemMst.ItemGrpId,ItemMst.ItemSubGrpId,A.sDate,A.Inv_Chln,A.OrdBy,A.Code,A.Entry,
A.BookName,A.AccName,A.AccId,
A.LotNo,A.LotId,A.BranchId,A.ScreenName,A.ScreenId,A.ExpDt,A.PRate,
isnull(sum(
case when isnull(BalAmt,0) > 0 And isnull(PPcs,0) > 0 then (BalAmt - (PDiscAmt + PDisc1Amt))/PPcs else 0 end),0) PGRate,
isnull(sum(
case when isnull(PrtnAmt,0) > 0 And isnull(PrtnPcs,0) > 0 then (PrtnAmt - (PrtnDiscAmt + PrtnDisc1Amt))/PrtnPcs else 0 end),0) PrtnGRate,
A.RatePerUnit,A.PMrp,A.PNMrp,A.PSaleRate,A.PMstRate,
sum(PPCase) PPCase,sum(PBox) PBox,sum(PPcs) PPcs,sum(PNetPcs) PNetPcs,sum(ProdConsQty) ProdConsPcs,sum(ProdQty) ProdPcs,
sum(PFCase) PFCase,sum(PFBox) PFBox,sum(PFPcs) PFPcs,sum(PFNetPcs) PFNetPcs,
sum(PrtnPCase) PrtnPCase,sum(PrtnBox) prtnBox,sum(PrtnPcs) PrtnPcs,sum(PrtnNetPcs) PrtnNetPcs,
sum(PrtnFCase) PrtnFCase,sum(PrtnFBox) prtnFBox,sum(PrtnFPcs) PrtnFPcs,sum(PrtnFNetPcs) PrtnFNetPcs,
sum(BalAmt) BalAmt,sum(NetAmt) NetAmt,sum(PDiscAmt) PDiscAmt,sum(PDisc1Amt) PDisc1Amt,
sum(PRtnDiscAmt) PRtnDiscAmt,sum(PRtnDisc1Amt) PRtnDisc1Amt,
sum(PChlDetAmt) PChlDetAmt,sum(PDetAmt) PDetAmt,sum(PRtDetAmt) PRtDetAmt,
sum(SChlDetAmt) SChlDetAmt,sum(SDetAmt) SDetAmt,sum(SRtnDetAmt) SRtnDetAmt,
sum(ProdDetAmt) ProdDetAmt,sum(IssDetAmt) IssDetAmt,sum(RcvDetAmt) RcvDetAmt,sum(PRtnAmt) PRtnAmt,
sum(SPCase) SPCase,sum(SBox) SBox,sum(SPcs) SPcs,sum(SNetPcs) SNetPcs,
sum(SFCase) SFCase,sum(SFBox) SFBox,sum(SFPcs) SFPcs,sum(SFNetPcs) SFNetPcs,
sum(SrtnPCase) SrtnPCase,sum(SrtnBox) SrtnBox,sum(SrtnPcs) SrtnPcs,sum(SrtnNetPcs) SrtnNetPcs,
sum(SrtnFCase) SrtnFCase,sum(SrtnFBox) SrtnFBox,sum(SrtnFPcs) SrtnFPcs,sum(SrtnFNetPcs) SrtnFNetPcs, 
sum(IssPCase) IssPCase,sum(IssBox)  IssBox,sum( IssPcs)  IssPcs,sum( IssNetPcs)  IssNetPcs,
sum(IssFCase) IssFCase,sum(IssFBox) IssFBox,sum(IssFPcs) IssFPcs,sum(IssFNetPcs) IssFNetPcs, 
sum(RecPCase) RecPCase,sum(RecBox)  RecBox,sum( RecPcs)  RecPcs,sum( RecNetPcs)  RecNetPcs,
sum(RecFCase) RecFCase,sum(RecFBox) RecFBox,sum(RecFPcs) RecFPcs,sum(RecFNetPcs) RecFNetPcs, 
sum(SAmt) SAmt,sum(SDiscAmt) SDiscAmt,sum(SDisc1Amt) SDisc1Amt, 
sum(SRtnAmt) SRtnAmt,sum(SRtnDiscAmt) SRtnDiscAmt,sum(SRtnDisc1Amt) SRtnDisc1Amt, 
sum(SVatAmt) SVatAmt,sum(SAddTaxAmt) SAddTaxAmt,
sum(SalSGstAmt) SalSGstAmt,sum(SalCGstAmt) SalCGstAmt,sum(SalIGstAmt) SalIGstAmt,
sum(SGAmt) SGAmt
from 
(
select isnull(ItemMst.ItemId,0) ItemId,PurcChlnMst.ChlDt sDate, 
ltrim(convert(nvarChar(20), PurcChlnMst.ChlNo)) + case when ltrim(isnull(PurcChlnMst.ChlChr,'')) <> '' then '-' + ltrim(isnull(PurcChlnMst.ChlChr, '')) else '' end Inv_Chln, 
1 as OrdBy, isnull(PurcChlnMst.Code,'') Code,isnull(PurcChlnMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0) AccId,
isnull(LotMst.LotNo,'') LotNo,isnull(PurcChlnDet.LotId,0) LotId,isnull(PurcChlnMst.BranchId,0) BranchId,
'' ScreenName,0 ScreenId,
isnull(PurcChlnDet.ExpDt,'') ExpDt,isnull(PurcChlnDet.Rate,0) PRate,isnull(PurcChlnDet.RatePerUnit,0) RatePerUnit, 
isnull(PurcChlnDet.Mrp,0) PMrp, 0.00 PNMrp, isnull(PurcChlnDet.SaleRate,0) PSaleRate,isnull(PurcChlnDet.MstRate,0) PMstRate, 
isnull(sum(PurcChlnDet.PCase),0) PPCase,isnull(sum(PurcChlnDet.Box),0) PBox,isnull(sum(PurcChlnDet.Pcs),0) PPcs,isnull(sum(PurcChlnDet.NetPcs),0) PNetPcs,
isnull(sum(PurcChlnDet.FCase),0) PFCase,isnull(sum(PurcChlnDet.FBox),0) PFBox,isnull(sum(PurcChlnDet.FPcs),0) PFPcs,isnull(sum(PurcChlnDet.FNetPcs),0) PFNetPcs,
isnull(sum(PurcChlnDet.Amt),0) BalAmt,isnull(-sum(PurcChlnDet.Amt),0) NetAmt,isnull(sum(PurcChlnDet.DiscAmt),0) PDiscAmt,
isnull(sum(PurcChlnDet.Disc1Amt),0) PDisc1Amt,
isnull(sum(PurcChlnDet.Amt),0) PChlDetAmt,0 as PDetAmt,0 as PRtDetAmt,
0 as SChlDetAmt,0 as SDetAmt,0 as SRtnDetAmt,0 as ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt,
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt,
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase, 0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty,
0 SAmt,0 SDiscAmt,0 SDisc1Amt, 
0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt
from " + GlobalVars.gCurDatabase + @".dbo.PurcChlnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on PurcChlnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = PurcChlnMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = PurcChlnMst.AccId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = PurcChlnDet.LotId 
group by isnull(ItemMst.ItemId,0),PurcChlnMst.ChlDt, 
ltrim(convert(nvarChar(20), PurcChlnMst.ChlNo)), isnull(PurcChlnMst.ChlChr, '') ,  
isnull(PurcChlnMst.Code,''),isnull(PurcChlnMst.Entry,''),
isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0),
isnull(LotMst.LotNo,''),isnull(PurcChlnDet.LotId,0),isnull(PurcChlnMst.BranchId,0),
isnull(PurcChlnDet.ExpDt,''),isnull(PurcChlnDet.Rate,0),isnull(PurcChlnDet.RatePerUnit,0), 
isnull(PurcChlnDet.Mrp,0), isnull(PurcChlnDet.SaleRate,0),isnull(PurcChlnDet.MstRate,0)

Union All
select isnull(ItemMst.ItemId,0) ItemId,PurcMst.InvDt sDate, 
ltrim(convert(nvarChar(20), PurcMst.InvNo)) Inv_Chln, 
1 as OrdBy,isnull(PurcMst.Code,'') Code,isnull(PurcMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0) AccId,
isnull(LotMst.LotNo,'') LotNo,isnull(PurcDet.LotId,0) LotId,isnull(PurcMst.BranchId,0) BranchId,
isnull(ScreenMst.ScreenName,'') ScreenName,isnull(PurcDet.ScreenId,0) ScreenId,
isnull(PurcDet.ExpDt,'') ExpDt,isnull(PurcDet.Rate,0) PRate,isnull(PurcDet.RatePerUnit,0) RatePerUnit,
isnull(PurcDet.Mrp,0) PMrp, 0.00 PNMrp, isnull(PurcDet.SaleRate,0) PSaleRate,isnull(PurcDet.MstRate,0) PMstRate, 
isnull(sum(PurcDet.PCase),0) PPCase,isnull(sum(PurcDet.Box),0) PBox,isnull(sum(PurcDet.Pcs),0) PPcs,isnull(sum(PurcDet.NetPcs),0) PNetPcs,
isnull(sum(PurcDet.FCase),0) PFCase,isnull(sum(PurcDet.FBox),0) PFBox,isnull(sum(PurcDet.FPcs),0) PFPcs,isnull(sum(PurcDet.FNetPcs),0) PFNetPcs,
isnull(sum(PurcDet.Amt),0) BalAmt,isnull(-sum(PurcDet.Amt),0) NetAmt,isnull(sum(PurcDet.DiscAmt),0) PDiscAmt,
isnull(sum(PurcDet.Disc1Amt),0) PDisc1Amt,
0 as PChlDetAmt,isnull(sum(PurcDet.Amt),0) PDetAmt,0 as PRtDetAmt,
0 as SChlDetAmt,0 as SDetAmt,0 as SRtnDetAmt,0 as ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty,
0 SAmt,0 SDiscAmt,0 SDisc1Amt, 
0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt
from " + GlobalVars.gCurDatabase + @".dbo.PurcDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on PurcDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.PurcMst on PurcMst.PurcId = PurcDet.PurcId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = PurcMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = PurcMst.AccId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = PurcDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = PurcDet.ScreenId
where isnull(PurcDet.PurcChlnDetId,0) = 0
group by isnull(ItemMst.ItemId,0),purcMst.InvDt, 
ltrim(convert(nvarChar(20), PurcMst.InvNo)), 
isnull(PurcMst.Code,''),isnull(PurcMst.Entry,''),isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0),
isnull(LotMst.LotNo,''),isnull(PurcDet.LotId,0),isnull(PurcMst.BranchId,0),isnull(ScreenMst.ScreenName,''), isnull(PurcDet.ScreenId,0),
isnull(PurcDet.ExpDt,''), isnull(PurcDet.Rate,0),isnull(PurcDet.RatePerUnit,0),
isnull(PurcDet.Mrp,0), isnull(PurcDet.SaleRate,0),isnull(PurcDet.MstRate,0)

union All
select isnull(ItemMst.ItemId,0) ItemId,PurcRtnMst.SerialDt sDate, 
ltrim(convert(nvarChar(20), PurcRtnMst.SerialNo)) Inv_Chln, 
2 as OrdBy, isnull(PurcRtnMst.Code,'') Code,isnull(PurcRtnMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0) AccId, 
isnull(LotMst.LotNo,'') LotNo,isnull(PurcRtnDet.LotId,0) LotId,isnull(PurcRtnMst.BranchId,0) BranchId,
'' ScreenName,0 ScreenId,
isnull(PurcRtnDet.ExpDt,'') ExpDt,isnull(PurcRtnDet.Rate,0) PRate,0 RatePerUnit, 
isnull(PurcRtnDet.Mrp,0) PMrp, 0.00 PNMrp, isnull(PurcRtnDet.PTR,0) PSaleRate,isnull(PurcRtnDet.PTS,0) PMstRate, 
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
isnull(sum(PurcRtnDet.Amt),0) BalAmt,isnull(sum(PurcRtnDet.Amt),0) NetAmt,0 PDiscAmt,0 PDisc1Amt,0 as PChlDetAmt,0 as PDetAmt,
isnull(sum(PurcRtnDet.Amt),0) PRtDetAmt,0 as SChlDetAmt,0 as SDetAmt,
0 as SRtnDetAmt,0 as ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
isnull(sum(PurcRtnDet.Amt),0) PRtnAmt,isnull(sum(PurcRtnDet.DiscAmt),0) PRtnDiscAmt,isnull(sum(PurcRtnDet.Disc1Amt),0) PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
isnull(sum(PurcRtnDet.PCase),0) PrtnPCase, isnull(sum(PurcRtnDet.Box),0) PrtnBox, isnull(sum(PurcRtnDet.Pcs),0) PrtnPcs, isnull(sum(PurcRtnDet.NetPcs),0) PrtnNetPcs,
isnull(sum(PurcRtnDet.FCase),0) PrtnFCase, isnull(sum(PurcRtnDet.FBox),0) PrtnFBox, isnull(sum(PurcRtnDet.FPcs),0) PrtnFPcs, isnull(sum(PurcRtnDet.FNetPcs),0) PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs, 
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs, 
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty,
0 SAmt,0 SDiscAmt,0 SDisc1Amt,
0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt
from " + GlobalVars.gCurDatabase + @".dbo.PurcRtnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on PurcRtnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.PurcRtnMst on PurcRtnMst.PurcRtnId = PurcRtnDet.PurcRtnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = PurcRtnMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = PurcRtnMst.AccId left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = PurcRtnDet.LotId
group by isnull(ItemMst.ItemId,0),purcRtnMst.SerialDt, ltrim(convert(nvarChar(20), PurcRtnMst.SerialNo)), 
isnull(PurcRtnMst.Code,'') ,isnull(PurcRtnMst.Entry,''),isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0), 
isnull(PurcRtnDet.Rate,0),isnull(PurcRtnDet.Mrp,0), isnull(PurcRtnDet.PTR,0),isnull(PurcRtnDet.PTS,0), isnull(LotMst.LotNo,''),isnull(PurcRtnDet.LotId,0),isnull(PurcRtnMst.BranchId,0),isnull(PurcRtnDet.ExpDt,''),isnull(PurcRtnDet.Rate,0)

Union All
select isnull(ItemMst.ItemId,0) ItemId,SaleChlnMst.ChlDt sDate, 
ltrim(convert(nvarChar(20), SaleChlnMst.ChlNo)) + case when ltrim(isnull(SaleChlnMst.ChlChr,'')) <> '' then '-' + ltrim(isnull(SaleChlnMst.ChlChr, '')) else '' end Inv_Chln, 
2 as OrdBy, isnull(SaleChlnMst.Code,'') Code,isnull(SaleChlnMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0) AccId, 
isnull(LotMst.LotNo,'') LotNo,isnull(SaleChlnDet.LotId,0) LotId,isnull(SaleChlnMst.BranchId,0) BranchId,
isnull(ScreenMst.ScreenName,'') ScreenName,isnull(SaleChlnDet.ScreenId,0) ScreenId,
isnull(SaleChlnDet.ExpDt,'') ExpDt,isnull(SaleChlnDet.PRate,0) PRate,0 RatePerUnit, 
isnull(SalechlnDet.Mrp,0) PMrp, 0.00 PNMrp, isnull(SaleChlnDet.PTR,0) PSaleRate,isnull(SaleChlnDet.PTS,0) PMstRate,  
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
isnull(sum(SaleChlnDet.Amt),0) BalAmt,isnull(sum(SaleChlnDet.Amt),0) NetAmt,0 PDiscAmt,0 PDisc1Amt,
0 as PChlDetAmt,0 as PDetAmt,0 as PRtDetAmt,
isnull(sum(SaleChlnDet.Amt),0) SChlDetAmt,0 as SDetAmt,
0 as SRtnDetAmt,0 as ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
isnull(sum(SaleChlnDet.PCase),0) SPCase,isnull(sum(SaleChlnDet.Box),0) SBox,isnull(sum(SaleChlnDet.Pcs),0) SPcs,isnull(sum(SaleChlnDet.NetPcs),0) SNetPcs,
isnull(sum(SaleChlnDet.FCase),0) SFCase,isnull(sum(SaleChlnDet.FBox),0) SFBox,isnull(sum(SaleChlnDet.FPcs),0) SFPcs,isnull(sum(SaleChlnDet.FNetPcs),0) SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty,isnull(Sum(SaleChlnDet.Amt),0) SAmt, isnull(Sum(SaleChlnDet.DiscAmt),0) SDiscAmt,isnull(Sum(SaleChlnDet.Disc1Amt),0) SDisc1Amt, 
isnull(Sum(SaleChlnDet.VatAmt),0) SVatAmt,isnull(Sum(SaleChlnDet.CessAmt),0) SAddTaxAmt,
isnull(sum(SaleChlnDet.SGstAmt),0) SalSGstAmt,isnull(sum(SaleChlnDet.CGstAmt),0) SalCGstAmt,isnull(sum(SaleChlnDet.IGstAmt),0) SalIGstAmt,
isnull(Sum(SaleChlnDet.GAmt),0) SGAmt
from " + GlobalVars.gCurDatabase + @".dbo.SaleChlnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on SaleChlnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = SaleChlnMst.AccId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = SaleChlnDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = SaleChlnDet.ScreenId
group by isnull(ItemMst.ItemId,0),SaleChlnMst.ChlDt, 
ltrim(convert(nvarChar(20), SaleChlnMst.ChlNo)), isnull(SaleChlnMst.ChlChr, '') ,  
isnull(SaleChlnMst.Code,''),isnull(SaleChlnMst.Entry,''),isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0), 
isnull(LotMst.LotNo,''),isnull(SaleChlnDet.LotId,0),isnull(SaleChlnMst.BranchId,0),
isnull(SaleChlnDet.PRate,0),isnull(SaleChlnDet.Mrp,0), isnull(SaleChlnDet.PTR,0),isnull(SaleChlnDet.PTS,0), 
isnull(ScreenMst.ScreenName,''),isnull(SaleChlnDet.ScreenId,0),isnull(SaleChlnDet.ExpDt,'')

Union All
select isnull(ItemMst.ItemId,0) ItemId,SaleMst.InvDt sDate, 
ltrim(convert(nvarChar(20), SaleMst.InvNo)) + case when ltrim(isnull(SaleMst.InvChr,'')) <> '' then '-' + ltrim(isnull(SaleMst.InvChr, '')) else '' end Inv_Chln, 
2 as OrdBy, isnull(SaleMst.Code,'') Code,isnull(SaleMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0) AccId, 
isnull(LotMst.LotNo,'') LotNo,isnull(SaleDet.LotId,0) LotId,isnull(SaleMst.BranchId,0) BranchId,
isnull(ScreenMst.ScreenName,'') ScreenName,isnull(SaleDet.ScreenId,0) ScreenId,
isnull(SaleDet.ExpDt,'') ExpDt,isnull(SaleDet.PRate,0) PRate,0 RatePerUnit, 
isnull(SaleDet.Mrp,0) PMrp, 0.00 PNMrp, isnull(SaleDet.PTR,0) PSaleRate,isnull(SaleDet.PTS,0) PMstRate,  
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
isnull(sum(SaleDet.Amt),0) BalAmt,isnull(sum(SaleDet.Amt),0) NetAmt,0 PDiscAmt,0 PDisc1Amt,
0 as PChlDetAmt,0 as PDetAmt,0 as PRtDetAmt,0 as SaleChlnDet,isnull(sum(SaleDet.Amt),0) as SDetAmt,
0 as SRtnDetAmt,0 as ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
isnull(sum(SaleDet.PCase),0) SPCase,isnull(sum(SaleDet.Box),0) SBox,isnull(sum(SaleDet.Pcs),0) SPcs,isnull(sum(SaleDet.NetPcs),0) SNetPcs,
isnull(sum(SaleDet.FCase),0) SFCase,isnull(sum(SaleDet.FBox),0) SFBox,isnull(sum(SaleDet.FPcs),0) SFPcs,isnull(sum(SaleDet.FNetPcs),0) SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty,isnull(Sum(SaleDet.Amt),0) SAmt, isnull(Sum(SaleDet.DiscAmt),0) SDiscAmt,isnull(Sum(SaleDet.Disc1Amt),0) SDisc1Amt, 
isnull(Sum(SaleDet.VatAmt),0) SVatAmt,isnull(Sum(SaleDet.CessAmt),0) SAddTaxAmt,
isnull(sum(SaleDet.SGstAmt),0) SalSGstAmt,isnull(sum(SaleDet.CGstAmt),0) SalCGstAmt, 
isnull(sum(SaleDet.IGstAmt),0) SalIGstAmt,
isnull(Sum(SaleDet.GAmt),0) SGAmt
from " + GlobalVars.gCurDatabase + @".dbo.SaleDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on SaleDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = SaleMst.AccId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = SaleDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = SaleDet.ScreenId
where isnull(SaleDet.SaleChlnDetId,0) = 0 And isnull(SaleMst.Code,'') <> 'DRCT' 
group by isnull(ItemMst.ItemId,0),SaleMst.InvDt, 
ltrim(convert(nvarChar(20), SaleMst.InvNo)), isnull(SaleMst.InvChr, '') ,  
isnull(SaleMst.Code,''),isnull(SaleMst.Entry,''),isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0), 
isnull(LotMst.LotNo,''),isnull(SaleDet.LotId,0),isnull(SaleMst.BranchId,0),isnull(ScreenMst.ScreenName,''),
isnull(SaleDet.PRate,0),isnull(SaleDet.Mrp,0), isnull(SaleDet.PTR,0),isnull(SaleDet.PTS,0), 
isnull(SaleDet.ScreenId,0),isnull(SaleDet.ExpDt,'')

union All
select isnull(ItemMst.ItemId,0) ItemId,SaleRtnMst.SerialDt sDate, 
ltrim(convert(nvarChar(20), SaleRtnMst.SerialNo)) Inv_Chln, 
1 as OrdBy, isnull(SaleRtnMst.Code,'') Code,isnull(SaleRtnMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0), 
isnull(LotMst.LotNo,'') LotNo,isnull(SaleRtnDet.LotId,0) LotId,isnull(SaleRtnMst.BranchId,0) BranchId,
'' ScreenName,0 ScreenId,isnull(SaleRtnDet.ExpDt,'') ExpDt,isnull(SaleRtnDet.PRate,0) PRate,0 RatePerUnit, 
isnull(SaleRtnDet.PMrp,0) PMrp, 0.00 PNMrp, isnull(SaleRtnDet.PTR,0) PSaleRate,isnull(SaleRtnDet.PTS,0) PMstRate,  
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
isnull(sum(SaleRtnDet.Amt),0) BalAmt,isnull(sum(SaleRtnDet.Amt),0) NetAmt,0 PDiscAmt,0 PDisc1Amt,
0 as PChlDetAmt,0 as PDetAmt,0 as PRtDetAmt,
0 as SaleChlnDet,0 as SDetAmt,isnull(sum(SaleRtnDet.Amt),0) SRtnDetAmt,
0 as ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
isnull(sum(SaleRtnDet.Amt),0) SRtnAmt,isnull(sum(SaleRtnDet.DiscAmt),0) SRtnDiscAmt,isnull(sum(SaleRtnDet.Disc1Amt),0) SRtnDisc1Amt, 
0 PrtnPCase, 0 PrtnBox, 0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase, 0 PrtnFBox, 0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
isnull(sum(SaleRtnDet.PCase),0) SrtnPCase, isnull(sum(SaleRtnDet.Box),0) SrtnBox, isnull(sum(SaleRtnDet.Pcs),0) SrtnPcs, 
isnull(sum(SaleRtnDet.NetPcs),0) SrtnNetPcs,
isnull(sum(SaleRtnDet.FCase),0) SrtnFCase, isnull(sum(SaleRtnDet.FBox),0) SrtnFBox, isnull(sum(SaleRtnDet.FPcs),0) SrtnFPcs, 
isnull(sum(SaleRtnDet.FNetPcs),0) SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty, 
0 as SAmt,0 SDiscAmt,0 SDisc1Amt, 
0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt
from " + GlobalVars.gCurDatabase + @".dbo.SaleRtnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on SaleRtnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.SaleRtnMst on SaleRtnMst.SaleRtnId = SaleRtnDet.SaleRtnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = SaleRtnMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = SaleRtnMst.AccId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = SaleRtnDet.LotId
group by isnull(ItemMst.ItemId,0),SaleRtnMst.SerialDt, ltrim(convert(nvarChar(20), SaleRtnMst.SerialNo)), 
isnull(SaleRtnMst.Code,'') ,isnull(SaleRtnMst.Entry,''),isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0), 
isnull(SaleRtnDet.PRate,0),isnull(SaleRtnDet.PMrp,0), isnull(SaleRtnDet.PTR,0),isnull(SaleRtnDet.PTS,0), 
isnull(LotMst.LotNo,''),isnull(SaleRtnDet.LotId,0),isnull(SaleRtnMst.BranchId,0),isnull(SaleRtnDet.ExpDt,'')

union All
select isnull(ItemMst.ItemId,0) ItemId,ProdMst.SerialDt sDate, 
ltrim(convert(nvarChar(20), ProdMst.SerialNo)) + case when ltrim(isnull(ProdMst.SerialChr,'')) <> '' then '-' + ltrim(isnull(ProdMst.SerialChr, '')) else '' end Inv_Chln, 
2 as OrdBy, isnull(ProdMst.Code,'') Code,isnull(ProdMst.Entry,'') Entry,'' BookName, '' AccName,
0 as AccId,
'' LotNo,0 LotId,isnull(ProdMst.BranchId,0) BranchId,
'' ScreenName,0 ScreenId, null ExpDt,0 PRate,0 RatePerUnit,0 PMrp, 0.00 PNMrp, 0 PSaleRate,0 PMstRate,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
0 BalAmt,0 NetAmt,0 PDiscAmt,0 PDisc1Amt,0 as PChlDetAmt,0 as PDetAmt,0 as PRtDetAmt,
0 as SaleChlnDet,0 as SDetAmt,0 as SRtnDetAmt,0 as ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
0 PrtnPCase, 0 PrtnBox, 0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase, 0 PrtnFBox, 0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase, 0 SrtnBox, 0 SrtnPcs, 0 SrtnNetPcs, 0 SrtnFCase, 0 SrtnFBox, 0 SrtnFPcs, 0 SrtnFNetPcs, 
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
isnull(sum(ProdMst.NetQty),0) ProdConsQty,
0.00 ProdQty,
0 as SAmt,0 SDiscAmt,0 SDisc1Amt,
0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt 
from " + GlobalVars.gCurDatabase + @".dbo.ProdMst left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on ProdMst.ItemId = ItemMst.ItemId 
group by isnull(ItemMst.ItemId,0),ProdMst.SerialDt, ltrim(convert(nvarChar(20), ProdMst.SerialNo)), isnull(ProdMst.SerialChr, '') ,  
isnull(ProdMst.Code,'') ,isnull(ProdMst.Entry,''),isnull(ProdMst.BranchId,0)

union All
select isnull(ItemMst.ItemId,0) ItemId,ProdMst.SerialDt sDate, 
ltrim(convert(nvarChar(20), ProdMst.SerialNo)) + case when ltrim(isnull(ProdMst.SerialChr,'')) <> '' then '-' + ltrim(isnull(ProdMst.SerialChr, '')) else '' end Inv_Chln, 
1 as OrdBy, isnull(ProdMst.Code,'') Code,isnull(ProdMst.Entry,'') Entry,'' BookName,'' AccName,
0 as AccId, 
'' LotNo,0 LotId,isnull(ProdMst.BranchId,0) BranchId,
'' ScreenName,0 ScreenId, null ExpDt,0 PRate,0 RatePerUnit,0 PMrp, 0.00 PNMrp, 0 PSaleRate,0 PMstRate,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
isnull(sum(ProdDet.Amt),0) BalAmt,isnull(sum(ProdDet.Amt),0) NetAmt,0 PDiscAmt,0 PDisc1Amt,0 as PChlDetAmt,0 as PDetAmt,
0 as PRtDetAmt,0 as SaleChlnDet,0 as SDetAmt,0 as SRtnDetAmt,
isnull(sum(ProdDet.Amt),0) ProdDetAmt,0 as IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
0 PrtnPCase, 0 PrtnBox, 0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase, 0 PrtnFBox, 0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase, 0 SrtnBox, 0 SrtnPcs, 0 SrtnNetPcs, 0 SrtnFCase, 0 SrtnFBox, 0 SrtnFPcs, 0 SrtnFNetPcs, 
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,isnull(sum(ProdDet.Qty),0) ProdQty, 
0 as SAmt,0 SDiscAmt,0 SDisc1Amt,
0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt 
from " + GlobalVars.gCurDatabase + @".dbo.ProdDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on ProdDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.ProdMst on ProdMst.ProdId = ProdDet.ProdId
group by isnull(ItemMst.ItemId,0),ProdMst.SerialDt, ltrim(convert(nvarChar(20), ProdMst.SerialNo)), 
isnull(ProdMst.SerialChr, '') ,  isnull(ProdMst.Code,'') ,isnull(ProdMst.Entry,''),isnull(ProdMst.BranchId,0)

Union All
select isnull(ItemMst.ItemId,0) ItemId,IssueMst.SerialDt sDate, 
ltrim(convert(nvarChar(20), IssueMst.SerialNo)) + case when ltrim(isnull(IssueMst.SerialChr,'')) <> '' then '-' + ltrim(isnull(IssueMst.SerialChr, '')) else '' end Inv_Chln, 
2 as OrdBy, isnull(IssueMst.Code,'') Code,isnull(IssueMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0) AccId, 
isnull(LotMst.LotNo,'') LotNo,isnull(IssueDet.LotId,0) LotId,isnull(IssueMst.BranchId,0) BranchId,
isnull(ScreenMst.ScreenName,'') ScreenName,isnull(IssueDet.ScreenId,0) ScreenId,
null ExpDt,0.00 PRate,0.00 RatePerUnit, 0.00 PMrp, 0.00 PNMrp, 0.00 PSaleRate,0.00 PMstRate, 
0.00 PPCase,0.00 PBox, 0.00 PPcs, 0.00 PNetPcs, 0.00 PFCase,0.00 PFBox,0.00 PFPcs,0.00 PFNetPcs,
0.00 BalAmt,0.00 NetAmt,0.00 PDiscAmt,0.00 PDisc1Amt,0 as PChlDetAmt,0 as PDetAmt,0 as PRtDetAmt,0 as SaleChlnDet,
0 as SDetAmt,0 as SRtnDetAmt,0 as ProdDetAmt,isnull(sum(IssueDet.Amt),0) IssDetAmt,0 as RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
isnull(sum(IssueDet.PCase),0) IssPCase,isnull(sum(IssueDet.Box),0)  IssBox,isnull(sum(IssueDet.Pcs),0)   IssPcs,isnull(sum(IssueDet.NetPcs),0)   IssNetPcs,
isnull(sum(IssueDet.FCase),0) IssFCase,isnull(sum(IssueDet.FBox),0) IssFBox,isnull(sum(IssueDet.FPcs),0) IssFPcs,isnull(sum(IssueDet.FNetPcs),0) IssFNetPcs, 
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty,
0 SAmt,0 SDiscAmt,0 SDisc1Amt,
0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt 
from " + GlobalVars.gCurDatabase + @".dbo.IssueDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on IssueDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.IssueMst on IssueMst.IssueId = IssueDet.IssueId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = IssueMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = IssueMst.AccId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = IssueDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = IssueDet.ScreenId
group by isnull(ItemMst.ItemId,0),IssueMst.SerialDt, ltrim(convert(nvarChar(20), IssueMst.SerialNo)), 
isnull(IssueMst.SerialChr, '') ,  isnull(IssueMst.Code,''),isnull(IssueMst.Entry,''),isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0), 
isnull(LotMst.LotNo,''),isnull(IssueDet.LotId,0),isnull(IssueMst.BranchId,0),isnull(ScreenMst.ScreenName,''), isnull(IssueDet.ScreenId,0)

Union All
select isnull(ItemMst.ItemId,0) ItemId,RcvdMst.SerialDt sDate, 
ltrim(convert(nvarChar(20), RcvdMst.SerialNo)) + case when ltrim(isnull(RcvdMst.SerialChr,'')) <> '' then '-' + ltrim(isnull(RcvdMst.SerialChr, '')) else '' end Inv_Chln, 
1 as OrdBy, isnull(RcvdMst.Code,'') Code,isnull(RcvdMst.Entry,'') Entry,
isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccId,0) AccId, 
isnull(LotMst.LotNo,'') LotNo,isnull(RcvdDet.LotId,0) LotId,isnull(RcvdMst.BranchId,0) BranchId,
isnull(ScreenMst.ScreenName,'') ScreenName,isnull(RcvdDet.ScreenId,0) ScreenId,
null ExpDt,0.00 PRate,0.00 RatePerUnit, 0.00 PMrp, 0.00 PNMrp, 0.00 PSaleRate,0.00 PMstRate, 
0.00 PPCase,0.00 PBox, 0.00 PPcs, 0.00 PNetPcs, 0.00 PFCase,0.00 PFBox,0.00 PFPcs,0.00 PFNetPcs,
0.00 BalAmt,0.00 NetAmt,0.00 PDiscAmt,0.00 PDisc1Amt,0 as PChlDetAmt,0 as PDetAmt,0 as PRtDetAmt,0 as SaleChlnDet,
0 as SDetAmt,0 as SRtnDetAmt,0 as ProdDetAmt,0 as IssDetAmt,isnull(sum(RcvdDet.Amt),0) RcvDetAmt,
0 as PRtnAmt,0 as PRtnDiscAmt,0 as PRtnDisc1Amt, 
0 as SRtnAmt,0 as SRtnDiscAmt,0 as SRtnDisc1Amt, 
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
isnull(sum(RcvdDet.PCase),0) RecPCase,isnull(sum(RcvdDet.Box),0)  RecBox,isnull(sum(RcvdDet.Pcs),0)   RecPcs,isnull(sum(RcvdDet.NetPcs),0)   RecNetPcs,
isnull(sum(RcvdDet.FCase),0) RecFCase,isnull(sum(RcvdDet.FBox),0) RecFBox,isnull(sum(RcvdDet.FPcs),0) RecFPcs,isnull(sum(RcvdDet.FNetPcs),0) RecFNetPcs, 
0.00 ProdConsQty,0.00 ProdQty,
0 SAmt,0 SDiscAmt,0 SDisc1Amt, 0 SVatAmt,0 SAddTaxAmt,
0 SalSGstAmt,0 SalCGstAmt,0 SalIGstAmt,0 SGAmt
from " + GlobalVars.gCurDatabase + @".dbo.RcvdDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on RcvdDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.RcvdMst on RcvdMst.RcvdId = RcvdDet.RcvdId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = RcvdMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst AccMst on AccMst.AccId = RcvdMst.AccId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = RcvdDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = RcvdDet.ScreenId
group by isnull(ItemMst.ItemId,0),RcvdMst.SerialDt, ltrim(convert(nvarChar(20), RcvdMst.SerialNo)), 
isnull(RcvdMst.SerialChr, '') ,  isnull(RcvdMst.Code,''),isnull(RcvdMst.Entry,''),isnull(BookMst.AccName,''),isnull(AccMst.AccName,''),isnull(AccMst.AccId,0),
isnull(LotMst.LotNo,''),isnull(RcvdDet.LotId,0),isnull(RcvdMst.BranchId,0),isnull(ScreenMst.ScreenName,''), isnull(RcvdDet.ScreenId,0)
) as A 
Right join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on ItemMst.ItemId = A.ItemId
left join " + GlobalVars.gCurDatabase + @".dbo.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId
left join " + GlobalVars.gCurDatabase + @".dbo.ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId
group by A.ItemId,A.sDate,A.Inv_Chln,A.OrdBy,A.Code,A.Entry,A.BookName,A.AccName,A.AccId,A.LotId,A.BranchId,A.LotNo,A.ScreenName,A.ScreenId,
A.ExpDt,A.PRate,
A.RatePerUnit,A.PMrp,A.PNMrp,A.PSaleRate,A.PMstRate,ItemMst.ItemName,
ItemMst.ItemGrpId,ItemMst.ItemSubGrpId,ItemGrpMst.ItemGrpName,ItemSubGrpMst.ItemSubGrpName";

            // CREATE VIEW must be the only statement in its batch, which is why it is sent apart
            // from the drop. It must run after the drop, since creating over an existing name
            // fails. Between the two calls the view does not exist, and if this call fails it
            // stays missing until the method runs again. [dbo] cannot carry a database prefix, so
            // the view is created in the connection's current database. Its body reaches the
            // tables through three-part names built from gCurDatabase. Those names are fixed into
            // the stored definition, so the view keeps reading that database until it is rebuilt
            // here.
            BaseClass.ExecuteSQL(createSql);

            // viewName is reused for each view, so every statement built from it must be rebuilt
            // after this assignment.
            viewName = "View_ItemStockSumm";
            // The drop text is rebuilt here because the earlier string was concatenated with the
            // old view name. Reusing it would drop View_ItemStock a second time and leave this
            // view in place, and the next CREATE would then fail.
            dropSql = "USE [" + GlobalVars.gCurDatabase + @"]
 SET ANSI_NULLS ON SET QUOTED_IDENTIFIER ON; IF EXISTS (SELECT * FROM sys.sysobjects WHERE id = object_id(N'[" + viewName + @"]') AND OBJECTPROPERTY(id, N'IsView') = 1) BEGIN        DROP View [" + viewName + @"] END ";

            // Same drop-before-create order as for View_ItemStock. On a database without this view
            // the statement does nothing.
            BaseClass.ExecuteSQL(dropSql);

            // View_ItemStockSumm totals quantities per item and book name, using the same ten
            // sources as View_ItemStock but no amounts or rates. Each branch keeps only detail
            // rows with a positive ItemId of their own. Production and receipt branches set
            // BookName to an empty string, so those quantities fall into a separate row per item
            // with BookName blank. The issue branch keeps the real book name. Purchase and sale
            // lines tied to a challan detail, and sale invoices with Code DRCT, are excluded as in
            // View_ItemStock, so item totals agree between the two views. The outer grouping uses
            // only A.ItemId and A.BookName. All items without any movement get null for both and
            // so collapse into one single row.
            createSql = "CREATE View [dbo].[" + viewName + @"] As 
select A.ItemId,A.BookName,
sum(PPCase) PPCase,sum(PBox) PBox,sum(PPcs) PPcs,sum(PNetPcs) PNetPcs,sum(ProdConsQty) ProdConsPcs,sum(ProdQty) ProdPcs,
sum(PFCase) PFCase,sum(PFBox) PFBox,sum(PFPcs) PFPcs,sum(PFNetPcs) PFNetPcs,
sum(PrtnPCase) PrtnPCase,sum(PrtnBox) prtnBox,sum(PrtnPcs) PrtnPcs,sum(PrtnNetPcs) PrtnNetPcs,
sum(PrtnFCase) PrtnFCase,sum(PrtnFBox) prtnFBox,sum(PrtnFPcs) PrtnFPcs,sum(PrtnFNetPcs) PrtnFNetPcs,
sum(SPCase) SPCase,sum(SBox) SBox,sum(SPcs) SPcs,sum(SNetPcs) SNetPcs,
sum(SFCase) SFCase,sum(SFBox) SFBox,sum(SFPcs) SFPcs,sum(SFNetPcs) SFNetPcs,
sum(SrtnPCase) SrtnPCase,sum(SrtnBox) SrtnBox,sum(SrtnPcs) SrtnPcs,sum(SrtnNetPcs) SrtnNetPcs,
sum(SrtnFCase) SrtnFCase,sum(SrtnFBox) SrtnFBox,sum(SrtnFPcs) SrtnFPcs,sum(SrtnFNetPcs) SrtnFNetPcs, 
sum(IssPCase) IssPCase,sum(IssBox)  IssBox,sum( IssPcs)  IssPcs,sum( IssNetPcs)  IssNetPcs,
sum(IssFCase) IssFCase,sum(IssFBox) IssFBox,sum(IssFPcs) IssFPcs,sum(IssFNetPcs) IssFNetPcs, 
sum(RecPCase) RecPCase,sum(RecBox)  RecBox,sum( RecPcs)  RecPcs,sum( RecNetPcs)  RecNetPcs,
sum(RecFCase) RecFCase,sum(RecFBox) RecFBox,sum(RecFPcs) RecFPcs,sum(RecFNetPcs) RecFNetPcs 
from 
(
select isnull(ItemMst.ItemId,0) ItemId,isnull(BookMst.AccName,'') BookName,
isnull(sum(PurcChlnDet.PCase),0) PPCase,isnull(sum(PurcChlnDet.Box),0) PBox,isnull(sum(PurcChlnDet.Pcs),0) PPcs,isnull(sum(PurcChlnDet.NetPcs),0) PNetPcs,
isnull(sum(PurcChlnDet.FCase),0) PFCase,isnull(sum(PurcChlnDet.FBox),0) PFBox,isnull(sum(PurcChlnDet.FPcs),0) PFPcs,isnull(sum(PurcChlnDet.FNetPcs),0) PFNetPcs,
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs, 
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs, 
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs, 
0.00 ProdConsQty,0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.PurcChlnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on PurcChlnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.PurcChlnMst on PurcChlnMst.PurcChlnId = PurcChlnDet.PurcChlnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = PurcChlnMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = PurcChlnDet.LotId
Where isnull(PurcChlnDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0),isnull(BookMst.AccName,'')
Union All
select isnull(ItemMst.ItemId,0) ItemId,isnull(BookMst.AccName,'') BookName,
isnull(sum(PurcDet.PCase),0) PPCase,isnull(sum(PurcDet.Box),0) PBox,isnull(sum(PurcDet.Pcs),0) PPcs,isnull(sum(PurcDet.NetPcs),0) PNetPcs,
isnull(sum(PurcDet.FCase),0) PFCase,isnull(sum(PurcDet.FBox),0) PFBox,isnull(sum(PurcDet.FPcs),0) PFPcs,isnull(sum(PurcDet.FNetPcs),0) PFNetPcs,
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs, 
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs, 
0.00 ProdConsQty,0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.PurcDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on PurcDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.PurcMst on PurcMst.PurcId = PurcDet.PurcId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = PurcMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = PurcDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = PurcDet.ScreenId
where isnull(PurcDet.PurcChlnDetId,0) = 0 And isnull(PurcDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0),isnull(BookMst.AccName,'')
union All
select isnull(ItemMst.ItemId,0) ItemId,isnull(BookMst.AccName,'') BookName,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
isnull(sum(PurcRtnDet.PCase),0) PrtnPCase, isnull(sum(PurcRtnDet.Box),0) PrtnBox, isnull(sum(PurcRtnDet.Pcs),0) PrtnPcs, isnull(sum(PurcRtnDet.NetPcs),0) PrtnNetPcs,
isnull(sum(PurcRtnDet.FCase),0) PrtnFCase, isnull(sum(PurcRtnDet.FBox),0) PrtnFBox, isnull(sum(PurcRtnDet.FPcs),0) PrtnFPcs, isnull(sum(PurcRtnDet.FNetPcs),0) PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs, 
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs, 
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs, 
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs, 
0.00 ProdConsQty,0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.PurcRtnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on PurcRtnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.PurcRtnMst on PurcRtnMst.PurcRtnId = PurcRtnDet.PurcRtnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = PurcRtnMst.BookId left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = PurcRtnDet.LotId
Where isnull(PurcRtnDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0),isnull(BookMst.AccName,'')
Union All
select isnull(ItemMst.ItemId,0) ItemId,isnull(BookMst.AccName,'') BookName,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,
0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,
0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
isnull(sum(SaleChlnDet.PCase),0) SPCase,isnull(sum(SaleChlnDet.Box),0) SBox,isnull(sum(SaleChlnDet.Pcs),0) SPcs,isnull(sum(SaleChlnDet.NetPcs),0) SNetPcs,
isnull(sum(SaleChlnDet.FCase),0) SFCase,isnull(sum(SaleChlnDet.FBox),0) SFBox,isnull(sum(SaleChlnDet.FPcs),0) SFPcs,isnull(sum(SaleChlnDet.FNetPcs),0) SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.SaleChlnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on SaleChlnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = SaleChlnDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = SaleChlnDet.ScreenId
Where isnull(SaleChlnDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0),isnull(BookMst.AccName,'')
Union All
select isnull(ItemMst.ItemId,0) ItemId,isnull(BookMst.AccName,'') BookName,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,
0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,
0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
isnull(sum(SaleDet.PCase),0) SPCase,isnull(sum(SaleDet.Box),0) SBox,isnull(sum(SaleDet.Pcs),0) SPcs,isnull(sum(SaleDet.NetPcs),0) SNetPcs,
isnull(sum(SaleDet.FCase),0) SFCase,isnull(sum(SaleDet.FBox),0) SFBox,isnull(sum(SaleDet.FPcs),0) SFPcs,isnull(sum(SaleDet.FNetPcs),0) SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.SaleDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on SaleDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = SaleDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = SaleDet.ScreenId
where isnull(SaleDet.SaleChlnDetId,0) = 0 And isnull(SaleDet.ItemId,0) > 0 And isnull(SaleMst.Code,'') <> 'DRCT' 
group by isnull(ItemMst.ItemId,0),isnull(BookMst.AccName,'')
union All
select isnull(ItemMst.ItemId,0) ItemId,isnull(BookMst.AccName,'') BookName,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
0 PrtnPCase, 0 PrtnBox, 0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase, 0 PrtnFBox, 0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
isnull(sum(SaleRtnDet.PCase),0) SrtnPCase, isnull(sum(SaleRtnDet.Box),0) SrtnBox, isnull(sum(SaleRtnDet.Pcs),0) SrtnPcs, 
isnull(sum(SaleRtnDet.NetPcs),0) SrtnNetPcs,
isnull(sum(SaleRtnDet.FCase),0) SrtnFCase, isnull(sum(SaleRtnDet.FBox),0) SrtnFBox, isnull(sum(SaleRtnDet.FPcs),0) SrtnFPcs, 
isnull(sum(SaleRtnDet.FNetPcs),0) SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty 
from " + GlobalVars.gCurDatabase + @".dbo.SaleRtnDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on SaleRtnDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.SaleRtnMst on SaleRtnMst.SaleRtnId = SaleRtnDet.SaleRtnId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = SaleRtnMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = SaleRtnDet.LotId
Where isnull(SaleRtnDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0),isnull(BookMst.AccName,'')

union All
select isnull(ItemMst.ItemId,0) ItemId,'' BookName,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
0 PrtnPCase, 0 PrtnBox, 0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase, 0 PrtnFBox, 0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase, 0 SrtnBox, 0 SrtnPcs, 0 SrtnNetPcs, 0 SrtnFCase, 0 SrtnFBox, 0 SrtnFPcs, 0 SrtnFNetPcs, 
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
isnull(sum(ProdMst.NetQty),0) ProdConsQty,
0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.ProdMst left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on ProdMst.ItemId = ItemMst.ItemId 
Where isnull(ProdMst.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0)

union All
select isnull(ItemMst.ItemId,0) ItemId,'' BookName,
0 PPCase,0 PBox,0 PPcs,0 PNetPcs,0 PFCase,0 PFBox,0 PFPcs,0 PFNetPcs,
0 PrtnPCase, 0 PrtnBox, 0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase, 0 PrtnFBox, 0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,
isnull(sum(ProdDet.Qty),0) ProdQty 
from " + GlobalVars.gCurDatabase + @".dbo.ProdDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on ProdDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.ProdMst on ProdMst.ProdId = ProdDet.ProdId
Where isnull(ProdDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0)

Union All
select isnull(ItemMst.ItemId,0) ItemId,isnull(BookMst.AccName,'') BookName,
0.00 PPCase,0.00 PBox, 0.00 PPcs, 0.00 PNetPcs,
0.00 PFCase,0.00 PFBox,0.00 PFPcs,0.00 PFNetPcs,
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
isnull(sum(IssueDet.PCase),0) IssPCase,isnull(sum(IssueDet.Box),0)  IssBox,isnull(sum(IssueDet.Pcs),0)   IssPcs,isnull(sum(IssueDet.NetPcs),0)   IssNetPcs,
isnull(sum(IssueDet.FCase),0) IssFCase,isnull(sum(IssueDet.FBox),0) IssFBox,isnull(sum(IssueDet.FPcs),0) IssFPcs,isnull(sum(IssueDet.FNetPcs),0) IssFNetPcs, 
0 RecPCase,0 RecBox,0 RecPcs,0 RecNetPcs,0 RecFCase,0 RecFBox,0 RecFPcs,0 RecFNetPcs,
0.00 ProdConsQty,0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.IssueDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on IssueDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.IssueMst on IssueMst.IssueId = IssueDet.IssueId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = IssueMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = IssueDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = IssueDet.ScreenId
where isnull(IssueDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0),isnull(BookMst.AccName,'')

Union All
select isnull(ItemMst.ItemId,0) ItemId,'' BookName,
0.00 PPCase,0.00 PBox, 0.00 PPcs, 0.00 PNetPcs,
0.00 PFCase,0.00 PFBox,0.00 PFPcs,0.00 PFNetPcs,
0 PrtnPCase,0 PrtnBox,0 PrtnPcs,0 PrtnNetPcs,0 PrtnFCase,0 PrtnFBox,0 PrtnFPcs,0 PrtnFNetPcs,
0 SPCase,0 SBox,0 SPcs,0 SNetPcs,0 SFCase,0 SFBox,0 SFPcs,0 SFNetPcs,
0 SrtnPCase,0 SrtnBox,0 SrtnPcs,0 SrtnNetPcs,0 SrtnFCase,0 SrtnFBox,0 SrtnFPcs,0 SrtnFNetPcs,
0 IssPCase,0 IssBox,0 IssPcs,0 IssNetPcs,0 IssFCase,0 IssFBox,0 IssFPcs,0 IssFNetPcs,
isnull(sum(RcvdDet.PCase),0) RecPCase,isnull(sum(RcvdDet.Box),0)  RecBox,isnull(sum(RcvdDet.Pcs),0)   RecPcs,isnull(sum(RcvdDet.NetPcs),0)   RecNetPcs,
isnull(sum(RcvdDet.FCase),0) RecFCase,isnull(sum(RcvdDet.FBox),0) RecFBox,isnull(sum(RcvdDet.FPcs),0) RecFPcs,isnull(sum(RcvdDet.FNetPcs),0) RecFNetPcs, 
0.00 ProdConsQty,0.00 ProdQty
from " + GlobalVars.gCurDatabase + @".dbo.RcvdDet left join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on RcvdDet.ItemId = ItemMst.ItemId 
left join " + GlobalVars.gCurDatabase + @".dbo.RcvdMst on RcvdMst.RcvdId = RcvdDet.RcvdId
left join " + GlobalVars.gCurDatabase + @".dbo.AccMst BookMst on BookMst.AccId = RcvdMst.BookId
left join " + GlobalVars.gCurDatabase + @".dbo.LotMst LotMst on LotMst.LotId = RcvdDet.LotId
left join " + GlobalVars.gCurDatabase + @".dbo.ScreenMst ScreenMst on ScreenMst.ScreenId = RcvdDet.ScreenId
where isnull(RcvdDet.ItemId,0) > 0
group by isnull(ItemMst.ItemId,0)
) as A 
Right join " + GlobalVars.gCurDatabase + @".dbo.ItemMst on ItemMst.ItemId = A.ItemId
left join " + GlobalVars.gCurDatabase + @".dbo.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId
left join " + GlobalVars.gCurDatabase + @".dbo.ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId
group by A.ItemId,A.BookName";

            // Runs after the drop above for the same batch and ordering reasons as the first view.
            BaseClass.ExecuteSQL(createSql);

            // This is the last value viewName takes. In the view built under it, the filter trims
            // Cheque but the grouping uses the raw text, so ' 445' and '445' form separate groups,
            // and each must reach two lines by itself to appear. A null ChqBankId and 0 fall into
            // one group through isnull. Lines with a null JournalId do not count toward the two
            // that are needed.
            viewName = "View_JrnlChqSumm";
            // Rebuilt for the same reason as the previous drop. The string must embed the current
            // viewName, or the CREATE below meets an existing view.
            dropSql = "USE [" + GlobalVars.gCurDatabase + @"]
 SET ANSI_NULLS ON SET QUOTED_IDENTIFIER ON; IF EXISTS (SELECT * FROM sys.sysobjects WHERE id = object_id(N'[" + viewName + @"]') AND OBJECTPROPERTY(id, N'IsView') = 1) BEGIN        DROP View [" + viewName + @"] END ";

            // Same drop-before-create order. It is a no-op when the view does not exist yet.
            BaseClass.ExecuteSQL(dropSql);

            // Cheque summary over journal rows with Code BVR. The cheque must be non-blank and not
            // '0' after trimming, so '' and '  0' are both dropped. The credit account must sit in
            // an account group with a non-empty name. A credit account with no group, or no AccMst
            // row, therefore also drops out through the left joins. Rows are grouped by date,
            // debit account, cheque and bank, and HAVING count > 1 keeps only cheques spread over
            // more than one journal line. Example: three lines on one date for debit account 10
            // and cheque 445, of 100, 200 and 300, give one row with Amount 600. A cheque on a
            // single line does not appear. CrAcId comes from a correlated subquery matching only
            // date, debit account and cheque, and takes the first row SQL Server returns among
            // those.
            createSql = "CREATE View [dbo].[" + viewName + @"] As 
select JournalMst.Date,JournalMst.DrAcId,JournalMst.Cheque,isnull(JournalMst.ChqBankId,0) ChqBankId, 
(select Top 1 isnull(CrAcId, 0) from JournalMst J where J.Date = JournalMst.Date And J.DrAcId = JournalMst.DrAcId And J.Cheque = JournalMst.Cheque ) CrAcId,
 isnull(sum(Amount),0) Amount,isnull(sum(AmountUSD),0) AmountUSD
From " + GlobalVars.gCurDatabase + @".dbo.JournalMst left join " + GlobalVars.gCurDatabase + @".dbo.AccMst on AccMst.AccId = JournalMst.CrAcId
left join " + GlobalVars.gCurDatabase + @".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId
Where isnull(Code,'') in ('BVR') And ( len(ltrim(isnull(Cheque,''))) > 0 and ltrim(isnull(Cheque,'')) <> '0' ) And isnull(AcGrpMst.AcGrpName,'') <> ''
Group by Date,DrAcId,Cheque,isnull(JournalMst.ChqBankId,0) having count(JournalId) > 1";

            // Same ordering rule as the other views: this CREATE only succeeds because the drop
            // above removed any earlier view of this name.
            BaseClass.ExecuteSQL(createSql);
        }
    }
}
