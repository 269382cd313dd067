/*
 * Returns the organizations allowed for a user by delegating to IStringencyConvertLogService. The
 * service is opened from MFGServiceFactory for that single call and closed in finally, even if the
 * call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class StringencyConvertLogServiceHelper
    {
        /// <summary>
        /// 根据用户id获取允许的组织id
        /// </summary>
        /// <returns>组织集合</returns>
        public static DynamicObjectCollection GetOrgsIdsByUserId(Context ctx, long userId)
        {
            IStringencyConvertLogService service = MFGServiceFactory.GetService<IStringencyConvertLogService>(ctx);
            try
            {
                return service.GetOrgsIdsByUserId(ctx, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
