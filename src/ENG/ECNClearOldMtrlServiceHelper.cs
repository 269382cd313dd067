/*
 * Static wrappers for the ECN "clear old material" service, covering stock and quantity queries,
 * the build step with or without a transaction flag, and log query and deletion. Every method gets
 * IECNClearOldMtrlService from MFGServiceFactory, calls one method, and closes the service in
 * finally. The two option-only query methods take their context from option.Ctx instead of a
 * separate parameter. Nothing is cached, so each call stands alone.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.Parameter;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System.Collections.Generic;
using Kingdee.K3.Core.MFG.ENG.ECN;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// ECN变更清理旧料服务帮助类
    /// </summary>
    public static class ECNClearOldMtrlServiceHelper
    {

        /// <summary>
        /// 取得ECN更改废料数量
        /// </summary>
        /// <param name="option">ECN更改清理旧料参数</param>
        public static DynamicObjectCollection GetECNOldMaterialsStockQty(ECNClearOldMtrlOption option)
        {
            // The context comes from option.Ctx, cast to Context, so option must not be null and
            // must already carry a context before this is called. The service call itself receives
            // only the option.
            IECNClearOldMtrlService service = MFGServiceFactory.GetECNClearOldMtrlService((Context)option.Ctx);
            DynamicObjectCollection result;
            try
            {
                result = service.GetECNOldMaterialsStockQty(option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// ECN变更单“清理旧料”清理库存情况
        /// </summary>
        /// <param name="option">ECN更改清理库存情况参数</param>
        public static DynamicObjectCollection GetECNStockInfo(ECNClearStockInfoOption option)
        {
            // Same context rule as GetECNOldMaterialsStockQty: the option supplies the context and
            // is the sole argument to the service.
            IECNClearOldMtrlService service = MFGServiceFactory.GetECNClearOldMtrlService((Context)option.Ctx);
            DynamicObjectCollection result;
            try
            {
                result = service.GetECNStockInfo(option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static List<DynamicObject> GetPredictInStockInfo(Context ctx, List<long> masterIds, List<long> stockOrgIds, List<long> stockStatus, long bomId, long auxPropId)
        {
            IECNClearOldMtrlService service = MFGServiceFactory.GetECNClearOldMtrlService(ctx);
            List<DynamicObject> result;
            try
            {
                // All six filters go through unchanged; the helper does not check that the id
                // lists are non-empty or that bomId and auxPropId are set.
                result = service.GetPredictInStockInfo(ctx, masterIds, stockOrgIds, stockStatus, bomId, auxPropId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// ECN变更单清理旧料
        /// </summary>
        /// <param name="buildParams">生成信息列表 </param>
        /// <param name="changeOrgId">变更组织的Id</param>
        /// <param name="result">构建结果</param>

        public static void Build(Context ctx, long changeOrgId, List<ECNClearOldMtrlBuildParam> buildParams, IOperationResult result)
        {
            IECNClearOldMtrlService service = MFGServiceFactory.GetECNClearOldMtrlService(ctx);
            try
            {
                // Returns nothing: the caller-created result object is handed to the service as
                // is, so the caller must supply it and read it after the call.
                service.Build(ctx, changeOrgId, buildParams, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// ECN变更单清理旧料
        /// </summary>
        /// <param name="buildParams">生成信息列表 </param>
        /// <param name="changeOrgId">变更组织的Id</param>
        public static IOperationResult BuildSelectTran(Context ctx, long changeOrgId, List<ECNClearOldMtrlBuildParam> buildParams, bool isTran)
        {
            IECNClearOldMtrlService service = MFGServiceFactory.GetECNClearOldMtrlService(ctx);
            IOperationResult result;
            try
            {
                // Unlike Build, this variant takes isTran and returns a new IOperationResult from
                // the service instead of filling one passed in.
                result = service.BuildSelectTran(ctx, changeOrgId, buildParams, isTran);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 查询ECN变更单清理旧料日志内容
        /// </summary>
        /// <param name="option">日志查询参数</param>
        public static DynamicObjectCollection GetECNClearLogInfo(Context ctx, ECNClearLogQueryOption option)
        {
            IECNClearOldMtrlService service = MFGServiceFactory.GetECNClearOldMtrlService(ctx);
            DynamicObjectCollection result;
            try
            {
                // The query option is forwarded with the context; the returned collection is
                // exactly what the service gives back.
                result = service.GetECNClearLogInfo(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 删除ECN变更单清理旧料日志
        /// </summary>
        /// <param name="logIds">日志ID</param>
        public static bool DeleteLog(Context ctx, List<string> logIds)
        {
            IECNClearOldMtrlService service = MFGServiceFactory.GetECNClearOldMtrlService(ctx);
            bool result;
            try
            {
                // Log ids are strings, not longs; the Boolean outcome is passed back unchanged.
                result = service.DeleteLog(ctx, logIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
