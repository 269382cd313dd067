/*
 * Forwards requests for the supply and demand state report to an ISupplyDemandStateRptService
 * obtained from MFGServiceFactory. Every method follows the same pattern: get the service for the
 * caller's Context, pass the arguments through unchanged, keep the returned value in a local,
 * close the service in a finally block, and return the local. The class holds no fields, so calls
 * do not depend on each other. Any order between steps, such as building time-zone fields before
 * rebuilding form metadata, is up to the caller. Exceptions from the service reach the caller
 * after the service has been closed.
 */
using System;
using System.Runtime.CompilerServices;
using global::Kingdee.BOS;
using global::Kingdee.BOS.Contracts;
using global::Kingdee.BOS.Core.DynamicForm;
using global::Kingdee.BOS.Core.Metadata;
using global::Kingdee.BOS.Core.Metadata.ControlElement;
using global::Kingdee.BOS.Orm;
using global::Kingdee.BOS.Orm.DataEntity;
using global::Kingdee.BOS.Orm.Metadata.DataEntity;
using global::Kingdee.K3.Core.MFG.PLN.DynamicReport;
using global::Kingdee.K3.Core.MFG.PLN.ParamOption;
using global::Kingdee.K3.MFG.Contracts;
using global::Kingdee.K3.MFG.Contracts.PLN;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Linq;
using global::System.Text;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// All members are static and there is no state, so every method can be called without an
    /// instance.
    /// </summary>
    public class SupplyDemandStateRptServiceHelper
    {
        public static IEnumerable<DynamicObject> GetWorkShopDays(Context ctx, List<long> orgIds, DateTime beginDate, DateTime endDate)
        {
            // The service is requested on every call with the caller's Context; the helper keeps
            // no service between calls.
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            // Declared before the try so that the value assigned inside it is still in scope for
            // the return after the finally block.
            IEnumerable<DynamicObject> result;
            try
            {
                result = service.GetWorkShopDays(ctx, orgIds, beginDate, endDate);
            }
            finally
            {
                // Runs whether or not the service call throws, so a failing query still hands the
                // service to CloseService; without the finally, every exception would leave the
                // service open.
                MFGServiceFactory.CloseService(service);
            }
            // Reached only when the call succeeded; on an exception the finally block runs and the
            // exception goes on to the caller with no value returned.
            return result;
        }

        /// <summary>
        /// This overload takes a packaged query parameter, while the next one takes organization
        /// ids and a date range directly; both pass the time zone settings through untouched.
        /// </summary>
        public static List<PLNTimeZoneField> GetTimeZoneField(Context ctx, DemandSupplyStateQueryParam queryParam, List<PLNTimeZoneSetting> timeZoneSetting)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            List<PLNTimeZoneField> result;
            try
            {
                result = service.GetTimeZoneField(ctx, queryParam, timeZoneSetting);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The end of the range is named endTime here but endDate in GetWorkShopDays; either way it
        /// is forwarded as given, with no check that it falls after beginDate.
        /// </summary>
        public static List<PLNTimeZoneField> GetTimeZoneField(Context ctx, List<long> orgIds, DateTime beginDate, DateTime endTime, List<PLNTimeZoneSetting> timeZoneSetting)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            List<PLNTimeZoneField> result;
            try
            {
                result = service.GetTimeZoneField(ctx, orgIds, beginDate, endTime, timeZoneSetting);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The business metadata and layout metadata come back together as one Tuple, Item1 the
        /// BusinessInfo and Item2 the LayoutInfo; the helper neither splits nor inspects them.
        /// </summary>
        public static Tuple<BusinessInfo, LayoutInfo> GetNewBusinessInfo(Context ctx, FormMetadata metaData, string entityKey, List<PLNTimeZoneField> newField, string templateFiled)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            Tuple<BusinessInfo, LayoutInfo> result;
            try
            {
                result = service.GetNewBusinessInfo(ctx, metaData, entityKey, newField, templateFiled);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// All eight arguments are forwarded by position, and several share a type. Swapping
        /// beginMaterialNumber and endMaterialNumber, or planerId and buyerId, would still compile
        /// but would send the wrong values.
        /// </summary>
        public static Dictionary<long, long> GetMtrlMasts(Context ctx, List<long> orgIds, string beginMaterialNumber, string endMaterialNumber, List<string> erpClsID, bool isExpandMaterial, long planerId, long buyerId)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            Dictionary<long, long> result;
            try
            {
                result = service.GetMtrlMasts(ctx, orgIds, beginMaterialNumber, endMaterialNumber, erpClsID, isExpandMaterial, planerId, buyerId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// taskId is passed to the service unchanged, along with the summary and detail row types,
        /// and the operation result is returned exactly as the service built it.
        /// </summary>
        public static IOperationResult GetMtrlSupplyDemandState(Context ctx, DemandSupplyStateQueryParam queryParam, DynamicObjectType summaryType, DynamicObjectType detailType, string taskId)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            IOperationResult result;
            try
            {
                result = service.GetMtrlSupplyDemandState(ctx, queryParam, summaryType, detailType, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Takes only the Context; it differs from the next method only in which service method it
        /// calls.
        /// </summary>
        public static IEnumerable<DynamicObject> GetDemandSourceBillTypeInfo(Context ctx)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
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
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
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

        public static IOperationResult LoadCustPropertyByEFM(Context ctx, ExtFieldMapOption efmOption)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            IOperationResult result;
            try
            {
                result = service.LoadCustPropertyByEFM(ctx, efmOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// mtrlGroupIds goes to the service as given, so behaviour on a null or empty list is the
        /// service's own.
        /// </summary>
        public static List<long> GetMtrlSubGroupIds(Context ctx, List<long> mtrlGroupIds)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            List<long> result;
            try
            {
                result = service.GetMtrlSubGroupIds(ctx, mtrlGroupIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The string-keyed dictionary of DynamicObject lists is passed without being copied or
        /// validated; option travels with it unchanged.
        /// </summary>
        public static IOperationResult ProcessDToSExtFieldMaps(Context ctx, DynamicObject MtrlDSData, Dictionary<string, List<DynamicObject>> detailDataMaps, OperateOption option)
        {
            ISupplyDemandStateRptService service = MFGServiceFactory.GetService<ISupplyDemandStateRptService>(ctx);
            IOperationResult result;
            try
            {
                result = service.ProcessDToSExtFieldMaps(ctx, MtrlDSData, detailDataMaps, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
