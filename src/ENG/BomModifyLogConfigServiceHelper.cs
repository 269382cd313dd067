/*
 * Fetches fields for a given orgId by calling GetFields on an IBomModifyLogConfigService from
 * MFGServiceFactory, and returns the service's IOperationResult as is. The service instance is
 * created per call and closed in a finally block, so it is released even when GetFields throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.EntityElement;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Contracts.MFG.InforMessage;
using Kingdee.K3.Core.MFG.ENG.BomModifyLog;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 修改日志配置服务扩展类
    /// </summary>
    public static class BomModifyLogConfigServiceHelper
    {
        /// <summary>
        /// 获取字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId">业务单元Id</param>
        /// <returns></returns>
        public static IOperationResult GetFields(Context ctx, long orgId)
        {
            IBomModifyLogConfigService service = MFGServiceFactory.GetService<IBomModifyLogConfigService>(ctx);
            try
            {
                return service.GetFields(ctx, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
