/*
 * Forwards REM production calls to the IREMCommonService contract. Each public static method asks
 * MFGServiceFactory for that service with the caller's context, calls the member of the same name
 * with the same arguments, and hands back its result unchanged. The service is closed in a finally
 * block, so it is released whether the call returns or throws, and no service is held between
 * calls. The helper does no validation, caching or conversion, so how nulls, empty lists,
 * duplicate ids or unknown ids are handled is decided by the service implementation.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;
namespace Kingdee.K3.MFG.ServiceHelper.REM
{
	/// <summary>
	/// The class is not static, but every member is static, so callers never need an instance.
	/// </summary>
	public class REMCommonServiceHelper
	{
		/// <summary>
		/// The PlanClose work for the given ids happens entirely in the service. Nothing is
		/// returned, so a failure reaches the caller only as an exception from the service call.
		/// </summary>
		public static void PlanClose(Context ctx, List<long> ids, OperateOption option)
		{
			// The variable is declared as null outside the try block so the finally block can see
			// it. If GetService itself throws, CloseService is reached with null.
			IREMCommonService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                service.PlanClose(ctx, ids, option);
			}
			finally
			{
				// Runs after the service call completes or throws, so an exception still
				// propagates, but only after the service is closed.
				MFGServiceFactory.CloseService(service);
			}
		}
        /// <summary>
        /// Nothing is returned. Whatever GenerateProductNumber does with the Datas list is done by
        /// the service, and the helper neither reads nor checks the list.
        /// </summary>
        public static void GenerateProductNumber(Context ctx, List<DynamicObject> Datas)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                service.GenerateProductNumber(ctx, Datas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Single-id overload. A caller passing one long gets this bool version, while a
        /// List&lt;long&gt; selects the overload below, which returns one answer per material.
        /// </summary>
        public static bool IsCreateNumber(Context ctx, long materialId)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                // The return expression is evaluated before the finally block runs, so the result
                // is captured before the service is closed.
                return service.IsCreateNumber(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Batch form of IsCreateNumber, with results keyed by material id. Which keys appear for
        /// duplicate or unknown ids is set by the service.
        /// </summary>
        public static Dictionary<long, bool> IsCreateNumber(Context ctx, List<long> lstMaterialId)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.IsCreateNumber(ctx, lstMaterialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// opertype is forwarded as a raw string. The helper does not check it against any set of
        /// values.
        /// </summary>
        public static long GetUserOperatorId(Context ctx, long userId, long orgId, string opertype)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetUserOperatorId(ctx, userId, orgId, opertype);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Returns object rather than a typed date, so callers must cast or test the result
        /// themselves.
        /// </summary>
        public static object GetUpdateStockDate(Context ctx, long orgId)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetUpdateStockDate(ctx, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The string result is returned as the service builds it. The helper gives no meaning to
        /// an empty or null string, so callers must interpret it by the service contract.
        /// </summary>
        public static string CheckDate(Context ctx, long stockOrgID, long ownerID, string ownerType, string billNo, DateTime dateTime)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.CheckDate(ctx, stockOrgID, ownerID, ownerType, billNo, dateTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The decimal and int of the pair both come straight from the service. The service
        /// receives the from and to currency, the rate type and the begin and end dates in that
        /// order.
        /// </summary>
        public static KeyValuePair<decimal, int> GetExchangeRateAndDecimal(Kingdee.BOS.Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateTypeId, DateTime beginDate, DateTime endDate)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetExchangeRateAndDecimal(ctx, iCurrencyFromId, iCurrencyToId, iRateTypeId, beginDate, endDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The JSONObject returned by the service is passed back as is, with no fields added or
        /// read here.
        /// </summary>
        public static Kingdee.BOS.JSON.JSONObject GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long subOrgId)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetDefCurrencyAndExchangeTypeByBizOrgID(ctx, subOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// id and type go to the service unchanged. The helper does no lookup of its own.
        /// </summary>
        public static long GetOperatorGroupIDByID(Kingdee.BOS.Context ctx, long id, string type)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetOperatorGroupIDByID(ctx, id, type);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// enumID is forwarded without checks, and the service's list is returned directly rather
        /// than copied.
        /// </summary>
        public static List<EnumItem> GetEnumItem(Kingdee.BOS.Context ctx, string enumID)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetEnumItem(ctx, enumID);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The bool for the pair brtypeid and relationid is computed by the service alone.
        /// </summary>
        public static bool GetBizRelation(Context ctx, long brtypeid, long relationid)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetBizRelation(ctx, brtypeid, relationid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The default stock status id is forwarded, and the long that comes back is returned
        /// without change.
        /// </summary>
        public static long GetDefStockStatusType(Kingdee.BOS.Context ctx, long lDefaultStockStatusId)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.GetDefStockStatusType(ctx, lDefaultStockStatusId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

		/// <summary>
		/// Uses the parameter name context instead of ctx, but the pattern is the same: one context
		/// both obtains the service and is passed into the call. The length and order of the
		/// returned array are defined by the service.
		/// </summary>
		public static DateTime[] GetBelongDate(Context context, DateTime date, long prdLineId)
		{
			IREMCommonService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IREMCommonService>(context);
				return service.GetBelongDate(context, date, prdLineId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The four DateTime values come back as a Tuple whose meaning is defined by the service.
		/// The base time, quantity, production line and material objects are forwarded without
		/// being read here.
		/// </summary>
		public static Tuple<DateTime, DateTime, DateTime, DateTime> GetPlanTimesByOnlineStTime(Context ctx,
			DateTime baseDateTime, decimal baseQty, DynamicObject productLineInfo, DynamicObject mtrlInfo)
		{
			IREMCommonService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
				return service.GetPlanTimesByOnlineStTime(ctx, baseDateTime, baseQty, productLineInfo, mtrlInfo);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// No result is returned. Any change for fid under the named entry key is made by the
        /// service using the given metadata.
        /// </summary>
        public static void ResetOriginEntryId(Context context, long fid, FormMetadata metadata, string entryKey)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(context);
                service.ResetOriginEntryId(context, fid, metadata, entryKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// entryIds and isMainLine are forwarded as they are. An empty list is not short-circuited
        /// here and still reaches the service.
        /// </summary>
        public static bool IsExistReport(Context ctx, List<long> entryIds, bool isMainLine)
        {
            IREMCommonService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IREMCommonService>(ctx);
                return service.IsExistReport(ctx, entryIds, isMainLine);
            }
            finally
            {
                // Closes the service after the IsExistReport answer has been evaluated, or after
                // the call throws.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
