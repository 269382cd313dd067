/*
 * Wrappers for querying forbidden materials. Two overloads take either separate organization,
 * material-group and date filters or a single ForbiddenMtrlOption. Each gets
 * IMaterialForbiddenQueryService from MFGServiceFactory, calls the matching service overload, and
 * closes the service in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// Declared non-static, but it holds only static methods and no fields.
    /// </summary>
    public class MaterialForbiddenQueryServiceHelper
    {
        /// <summary>
        /// Organization and material-group ids are strings here, and endDate is a DateTime; all
        /// three reach the service unchanged.
        /// </summary>
        public static List<DynamicObject> GetForBiddenMtrlDatas(Context ctx, List<string> useOrgIds,
         List<string> mtrlGroupIds,DateTime endDate)
        {
            IMaterialForbiddenQueryService service = MFGServiceFactory.GetService<IMaterialForbiddenQueryService>(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetForBiddenMtrlDatas(ctx, useOrgIds, mtrlGroupIds, endDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 计算禁用物料，根据生产组织、日期查询出已经禁用的物料
        /// </summary>
        public static List<DynamicObject> GetForBiddenMtrlDatas(Context ctx, ForbiddenMtrlOption option)
        {
            IMaterialForbiddenQueryService service = MFGServiceFactory.GetService<IMaterialForbiddenQueryService>(ctx);
            List<DynamicObject> result;
            try
            {
                // Option-based overload; the caller must build ForbiddenMtrlOption, since no field
                // is filled in here.
                result = service.GetForBiddenMtrlDatas(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
