// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow.ReserveLogic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;

namespace Kingdee.K3.MFG.Contracts.PLN.PlanOrderService
{
    public interface IMergeService
    {
        IOperationResult MergeAction(Context ctx, ListSelectedRowCollection selectedRows, OperateOption option);
    }

    public interface IPlanOrderExtService
    {
        void DelUserParamErrorXmlData(Context ctx, Exception ex);
        List<DynamicObject> GetCanClosePl(Context ctx, List<DynamicObject> poRlInfos);
        List<DynamicObject> GetChildPlByRl(Context ctx, List<OriBillInfo> oriBillInfos);
        List<DynamicObject> GetPLInfoInBMtoTZ(Context ctx, List<long> plIds);
        IOperationResult SetPLBomReserveConvert(Context context, List<DynamicObject> lstItems);
        IOperationResult TransOrgEntrust(Context ctx, List<long> pkIds, string tgtReleaseType, DynamicObject entrustOrgId);
        IOperationResult TransReleaseType(Context ctx, object[] pkIds, string tgtReleaseType);
        List<DynamicObject> ValidatorMtrlInEntrustOrg(Context ctx, List<long> srcMtrlId, long orgId);
    }

    public interface IPlanOrderService
    {
        string GetDefaultReleaseBillType(Context ctx, string billFormId);
        Dictionary<long, DateTime?> GetDemandData(Context ctx, DynamicObject planOrderItem);
        long GetMtrl(Context ctx, long destOrgId, long srcMtrlId);
        long[] GetOrgIdByMtrlId(Context ctx, long mtrlId);
        DateTime GetPreWorkDate(Context ctx, long orgId, DateTime firmStartDate);
        List<long> GetUnAuditedMtrls(Context ctx, List<long> mtrlIds);
    }

    public interface IReleaseService
    {
        IOperationResult Release(Context ctx, IEnumerable<DynamicObject> plItems, ReleaseOption option);
    }

    public interface ISplitService
    {
        DynamicObject BuildSplitDataModel(Context ctx, DynamicObject planOrderItem);
        IOperationResult SplitAction(Context ctx, long pkId, DynamicObjectCollection splitEntrys);
    }
}
