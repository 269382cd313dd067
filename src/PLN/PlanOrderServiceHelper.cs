/*
 * Forwards plan order work to back-end services for release, split, merge, release type change,
 * entrust org transfer, BOM reserve conversion and lookups of demand dates, materials, orgs and
 * work dates. Each method asks MFGServiceFactory for the service interface it needs, using the
 * caller's context, and passes that same context on to the call along with its own arguments,
 * unchanged. The service is closed in a finally block, so it is released whether the call returns
 * or throws. No state is kept between calls; each call opens and closes its own service instance.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow.ReserveLogic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using Kingdee.K3.MFG.Contracts.PLN.PlanOrderService;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	/// <summary>
	/// Holds no fields, so calls from different callers share nothing here. Four service interfaces
	/// are used: release, merge and split each have their own, and the rest go to either the plan
	/// order service or its extension service.
	/// </summary>
	public static class PlanOrderServiceHelper
	{
		/// <summary>
		/// The option object and the items go to the release service as given; what gets released
		/// and what the result reports is decided there.
		/// </summary>
		public static IOperationResult Release(Context ctx, IEnumerable<DynamicObject> plItems, ReleaseOption option)
		{
			IReleaseService service = MFGServiceFactory.GetService<IReleaseService>(ctx);
			IOperationResult result;
			try
			{
				result = service.Release(ctx, plItems, option);
			}
			finally
			{
				// Closing in finally means an exception from the service call still releases the
				// service before it reaches the caller; without it a failed call would leave the
				// service open.
				MFGServiceFactory.CloseService(service);
			}
			// The result is stored in a local before the finally runs, so it is returned only
			// after the service has been closed.
			return result;
		}

		/// <summary>
		/// The dictionary comes straight from the service, so its nullable date values reach the
		/// caller as the service set them, with null entries kept.
		/// </summary>
		public static Dictionary<long, DateTime?> GetDemandData(Context ctx, DynamicObject planOrderItem)
		{
			IPlanOrderService service = MFGServiceFactory.GetService<IPlanOrderService>(ctx);
			Dictionary<long, DateTime?> result;
			try
			{
				result = service.GetDemandData(ctx, planOrderItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes a target org id and a source material id and returns the long the service picks
		/// for that pair.
		/// </summary>
		public static long GetMtrl(Context ctx, long destOrgId, long srcMtrlId)
		{
			IPlanOrderService service = MFGServiceFactory.GetService<IPlanOrderService>(ctx);
			long result;
			try
			{
				result = service.GetMtrl(ctx, destOrgId, srcMtrlId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static long[] GetOrgIdByMtrlId(Context ctx, long mtrlId)
		{
			IPlanOrderService service = MFGServiceFactory.GetService<IPlanOrderService>(ctx);
			long[] result;
			try
			{
				result = service.GetOrgIdByMtrlId(ctx, mtrlId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static List<long> GetUnAuditedMtrls(Context ctx, List<long> mtrlIds)
		{
			IPlanOrderService service = MFGServiceFactory.GetService<IPlanOrderService>(ctx);
			List<long> result;
			try
			{
				result = service.GetUnAuditedMtrls(ctx, mtrlIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static DateTime GetPreWorkDate(Context ctx, long orgId, DateTime firmStartDate)
		{
			IPlanOrderService service = MFGServiceFactory.GetService<IPlanOrderService>(ctx);
			DateTime result;
			try
			{
				result = service.GetPreWorkDate(ctx, orgId, firmStartDate);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The selected list rows and the operate option go to the merge service as one batch.
		/// </summary>
		public static IOperationResult MergeAction(Context ctx, ListSelectedRowCollection selectedRows, OperateOption option)
		{
			IMergeService service = MFGServiceFactory.GetService<IMergeService>(ctx);
			IOperationResult result;
			try
			{
				result = service.MergeAction(ctx, selectedRows, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Split and BuildDataModel both use the split service; a caller can build the split data
		/// model first and then hand split entries here with the plan order's primary key.
		/// </summary>
		public static IOperationResult SplitAction(Context ctx, long pkId, DynamicObjectCollection splitEntrys)
		{
			ISplitService service = MFGServiceFactory.GetService<ISplitService>(ctx);
			IOperationResult result;
			try
			{
				result = service.SplitAction(ctx, pkId, splitEntrys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static DynamicObject BuildDataModel(Context ctx, DynamicObject planOrderItem)
		{
			ISplitService service = MFGServiceFactory.GetService<ISplitService>(ctx);
			DynamicObject result;
			try
			{
				// The helper's name differs from the service method it calls, so searches for
				// BuildSplitDataModel will not find this wrapper by name.
				result = service.BuildSplitDataModel(ctx, planOrderItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static string GetDefaultReleaseBillType(Context ctx, string billFormId)
		{
			IPlanOrderService service = MFGServiceFactory.GetService<IPlanOrderService>(ctx);
			string result;
			try
			{
				result = service.GetDefaultReleaseBillType(ctx, billFormId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Primary keys are taken as an object array and passed on without conversion, along with
		/// the target release type string.
		/// </summary>
		public static IOperationResult TransReleaseType(Context ctx, object[] pkIds, string tgtReleaseType)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(ctx);
			IOperationResult result;
			try
			{
				result = service.TransReleaseType(ctx, pkIds, tgtReleaseType);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static List<DynamicObject> GetChildPlByRl(Context ctx, List<OriBillInfo> oriBillInfos)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetChildPlByRl(ctx, oriBillInfos);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static List<DynamicObject> GetCanClosePl(Context ctx, List<DynamicObject> poRlInfos)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetCanClosePl(ctx, poRlInfos);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns nothing; the exception is handed to the extension service, and the service is
		/// still closed if that call itself throws.
		/// </summary>
		public static void DelUserParamErrorXmlData(Context ctx, Exception ex)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(ctx);
			try
			{
				service.DelUserParamErrorXmlData(ctx, ex);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static List<DynamicObject> GetPLInfoInBMtoTZ(Context ctx, List<long> plIds)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetPLInfoInBMtoTZ(ctx, plIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static List<DynamicObject> ValidatorMtrlInEntrustOrg(Context ctx, List<long> srcMtrlId, long orgId)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.ValidatorMtrlInEntrustOrg(ctx, srcMtrlId, orgId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Unlike TransReleaseType, this takes keys as a list of longs and adds the entrust org as
		/// a data object.
		/// </summary>
		public static IOperationResult TransOrgEntrust(Context ctx, List<long> pkIds, string tgtReleaseType, DynamicObject entrustOrgId)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(ctx);
			IOperationResult result;
			try
			{
				result = service.TransOrgEntrust(ctx, pkIds, tgtReleaseType, entrustOrgId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The context parameter here is named context rather than ctx, but it is used the same way
		/// for both the factory and the call.
		/// </summary>
		public static IOperationResult SetPLBomReserveConvert(Context context, List<DynamicObject> lstItems)
		{
			IPlanOrderExtService service = MFGServiceFactory.GetService<IPlanOrderExtService>(context);
			IOperationResult result;
			try
			{
				result = service.SetPLBomReserveConvert(context, lstItems);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
