/*
 * Static wrappers around ISUBBackFlushService, following the same acquire, forward and close
 * pattern for every call. Each method gets the service from MFGServiceFactory for the supplied
 * context and passes its parameters through untouched. It closes the service in finally, so a
 * failing call still releases it before the exception reaches the caller. No state is held here,
 * so any ordering between the data, back-flush, progress and conflict calls is left to the service
 * and its callers.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PRD.BackFlush;
using Kingdee.K3.Core.MFG.SUB;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public class SUBBackFlushServiceHelper
	{
		public static List<DynamicObject> GetDynamicObjectItems(Context ctx, SUBBackFlushSearchParam filterParam)
		{
			ISUBBackFlushService service = MFGServiceFactory.GetSUBBackFlushService(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetDynamicObjectItems(ctx, filterParam);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// computeId defaults to null and is forwarded exactly as given; the helper neither checks
		/// nor generates it.
		/// </summary>
		public static List<DynamicObject> GetBackFlushData(Context ctx, BackFlushParam param, string computeId = null)
		{
			ISUBBackFlushService service = MFGServiceFactory.GetSUBBackFlushService(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetBackFlushData(ctx, param, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static IOperationResult BackFlushMtrl(Context ctx, BackFlushParam param, string computeId = null)
		{
			ISUBBackFlushService service = MFGServiceFactory.GetSUBBackFlushService(ctx);
			IOperationResult result;
			try
			{
				result = service.BackFlushMtrl(ctx, param, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Each call opens and closes its own service, so a caller polling this method repeatedly
		/// acquires and releases the service once per poll.
		/// </summary>
		public static IOperationResult GetProgressRate(Context ctx, string computeId)
		{
			ISUBBackFlushService service = MFGServiceFactory.GetSUBBackFlushService(ctx);
			IOperationResult result;
			try
			{
				result = service.GetProgressRate(ctx, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The boolean comes straight from the service; this wrapper adds no interpretation and
		/// does not catch failures.
		/// </summary>
		public static bool ClearConflict(Context ctx)
		{
			ISUBBackFlushService service = MFGServiceFactory.GetSUBBackFlushService(ctx);
			bool result;
			try
			{
				result = service.ClearConflict(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
