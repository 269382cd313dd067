/*
 * Offers static calls into the product model service: each method gets an IProductModelService
 * from MFGServiceFactory, forwards its ids and closes the service in a finally block.
 * GetPrdModelIdByMtrlId returns a long model id of the same type as the prdModelId that
 * GetPrdModelBomId takes.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 产品建模的FormService
    /// </summary>
    public static class ProductModelServiceHelper
    {
        /// <summary>
        /// 根据产品建模产生的BOM Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdModelId"></param>
        /// <returns></returns>
        public static long GetPrdModelBomId(Context ctx, long prdModelId)
        {
            var service = MFGServiceFactory.GetService<IProductModelService>(ctx);
            try
            {
                // The long comes straight from the service; no value is treated specially here for
                // a model with no BOM.
                return service.GetPrdModelBomId(ctx, prdModelId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除多个产品建模对应的变量axis和规则axis
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstExpsId"></param>
        public static void DeletePrdModelExps(Context ctx, List<long> lstExpsId)
        {
            var service = MFGServiceFactory.GetService<IProductModelService>(ctx);
            try
            {
                // Returns nothing; an empty list is forwarded as is, without a check here.
                service.DeletePrdModelExps(ctx, lstExpsId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过物料Id获取建模Id,根据userOrg权限方案判断
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="userOrgId">使用人所在组织Id</param>
        /// <returns></returns>
        public static long GetPrdModelIdByMtrlId(Context ctx, long materialId, long userOrgId)
        {
            var service = MFGServiceFactory.GetService<IProductModelService>(ctx);
            try
            {
                // userOrgId is forwarded alongside materialId with no check that either is
                // non-zero.
                return service.GetPrdModelIdByMtrlId(ctx, materialId, userOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
