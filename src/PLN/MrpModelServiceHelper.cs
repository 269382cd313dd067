/*
 * Resets MRP parameter data through IMrpModelService, with one method each for business type, data
 * policy and logic unit. Each method gets a service instance for ctx, makes one call passing the
 * optional id, and closes the instance in finally.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// MRP参数配置服务助手类
    /// </summary>
    public class MrpModelServiceHelper
    {
        #region ResetBusinessModelData
        /// <summary>
        /// 还原业务类型
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="id">当不为空时，按指定的MRP参数进行还原；当为空时对所有MRP参数进行还原</param>
        public static void ResetBusinessModelData(Context ctx, String id = null)
        {
            var service = MFGServiceFactory.GetService<IMrpModelService>(ctx);
            try
            {
                // If id is left out, the service receives null rather than an empty string. This
                // wrapper does not convert between the two, so "" and null reach the service as
                // different values.
                service.ResetBusinessModelData(ctx, id);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ResetDataPolicyData
        /// <summary>
        /// 还原数据策略
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="id">当不为空时，按指定的MRP参数进行还原；当为空时对所有MRP参数进行还原</param>
        public static void ResetDataPolicyData(Context ctx, String id = null)
        {
            var service = MFGServiceFactory.GetService<IMrpModelService>(ctx);
            try
            {
                // The three reset methods are independent calls; running one here does not run the
                // others.
                service.ResetDataPolicyData(ctx, id);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ResetLogicUnitData
        /// <summary>
        /// 还原逻辑单元
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="id">当不为空时，按指定的MRP参数进行还原；当为空时对所有MRP参数进行还原。</param>
        public static void ResetLogicUnitData(Context ctx, String id = null)
        {
            var service = MFGServiceFactory.GetService<IMrpModelService>(ctx);
            try
            {
                service.ResetLogicUnitData(ctx, id);
            }
            finally
            {
                // With a void result, a failure reaches the caller only as an exception, after the
                // instance is closed.
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
