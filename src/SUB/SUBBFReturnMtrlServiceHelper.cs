/*
 * Static pass-through methods that reach the ISUBBFReturnMtrlService without the caller managing
 * its lifetime. Each method asks MFGServiceFactory for the service bound to the given context and
 * forwards its arguments unchanged. It then closes the service in a finally block, so the service
 * is released whether the call returns or throws. The class keeps no state, and its methods need
 * no particular call order.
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
	public class SUBBFReturnMtrlServiceHelper
	{
		public static List<DynamicObject> GetBFReturnMtrlItems(Context ctx, SUBBackFlushSearchParam filterParam)
		{
			ISUBBFReturnMtrlService service = MFGServiceFactory.GetSUBBFReturnMtrlService(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetBFReturnMtrlItems(ctx, filterParam);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			// The result is returned only after CloseService has run; if the service call throws,
			// the exception propagates and no result is returned.
			return result;
		}

		public static List<DynamicObject> GetBFReturnMtrlData(Context ctx, BackFlushParam param)
		{
			ISUBBFReturnMtrlService service = MFGServiceFactory.GetSUBBFReturnMtrlService(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetBFReturnMtrlData(ctx, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static IOperationResult SUBBFReturnMtrl(Context ctx, BackFlushParam param)
		{
			ISUBBFReturnMtrlService service = MFGServiceFactory.GetSUBBFReturnMtrlService(ctx);
			IOperationResult result;
			try
			{
				result = service.SUBBFReturnMtrl(ctx, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
