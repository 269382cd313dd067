/*
 * Gathers the data a planning workbench shows: delivery, production and purchase delay lists,
 * scheduling and reserve check status, daily counts, MRP run data and cost, exception message
 * adjustments, and bill number lookups. Each method gets the planning platform service from
 * MFGServiceFactory with the caller's context, calls the one matching service method with the same
 * context and arguments, and closes the service in a finally block. The service is therefore
 * released even when the call throws, and the exception still reaches the caller. Nothing is
 * cached; every call opens a new service, so a page that shows many of these values opens and
 * closes the service once per value.
 */
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	/// <summary>
	/// Declared as a non-static class, unlike the other helpers, but it has only static methods and
	/// no fields, so creating an instance gives access to nothing extra.
	/// </summary>
	public class PlanPlatFormServiceHelper
	{
		/// <summary>
		/// The delivery, production and purchase delay methods share the same first five parameters
		/// and differ only in the last id list, here customer ids.
		/// </summary>
		public static DynamicObjectCollection GetDeliveryDelayInfo(Context ctx, List<long> queryExecStates, int daysToDelay, string isKeyItem, string planner, List<long> customerIds)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			DynamicObjectCollection result;
			try
			{
				// Arguments are passed in the order received, with no filtering or defaults
				// applied here, so an empty or null list reaches the service unchanged.
				result = service.GetDeliveryDelayInfo(ctx, queryExecStates, daysToDelay, isKeyItem, planner, customerIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static DynamicObjectCollection GetProduceDelayInfo(Context ctx, List<long> queryExecStates, int daysToDelay, string isKeyItem, string planner, List<long> workshopIds)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetProduceDelayInfo(ctx, queryExecStates, daysToDelay, isKeyItem, planner, workshopIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static DynamicObjectCollection GetPurchaseDelayInfo(Context ctx, List<long> queryExecStates, int daysToDelay, string isKeyItem, string planner, List<long> supplierIds)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetPurchaseDelayInfo(ctx, queryExecStates, daysToDelay, isKeyItem, planner, supplierIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes only the context; the flag comes from the service, and the wrapper does not turn a
		/// failure into false.
		/// </summary>
		public static bool IsSchedule(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			bool result;
			try
			{
				result = service.IsSchedule(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Several status values come back as strings rather than numbers, so callers that need
		/// arithmetic must parse them.
		/// </summary>
		public static string GetAbnorScheduleCount(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			string result;
			try
			{
				result = service.GetAbnorScheduleCount(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static string GetNotScheduleDays(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			string result;
			try
			{
				result = service.GetNotScheduleDays(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The lower-case name matches the service member it calls, so renaming it here would break
		/// callers that use this name.
		/// </summary>
		public static bool isReserveChk(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			bool result;
			try
			{
				result = service.isReserveChk(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static string GetAbnorReserveChkCount(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			string result;
			try
			{
				result = service.GetAbnorReserveChkCount(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static string GetNotGlobalPLNCal(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			string result;
			try
			{
				result = service.GetNotGlobalPLNCal(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static string GetNotClearLogDays(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			string result;
			try
			{
				result = service.GetNotClearLogDays(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns an int from the service; an exception in the call propagates after the service
		/// is closed, so no default count is produced.
		/// </summary>
		public static int GetReserveExceptData(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			int result;
			try
			{
				result = service.GetReserveExceptData(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static int GetSaleOrderCountToday(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			int result;
			try
			{
				result = service.GetSaleOrderCountToday(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static int GetPlanRunTimesToday(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			int result;
			try
			{
				result = service.GetPlanRunTimesToday(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static int GetForeCastOrderCountToday(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			int result;
			try
			{
				result = service.GetForeCastOrderCountToday(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes only the context and returns the collection the service builds, with no further
		/// paging or filtering here.
		/// </summary>
		public static DynamicObjectCollection MRPRunningDatas(Context ctx)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.MRPRunningDatas(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The scheme numbers and count are passed on as given; how count limits the rows is up to
		/// the service.
		/// </summary>
		public static DynamicObjectCollection MRPLastlySchemeRunCost(Context ctx, List<string> schemeNumbers, int count)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.MRPLastlySchemeRunCost(ctx, schemeNumbers, count);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static DynamicObjectCollection GetExpMsgAdjustDatas(Context ctx, string billNo, string computeId)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetExpMsgAdjustDatas(ctx, billNo, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same inputs as GetExpMsgAdjustDatas but returns a list of objects rather than a
		/// collection.
		/// </summary>
		public static List<DynamicObject> GetExpMsgAdjustDatasFillMsg(Context ctx, string billNo, string computeId)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetExpMsgAdjustDatasFillMsg(ctx, billNo, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Two overloads share the name: this one adds a date and a direction type int, while the
		/// other takes only a bill number string.
		/// </summary>
		public static JSONObject GetBillNo(Context ctx, DateTime dt, string billNo, int directionType)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			JSONObject result;
			try
			{
				result = service.GetBillNo(ctx, dt, billNo, directionType);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The shorter overload calls the service's matching two-argument GetBillNo, not the
		/// four-argument one with default values.
		/// </summary>
		public static JSONObject GetBillNo(Context ctx, string billNo)
		{
			IPlanPlatFormService service = MFGServiceFactory.GetService<IPlanPlatFormService>(ctx);
			JSONObject result;
			try
			{
				result = service.GetBillNo(ctx, billNo);
			}
			finally
			{
				// The service is closed before the JSON object is returned to the caller.
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
