/*
 * Static pass-through to the MRP log services: each method asks MFGServiceFactory for a service
 * instance for the given context, forwards its arguments unchanged to the service method of the
 * same name, and closes the instance in a finally block. Because of the finally block, the
 * instance is released whether the call returns or throws. Auto-release targets, the latest log id
 * and conflict clearing go to IMrpLogService. Compute-id validation and the filter lookups go to
 * IMrpLogExtService. No state is kept between calls, so each call opens and closes its own
 * instance.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    public static class MRPLogServiceHelper
    {
		public static List<long> GetAutoReleaseTargetBillInfo(Context ctx, string computeNo, Enums.PLN_MrpModel.Enu_MrpLogDetailClass logDetailClass)
		{
			// The instance is obtained before the try, so if GetService throws there is nothing to
			// close and CloseService is not reached.
			var mrpLogService = MFGServiceFactory.GetService<IMrpLogService>(ctx);
			try
			{
				return mrpLogService.GetAutoReleaseTargetBillInfo(ctx, computeNo, logDetailClass);
			}
			finally
			{
				// Runs after the return value has been computed or after the call throws, so the
				// instance is closed in both cases; without this finally the instance would stay
				// open.
				MFGServiceFactory.CloseService(mrpLogService);
			}
		}

        public static long GetLastestMrpLogId(Context ctx)
        {
            var mrpLogService = MFGServiceFactory.GetService<IMrpLogService>(ctx);
            try
            {
                return mrpLogService.GetLastestMrpLogId(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(mrpLogService);
            }
        }

		public static bool IsValidComputeId(Context ctx, string computeId)
		{
			var service = MFGServiceFactory.GetService<IMrpLogExtService>(ctx);
			try
			{
				return service.IsValidComputeId(ctx, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// Batch form of IsValidComputeId: one service instance handles the whole list instead of
		/// one instance per id.
		/// </summary>
		public static List<string> GetValidComputeIds(Context ctx, List<string> computeIds)
		{
			var service = MFGServiceFactory.GetService<IMrpLogExtService>(ctx);
			try
			{
				return service.GetValidComputeIds(ctx, computeIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
		public static void ClearMrpCalcConflict(Context ctx)
		{
			// Returns nothing, so a failure shows up only as an exception from the service, raised
			// after the instance is closed.
			var mrpLogService = MFGServiceFactory.GetService<IMrpLogService>(ctx);
			try
			{
				mrpLogService.ClearMrpCalcConflict(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrpLogService);
			}
		}
		/// <summary>
		/// 根据筛选条件获取计划方案Ids
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="filterObj">筛选条件，格式样例{"computeNo":["20201211-001","20120211-002"],"computeInfo":["MrpNote_3","MrpNote_5"],"deleteStatus":false,,"fillterType":"ORG", "fVALUE": 1}</param>
		/// <returns></returns>
		public static List<long> GetCalSchemeIdsByFilter(Context ctx, DynamicObject filterObj)
		{
			// This method and GetComputeIdsByFilter take the same DynamicObject filter and the
			// same IMrpLogExtService. They differ only in the result: scheme ids as long here,
			// compute ids as string there.
			var mrpLogExtService = MFGServiceFactory.GetService<IMrpLogExtService>(ctx);
			try
			{
				return mrpLogExtService.GetCalSchemeIdsByFilter(ctx, filterObj);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrpLogExtService);
			}
		}
		/// <summary>
		/// 根据筛选条件获取MRPComputeIds
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="filterObj">筛选条件，格式样例{"computeNo":["20201211-001","20120211-002"],"computeInfo":["MrpNote_3","MrpNote_5"],"deleteStatus":false,,"fillterType":"ORG", "fVALUE": 1}</param>
		/// <returns></returns>
		public static List<string> GetComputeIdsByFilter(Context ctx, DynamicObject filterObj)
		{
			var mrpLogExtService = MFGServiceFactory.GetService<IMrpLogExtService>(ctx);
			try
			{
				return mrpLogExtService.GetComputeIdsByFilter(ctx, filterObj);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrpLogExtService);
			}
		}
	}
}
