/*
 * Exposes sub-request order operations as static calls over the ISubReqOrderService contract.
 * These cover status lookups, state transitions, row splitting, BOM sync, quantity write-backs and
 * date queries. Every method follows the same pattern: obtain a service for the context, forward
 * the arguments in order, and close the service in finally. The class keeps no fields, so each
 * call opens and releases its own service and nothing is shared between calls. Exceptions from the
 * service are not caught here and reach the caller after the service has been closed.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using System.Collections.Generic;
using System.Linq;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// 委外订单服务类
    /// </summary>
    public static class SubReqServiceHelper
    {
        /// <summary>
        /// 根据订单分录ID，获取订单分录状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lMoEntryId"></param>
        /// <returns></returns>
        public static DynamicObject GetSubEntryStatus(Context ctx, long lMoEntryId)
        {
            // The single-id overload returns one DynamicObject. The List overload below returns a
            // collection for a batch of entry ids through the same service method name.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubEntryStatus(ctx, lMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据订单分录ID，获取订单分录状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lMoEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubEntryStatus(Context ctx, List<long> lMoEntryId)
        {
            // The list is passed by reference without copying or de-duplication, so an empty or
            // repeated id list reaches the service exactly as given.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubEntryStatus(ctx, lMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据订单分录ID，获取采购、领料、退货等业务的源单编码和订单编码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lMoEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUBBillEntryRelatedBillNo(Context ctx, List<long> lMoEntryId)
        {
            // Only entry ids are forwarded. The returned collection is whatever the service
            // assembles, handed back without reshaping.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSUBBillEntryRelatedBillNo(ctx, lMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单Id获取获取委外订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lMoId"></param>
        /// <returns></returns>
        public static DynamicObject GetSubStatus(Context ctx, long lMoId)
        {
            // Both GetSubStatus overloads take order ids rather than entry ids, unlike the
            // GetSubEntryStatus pair above.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubStatus(ctx, lMoId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单Id获取获取委外订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lMoId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubStatus(Context ctx, List<long> lMoId)
        {
            // Batch form of GetSubStatus; the list goes to the service unchanged and its
            // collection result is returned directly.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubStatus(ctx, lMoId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单id获取委外订单分录信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lSubId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubEntryStatusBySUBId(Context ctx, List<long> lSubId)
        {
            // This helper's name differs from the service member it calls,
            // SUBBillEntryStateBySUBId. Searching for the helper name alone will not find the
            // implementation.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.SUBBillEntryStateBySUBId(ctx, lSubId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单Id批量获取获取委外订单分录id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lMoIds"></param>
        /// <returns></returns>
        public static List<long> GetSubEntryIdsBySubIds(Context ctx, List<long> lMoIds)
        {
            // Maps order ids to a plain List<long> of entry ids. The list is returned directly
            // from the service call.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubEntryIdsBySubIds(ctx, lMoIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过物料清单获取委外订单分录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstPPBomId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubInfoByPPBomId(Context ctx, List<long> lstPPBomId)
        {
            // Takes PPBOM header ids; the method below takes PPBOM entry ids instead, so the two
            // are not interchangeable.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubInfoByPPBomId(ctx, lstPPBomId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过物料清单分录获取委外订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstPPBomEntityId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubEntityIdsByPPBomEntityId(Context ctx, List<long> lstPPBomEntityId)
        {
            // PPBOM entry ids go in and the service's collection comes back unmodified.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubEntityIdsByPPBomEntityId(ctx, lstPPBomEntityId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 挂起委外订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIdList"></param>
        /// <param name="isSuspend"></param>
        /// <returns></returns>
        public static bool SuspendSubEntryByEntryId(Context ctx, List<long> entryIdList, int isSuspend = 0)
        {
            // isSuspend defaults to 0 when omitted and is forwarded as an int without validation.
            // The bool result is the service's own answer.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.SuspendSubEntryByEntryId(ctx, entryIdList, isSuspend);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断传入的委外订单ID是否为同一委外组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public static bool IsSameSubOrg(Context ctx, List<long> Ids)
        {
            // The boolean comes solely from the service; an empty or single-id list is not
            // special-cased here.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.IsSameSubOrg(ctx, Ids);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外子项Id，获取委外管制库存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lMoEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubEntryStockLimit(Context ctx, List<long> lMoEntryId)
        {
            // Entry ids are forwarded as is; any filtering by stock limit happens in the service.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubEntryStockLimit(ctx, lMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据订单分录获取财务结费的信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="MoEntryIdList"></param>
        /// <param name="SUBReprotBill"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubEntryStockandRPTSelectBill(Context ctx, List<long> MoEntryIdList, List<long> SUBReprotBill)
        {
            // Two id lists are forwarded in the same order they are received: entry ids first,
            // report bill ids second. Swapping them at the call site would not be caught here.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.GetSubEntryStockandRPTSelectBill(ctx, MoEntryIdList, SUBReprotBill);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 委外订单当前状态向下一个状态转变服务接口
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subEntryIds">源单分录Id集合</param>
        /// <param name="operation">反关联操作</param>
        /// <param name="option">服务端集合操作选项</param>
        /// <returns></returns>
        public static IOperationResult SUBStateTransfer(Context ctx, IEnumerable<long> subEntryIds, string operation, OperateOption option)
        {
            // This overload drives the state transfer from raw entry ids plus an operation name
            // string. The next overload takes already-loaded ExtendedDataEntity objects and a
            // FormOperation instead.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.SUBStateTransfer(ctx, subEntryIds, operation, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 委外订单当前状态向下一个状态转变服务接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryDataEntities"></param>
        /// <param name="formOperation"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static IOperationResult SUBStateTransfer(Context ctx, IEnumerable<ExtendedDataEntity> subEntryDataEntities, Kingdee.BOS.Core.Metadata.FormElement.FormOperation formOperation, OperateOption option)
        {
            // Same transfer as above, but the entities and the FormOperation metadata object are
            // passed in. This lets the service work from data the caller already holds.
            ISubReqOrderService service = MFGServiceFactory.GetSubReqOrderService(ctx);
            try
            {
                return service.SUBStateTransfer(ctx, subEntryDataEntities, formOperation, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取委外订单根据委外订单释放单选中的数量（最后一次释放的数量）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryId"></param>
        /// <returns></returns>
        public static DynamicObject GetPurSelQty(Context ctx, long subEntryId)
        {
            // From here on, methods obtain the service through the generic
            // GetService<ISubReqOrderService> rather than GetSubReqOrderService. Both forms are
            // still closed with the same CloseService call.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetPurSelQty(ctx, subEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单ID，获取订单类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="roIds"></param>
        /// <returns></returns>
        public static Dictionary<long, string> GetRoTypeByRoId(Context ctx, List<long> roIds)
        {
            // Returns the service's dictionary directly; ids the service does not resolve are
            // simply whatever the service leaves out or includes.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetRoTypeByRoId(ctx, roIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外订单根据委外订单释放单选中的数量（最后一次释放的数量）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="reqEntryId">委外订单分录ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubReqOrderEntrySelQty(Context ctx, long reqEntryId)
        {
            // Single entry id in, collection out. The collection is not unwrapped to one row here.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetSubReqOrderEntrySelQty(ctx, reqEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外订单计划跟踪表的记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstReqKey">委外订单ICSupplyAndDemand为0的FID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubReqOrderPlanEntity(Context ctx, List<long> lstReqKey)
        {
            // The key list is forwarded unchanged; which rows qualify is decided by the service.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetSubReqOrderPlanEntity(ctx, lstReqKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 自动按最小订单批量拆分委外订单行
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="reqOrderId"></param>
        /// <param name="rowId"></param>
        public static void AutoSplitSubReqOrder(Context ctx, long reqOrderId, long rowId)
        {
            // Returns nothing, so the only way a failure surfaces to the caller is an exception
            // thrown by the service.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                service.AutoSplitSubReqOrder(ctx, reqOrderId, rowId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 手动拆分委外订单行
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="reqOrderId"></param>
        /// <param name="rowId"></param>
        public static void SplitRow(Context ctx, long reqOrderId, long rowId, DynamicObject subReqOrderSplitRow)
        {
            // SplitRow calls the service member SplitSubReqOrder. Its extra DynamicObject carries
            // the manual split settings, unlike AutoSplitSubReqOrder above, which takes only the
            // order and row ids.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                service.SplitSubReqOrder(ctx, reqOrderId, rowId, subReqOrderSplitRow);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 拉单获取样品需求信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lId"></param>
        /// <param name="lEntryId"></param>
        /// <returns></returns>
        public static DynamicObject GetSampleReqe(Context ctx, long lId, long lEntryId)
        {
            // Both the header id and the entry id are forwarded; the helper does not check that
            // they belong together.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetSampleReqe(ctx, lId, lEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 将备料单表身中的物料清单同步到附件表,返回操作结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryData">备料数据包</param>
        /// <param name="dicMoentryId">是否同步更新</param>
        /// <param name="isSkip">是否跳过设置变更完成，默认为true</param>
        /// <returns></returns>
        public static IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool IsSynUpdate = false, bool isSkip = true)
        {
            // All five arguments are forwarded in order, with IsSynUpdate defaulting to false and
            // isSkip to true. This targets the simulated PPBOM, whereas SyncBomToPPBOM below
            // targets the PPBOM itself.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.SyncBomToSimulatedPPBOM(ctx, moEntryData, dicMoentryId, IsSynUpdate, isSkip);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 将备料单表身中的物料清单同步到附件返回操作结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryData">备料数据包</param>
        /// <param name="dicMoentryId">是否同步更新</param>
        /// <param name="isSkip">是否跳过设置变更完成，默认为true</param>
        /// <param name="deleteSkipRow">是否保留删除行，默认为false</param>
        /// <returns></returns>
        public static IOperationResult SyncBomToPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool IsSynUpdate = false, bool isSkip = true, bool deleteSkipRow = false)
        {
            // Like the method above, but it adds deleteSkipRow, which defaults to false. All six
            // arguments reach the service in declaration order.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.SyncBomToPPBOM(ctx, moEntryData, dicMoentryId, IsSynUpdate, isSkip, deleteSkipRow);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外订单表单空行
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subReqOrderMeta">委外订单表单元数据</param>
        /// <param name="count">行数</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubReqOrderRowDataObject(Context ctx, FormMetadata subReqOrderMeta, int count)
        {
            // count is passed straight through with no range check, so zero or negative values are
            // left for the service to handle.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetSubReqOrderRowDataObject(ctx, subReqOrderMeta, count);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新委外执行单对应委外订单的未入库数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subEntryDatas">委外订单数据包集合</param>
        public static void UpdateNoStockInQty(Context ctx, List<DynamicObject> subEntryDatas)
        {
            // Works from in-memory entry data packets. UpdateNoStockInQtyInDB below works from
            // inbound-stock entry ids instead.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                service.UpdateNoStockInQty(ctx, subEntryDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新委外执行单对应委外订单的未入库数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="instockEntryIds">对应的委外入库单Id</param>
        public static void UpdateNoStockInQtyInDB(Context ctx, List<long> instockEntryIds)
        {
            // Void call. Only the id list is supplied, and any database update it triggers happens
            // inside the service.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                service.UpdateNoStockInQtyInDB(ctx, instockEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取设置的最大的委外入库日期
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subOrderEntryId">标准委外分录ID</param>
        public static DynamicObjectCollection GetSTKInStockMaxDate(Context ctx, List<long> subOrderEntryId)
        {
            // The max inbound-stock date query and the max return date query below share the same
            // shape. Both forward one entry id list and return the service's collection.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetSTKInStockMaxDate(ctx, subOrderEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取设置的最大的委外退料日期
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subOrderEntryId">标准委外分录ID</param>
        public static DynamicObjectCollection GetMRMaxDate(Context ctx, List<long> subOrderEntryId)
        {
            // Same pattern as GetSTKInStockMaxDate, but the query is for returns.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetMRMaxDate(ctx, subOrderEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 生产领料单反写更新委外订单已领料数和剩余应领料数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryId">委外订单分录ID</param>
        public static void UpdateSubPickQty(Context ctx, List<long> subEntryId, bool isCount = false)
        {
            // isCount defaults to false and is forwarded unchanged along with the entry ids.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                service.UpdateSubPickQty(ctx, subEntryId, isCount);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 变更用料计划单子项的需求日期和领料日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="roeData"></param>
        /// <param name="cantainChanged">只在变更状态下允许监控状态</param>
        public static IOperationResult UpdatePPBOMNeedDateFromRO(Context ctx, IEnumerable<DynamicObject> roeData, bool cantainChanged = false)
        {
            // Same parameter shape as SUBROCHServiceHelper.UpdatePPBOMDateFromRO but served by
            // ISubReqOrderService. cantainChanged defaults to false here too.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.UpdatePPBOMNeedDateFromRO(ctx, roeData, cantainChanged);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除取消原因
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subEntryid">委外订单分录Id</param>
        public static void ClearForceCloseReason(Context ctx, List<long> subEntryid)
        {
            // Void call on a list of entry ids; an empty list is forwarded as is.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                service.ClearForceCloseReason(ctx, subEntryid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外订单分录详细信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lEntryId"></param>
        /// <returns></returns>
        public static DynamicObject GetSubEntry(Context ctx, long lEntryId)
        {
            // Single entry lookup returning one DynamicObject, whatever the service yields,
            // including a null result.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetSubEntry(ctx, lEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单分录ID获取委外变更单未审核数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="roEntryIds"></param>
        /// <returns></returns>
        public static Dictionary<long, IGrouping<long, DynamicObject>> GetRoChNotAuditDatas(Context ctx, List<long> roEntryIds)
        {
            // The grouping dictionary is returned exactly as the service built it; this helper
            // does not regroup or flatten it.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                return service.GetRoChNotAuditDatas(ctx, roEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 【拉直供付款申请单】区分“更改委外供方交货日期被订单财务下推关闭”时反写更新委外订单供方交货日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <param name="result"></param>
        public static void ModifySubConveyDate(Context ctx, UpdateSubConveyDateOption option, IOperationResult result)
        {
            // Returns nothing. Apart from exceptions, any outcome can only reach the caller
            // through the option and result objects passed in.
            ISubReqOrderService service = MFGServiceFactory.GetService<ISubReqOrderService>(ctx);
            try
            {
                service.ModifySubConveyDate(ctx, option, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
