/*
 * Forwards issue-material queries, record generation and write-back requests to a service obtained
 * from MFGServiceFactory. Every public static method has the same shape. It obtains a fresh
 * IIssueMtrlQueryService for the given context, calls the member of the same name with its
 * arguments unchanged, and closes the instance in a finally block whether the call returns or
 * throws. No instance or data is kept between calls, so the methods share no state and can be
 * called in any order. Any checking of ids, options or results is done by the service, not here.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// The class has no fields and only static members, so an instance would carry nothing; call
    /// the methods through the type name.
    /// </summary>
    public class IssueMtrlServiceHelper
    {
        /// <summary>
        /// 获取查询库存数据
        /// </summary>
        /// <returns></returns>
        public static IOperationResult GetInveryData(Context ctx, IssueMtrlOption queryOption)
        {
            // The service is obtained before the try, so if the factory itself throws, control
            // never reaches CloseService with a variable that was never assigned.
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // The return expression is evaluated while the service is still open; the finally
                // block then closes the service before the caller receives the operation result.
                return service.GetInveryData(ctx, queryOption);
            }
            finally
            {
                // Closing in finally releases the service even when the query throws; the
                // exception still passes on to the caller after the close.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据查询过滤储物自动生成分料记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <param name="result"></param>
        public static void GeneratePickAndFeedMtrl(Context ctx, IssueMtrlOption queryOption, IOperationResult result)
        {
            // Each call opens its own service, so two helper calls in a row use two separate
            // instances, and the second cannot rely on state left by the first.
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // The helper creates no result object. The caller's IOperationResult reference is
                // handed to the service as it is, so any outcome must be read from that same
                // instance once the call returns.
                service.GeneratePickAndFeedMtrl(ctx, queryOption, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///获取仓库数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="stockIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetStockDatas(Context ctx, List<long> stockIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // The stockIds list is passed through without a null or empty check; how an empty
                // list is treated is left to the service.
                return service.GetStockDatas(ctx, stockIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取预留表数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="invIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReserveLinkDatas(Context ctx, List<string> invIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // Here the ids are a list of strings, unlike the long id lists most other methods
                // in this class take; they are forwarded in the type given.
                return service.GetReserveLinkDatas(ctx, invIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取以分录Id为下推分单关联的领料申请单信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="detailEntryIds">领料单源头单据分录ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetIssueNoticeDatasByEntryId(Context ctx, List<long> detailEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // The whole detailEntryIds list goes out in one service call rather than one call
                // per id.
                return service.GetIssueNoticeDatasByEntryId(ctx, detailEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除分录时执行
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="delCollection"></param>
        public static void WriteBackWhenDeleteEntry(Context ctx, List<DynamicObject> delCollection)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // delCollection is handed to the service as the same list object the caller
                // passed; the helper neither copies nor filters it.
                service.WriteBackWhenDeleteEntry(ctx, delCollection);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除分录时执行 反写至生产用料表.
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntry"></param>
        public static void Writeback2MaOnDeleteEntry(Context ctx, DynamicObject moEntry)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // A single DynamicObject is forwarded rather than a list, and a null moEntry
                // reaches the service unchecked.
                service.Writeback2MaOnDeleteEntry(ctx, moEntry);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产订单Id获取领料记录Id
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="prdEntryIds">生产订单Ids</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPickEntryIdsByPrdEntryIds(Context ctx, List<long> prdEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // The collection returned is the service's own object, handed back as it is after
                // the service has been closed.
                return service.GetPickEntryIdsByPrdEntryIds(ctx, prdEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根领料记录表Id获取源单Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pickEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSourceAndTargetIdsByPickEntryIds(Context ctx, List<long> pickEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // Like GetPickEntryIdsByPrdEntryIds, this takes a list of long ids and returns the
                // service's collection without change; the helper does no mapping between the two.
                return service.GetSourceAndTargetIdsByPickEntryIds(ctx, pickEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 反写生产用料清单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcEntryIds">生产用料清单Ids</param>
        public static void WriteBackPPBOMInfo(Context ctx, List<long> srcEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // A void method has no return value, so a failure shows only as an exception,
                // which passes through the finally and out to the caller.
                service.WriteBackPPBOMInfo(ctx, srcEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新领料通知单分拣状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="issueMtrlIds">生产领料单Ids</param>
        public static void UpdateIssueMtrlPickStaus(Context ctx, List<long> issueMtrlIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // issueMtrlIds is forwarded in one call; the helper gives no count or status back
                // for the rows the service updates.
                service.UpdateIssueMtrlPickStaus(ctx, issueMtrlIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据PPBOMEntryIds获取领料通知单集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tabIds"></param>
        /// <param name="entryKey"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPPBOMTabByPPBOMEntryIds(Context ctx, List<long> tabIds, string entryKey)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // entryKey is forwarded as a plain string alongside the ids; the helper places no
                // restriction on its value.
                return service.GetPPBOMTabByPPBOMEntryIds(ctx, tabIds, entryKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除领料通知单记录后自动删除领料单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppBomEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPickDataByNoticeEntryIds(Context ctx, List<long> ppBomEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // Only a read is made here; the method returns the service's collection and
                // performs no delete of its own.
                return service.GetPickDataByNoticeEntryIds(ctx, ppBomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 反写领料通知单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppBomEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPpBomEntryData(Context ctx, List<long> ppBomEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // The ppBomEntryIds list goes out unchanged, and the result is returned without
                // filtering.
                return service.GetPpBomEntryData(ctx, ppBomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据领料单分录ID获取并领料单列表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="issueEntryIds">领料单分录ID</param>
        /// <returns>并领料单list</returns>
        public static List<DynamicObject> GetPickMtrlDatasByIssueEntryId(Context ctx, List<long> issueEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // Unlike most queries in this class, this one returns a List<DynamicObject> rather
                // than a DynamicObjectCollection; the list is returned exactly as the service
                // built it.
                return service.GetPickMtrlDatasByIssueEntryId(ctx, issueEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新计算指定的领料单的实际已提货数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="issueIds"></param>
        /// <param name="issueEntryIds"></param>
        public static void RecomputeIssueActPickedQty(Context ctx, List<long> issueIds, List<long> issueEntryIds)
        {
            IIssueMtrlQueryService service = MFGServiceFactory.GetIssueMtrlQueryService(ctx);

            try
            {
                // issueIds and issueEntryIds are forwarded as two separate lists; the helper does
                // not check that they match each other or that either one is non-empty.
                service.RecomputeIssueActPickedQty(ctx, issueIds, issueEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
