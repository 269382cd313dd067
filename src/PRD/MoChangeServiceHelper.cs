/*
 * Provides static entry points to IMoChangeService, fetched on each call through the generic
 * GetService<T>, for three update or build operations. Each returns the service's IOperationResult
 * unchanged and closes the service in finally. Exceptions from the service therefore still
 * propagate to the caller, but the service is closed before they do.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public static class MoChangeServiceHelper
    {
        /// <summary>
        /// 工单变更更新生产订单信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mocheData">生产工单变更单数据</param>
        public static IOperationResult UpdateMoDataFromMOCH(Context ctx, IEnumerable<DynamicObject> mocheData)
        {
            IMoChangeService service = MFGServiceFactory.GetService<IMoChangeService>(ctx);
            try
            {
                // mocheData is an IEnumerable and is passed through without being materialised
                // here, so any enumeration of it happens inside the service.
                return service.UpdateMoDataFromMOCH(ctx, mocheData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生产订单更新PPBOM数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moeData">生产订单数据</param>
        public static IOperationResult UpdatePPBOMDateFromMO(Context ctx, IEnumerable<DynamicObject> moeData)
        {
            IMoChangeService service = MFGServiceFactory.GetService<IMoChangeService>(ctx);
            try
            {
                // This has the same shape as UpdateMoDataFromMOCH but is a separate service call;
                // this helper does not chain the two, so a caller needing both must invoke them
                // itself.
                return service.UpdatePPBOMDateFromMO(ctx, moeData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 工单变更单-生成子项补料
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mochQHDatas">工单变更单序时薄数据</param>
        /// <returns></returns>
        public static IOperationResult BuildReturnMtrlByParams(Context ctx, List<DynamicObject> mochQHDatas)
        {
            IMoChangeService service = MFGServiceFactory.GetService<IMoChangeService>(ctx);
            try
            {
                // Takes a List rather than an IEnumerable, unlike the two update methods above;
                // the rows go to the service as given.
                return service.BuildReturnMtrlByParams(ctx, mochQHDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
