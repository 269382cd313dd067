/*
 * Acts as a static gateway to ICompleteRptService for completion reports. It validates report ids
 * before un-audit, updates production order execution status and computes splittable quantities
 * per plan. Each method gets a service from MFGServiceFactory, makes one call and closes it in
 * finally, so an exception from the service still reaches CloseService. The class is static and
 * holds no state, so the methods can be called in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Validation;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    /// <summary>
    /// 完工报告单服务接口帮助类
    /// </summary>
    public static class CompleteRptServiceHelper
    {
        /// <summary>
        /// 单据反审核时校验完工报告单是否存在下游数据流向后，再允许反审核。
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rptIdLst">完工报告单数组</param>
        public static List<ValidationErrorInfo> ValidateReCalc(Context ctx, List<long> rptIdLst)
        {
            ICompleteRptService completeRptService = MFGServiceFactory.GetService<ICompleteRptService>(ctx);
            try
            {
                // Returns the service's list of validation errors unchanged.
                return completeRptService.ValidateReCalc(ctx, rptIdLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(completeRptService);
            }
        }

        /// <summary>
        /// 更新生产订单执行状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mfPlanIdLst">生产订单内码数组</param>
        public static void UpdateMFPlanStatus(Context ctx, List<long> mfPlanIdLst)
        {
            ICompleteRptService completeRptService = MFGServiceFactory.GetService<ICompleteRptService>(ctx);
            try
            {
                // The method returns nothing, so failures can reach the caller only as exceptions,
                // which still pass through the finally block.
                completeRptService.UpdateMFPlanStatus(ctx, mfPlanIdLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(completeRptService);
            }
        }

        /// <summary>
        /// 获取计划订单是否允许拆分的数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mfPlanIdLst">生产订单内码数组</param>
        /// <param name="isMain">是否主产品</param>
        /// <returns>计划订单,可拆分的数量（主产品，副产品）。</returns>
        public static Dictionary<long, decimal> GetCanSplitQty4MFPlan(Context ctx, List<long> mfPlanIdLst, bool isMain = true)
        {
            ICompleteRptService completeRptService = MFGServiceFactory.GetService<ICompleteRptService>(ctx);
            try
            {
                // isMain defaults to true when omitted. Passing false requests the by-product
                // quantities named in the summary above.
                return completeRptService.GetCanSplitQty4MFPlan(ctx, mfPlanIdLst, isMain);
            }
            finally
            {
                MFGServiceFactory.CloseService(completeRptService);
            }
        }
    }
}
