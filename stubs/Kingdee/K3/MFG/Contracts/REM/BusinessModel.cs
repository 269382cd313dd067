// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.MFG.Contracts.REM.BusinessModel
{
    public interface IFeedMtrlPlanService
    {
        IOperationResult GenFeedMtrlPlan(Context ctx, OperateOption option);
        string GetCalcDetailGroupId(Context ctx, long feedPlanId);
        IOperationResult GetProgressRate(Context ctx, string computeId);
        bool IsFeedPlanIdExist(Context ctx, long feedPlanId);
    }

    public interface IMainDayPlanScheduleService
    {
        IOperationResult GetProgressRate(Context ctx, string computeId);
        IOperationResult Schedule(Context ctx, OperateOption option);
    }

    public interface IProductLineChargeService
    {
        IOperationResult Charge(Context ctx, OperateOption option);
        IOperationResult GetProgressRate(Context ctx, string computeId);
        IOperationResult UnCharge(Context ctx, OperateOption option);
    }

    public interface IProductLineSelService
    {
        List<DynamicObject> GetProductLines(Context ctx, long prdOrgId, string bizType);
    }

    public interface ISubDayPlanScheduleService
    {
        IOperationResult GetProgressRate(Context ctx, string computeId);
        IOperationResult Schedule(Context ctx, OperateOption option);
    }
}
