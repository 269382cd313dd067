/*
 * Static wrappers that forward to ISubBillListQueryService, obtained from
 * MFGServiceFactory.GetSubBillListQueryService for each call. Both methods pass their arguments
 * through unchanged and close the service in finally, so it is released even if the call throws.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.SUB.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public class SubBillListQueryServiceHelper
	{
		public static IOperationResult GetSubBillListData(Context ctx, List<long> bomIds, List<long> userOrgIds)
		{
			ISubBillListQueryService service = MFGServiceFactory.GetSubBillListQueryService(ctx);
			IOperationResult result;
			try
			{
				result = service.GetSubBillListData(ctx, bomIds, userOrgIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The caller's IOperationResult is forwarded as an argument rather than returned, and the
		/// method itself returns nothing; exceptions still propagate after the service is closed.
		/// </summary>
		public static void SynsUpDatePPBom(Context ctx, string operation, SynsUpdateReqPPBomOption updatePPBomOption, IOperationResult result)
		{
			ISubBillListQueryService service = MFGServiceFactory.GetSubBillListQueryService(ctx);
			try
			{
				service.SynsUpDatePPBom(ctx, operation, updatePPBomOption, result);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
