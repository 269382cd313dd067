/*
 * Fetches display data for reservation links by delegating to IInvReserveLinkService. Four methods
 * with the same shape take a list of long reservation ids and return a map keyed by those ids, and
 * a fifth takes string inventory ids and returns a string-keyed map. Each method gets a service
 * instance for ctx from MFGServiceFactory, makes one call and closes the instance in finally, so
 * it is released even on exception. The helpers keep no state and can be called in any order.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 预留关系
    /// </summary>
    public static class InvReserveLinkServiceHelper
    {
        #region GetSalStockInfo
        /// <summary>
        /// 获取预留关系上的客户、仓库及仓位
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lisSalReserve">预留ID列表</param>
        public static Dictionary<long, string> GetSalStockInfo(Context ctx, List<long> lisSalReserve)
        {
            var service = MFGServiceFactory.GetService<IInvReserveLinkService>(ctx);
            try
            {
                // The returned map, keyed by long id, is handed back as the service builds it,
                // with no copy made here.
                return service.GetSalStockInfo(ctx, lisSalReserve);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetPlanStockInfo
        /// <summary>
        /// 获取预留关系上的客户、仓库及仓位
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lisPlanReserve">预留ID</param>
        public static Dictionary<long, string> GetPlanStockInfo(Context ctx, List<long> lisPlanReserve)
        {
            var service = MFGServiceFactory.GetService<IInvReserveLinkService>(ctx);
            try
            {
                // This has the same signature as GetSalStockInfo; only the service method differs.
                // Passing one kind of id list to the other helper compiles without complaint.
                return service.GetPlanStockInfo(ctx, lisPlanReserve);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetPbomStockInfo
        /// <summary>
        /// 获取预留关系上的客户、仓库及仓位
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lisPbomReserve">预留ID</param>
        public static Dictionary<long, string> GetPbomStockInfo(Context ctx, List<long> lisPbomReserve)
        {
            var service = MFGServiceFactory.GetService<IInvReserveLinkService>(ctx);
            try
            {
                // A null or empty list is forwarded unchanged, so the service decides what comes
                // back for it.
                return service.GetPbomStockInfo(ctx, lisPbomReserve);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetSubPStockInfo
        /// <summary>
        /// 获取预留关系上的客户、仓库及仓位
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lisSubPReserve">预留ID</param>
        public static Dictionary<long, string> GetSubPStockInfo(Context ctx, List<long> lisSubPReserve)
        {
            var service = MFGServiceFactory.GetService<IInvReserveLinkService>(ctx);
            try
            {
                // Like the three methods above, this adds no checks before or after the service
                // call.
                return service.GetSubPStockInfo(ctx, lisSubPReserve);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetInvDateInfo
        /// <summary>
        /// 获取预留关系上的库存数据
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lisInvIds">库存ID</param>
        public static Dictionary<string, string> GetInvDateInfo(Context ctx, List<string> lisInvIds)
        {
            var service = MFGServiceFactory.GetService<IInvReserveLinkService>(ctx);
            try
            {
                // Unlike the other four, the ids here are strings and the result is keyed by
                // string.
                return service.GetInvDateInfo(ctx, lisInvIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
