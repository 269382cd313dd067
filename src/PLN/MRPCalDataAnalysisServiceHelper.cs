/*
 * Clears MRP-related log and record data through IMRPCalDataAnalysisService, with each method
 * calling the service method of the same name. Every method takes only ctx and returns nothing.
 * Each one gets a service instance from MFGServiceFactory, makes one call and closes the instance
 * in finally. Because nothing is returned, failures show up only as exceptions, and these reach
 * the caller after the instance is closed. The class holds no state, so each method works alone
 * and none requires another to run first.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// MRP计算数据分析助手类
    /// </summary>
    public static class MRPCalDataAnalysisServiceHelper
    {
        #region CleanAllMrpLogData-清理MRP异常信息/BOM展开/BOM完整性/替代/委外替代建议等相关的日志数据
        /// <summary>
        /// 清理MRP异常信息/BOM展开/BOM完整性/替代/委外替代建议等相关的日志数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void CleanAllMrpLogData(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                // This does not call the separate Clear methods below. What CleanAllMrpLogData
                // covers is decided by the service method alone.
                service.CleanAllMrpLogData(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ClearBomExpandHisData-清理Bom展开扩展记录
        /// <summary>
        /// 清理Bom展开扩展记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void ClearBomExpandHisData(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                // ctx is the only argument, so the scope of what gets cleared cannot be narrowed
                // from here.
                service.ClearBomExpandHisData(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ClearExceptionInfo-清理MRP异常信息	
        /// <summary>
        /// 清除MRP异常信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void ClearExceptionInfo(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                // An exception from the service still reaches the caller once CloseService has
                // run.
                service.ClearExceptionInfo(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ClearBomIntChkInfo-清理BOM完整性检查信息
        /// <summary>
        /// 清理BOM完整性检查信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void ClearBomIntChkInfo(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                service.ClearBomIntChkInfo(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ClearMtrlSubSugInfo-清理替代建议信息
        /// <summary>
        /// 清理替代建议信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void ClearMtrlSubSugInfo(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                // ClearMtrlSubSugInfo and ClearMtrlDSInfo have the same shape and differ only in
                // the service method called, so calling one does not clear the other's data.
                service.ClearMtrlSubSugInfo(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ClearMtrlDSInfo-清理委外替代建议信息
        /// <summary>
        /// 清理委外替代建议信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void ClearMtrlDSInfo(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                service.ClearMtrlDSInfo(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ClearDelPloRecord-清理交期调整的计划订单记录
        /// <summary>
        /// 清理交期调整的计划订单记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void ClearDelPloRecord(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                // ClearDelPloRecord and ClearDelRORecord are separate service calls; running one
                // here does not run the other.
                service.ClearDelPloRecord(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ClearDelRORecord-清理交期调整的订单记录
        /// <summary>
        /// 清理交期调整的订单记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void ClearDelRORecord(Context ctx)
        {
            IMRPCalDataAnalysisService service = MFGServiceFactory.GetService<IMRPCalDataAnalysisService>(ctx);
            try
            {
                service.ClearDelRORecord(ctx);
            }
            finally
            {
                // Closed in finally like the rest, so the instance is released whether or not the
                // clean-up succeeds.
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
