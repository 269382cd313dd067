/*
 * GetMRPPeriodPlanDatas opens an IMRPPeriodPlanService for the context and forwards both the
 * period-plan option and the operate option unchanged. It then closes the service in a finally
 * block before the IOperationResult reaches the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	public static class MRPPeriodPlanServiceHelper
	{
		public static IOperationResult GetMRPPeriodPlanDatas(Context ctx, MRPPeriodPlanOption mppOption, OperateOption option)
		{
			var service = MFGServiceFactory.GetService<IMRPPeriodPlanService>(ctx);
			try
			{
				return service.GetMRPPeriodPlanDatas(ctx, mppOption, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
