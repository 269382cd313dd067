/*
 * Runs a master production schedule recalculation by passing the option to IMPSComputeService. The
 * service instance is fetched for the context before the call and closed in finally afterwards,
 * even if the recalculation throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 主生产计划重算服务助手类
    /// </summary>
    public static class MPSComputeServiceHelper
    {
        #region RunCompute-主生产计划重算
        /// <summary>
        /// 重算
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="option">主生产计划重算参数</param>
        public static IOperationResult RunCompute(Context context, MPSComputeOption option)
        {
            IMPSComputeService service = MFGServiceFactory.GetService<IMPSComputeService>(context);
            try
            {
                // The operation result is returned as is; this wrapper does not check it for
                // errors.
                return service.RunCompute(context, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
