/*
 * Static wrappers for the work-center service. Two methods read the real-time assignment setting,
 * one for a single operation-plan id and one for a batch. A third updates workshop ids on order
 * bills. Each method gets IWorkCenterService from MFGServiceFactory, calls it once, and closes it
 * in finally.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class WorkCenterServiceHelper
    {
        /// <summary>
        /// 根据用户操作方案获取是否实时生成指派记录
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="optPlanOptId">操作方案</param>
        /// <returns>是否实时生成指派记录</returns>
        public static bool GetIsUseRealTimeCalc(Context ctx, long optPlanOptId)
        {
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            bool result;
            try
            {
                // The single-id form opens and closes the service on each call, so the batch
                // method below makes one service round trip for many ids.
                result = service.GetIsUseRealTimeCalc(ctx, optPlanOptId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据操作方案批量获取是否实时生成指派记录
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="lstOptPlanOptId">操作id集合</param>
        /// <returns>操作方案id对应是否实时生成指派记录</returns>
        public static Dictionary<long, bool> GetIsUseRealTimeCalcByOptPlanOptIds(Context ctx, List<long> lstOptPlanOptId)
        {
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            Dictionary<long, bool> result;
            try
            {
                // Returns a dictionary keyed by operation-plan id; whether every requested id
                // appears as a key is decided by the service.
                result = service.GetIsUseRealTimeCalcByOptPlanOptIds(ctx, lstOptPlanOptId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 更新生产订单和计划订单生产车间
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="moBills">单据列表</param>
        public static void UpdateMOREMWorkShopId(Context ctx, IEnumerable<DynamicObject> moBills)
        {
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            try
            {
                // Returns nothing, and the bills are handed over by reference; any change the
                // service makes to them is not copied back here.
                service.UpdateMOREMWorkShopId(ctx, moBills);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
