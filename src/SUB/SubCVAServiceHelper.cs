/*
 * Static wrappers that forward to ISubCVAService, obtained per call through
 * MFGServiceFactory.GetService<T>. The query methods take a SubCVAFilterOption, and the two build
 * methods take a CVAConvertOption. GetTargetBills takes a list of entry ids. Every method passes
 * its inputs unchanged, returns what the service returns, and closes the service in finally so it
 * is released on success or failure. No data is carried between calls, so any sequence from query
 * to bill building must be carried by the caller.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SUB.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public static class SubCVAServiceHelper
	{
		public static IOperationResult GetStockEntityData(Context ctx, SubCVAFilterOption filterOption)
		{
			ISubCVAService service = MFGServiceFactory.GetService<ISubCVAService>(ctx);
			IOperationResult result;
			try
			{
				result = service.GetStockEntityData(ctx, filterOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static IOperationResult GetROEntityData(Context ctx, SubCVAFilterOption filterOption)
		{
			ISubCVAService service = MFGServiceFactory.GetService<ISubCVAService>(ctx);
			IOperationResult result;
			try
			{
				result = service.GetROEntityData(ctx, filterOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns a list of results from one service call rather than a single IOperationResult;
		/// the list is passed back without inspection.
		/// </summary>
		public static List<IOperationResult> GetRefreshData(Context ctx, SubCVAFilterOption filterOption)
		{
			ISubCVAService service = MFGServiceFactory.GetService<ISubCVAService>(ctx);
			List<IOperationResult> result;
			try
			{
				result = service.GetRefreshData(ctx, filterOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Feed and return bill building share the same option type and lifecycle; only the service
		/// method invoked differs.
		/// </summary>
		public static IOperationResult BuildFeedMtrlBill(Context ctx, CVAConvertOption convertOption)
		{
			ISubCVAService service = MFGServiceFactory.GetService<ISubCVAService>(ctx);
			IOperationResult result;
			try
			{
				result = service.BuildFeedMtrlBill(ctx, convertOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static IOperationResult BuildReturnMtrlBill(Context ctx, CVAConvertOption convertOption)
		{
			ISubCVAService service = MFGServiceFactory.GetService<ISubCVAService>(ctx);
			IOperationResult result;
			try
			{
				result = service.BuildReturnMtrlBill(ctx, convertOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// entryIds is forwarded without checks, and the service's collection is returned
		/// unchanged.
		/// </summary>
		public static DynamicObjectCollection GetTargetBills(Context ctx, List<long> entryIds)
		{
			ISubCVAService service = MFGServiceFactory.GetService<ISubCVAService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetTargetBills(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
