/*
 * Exposes IPCPlatFormService operations as static calls, so callers never create or close the
 * service themselves. Each method takes a Context and gets a service from
 * MFGServiceFactory.GetPCPlatFormService. It passes its arguments unchanged to the service method
 * of the same name and returns that method's result as is. It closes the service in a finally
 * block, whether the call returns or throws. No field or shared state exists, so the methods need
 * no setup and can be called in any order. Queries take a PCPlatQueryOption, a
 * PCPlatQueryPPBOMOption, source rows or lists of entry ids, and the two Update methods return
 * nothing.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst.PCPlatForm.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;
using System.Linq;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 解决齐套性版ServiceHelper
    /// </summary>
    public class PCPlatFormServiceHelper
    {
        /// <summary>
        /// 获取解决齐套性-销售订单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static IOperationResult GetSalOrderDatas(Context ctx, PCPlatQueryOption queryOption)
        {
            // The service is obtained before the try block. If the factory throws, the finally
            // block is never entered, so CloseService is not called on a variable that was never
            // assigned.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs. The caller
                // therefore still receives the service's result, even though the service is closed
                // on the way out.
                return service.GetSalOrderDatas(ctx, queryOption);
            }
            finally
            {
                // Runs after a normal return and after an exception alike. An exception thrown by
                // the service call still reaches the caller, after this close has run.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-生产订单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static IOperationResult GetFCOrderDatas(Context ctx, PCPlatQueryOption queryOption)
        {
            // Same acquire, forward and close sequence as GetSalOrderDatas. ctx is used twice,
            // once to obtain the service and again as the first argument of the call.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // The IOperationResult is passed back without inspection, so any success flag,
                // messages or data it carries come entirely from the service.
                return service.GetFCOrderDatas(ctx, queryOption);
            }
            finally
            {
                // Each call closes its own service before returning, so no service from this
                // helper is left open between calls.
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取解决齐套性-生产任务单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static IOperationResult GetMoDatas(Context ctx, PCPlatQueryOption queryOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // The query option object is forwarded by reference without being read or changed
                // here. Any filtering it implies is applied inside the service.
                return service.GetMoDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-委外订单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static IOperationResult GetSubDatas(Context ctx, PCPlatQueryOption queryOption)
        {
            // Every wrapper in this class obtains a fresh service from the factory. Two calls made
            // back to back do not share a service variable.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Forwards the same PCPlatQueryOption type as the other order queries above; only
                // the service method differs.
                return service.GetSubDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-需求数据（通过源单带生产任务单或者采购申请单）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcDatas"></param>
        /// <param name="reqSrc"></param>
        /// <returns></returns>
        public static IOperationResult GetMoOrSubDatasBySrcData(Context ctx, List<DynamicObject> srcDatas, string reqSrc)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Three-argument overload. No query option is sent, while the overload below
                // forwards the same srcDatas and reqSrc plus a PCPlatQueryOption. reqSrc is passed
                // as a plain string, with no check on its value here.
                return service.GetMoOrSubDatasBySrcData(ctx, srcDatas, reqSrc);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-需求数据（通过源单带生产任务单或者采购申请单）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcDatas"></param>
        /// <param name="reqSrc"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static IOperationResult GetMoOrSubDatasBySrcData(Context ctx, List<DynamicObject> srcDatas, string reqSrc, PCPlatQueryOption queryOption)
        {
            // The four-argument overload has the same shape as the three-argument one. It exists
            // so that a query option can reach the service's four-parameter method.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // srcDatas is passed as the same list instance. Any changes the service makes to
                // the list or its rows are visible to the caller.
                return service.GetMoOrSubDatasBySrcData(ctx, srcDatas, reqSrc, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-物料数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static List<long> GetMtrlDatas(Context ctx, PCPlatQueryOption queryOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Returns a plain List<long> rather than an IOperationResult, so there is no
                // wrapper for messages. Whatever list the service returns reaches the caller
                // unchanged, including an empty one.
                return service.GetMtrlDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询需求树
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcDatas"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetRLSupplyTreeDatas(Context ctx, List<DynamicObject> srcDatas)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Takes the source rows directly rather than a query option. The returned list of
                // DynamicObject is passed through unchanged.
                return service.GetRLSupplyTreeDatas(ctx, srcDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性生产订单差异单据数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryPPBOMOption"></param>
        /// <returns></returns>
        public static IOperationResult GetPrdPPBOMDatas(Context ctx, PCPlatQueryPPBOMOption queryPPBOMOption)
        {
            // From here on, most queries take a PCPlatQueryPPBOMOption instead of a
            // PCPlatQueryOption. The two option types are not interchangeable at this signature.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // The PPBOM option is handed over as is. The IOperationResult comes straight from
                // the service's GetPrdPPBOMDatas.
                return service.GetPrdPPBOMDatas(ctx, queryPPBOMOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性委外订单差异单据数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryPPBOMOption"></param>
        /// <returns></returns>
        public static IOperationResult GetSubPPBOMDatas(Context ctx, PCPlatQueryPPBOMOption queryPPBOMOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Counterpart of GetPrdPPBOMDatas above, with the same parameter type and the same
                // return type, but forwarded to GetSubPPBOMDatas.
                return service.GetSubPPBOMDatas(ctx, queryPPBOMOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性生产订单变更记录数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryIMCOMOption"></param>
        /// <returns></returns>
        public static IOperationResult GetPRDIMCOMDatas(Context ctx, PCPlatQueryPPBOMOption queryIMCOMOption)
        {
            // Although its parameter is named queryIMCOMOption, it is typed as a
            // PCPlatQueryPPBOMOption, the same type used by the PPBOM queries above.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // The option object is forwarded unchanged to GetPRDIMCOMDatas.
                return service.GetPRDIMCOMDatas(ctx, queryIMCOMOption);
            }
            finally
            {
                // Closing here does not depend on whether the result is a success or a failure. It
                // runs in every case once the call ends.
                MFGServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 获取解决齐套性委外订单变更记录数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryIMCOMOption"></param>
        /// <returns></returns>
        public static IOperationResult GetSUBIMCOMDatas(Context ctx, PCPlatQueryPPBOMOption queryIMCOMOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Same parameter type as GetPRDIMCOMDatas, but sent to GetSUBIMCOMDatas.
                return service.GetSUBIMCOMDatas(ctx, queryIMCOMOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产订单转入数据数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetAfterMoTranferDatas(Context ctx, List<long> moEntryIds)
        {
            // Takes a list of entry ids instead of an option object. The list is not copied,
            // filtered or checked for duplicates before it is sent.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Returns List<DynamicObject> straight from the service. No result wrapper is
                // involved, so failures surface only as exceptions.
                return service.GetAfterMoTranferDatas(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外订单转入数据数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryIds"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetAfterSubTranferDatas(Context ctx, List<long> subEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Same pattern as GetAfterMoTranferDatas, with the id list forwarded to
                // GetAfterSubTranferDatas.
                return service.GetAfterSubTranferDatas(ctx, subEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性生产订单分录数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryShorOption"></param>
        /// <returns></returns>
        public static IOperationResult GetPrdShorDatas(Context ctx, PCPlatQueryPPBOMOption queryShorOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // queryShorOption is a PCPlatQueryPPBOMOption, the same type the PPBOM and IMCOM
                // queries take. It is forwarded here to GetPrdShorDatas.
                return service.GetPrdShorDatas(ctx, queryShorOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-委外订单分录数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryShorOption"></param>
        /// <returns></returns>
        public static IOperationResult GetSubShorDatas(Context ctx, PCPlatQueryPPBOMOption queryShorOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Mirrors GetPrdShorDatas but calls GetSubShorDatas, with an identical parameter
                // and return type.
                return service.GetSubShorDatas(ctx, queryShorOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 获取解决齐套性可用库存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetMtrlInvDatas(Context ctx, PCPlatQueryPPBOMOption queryOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Although its parameter is named queryOption, it is typed PCPlatQueryPPBOMOption,
                // not PCPlatQueryOption. Callers must build the PPBOM option type.
                return service.GetMtrlInvDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性辅助属性
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetMtrlAuxDatas(Context ctx, PCPlatQueryPPBOMOption queryOption)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Shares its signature with GetMtrlInvDatas, a PPBOM option in and a list of
                // DynamicObject out, and forwards to GetMtrlAuxDatas.
                return service.GetMtrlAuxDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性自定义列
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetAuxFlexDatas(Context ctx)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // The only wrapper here that passes nothing but the context. Its result depends on
                // ctx alone.
                return service.GetAuxFlexDatas(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 转换单位到指定物料的精度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="unitInfo"></param>
        /// <param name="baseUnitInfo"></param>
        /// <param name="qty"></param>
        /// <returns></returns>
        public static decimal GetBaseToUnitPrecisionQty(Context ctx, long materialId,
            DynamicObject unitInfo, DynamicObject baseUnitInfo, decimal qty)
        {
            // The quantity is passed in and returned as a decimal. This helper applies no rounding
            // or unit arithmetic of its own.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // materialId, unitInfo, baseUnitInfo and qty are all forwarded in their original
                // order. The decimal returned by the service is what the caller sees.
                return service.GetBaseToUnitPrecisionQty(ctx, materialId, unitInfo, baseUnitInfo, qty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-生产订单已领数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <returns></returns>
        public static Dictionary<long, IGrouping<long, DynamicObject>> GetPrdPickQtyDatas(Context ctx, List<long> moEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // The returned dictionary is keyed by long, and each value is an IGrouping whose
                // key is also a long. The helper passes the dictionary back without reading it.
                return service.GetPrdPickQtyDatas(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取关联生产订单差异单据的领料数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <returns></returns>
        public static Dictionary<long, IGrouping<long, DynamicObject>> GetPrdPPBOMPickDatas(Context ctx, List<long> moEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Same id-list-in, grouped-dictionary-out shape as GetPrdPickQtyDatas, but
                // forwarded to GetPrdPPBOMPickDatas.
                return service.GetPrdPPBOMPickDatas(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性-委外订单已领数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryIds"></param>
        /// <returns></returns>
        public static Dictionary<long, IGrouping<long, DynamicObject>> GetSubPickQtyDatas(Context ctx, List<long> subEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Takes the list of sub entry ids and returns the same grouped dictionary shape as
                // the production-order variant.
                return service.GetSubPickQtyDatas(ctx, subEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取关联委外订单差异单据的领料数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryIds"></param>
        /// <returns></returns>
        public static Dictionary<long, IGrouping<long, DynamicObject>> GetSubPPBOMPickDatas(Context ctx, List<long> subEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Forwards subEntryIds to GetSubPPBOMPickDatas and returns its dictionary
                // unchanged.
                return service.GetSubPPBOMPickDatas(ctx, subEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性差异单据确认用量信息数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetPrdPPBOMConfirmUseRateDatas(Context ctx, List<long> moEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Returns a list rather than a grouped dictionary, even though it takes the same
                // kind of id list as the pick queries.
                return service.GetPrdPPBOMConfirmUseRateDatas(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取解决齐套性委外订差异单据确认用量信息数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryIds"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetSubPPBOMConfirmUseRateDatas(Context ctx, List<long> subEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Counterpart of GetPrdPPBOMConfirmUseRateDatas for the sub entry id list.
                return service.GetSubPPBOMConfirmUseRateDatas(ctx, subEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 记录调整域解决齐套性领料关联历史记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdPPBomEntryIds"></param>
        /// <param name="subPPBomEntryIds"></param>
        public static void UpdateAdjustPMMatchDetailLog(Context ctx, List<long> prdPPBomEntryIds, List<long> subPPBomEntryIds)
        {
            // Both id lists are forwarded together in a single call. Either list could be empty,
            // since no check is made here before sending.
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // This method returns nothing, so the caller learns of a failure only through an
                // exception. The finally block still closes the service before that exception
                // propagates.
                service.UpdateAdjustPMMatchDetailLog(ctx, prdPPBomEntryIds, subPPBomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 记录解决齐套性领料关联历史记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdPPBomEntryIds"></param>
        /// <param name="subPPBomEntryIds"></param>
        public static void UpdatePMMatchDetailLog(Context ctx, List<long> prdPPBomEntryIds, List<long> subPPBomEntryIds)
        {
            IPCPlatFormService service = MFGServiceFactory.GetPCPlatFormService(ctx);
            try
            {
                // Same two-list signature as UpdateAdjustPMMatchDetailLog, but routed to
                // UpdatePMMatchDetailLog, a separate service method.
                service.UpdatePMMatchDetailLog(ctx, prdPPBomEntryIds, subPPBomEntryIds);
            }
            finally
            {
                // Closes the service for the void methods exactly as for the query methods.
                // Leaving it out would leave one service open for each logging call.
                MFGServiceFactory.CloseService(service);
            }
        }


    }
}
