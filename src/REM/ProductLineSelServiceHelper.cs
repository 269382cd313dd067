/*
 * Lists the production lines for a main-product organization and business type by calling
 * IProductLineSelService, which is opened from MFGServiceFactory and closed in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM.BusinessModel;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    public class ProductLineSelServiceHelper
    {
        /// <summary>
        /// 根据主产品组织获取对应生产线信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="prdOrgId">主产品组织ID</param>
        /// <param name="bizType">业务类型，默认为默认。如果使用此方法的业务规则过滤效果一致，则进行通用化</param>
        /// <returns></returns>
        public static List<DynamicObject> GetProductLines(Context ctx, long prdOrgId,string bizType="")
        {
            IProductLineSelService service = MFGServiceFactory.GetService<IProductLineSelService>(ctx);
            try
            {
                // bizType is optional and forwarded exactly as received. The filtering applied for
                // an omitted value is decided by the service.
                return service.GetProductLines(ctx, prdOrgId,bizType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
