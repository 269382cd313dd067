/*
 * Asks an IDBToolService to set primary keys on an array of dynamic objects of a given type,
 * opening the service, making one call and closing it in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    /// <summary>
    /// Has no instance members; only its static method is used.
    /// </summary>
    public class DBToolServiceHelper
    {
        /// <summary>
        /// 自动设置数据主键
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="objs">dyn对象数组</param>
        /// <param name="dynamicObjectType">表类型</param>
        public static void AutoSetPrimaryKey(Context ctx, DynamicObject[] objs, DynamicObjectType dynamicObjectType)
        {
            IDBToolService service = MFGServiceFactory.GetService<IDBToolService>(ctx);
            try
            {
                service.AutoSetPrimaryKey(ctx, objs, dynamicObjectType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
