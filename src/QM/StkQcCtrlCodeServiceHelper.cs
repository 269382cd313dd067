/*
 * Retrieves inspection control settings for a set of stock organization ids through
 * IStkQcCtrlCodeService. The service is opened from MFGServiceFactory for one call and closed in
 * finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.QM;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class StkQcCtrlCodeServiceHelper
    {


        /// <summary>
        /// 通过库存组织Ids获取检验控制人员
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="stockOrgIds">库存组织Ids</param>
        /// <returns>检验控制方案具体参数</returns>
        public static IEnumerable<DynamicObject> GetQcCtrlCodeByStkOrgIds2(Context ctx, List<long> stockOrgIds)
        {
            IStkQcCtrlCodeService service = MFGServiceFactory.GetService<IStkQcCtrlCodeService>(ctx);
            try
            {
                return service.GetQcCtrlCodeByStkOrgIds2(ctx, stockOrgIds);
            }
            finally
            {
                // Runs after the result is obtained, and also when the call throws.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
