/*
 * Wraps BOM-expansion and product-structure operations (temp-table updates, path weighting, supply
 * organisation updates, organisation permission lookup and default BOM lookup) in static calls.
 * Each call fetches IProductStructureViewService from MFGServiceFactory, forwards its arguments
 * and releases the service in a finally block. Nothing is shared between calls. Two of the methods
 * return nothing, so their only effect is whatever the service does to the named expansion data.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System.Collections.Generic;
  
namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 产品结构查询 帮助类
    /// </summary>
    public static class ProductStructureViewServiceHelper
	{
        /// <summary>
        /// 更新临时表它的值来自销售组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="expandResultTableName">展开结果临时表名</param>
        /// <param name="lstBomEntryId">BOM 行分录内码</param>
        public static int UpdateBomExpandTmpTableSourceInfo(Context ctx, string expandResultTableName, List<long> lstBomEntryId = null)
        {
            // A fresh service instance serves this call only; it is acquired outside the try, so
            // CloseService runs only after acquisition has succeeded.
            IProductStructureViewService productStructureViewService = MFGServiceFactory.GetService<IProductStructureViewService>(ctx);
            try
            {
                // lstBomEntryId defaults to null and is forwarded as null when omitted; the int
                // result comes straight from the service.
                return productStructureViewService.UpdateBomExpandTmpTableSourceInfo(ctx, expandResultTableName, lstBomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(productStructureViewService);
            }
        }
        /// <summary>
        /// 计算子件相对顶层父项的路径加权
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bomExpandId"></param>
        public static void UpdateBomExpandPathSeq(Context ctx, string bomExpandId)
        {
            IProductStructureViewService productStructureViewService = MFGServiceFactory.GetService<IProductStructureViewService>(ctx);
            try
            {   
                // Nothing is returned, so the caller can observe the path weighting only through
                // later reads of the expansion data identified by bomExpandId.
                productStructureViewService.UpdateBomExpandPathSeq(ctx, bomExpandId);
            }
            finally
            {
                MFGServiceFactory.CloseService(productStructureViewService);
            }
        }
        /// <summary>
        /// 更新供应组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dctEntryIdPrdOrgId">存储了BOM子项内码与对应的生产组织内码的键值对集合</param>
        public static void UpdateSupplyOrgId(Context ctx, Dictionary<long, long> dctEntryIdPrdOrgId)
        {
            IProductStructureViewService productStructureViewService = MFGServiceFactory.GetService<IProductStructureViewService>(ctx);
            try
            {
                // The dictionary is forwarded as the same instance, and an empty dictionary is
                // passed on as is; the helper makes no check before the call.
                productStructureViewService.UpdateSupplyOrgId(ctx, dctEntryIdPrdOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(productStructureViewService);
            }
        }
        /// <summary>
        /// 获取用户的组织权限
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fromId">功能ID</param>
        /// <param name="supportPermissionControl">
        /// 权限控制标识 
        ///     1-启用单据过滤的权限组织，且用户已分配 
        ///     2-启用单据过滤的权限组织，包括用户拥有这些组织在自身业务范围内所有下级组织
        /// </param>
        /// <param name="subSystemId">子系统ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrganization(Context ctx, string fromId, int supportPermissionControl,
                                                              string subSystemId)
        {
            IProductStructureViewService productStructureViewService = MFGServiceFactory.GetService<IProductStructureViewService>(ctx);
            try
            {
                // supportPermissionControl is passed as a raw int; the helper does not restrict it
                // to the documented values 1 or 2.
                return productStructureViewService.GetOrganization(ctx, fromId, supportPermissionControl, subSystemId);
            }
            finally
            {
                MFGServiceFactory.CloseService(productStructureViewService);
            }
        }

        /// <summary>
        /// 根据父项物料查物料清单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="parentMaterialId"></param>
        /// <returns></returns>
        public static DynamicObject FindDefBomByParentMaterial(Context ctx,
                                                                long parentMaterialId)
        {
            IProductStructureViewService productStructureViewService = MFGServiceFactory.GetService<IProductStructureViewService>(ctx);
            try
            {
                // The DynamicObject from the service is returned unchanged, and this helper
                // performs no null check on it.
                return productStructureViewService.FindDefBomByParentMaterial(ctx, parentMaterialId);
            }
            finally
            {
                // Runs after the return value has been captured, and also when
                // FindDefBomByParentMaterial throws.
                MFGServiceFactory.CloseService(productStructureViewService);
            }
        }
	}
}
