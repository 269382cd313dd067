/*
 * Forwards material queries to an IFeedMtrlService obtained through the dedicated factory method
 * GetFeedMtrlService rather than the generic GetService<T>. Each method releases the service in a
 * finally block, so the service goes back to the factory even when the query throws. Nothing is
 * cached between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 生产领料-工具类
    /// </summary>
    public static class FeedMtrlServiceHelper
    {
        /// <summary>
        /// 通过生产订单分录内码查询领料分录内码
        /// <param name="ctx"></param>
        /// <param name="moEntryList"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFeedEntryIdsByMoEntryIds(Context ctx, List<long> moEntryList)
        {
            // The factory call sits outside try, so a failure to obtain the service skips
            // CloseService entirely.
            IFeedMtrlService service =  MFGServiceFactory.GetFeedMtrlService(ctx);
            try
            {
                return service.GetFeedEntryIdsByMoEntryIds(ctx, moEntryList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        
        /// <summary>
        /// 通过生产订单下达单分录查询领料单分录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="prdEntryIds">生产订单下达单分类集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFeedEntryIdsByPrdEntryIdsForTransfer(Context ctx, List<long> prdEntryIds)
        {
            IFeedMtrlService service = MFGServiceFactory.GetFeedMtrlService(ctx);
            try
            {
                // prdEntryIds is handed on untouched; this helper does no filtering or
                // deduplication, so duplicate ids reach the service exactly as given.
                return service.GetFeedEntryIdsByPrdEntryIdsForTransfer(ctx, prdEntryIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
        #region 条码子系统
        /// <summary>
        /// 根据领料单单据数据获取BOM数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="feedEntryDatas">领料单分录数据</param>
        /// <param name="feedData">领料单数据</param>
        /// <returns></returns>
        public static List<DynamicObject> GetPPBOMDatasByFeedData(Context ctx, List<DynamicObject> feedEntryDatas, DynamicObject feedData)
        {
            IFeedMtrlService service = MFGServiceFactory.GetFeedMtrlService(ctx);
            try
            {
                // The entry rows and the header object go to the service together; the helper does
                // not check that the entries belong to feedData.
                return service.GetPPBOMDatasByFeedData(ctx, feedEntryDatas, feedData);
            }
            finally{
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
