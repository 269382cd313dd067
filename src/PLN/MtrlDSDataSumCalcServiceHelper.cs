/*
 * Wraps the material demand-source summary service. The service is obtained through the dedicated
 * factory method MFGServiceFactory.GetMtrlDSDataSumCalcService, not the generic GetService, and is
 * closed in finally after each call. Execute runs the summary for an operate option. The check and
 * delete methods each act on the data of a single compute id.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	/// <summary>
    /// 物料需求来源结果单汇总计算
    /// </summary>
    public static class MtrlDSDataSumCalcServiceHelper
    {
		/// <summary>
        /// 物料需求来源结果单汇总计算
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static IOperationResult Execute(Context ctx, OperateOption option)
        {
            // No interface type is named here; the dedicated factory method decides which service
            // comes back.
            var mtrlDSDataSumService = MFGServiceFactory.GetMtrlDSDataSumCalcService(ctx);
            try
            {
                return mtrlDSDataSumService.Execute(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(mtrlDSDataSumService);
            }
        }

        public static bool CheckMtrlDSDataByComputeId(Context ctx, string computeId)
        {
            // The bool is the service's answer at call time; by itself it does not reserve the
            // data against a later delete.
            var mtrlDSDataSumService = MFGServiceFactory.GetMtrlDSDataSumCalcService(ctx);
            try
            {
                return mtrlDSDataSumService.CheckMtrlDSDataByComputeId(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(mtrlDSDataSumService);
            }
        }

        public static void DeleteMtrlDSDataByComputeId(Context ctx, string computeId)
        {
            // Returns nothing, so success shows only as the absence of an exception. The service
            // is closed before any exception reaches the caller.
            var mtrlDSDataSumService = MFGServiceFactory.GetMtrlDSDataSumCalcService(ctx);
            try
            {
                mtrlDSDataSumService.DeleteMtrlDSDataByComputeId(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(mtrlDSDataSumService);
            }
        }
    }
}
