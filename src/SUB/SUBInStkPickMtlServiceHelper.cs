/*
 * Static wrappers that forward SubInStkPickMtlOption queries to ISUBInStkPickMtlService. Each
 * method acquires the service from MFGServiceFactory for the context, returns the service's
 * IOperationResult, and closes the service in finally so it is released on success or failure.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.SUB.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public class SUBInStkPickMtlServiceHelper
	{
		public static IOperationResult GetSubInstkPickMtlData(Context ctx, SubInStkPickMtlOption queryOption)
		{
			ISUBInStkPickMtlService service = MFGServiceFactory.GetSUBInStkPickMtlService(ctx);
			IOperationResult result;
			try
			{
				result = service.GetSubInstkPickMtlData(ctx, queryOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Uses the same option type and lifecycle as GetSubInstkPickMtlData; the two differ only
		/// in which service method receives the option.
		/// </summary>
		public static IOperationResult GetSubInstkPickMtlPPBomData(Context ctx, SubInStkPickMtlOption queryOption)
		{
			ISUBInStkPickMtlService service = MFGServiceFactory.GetSUBInStkPickMtlService(ctx);
			IOperationResult result;
			try
			{
				result = service.GetSubInstkPickMtlPPBomData(ctx, queryOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
