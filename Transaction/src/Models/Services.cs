/*
 * Binds each transaction header entity to the generic ModelService from Liabrary, one service
 * class per document type. Only the sale, purchase and LR load services add a public method, and
 * each of those only forwards its detail row to the inherited DeleteDet.
 */
using Liabrary;

namespace Transaction.Models.Services
{
    public class SaleOrdMstService : ModelService<SaleOrdMst.SaleOrdMst> { }
    public class SaleMstService : ModelService<SaleMst.SaleMst> { public void DeleteSaleDet(SaleMst.SaleDet det) => DeleteDet(det); }
    public class SaleChlnMstService : ModelService<SaleChlnMst.SaleChlnMst> { }
    public class PurcMstService : ModelService<PurcMst.PurcMst> { public void DeletePurcDet(PurcMst.PurcDet det) => DeleteDet(det); }
    public class PurcChlnMstService : ModelService<PurcChlnMst.PurcChlnMst> { }
    public class PurcRtnMstService : ModelService<PurcRtnMst.PurcRtnMst> { }
    public class SaleRtnMstService : ModelService<SaleRtnMst.SaleRtnMst> { }
    public class LRLoadMstService : ModelService<LRLoadMst.LRLoadMst> { public void DeleteLRLoadDet(LRLoadMst.LRLoadDet det) => DeleteDet(det); }
    public class SaleInqMstService : ModelService<SaleInqMst.SaleInqMst> { }
    public class IssueMstService : ModelService<IssueMst.IssueMst> { }
}
