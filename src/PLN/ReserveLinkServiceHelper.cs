/*
 * Forwards reserve-link maintenance and query requests to service contracts obtained from
 * MFGServiceFactory. Every public method follows the same three steps: request a service for the
 * given context, pass its own arguments through unchanged, and close the service in a finally
 * block, so it is released whether the call returns or throws. Creation, editing, release,
 * deletion and parent-quantity calculations go through IReserveLinkService. Lookups, trace trees
 * and the sales-order flag update go through IReserveLinkQueryService. The class keeps no state of
 * its own, so its methods need no particular call order and each call requests its service afresh.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow.ReserveLogic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.Core.MFG.PLN.Reserved;
using Kingdee.K3.Core.MFG.PLN.Reserved.ReserveArgs;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN.Reserve;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 预留关系维护api服务类
    /// </summary>
    public static class ReserveLinkServiceHelper
    {
        /// <summary>
        /// 保存操作时维护关系表Api
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="reserveBillDataSet">预留业务对象</param>
        /// <param name="option">操作选项</param>
        /// <returns>预留操作结果</returns>
        public static ReserveOperationResult ReserveLinkCreateByReserveBill(Context ctx, IEnumerable<DynamicObject> reserveBillDataSet, OperateOption option)
        {
            // The lookup sits outside the try, so if resolving the service throws, the finally
            // block is never entered with an unassigned variable. Every method below repeats this
            // layout.
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs, so the caller
                // gets the service's ReserveOperationResult after the service has already been
                // closed.
                return service.ReserveLinkCreateByReserveBill(ctx, reserveBillDataSet, option);
            }
            finally
            {
                // Runs on both success and exception, so a failing save-time link creation still
                // releases the service, and the exception then propagates to the caller.
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 预留视图维护关系表API
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="reserveViewDataSet">预留视图数据</param>
        /// <param name="option">操作选项</param>
        /// <returns>预留操作结果</returns>
        public static ReserveOperationResult ReserveLinkCreateByReserveView(
            Context ctx, IEnumerable<DynamicObject> reserveViewDataSet, OperateOption option = null)
        {
            // option defaults to null and is forwarded as null, so any handling of a missing
            // option is up to the service, not to this wrapper.
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // The view dataset is handed over as given, with no filtering or null check here,
                // so an empty or null sequence reaches the service as is.
                return service.ReserveLinkCreateByReserveView(ctx, reserveViewDataSet, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据预留视图数据进行关系修改
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reserveLinkEditData">需要进行操作的数据</param>
        /// <param name="option">操作参数</param>
        /// <returns>操作结果</returns>
        public static ReserveOperationResult ReserveLinkEditByReserveEditView(Context ctx, IEnumerable<DynamicObject> reserveLinkEditData, OperateOption option)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // Editing uses the same IReserveLinkService contract as creation, but a separate
                // entry point.
                return service.ReserveLinkEditByReserveEditView(ctx, reserveLinkEditData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 业务数据发生更改之后同步进行相应的关系变更
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bizBillChangeArgs">关系变更信息</param>
        /// <param name="option">操作选项</param>
        /// <returns>操作结果</returns>
        public static ReserveOperationResult OnBizBillChange(Context ctx, ReserveArgs<ReserveChangeRow> bizBillChangeArgs, OperateOption option = null)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // The change rows arrive wrapped in ReserveArgs<ReserveChangeRow>, and this helper
                // never inspects them, so checking the rows is left to the service.
                return service.OnBizBillChange(ctx, bizBillChangeArgs, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 弱供料标准BOM展开释放下层需求
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="releaseChildDemandArgs">参数</param>
        /// <param name="option">操作选项</param>
        /// <returns>操作结果</returns>
        public static ReserveOperationResult ReleaseChildDemand(Context ctx, ReserveArgs<BomChildDemandInfo> releaseChildDemandArgs, OperateOption option = null)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // The BomChildDemandInfo type argument is what separates this release from the
                // ReleaseRowInfo-based releases below.
                return service.ReleaseChildDemand(ctx, releaseChildDemandArgs, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 释放弱供料
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="releaseWeakSupplyArgs">释放弱供料参数</param>
        /// <param name="option">操作选项</param>
        /// <returns></returns>
        public static ReserveOperationResult ReleaseWeakSupply(Context ctx, ReserveArgs<ReleaseRowInfo> releaseWeakSupplyArgs, OperateOption option = null)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // ReleaseWeakSupply and ReleaseReserveLinkAndCleanLinkLog both take
                // ReserveArgs<ReleaseRowInfo>, so one argument object can feed either. Which
                // method is called decides the service operation, and only this one lets option
                // default to null.
                return service.ReleaseWeakSupply(ctx, releaseWeakSupplyArgs, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 释放关系表数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="releaseLinkArg">释放参数</param>
        /// <param name="option">选项</param>
        /// <returns>释放结果</returns>
        public static ReserveOperationResult ReleaseReserveLinkAndCleanLinkLog(Context ctx, ReserveArgs<ReleaseRowInfo> releaseLinkArg, OperateOption option)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                return service.ReleaseReserveLinkAndCleanLinkLog(ctx, releaseLinkArg, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取所有的有表头行号的关系表数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billInfos">计算需求数据</param>
        /// <returns>关系表数据</returns>
        public static DynamicObject[] GetAllRelationLink(Context ctx, List<OriBillInfo> billInfos)
        {
            // From here on, lookups resolve IReserveLinkQueryService instead. The closing step in
            // finally is the same whichever contract was resolved.
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // The array is returned exactly as the service produced it, with no
                // post-processing in this helper.
                return service.GetAllRelationLink(ctx, billInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据预留类型获取关系信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="srcBillInfo">源单信息</param>
        /// <param name="sourceType">源头类型</param>
        /// <returns>预留关系数据</returns>
        public static DynamicObject[] GetReserveLinkByType(Context ctx,
                                                    IEnumerable<OriBillInfo> srcBillInfo,
                                                    PLN_ReserveModel.Enu_ReserveQueryType sourceType = PLN_ReserveModel.Enu_ReserveQueryType.DefaultType)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // sourceType defaults to Enu_ReserveQueryType.DefaultType, so callers that omit it
                // get the default-type query.
                return service.GetReserveLinkByType(ctx, srcBillInfo, sourceType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据需求数据和供应数据获取指定和计算相关的要素数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">业务对象标识</param>
        /// <param name="billInfos">需求或供应数据</param>
        /// <param name="isDemand">是否是需求</param>
        /// <param name="dstControlEntity">指定分录标识</param>
        /// <param name="selectFields">指定查询字段</param>
        /// <returns>底层要素指定和计算需求</returns>
        public static List<DynamicObject> GetBillInfoWithMrpMapBill(
            Context ctx,
            string formId,
            List<OriBillInfo> billInfos,
            bool isDemand,
            string dstControlEntity = "",
            List<string> selectFields = null)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // This overload forwards dstControlEntity and selectFields. A call with only the
                // first four arguments binds here, with the declared defaults, rather than to the
                // OperateOption overload, which requires its fifth argument.
                return service.GetBillInfoWithMrpMapBill(ctx, formId, billInfos, isDemand, dstControlEntity, selectFields);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据需求数据和供应数据获取指定和计算相关的要素数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">业务对象标识</param>
        /// <param name="billInfos">需求或供应数据</param>
        /// <param name="isDemand">是否是需求</param>
        /// <param name="queryOption">查询选项</param>
        /// <returns>底层要素指定和计算需求</returns>
        public static List<DynamicObject> GetBillInfoWithMrpMapBill(Context ctx, string formId, List<OriBillInfo> billInfos, bool isDemand, OperateOption queryOption)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // Passing an OperateOption selects this overload, which hands query settings to
                // the service as one option object instead of as separate entity and field
                // arguments.
                return service.GetBillInfoWithMrpMapBill(ctx, formId, billInfos, isDemand, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 判断id指定的单据是否是需求
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">单据标识</param>
        /// <param name="isDemand">是否是需求</param>
        /// <param name="dstControlEntity">指定分录标识</param>
        /// <returns>这个FormId的单据是否是需求</returns>
        public static bool IsDemand(Context ctx, string formId, bool isDemand, string dstControlEntity = "")
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // The incoming isDemand is forwarded as given. The returned bool is whatever the
                // service decides for formId and is not combined with the input here.
                return service.IsDemand(ctx, formId, isDemand, dstControlEntity);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据单据信息获取下游转换关系信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billInfo">单据信息</param>
        /// <param name="queryType">查询类型 0，1： 查下游的全部追溯关系 2：查下游的一级转换关系</param>
        /// <returns>转化关系集合</returns>
        public static IEnumerable<DynamicObject> GetLinkConvertLog(Context ctx, IEnumerable<OriBillInfo> billInfo, int queryType = 0)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // queryType defaults to 0, one of the values the doc comment lists for the full
                // downstream trace.
                return service.GetLinkConvertLog(ctx, billInfo, queryType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据单据信息获取追溯树
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billInfo">单据信息</param>
        /// <returns>追溯树数据</returns>
        public static IOperationResult GetReserveLinkTree(Context ctx, IEnumerable<OriBillInfo> billInfo)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // This overload leaves the link metadata to the service. The overload below lets
                // the caller supply a BusinessInfo for the relation sub-metadata.
                return service.GetReserveLinkTree(ctx, billInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据单据信息获取追溯树
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billInfo">单据信息</param>
        /// <param name="linkMetaSubBusinessInfo">关系表子元数据 BusinessInfo</param>
        /// <returns>追溯树数据</returns>
        public static IOperationResult GetReserveLinkTree(Context ctx, IEnumerable<OriBillInfo> billInfo, BusinessInfo linkMetaSubBusinessInfo)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                return service.GetReserveLinkTree(ctx, billInfo, linkMetaSubBusinessInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取单计算类型追溯数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billInfo">单据信息</param>
        /// <param name="computerId">计算器ID</param>
        /// <param name="option">操作选项</param>
        /// <returns>追溯树数据</returns>
        public static IOperationResult GetMrpReserveLinkTree(Context ctx, IEnumerable<OriBillInfo> billInfo, string computerId, OperateOption option)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // computerId and option pass through untouched, so the scope of the traced data is
                // whatever the service derives from that identifier.
                return service.GetMrpReserveLinkTree(ctx, billInfo, computerId, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 传入业务对象标识获取对应需求或供应下层字段标识（不包含表头），支持取分录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">业务对象标识</param>
        /// <param name="isDemand">是否是需求</param>
        /// <param name="dstControlEntity">指定分录标识</param>
        /// <returns>下级字段</returns>
        public static IEnumerable<string> GetBillMapFieldByFormId(Context ctx, string formId, bool isDemand, string dstControlEntity = "")
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                return service.GetBillMapFieldByFormId(ctx, formId, isDemand, dstControlEntity);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 出现警告时或者MRP限制修正的获取必要信息。
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tranId">交易ID</param>
        /// <returns>预留警告信息数据</returns>
        public static IEnumerable<DynamicObject> GetReserveWarningInfo(Context ctx, string tranId)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // tranId is forwarded as a plain string, with no format check in this helper.
                return service.GetReserveWarningInfo(ctx, tranId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 判断最小分配类型
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialId">物料内码</param>
        /// <returns>只有上级预留需求</returns>
        public static List<OriBillInfo> GetOnlyInParentDemandBills(Context ctx, string materialId)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // The three material-based lookups share one shape: a material id string in, a
                // List<OriBillInfo> out.
                return service.GetOnlyInParentDemandBills(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取来源人工预留数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialId">物料内码</param>
        /// <returns>人工预留来源数据集合</returns>
        public static List<OriBillInfo> GetSrcBillByMamualReserve(Context ctx, string materialId)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                return service.GetSrcBillByMamualReserve(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据物料内码取发生委外转计划指定使用生产订单的工序计划单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialId">物料内码</param>
        /// <returns>工序计划单数据集合</returns>
        public static List<OriBillInfo> GetPLByMasteridInReserveLinkEntry(Context ctx, string materialId)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                return service.GetPLByMasteridInReserveLinkEntry(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据采购订单获取对应委外订单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="poBill">源目单标识</param>
        /// <returns>委外订单数据集合</returns>
        public static DynamicObjectCollection GetSubconByPurOrder(Context ctx, OriBillInfo poBill)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // Takes a single OriBillInfo rather than a collection and returns a
                // DynamicObjectCollection, unlike the array-returning lookups above.
                return service.GetSubconByPurOrder(ctx, poBill);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 更新锁单标记和锁单数量,手工预留类型和预留量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lsSoEntryId">销售订单分录内码集合</param>
        public static void UpdateSoLockOrManualReserveFlagAndQty(Context ctx, List<long> lsSoEntryId)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkQueryService>(ctx);
            try
            {
                // Although it changes sales-order flags and quantities, this call goes through
                // IReserveLinkQueryService. Because it is void, a failure reaches the caller only
                // as an exception, after the service is closed.
                service.UpdateSoLockOrManualReserveFlagAndQty(ctx, lsSoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 删除ReserveLink
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void DeleteAllReserveLink(Context ctx)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // Only the context is passed, so the scope of the deletion is decided by the
                // service alone, and nothing in this helper narrows it.
                service.DeleteAllReserveLink(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取父项展开所需数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="parentQty">父项物料数量</param>
        /// <param name="demandLinkView">展开的子项需求对象</param>
        /// <param name="yieldRate">子项损耗</param>
        /// <returns>父项展开替代项所需数量</returns>
        public static decimal GetParentExpandNeedQty(Context ctx, decimal parentQty, DynamicObject demandLinkView, decimal yieldRate)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // Both parent-quantity calculations are delegated, so no yield or loss arithmetic
                // happens in this class, and the decimal is returned as the service computed it.
                return service.GetParentExpandNeedQty(ctx, parentQty, demandLinkView, yieldRate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取父项减少所需数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="oldParentQty">父项物料修改前数量</param>
        /// <param name="newParentQty">父项物料修改为数量</param>
        /// <param name="demandLinkView">子项需求ReserveLink数据</param>
        /// <param name="yieldRate">子项损耗率</param>
        /// <returns>父项修改前后的差异</returns>
        public static decimal GetParentSubQty(Context ctx, decimal oldParentQty, decimal newParentQty, DynamicObject demandLinkView, decimal yieldRate)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                // Old and new parent quantities are passed in that order. Swapping them at a call
                // site would hand the service reversed inputs.
                return service.GetParentSubQty(ctx, oldParentQty, newParentQty, demandLinkView, yieldRate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Hands the form id, the header object and the chosen entry rows to IReserveLinkService
        /// unchanged and returns its ReserveOperationResult. With no doc comment, the roles of
        /// these parameters are defined only by that service.
        /// </summary>
        public static ReserveOperationResult GetOrCreateReservelinkByPPbomEntry(Context ctx, string formId, DynamicObject ppbom,
                                                   List<DynamicObject> ppbomEntryRow, OperateOption option)
        {
            var service = MFGServiceFactory.GetService<IReserveLinkService>(ctx);
            try
            {
                return service.GetOrCreateReservelinkByPPbomEntry(ctx, formId, ppbom, ppbomEntryRow, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
