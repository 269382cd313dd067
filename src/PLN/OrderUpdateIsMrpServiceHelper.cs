/*
 * Marks orders of several kinds as taking part in plan runs by forwarding to
 * IOrderUpdateIsMrpService. Every method fetches the service, makes one call, closes it in finally
 * and returns nothing. Each id list defaults to null and is passed on unchanged, so the service,
 * not this helper, decides what a null or empty list covers.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 更新订单单据是否运行计划
    /// </summary>
    public static class OrderUpdateIsMrpServiceHelper
    {
        /// <summary>
        /// 将销售订单，更新是否运行计划为TRUE
        /// </summary>
        public static void UpdateSalOrderIsMrp(Context ctx, List<long> eIds = null)
        {
            // GetService is outside the try block, so a failure there skips CloseService because
            // no instance exists.
            var service = MFGServiceFactory.GetService<IOrderUpdateIsMrpService>(ctx);
            try
            {
                // The optional list goes through as given; omitting the argument sends null.
                service.UpdateSalOrderIsMrp(ctx,eIds);
            }
            finally
            {
                // Runs whether or not the update throws, so the service is not left open; callers
                // see failures only as exceptions since the method is void.
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 将预测订单，更新是否运行计划为TRUE
        /// </summary>
        public static void UpdateForeOrderIsMrp(Context ctx, List<long> eIds = null)
        {
            var service = MFGServiceFactory.GetService<IOrderUpdateIsMrpService>(ctx);
            try
            {
                service.UpdateForeOrderIsMrp(ctx, eIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 将采购申请，更新是否运行计划为TRUE
        /// </summary>
        public static void UpdateReqOrderIsMrp(Context ctx, List<long> ids = null)
        {
            var service = MFGServiceFactory.GetService<IOrderUpdateIsMrpService>(ctx);
            try
            {
                // The parameter is named ids here rather than eIds, but it is forwarded the same
                // way, with null as the default.
                service.UpdateReqOrderIsMrp(ctx, ids);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 将计划订单，更新是否运行计划为TRUE
        /// </summary>
        public static void UpdatePlanOrderIsMrp(Context ctx, List<long> eIds = null)
        {
            var service = MFGServiceFactory.GetService<IOrderUpdateIsMrpService>(ctx);
            try
            {
                // Like the other update methods, this one gives the caller no count or result,
                // only completion or an exception.
                service.UpdatePlanOrderIsMrp(ctx, eIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
       /// <summary>
        /// 将生产订单，更新是否运行计划为TRUE
       /// </summary>
        public static void UpdateMOIsMrp(Context ctx, List<long> eIds = null)
        {
            var service = MFGServiceFactory.GetService<IOrderUpdateIsMrpService>(ctx);
            try
            {
                service.UpdateMOIsMrp(ctx, eIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 将委外单，更新是否运行计划为TRUE
        /// </summary>
        public static void UpdateROIsMrp(Context ctx, List<long> eIds = null)
        {
            var service = MFGServiceFactory.GetService<IOrderUpdateIsMrpService>(ctx);
            try
            {
                // This is the last update method in the class and follows the same pattern as the
                // others, with the eIds list forwarded as given and the service closed in the
                // finally block below.
                service.UpdateROIsMrp(ctx, eIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
