/*
 * Provides static reads for the shop production workbench: filtered operation plans, the workbench
 * for one plan ID, whether one exists, and the dispatched quantity for an operation. Each method
 * obtains an IShopWorkBenchService through MFGServiceFactory's dedicated getter, forwards its
 * arguments, and closes the service in a finally block. No state is shared between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SFC.WorkBench;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class ShopWorkBenchServiceHelper
    {
        /// <summary>
        /// 根据生产工单条件获取车间生产工作台
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="filterParameter">过滤条件</param>
        /// <returns>车间生产工作台</returns>
        public static List<DynamicObject> GetOperationPlanByFilter(Context ctx, FilterParameter filterParameter)
        {
            IShopWorkBenchService service = MFGServiceFactory.GetShopWorkBenchService(ctx);
            try
            {
                // The caller's FilterParameter object itself is passed, not a copy. The resulting
                // list is returned unchanged.
                return service.GetOperationPlanByFilter(ctx, filterParameter);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过生产订单id获取生产订单对应的车间生产工作台
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="oplanId">生产订单id</param>
        /// <returns></returns>
        public static DynamicObject GetShopWorkBenchByOPlanId(Context ctx, long oplanId)
        {
            IShopWorkBenchService service = MFGServiceFactory.GetShopWorkBenchService(ctx);
            try
            {
                // The DynamicObject is handed back exactly as the service returns it. What an
                // unknown ID yields is decided by the service.
                return service.GetShopWorkBenchByOPlanId(ctx, oplanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 是否存在相关的生产工作台
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="oplanId">生产订单日计划ID</param>
        /// <returns></returns>
        public static bool IsExistOPlan(Context ctx, long oplanId)
        {
            IShopWorkBenchService service = MFGServiceFactory.GetShopWorkBenchService(ctx);
            try
            {
                // Takes the same plan ID as GetShopWorkBenchByOPlanId. Because each method opens
                // and closes its own service, checking and then fetching means two separate
                // service cycles.
                return service.IsExistOPlan(ctx, oplanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过工序ID获取派工数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public static decimal GetDispatchedQtyByOperId(Context ctx,long operId)
        {
            IShopWorkBenchService service = MFGServiceFactory.GetShopWorkBenchService(ctx);
            try
            {
                // The decimal quantity comes straight from the service. No rounding or unit
                // conversion happens here.
                return service.GetDispatchedQtyByOperId(ctx, operId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
