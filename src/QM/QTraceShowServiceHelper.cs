/*
 * Forwards two calls, trace-scheme loading and the lookup of a user's permitted organizations, to
 * an ITraceShowService obtained from MFGServiceFactory for the caller's context. Each method gets
 * its own service instance, makes one call and closes that instance in a finally block, so nothing
 * is kept between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class QTraceShowServiceHelper
    {
        /// <summary>
        /// 追溯方案加载
        /// </summary>
        /// <param name="traceSchemeId">追溯方案内码</param>
        public static DynamicObjectCollection LoadTraceScheme(Context ctx, long traceSchemeId)
        {
            ITraceShowService service = MFGServiceFactory.GetService<ITraceShowService>(ctx);
            try
            {
                return service.LoadTraceScheme(ctx, traceSchemeId);
            }
            finally
            {
                // Runs after the return value has been computed and also when the call throws, so
                // every exit path reaches CloseService.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据用户id获取允许的组织id
        /// </summary>
        /// <returns>组织集合</returns>
        public static DynamicObjectCollection GetOrgsIdsByUserId(Context ctx, long userId)
        {
            ITraceShowService service = MFGServiceFactory.GetService<ITraceShowService>(ctx);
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
