/*
 * Wraps return-material queries on an IReturnMtrService, obtained through the dedicated
 * GetReturnMtrService factory method, in static methods that each open the service, forward their
 * arguments and close it in finally. Results come back in several shapes (row collections, a list
 * of ids, an IEnumerable and a List of DynamicObject) but are never altered here. The class has no
 * fields, so nothing is shared between calls and they can be made in any order.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 生产退料-工具类
    /// </summary>
    public static class ReturnMtrServiceHelper
    {
        /// <summary>
        /// 获取生产退料单明细
        /// </summary>
        /// <param name="ctx">执行上下文</param>
        /// <param name="lstFid">生产退料单FID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReturnMtrlEntryData(
            Context ctx,
            List<long> lstFid)
        {
            // The service is obtained before the try, so a factory failure propagates without
            // reaching CloseService.
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // lstFid holds header ids; the service's entry rows are passed back without any
                // filtering.
                return service.GetReturnMtrlEntryData(ctx, lstFid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 查询生产退料单单据状态
        /// <param name="ctx">上下文</param>
        /// <param name="lsKeyId">生产退料单Id</param>
        /// <param name="allowDocStatus">允许的单据状态</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReturnDocStatus(Context ctx, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus = null)
        {
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // allowDocStatus is optional and is forwarded as null when omitted; whether null
                // means no status filter is up to the service.
                return service.GetReturnDocStatus(ctx, lsKeyId, allowDocStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过生产订单分录内码查询退料分录内码
        /// <param name="ctx"></param>
        /// <param name="moEntryList"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetRetEntryIdsByMoEntryIds(Context ctx, List<long> moEntryList)
        {
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // This parallels GetRetEntryIdsByPrdEntryIdsForTransfer below but is keyed by
                // order entry ids; both return row collections from the service.
                return service.GetRetEntryIdsByMoEntryIds(ctx, moEntryList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过源单业务分录内码查询退料分录内码
        /// <param name="ctx"></param>
        /// <param name="srcBizEntryIds"></param>
        /// <returns></returns>
        public static List<long> GetReturnEntryIdsBySrcBizEntryID(Context ctx, List<long> srcBizEntryIds)
        {
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // Returns List<long> instead of a row collection, unlike
                // GetRetEntryIdsByMoEntryIds above; srcBizEntryIds goes through without any check.
                return service.GetReturnEntryIdsBySrcBizEntryID(ctx, srcBizEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 通过生产订单下达单分录查询退料单分录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="prdEntryIds">生产订单下达单分类集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetRetEntryIdsByPrdEntryIdsForTransfer(Context ctx, List<long> prdEntryIds)
        {
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // Mirrors FeedMtrlServiceHelper.GetFeedEntryIdsByPrdEntryIdsForTransfer but calls
                // the return-material service instead.
                return service.GetRetEntryIdsByPrdEntryIdsForTransfer(ctx, prdEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过生产退料单分录内码集合获取生产退料单的序列号信息
        /// <param name="ctx"></param>
        /// <param name="returnMtrlEntryIds"></param>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> GetReturnMtrlStkAppSNInfo(Context ctx, List<long> returnMtrlEntryIds)
        {
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // The result is typed as IEnumerable<DynamicObject> rather than a collection, so
                // callers can only enumerate it; they cannot index it or read a count without a
                // further call.
                return service.GetReturnMtrlStkAppSNInfo(ctx, returnMtrlEntryIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产退料单生成红蓝字申请单前校验数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="returnMtrlEntryIds">生产退料单分录Id 集合</param>
        /// <returns>Dynamic Object集合</returns>
        public static DynamicObjectCollection GetReturnMtrlStkAppValidateSnInfo(Context ctx, List<long> returnMtrlEntryIds)
        {
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // Takes the same entry-id list as GetReturnMtrlStkAppSNInfo but calls a separate
                // service method and returns a DynamicObjectCollection.
                return service.GetReturnMtrlStkAppValidateSnInfo(ctx, returnMtrlEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #region 条码子系统
        /// <summary>
        /// 根据生产退料单单据数据获取BOM数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="returnEntryDatas">退料单分录数据</param>
        /// <param name="returnData">退料单数据</param>
        /// <returns></returns>
        public static List<DynamicObject> GetPPBOMDatasByReturnData(Context ctx, List<DynamicObject> returnEntryDatas, DynamicObject returnData)
        {
            IReturnMtrService service = MFGServiceFactory.GetReturnMtrService(ctx);
            try
            {
                // The entry rows and the header object are passed together; the helper does not
                // check that the rows belong to returnData.
                return service.GetPPBOMDatasByReturnData(ctx, returnEntryDatas, returnData);
            }
            finally{
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

    }
}
