/*
 * Returns the default scheduling model for a use organisation. It gets ISchedulingModelService
 * from MFGServiceFactory, forwards the organisation id unchanged in one call, and closes the
 * service in a finally block so it is released even when the lookup throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>调度模型服务帮助类</summary>
    public static class SchedulingModelServiceHelper
    {
        #region 获取默认调度模型
        /// <summary>
        /// 获取默认调度模型
        /// </summary>
        /// <param name="ctx">上下文ctx</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <returns>调度模型</returns>
        public static DynamicObject GetDefaultSchedulingModel(Context ctx, long useOrgId)
        {
            // Starts null so the finally can always run CloseService; the returned model is not
            // checked for null here.
            ISchedulingModelService schedulingModelService = null;
            try
            {
                schedulingModelService = MFGServiceFactory.GetSchedulingModelService(ctx);
                return schedulingModelService.GetDefaultSchedulingModel(ctx, useOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(schedulingModelService);
            }
        }
        #endregion
    }
}
