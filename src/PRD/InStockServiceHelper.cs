/*
 * Wraps IInStockService queries, obtained through GetInStockService, in static methods that each
 * open the service, forward the call and close it in finally. Two methods return a bool, three
 * return row collections and one returns a list of strings. All of them pass the service's answer
 * back unaltered and keep no state between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 生产入库-工具类
    /// </summary>
    public static class InStockServiceHelper
    {
        /// <summary>
        /// 存在未审核的生产入库单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <returns></returns>
        public static bool IsExistUnAduitInstock(Context ctx, List<long> moEntryIds)
        {
            IInStockService service = MFGServiceFactory.GetInStockService(ctx);
            try
            {
                // The bool comes straight from the service; a null or empty moEntryIds list is not
                // short-circuited here, so the answer for that case is the service's.
                return service.IsExistUnAduitInstock(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过生产订单分录内码查询生产入库单分录内码
        /// <param name="ctx"></param>
        /// <param name="moEntryList"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetInstockEntryIdsByMoEntryIds(Context ctx, List<long> moEntryList)
        {
            IInStockService service = MFGServiceFactory.GetInStockService(ctx);
            try
            {
                return service.GetInstockEntryIdsByMoEntryIds(ctx, moEntryList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetMoRptToInStkSNInfo(Context ctx, List<long> entryIds, List<string> instockType)
        {
            IInStockService service = MFGServiceFactory.GetInStockService(ctx);
            try
            {
                // entryIds and instockType are separate lists passed in that order; the helper
                // does not pair them up or compare their lengths.
                return service.GetMoRptToInStkSNInfo(ctx, entryIds, instockType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断生产入库单是否全部审核通过
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="inStockIds"></param>
        public static bool IsAduitInstock(Context ctx, List<long> inStockIds)
        {
            IInStockService service = MFGServiceFactory.GetInStockService(ctx);
            try
            {
                // This check and IsExistUnAduitInstock both take a List<long>, but this one is
                // keyed by inStockIds rather than MO entry ids; passing the wrong kind of id would
                // compile and go undetected here.
                return service.IsAduitInstock(ctx, inStockIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #region 条码子系统 
        /// <summary>
        /// 获取可用序列号数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="parData">参数数据</param>
        /// <returns></returns>
        public static List<string> GetCanScanSerials(Context ctx, DynamicObject parData, DynamicObject moBillTypePara)
        {
            IInStockService service = MFGServiceFactory.GetInStockService(ctx);
            try
            {
                // moBillTypePara is forwarded alongside parData without being read here; how the
                // two are combined is decided by the service.
                return service.GetCanScanSerials(ctx, parData, moBillTypePara);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过行标识查询数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rowIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetDatasByMOSendRowIds(Context ctx, List<string> rowIds)
        {
            IInStockService service = MFGServiceFactory.GetInStockService(ctx);
            try
            {
                // Row identifiers here are strings, unlike the long entry-id lists used by the
                // other lookups in this class.
                return service.GetDatasByMOSendRowIds(ctx, rowIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
