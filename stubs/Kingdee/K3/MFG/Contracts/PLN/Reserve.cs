// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow.ReserveLogic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.PLN.Reserved;
using Kingdee.K3.Core.MFG.PLN.Reserved.ReserveArgs;

namespace Kingdee.K3.MFG.Contracts.PLN.Reserve
{
    public interface IReserveLinkQueryService
    {
        DynamicObject[] GetAllRelationLink(Context ctx, List<OriBillInfo> billInfos);
        List<DynamicObject> GetBillInfoWithMrpMapBill(Context ctx, string formId, List<OriBillInfo> billInfos, bool isDemand, OperateOption queryOption);
        List<DynamicObject> GetBillInfoWithMrpMapBill(Context ctx, string formId, List<OriBillInfo> billInfos, bool isDemand, string dstControlEntity, List<string> selectFields);
        IEnumerable<string> GetBillMapFieldByFormId(Context ctx, string formId, bool isDemand, string dstControlEntity);
        IEnumerable<DynamicObject> GetLinkConvertLog(Context ctx, IEnumerable<OriBillInfo> billInfo, int queryType);
        IOperationResult GetMrpReserveLinkTree(Context ctx, IEnumerable<OriBillInfo> billInfo, string computerId, OperateOption option);
        List<OriBillInfo> GetOnlyInParentDemandBills(Context ctx, string materialId);
        List<OriBillInfo> GetPLByMasteridInReserveLinkEntry(Context ctx, string materialId);
        DynamicObject[] GetReserveLinkByType(Context ctx, IEnumerable<OriBillInfo> srcBillInfo, Enums.PLN_ReserveModel.Enu_ReserveQueryType sourceType);
        IOperationResult GetReserveLinkTree(Context ctx, IEnumerable<OriBillInfo> billInfo);
        IOperationResult GetReserveLinkTree(Context ctx, IEnumerable<OriBillInfo> billInfo, BusinessInfo linkMetaSubBusinessInfo);
        IEnumerable<DynamicObject> GetReserveWarningInfo(Context ctx, string tranId);
        List<OriBillInfo> GetSrcBillByMamualReserve(Context ctx, string materialId);
        DynamicObjectCollection GetSubconByPurOrder(Context ctx, OriBillInfo poBill);
        bool IsDemand(Context ctx, string formId, bool isDemand, string dstControlEntity);
        void UpdateSoLockOrManualReserveFlagAndQty(Context ctx, List<long> lsSoEntryId);
    }

    public interface IReserveLinkService
    {
        void DeleteAllReserveLink(Context ctx);
        ReserveOperationResult GetOrCreateReservelinkByPPbomEntry(Context ctx, string formId, DynamicObject ppbom, List<DynamicObject> ppbomEntryRow, OperateOption option);
        decimal GetParentExpandNeedQty(Context ctx, decimal parentQty, DynamicObject demandLinkView, decimal yieldRate);
        decimal GetParentSubQty(Context ctx, decimal oldParentQty, decimal newParentQty, DynamicObject demandLinkView, decimal yieldRate);
        ReserveOperationResult OnBizBillChange(Context ctx, ReserveArgs<ReserveChangeRow> bizBillChangeArgs, OperateOption option);
        ReserveOperationResult ReleaseChildDemand(Context ctx, ReserveArgs<BomChildDemandInfo> releaseChildDemandArgs, OperateOption option);
        ReserveOperationResult ReleaseReserveLinkAndCleanLinkLog(Context ctx, ReserveArgs<ReleaseRowInfo> releaseLinkArg, OperateOption option);
        ReserveOperationResult ReleaseWeakSupply(Context ctx, ReserveArgs<ReleaseRowInfo> releaseWeakSupplyArgs, OperateOption option);
        ReserveOperationResult ReserveLinkCreateByReserveBill(Context ctx, IEnumerable<DynamicObject> reserveBillDataSet, OperateOption option);
        ReserveOperationResult ReserveLinkCreateByReserveView(Context ctx, IEnumerable<DynamicObject> reserveViewDataSet, OperateOption option);
        ReserveOperationResult ReserveLinkEditByReserveEditView(Context ctx, IEnumerable<DynamicObject> reserveLinkEditData, OperateOption option);
    }
}
