/*
 * Reads and saves MRP planning scheme settings: source bill type lists, MRP stock info for orgs,
 * scheme data, scheme ids for demand source types, default bill type ids, default scheme ids per
 * scene or batch, scheme counts, and a reserve parameter switch. Each method gets the planning
 * scheme service from MFGServiceFactory with the caller's context, forwards its arguments to one
 * service method, and closes the service in a finally block. A throwing call still releases the
 * service, and the exception reaches the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	public static class PlanSchemaServiceHelper
	{
		public static IEnumerable<DynamicObject> GetDSSourceBillTypeInfo(Context ctx)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetDSSourceBillTypeInfo(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static IEnumerable<DynamicObject> GetDemandSourceBillTypeInfo(Context ctx)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetDemandSourceBillTypeInfo(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static IEnumerable<DynamicObject> GetSupplySourceBillTypeInfo(Context ctx)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetSupplySourceBillTypeInfo(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static IEnumerable<DynamicObject> GetMrpStockInfo(Context ctx, List<long> orgIds)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetMrpStockInfo(ctx, orgIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// lPkId defaults to 0L, so a call without an id passes zero to the service, which decides
		/// what to load for it.
		/// </summary>
		public static DynamicObject LoadSchemaData(Context ctx, long lPkId = 0L)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			DynamicObject result;
			try
			{
				result = service.LoadSchemaData(ctx, lPkId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The enum values are passed as a list, and the ids of matching schemes come back from the
		/// service.
		/// </summary>
		public static List<long> GetSchemaIdsInScope(Context ctx, List<PLN_MrpModel.Enu_DirectDemandSourceType> types)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			List<long> result;
			try
			{
				result = service.GetSchemaIdsInScope(ctx, types);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static Dictionary<string, DynamicObject> GetDefaultBillTypeIds(Context ctx)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			Dictionary<string, DynamicObject> result;
			try
			{
				result = service.GetDefaultBillTypeIds(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// key defaults to "MRP"; optional defaults are fixed at each call site when compiled, so
		/// changing this default only affects callers that are rebuilt.
		/// </summary>
		public static long GetMrpDefaultSchemeIdByScene(Context ctx, string key = "MRP")
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			long result;
			try
			{
				result = service.GetMrpDefaultSchemeIdByScene(ctx, key);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The batch getter defaults its key to "BatchMRP", so it reads a different entry than
		/// GetMrpDefaultSchemeIdByScene unless a key is given.
		/// </summary>
		public static DynamicObjectCollection GetMrpDefaultSchemeId4Batch(Context ctx, string key = "BatchMRP")
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetMrpDefaultSchemeId4Batch(ctx, key);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Saves under the same default key of "MRP" that the getter reads, so a save and a get
		/// with no key refer to the same scene.
		/// </summary>
		public static void SaveMrpDefaultSchemeIdByScene(Context ctx, long schemaId, string key = "MRP")
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			try
			{
				service.SaveMrpDefaultSchemeIdByScene(ctx, schemaId, key);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Each tuple packs an int, a long and three strings for one batch entry, passed as a list
		/// under the "BatchMRP" key by default.
		/// </summary>
		public static void SaveMrpDefaultSchemeId4Batch(Context ctx, List<System.Tuple<int, long, string, string, string>> schemeTupleLst, string key = "BatchMRP")
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			try
			{
				service.SaveMrpDefaultSchemeId4Batch(ctx, schemeTupleLst, key);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// This count and the standard count below come from two separate service calls, each
		/// opening its own service.
		/// </summary>
		public static long GetRightSchemeCount(Context ctx)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			long result;
			try
			{
				result = service.GetRightSchemeCount(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static long GetStdRightSchemeCount(Context ctx)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			long result;
			try
			{
				result = service.GetStdRightSchemeCount(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns nothing; it only triggers the service method, and the service is closed even if
		/// that call throws.
		/// </summary>
		public static void PLNSysParamEnableReserve(Context ctx)
		{
			IPlanSchemaService service = MFGServiceFactory.GetService<IPlanSchemaService>(ctx);
			try
			{
				service.PLNSysParamEnableReserve(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
