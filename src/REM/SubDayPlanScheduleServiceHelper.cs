/*
 * Exposes the scheduling and progress calls of ISubDayPlanScheduleService. Each call gets the
 * service from MFGServiceFactory and closes it in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM.BusinessModel;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
	public class SubDayPlanScheduleServiceHelper
	{
		public static IOperationResult Schedule(Context ctx, OperateOption option)
		{
			ISubDayPlanScheduleService Service = null;
			try
			{
				Service = MFGServiceFactory.GetService<ISubDayPlanScheduleService>(ctx);
				// The IOperationResult is returned unchanged, and callers read success and errors
				// from it.
				return Service.Schedule(ctx, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(Service);
			}
		}

		/// <summary>
		/// 获取方案进度
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="computeId"></param>
		/// <returns></returns>
		public static IOperationResult GetProgressRate(Context ctx, string computeId)
		{
			ISubDayPlanScheduleService Service = null;
			try
			{
				Service = MFGServiceFactory.GetService<ISubDayPlanScheduleService>(ctx);
				// The computeId string is passed as given. Each call opens and closes its own
				// service.
				return Service.GetProgressRate(ctx, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(Service);
			}
		}
	}
}
