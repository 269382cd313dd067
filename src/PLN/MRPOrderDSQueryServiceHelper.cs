/*
 * Forwards demand and supply query calls to IMRPOrderDSQueryService, using one instance per call
 * that is obtained from MFGServiceFactory and closed in finally. GetDemandInfoByComputeId and
 * GetComputeIdByDemandInfo go in opposite directions: one goes from a demand form id and a compute
 * id to rows, the other from demand rows back to rows. GetMRPOrderDSQuery runs the filtered query
 * with a background task id and reports through an IOperationResult. GetRLSupplyTreeDatas passes
 * selected entries and returns a row list.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    public static class MRPOrderDSQueryServiceHelper
    {
        public static IEnumerable<DynamicObject> GetDemandInfoByComputeId(Context ctx, string demandFormId, string computeId)
        {
            var service = MFGServiceFactory.GetService<IMRPOrderDSQueryService>(ctx);
            try
            {
                return service.GetDemandInfoByComputeId(ctx, demandFormId, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IEnumerable<DynamicObject> GetComputeIdByDemandInfo(Context ctx, IEnumerable<DynamicObject> demandInfos)
        {
            // The input sequence of demand rows is handed to the service as is; this helper does
            // not copy or check it.
            var service = MFGServiceFactory.GetService<IMRPOrderDSQueryService>(ctx);
            try
            {
                return service.GetComputeIdByDemandInfo(ctx, demandInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据过滤条件获取物料清单并汇总（定稿前 运算前数据）数据
        /// </summary>
        /// <param name="ctx">上下文环境</param>
        /// <param name="mrpOdsqOption">过滤条件</param>
        /// <param name="taskId">后台事务</param>
        /// <returns></returns>
        public static IOperationResult GetMRPOrderDSQuery(Context ctx, MRPOrderDSQueryOption mrpOdsqOption, string taskId)
        {
            // taskId is forwarded untouched, and this helper does not interpret it. Any progress
            // or cancellation tied to it is handled behind the service.
            var service = MFGServiceFactory.GetService<IMRPOrderDSQueryService>(ctx);
            try
            {
                return service.GetMRPOrderDSQuery(ctx, mrpOdsqOption, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static List<DynamicObject> GetRLSupplyTreeDatas(Context ctx, List<DynamicObject> selEntrys)
        {
            // The selected entries go to the service as the same List instance the caller passed
            // in.
            var service = MFGServiceFactory.GetService<IMRPOrderDSQueryService>(ctx);
            try
            {
                return service.GetRLSupplyTreeDatas(ctx, selEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
