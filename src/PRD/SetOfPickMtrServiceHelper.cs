/*
 * Wraps an ISetOfPickMtrService for production-order kit returns, offering order info, BOM
 * information and default reinforcement quantities keyed by order entry. Each method gets its own
 * service, makes one forwarded call and calls CloseService in finally, whether the call returns or
 * throws. The methods share no state and need no particular call order.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    ///<summary>
    /// 生产订单成套退料类
    ///</summary>
    public class SetOfPickMtrServiceHelper
    {
        /// <summary>
        /// 获取订单信息
        /// </summary>
        public static IOperationResult GetMoOrderInfo(Context ctx, List<long> moEntryIds)
        {
            ISetOfPickMtrService service = MFGServiceFactory.GetSetOfPickMtrService(ctx);

            try
            {
                return service.GetMoOrderInfo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取订单的bom信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moEntryIds">订单</param>
        public static List<DynamicObject> GetPpBomInfo(Context ctx, List<long> moEntryIds)
        {
            ISetOfPickMtrService service = MFGServiceFactory.GetSetOfPickMtrService(ctx);

            try
            {
                // Returns a List<DynamicObject>, unlike the kit-feeding BOM lookup, which returns
                // a DynamicObjectCollection and takes a back-flush flag.
                return service.GetPpBomInfo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认加强量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moEntryIds">生产订单分录ID</param>
        /// <returns>key=生产订单分录ID,value=加强量</returns>
        public static Dictionary<long, decimal> GetDefaultReinforceQty(Context ctx, List<long> moEntryIds)
        {
            ISetOfPickMtrService service = MFGServiceFactory.GetSetOfPickMtrService(ctx);

            try
            {
                // The dictionary comes straight from the service; no entry is added here for an id
                // in moEntryIds that the service leaves out, so callers should use TryGetValue or
                // ContainsKey rather than the indexer.
                return service.GetDefaultReinforceQty(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
