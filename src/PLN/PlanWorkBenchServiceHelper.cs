/*
 * Forwards planning-workbench requests to remote services. These cover filtering materials,
 * looking up BOMs for a supply organization, building workbench item data and reading calculation
 * progress. Four methods go through IPlanWorkBenchService, while GetQueryProgressRate uses
 * IMrpDSDataService. Each method acquires a proxy from MFGServiceFactory, makes one call and
 * closes the proxy in finally, keeping no state between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// The class is declared static, so it cannot be instantiated and holds only static members.
    /// </summary>
    public static class PlanWorkBenchServiceHelper
    {
        /// <summary>
        /// 根据过滤条件获取物料列表
        /// </summary>
        /// <param name="filterParameter">过滤条件</param>
        /// <param name="materialLst">返回符合条件的物料Id列表，这里先存了物料Id对象时可适当把范围选得小一些</param>
        /// <returns></returns>
        public static List<object> GetMaterialByFilter(Context ctx, FilterParameter filterParameter, List<object> materialLst = null)
        {
            IPlanWorkBenchService service = MFGServiceFactory.GetService<IPlanWorkBenchService>(ctx);
            try
            {
                // materialLst defaults to null and is forwarded unchanged. When the caller has no
                // preselected materials, the service therefore receives null.
                return service.GetMaterialByFilter(ctx, filterParameter, materialLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据供应组织取得供应组织的BOMId
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> GetSupplyOrgBomId(Context ctx, long materialId, long supplyOrgId, long demandBomId = 0)
        {
            IPlanWorkBenchService service = MFGServiceFactory.GetService<IPlanWorkBenchService>(ctx);
            try
            {
                // demandBomId defaults to 0 when omitted and reaches the service as 0. How 0 is
                // read is decided by the service.
                return service.GetSupplyOrgBomId(ctx, materialId, supplyOrgId,demandBomId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据优先级取得供应组织的BOMId
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> GetSupplyOrgBomIdByPriority(Context ctx, string formId, long entryId)
        {
            IPlanWorkBenchService service = MFGServiceFactory.GetService<IPlanWorkBenchService>(ctx);
            try
            {
                // formId and entryId are forwarded without checks, and the resulting sequence is
                // returned unmodified.
                return service.GetSupplyOrgBomIdByPriority(ctx,formId, entryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成计划工作台物料类型的节点数据
        /// </summary>
        /// <param name="materialIds"></param>
        /// <param name="filterParam"></param>
        /// <param name="strComputeId"></param>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> BuildPlanWorkBenchItems(Context ctx, IEnumerable<long> materialIds, FilterParameter filterParam, string strComputeId)
        {
            IPlanWorkBenchService service = MFGServiceFactory.GetService<IPlanWorkBenchService>(ctx);
            try
            {
                // strComputeId is passed through alongside the material IDs and the filter.
                // GetQueryProgressRate takes the same kind of compute ID string.
                return service.BuildPlanWorkBenchItems(ctx, materialIds, filterParam, strComputeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询计算进度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strComputeId"></param>
        /// <returns></returns>
        public static IOperationResult GetQueryProgressRate(Context ctx, string strComputeId)
        {
            // Progress is read from IMrpDSDataService rather than IPlanWorkBenchService. This
            // method therefore opens a different proxy type from the other methods in this class.
            IMrpDSDataService service = MFGServiceFactory.GetService<IMrpDSDataService>(ctx);
            try
            {
                return service.GetQueryProgressRate(ctx,strComputeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
