/*
 * Passes a DynamicObjectType and an SQL condition string to an IBomExpandDebugService from
 * MFGServiceFactory and returns its DynamicObject results. The service instance is closed in
 * finally whether or not the call succeeds.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Contracts.MFG.InforMessage;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 表达式调试（只用于测试）服务扩展类
    /// </summary>
    public static class BomExpandDebugServiceHelper
    {
        /// <summary>
        /// 当单表单实体实体的数据时，实体通用查询
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dt">实体数据类型</param>
        /// <param name="strPkSql">条件Sql</param>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> LoadData(Context ctx, DynamicObjectType dt, string strPkSql)
        {
            IBomExpandDebugService service = MFGServiceFactory.GetService<IBomExpandDebugService>(ctx);
            try
            {
                // The returned sequence is handed back as is; the helper does not enumerate or
                // copy it before the service is closed.
                return service.LoadData(ctx, dt, strPkSql);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
