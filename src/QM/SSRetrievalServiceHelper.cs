/*
 * Passes sample-retrieval requests to ISSRetrievalService. It asks for sample codes for an
 * SSRSOption filter, for a retrieval result wrapped in an IOperationResult, and for parsing of a
 * retrieval expression carried in an SSExpOption. Each method opens its own service through
 * MFGServiceFactory, forwards the context and option object, and closes the service in finally
 * whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.QM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class SSRetrievalServiceHelper
    {
        /// <summary>
        /// 获取样本编码信息
        /// </summary>
        /// <param name="ssrso">筛选条件</param>
        public static DynamicObjectCollection GetSampleCode(Context ctx, SSRSOption ssrso)
        {
            ISSRetrievalService service = MFGServiceFactory.GetService<ISSRetrievalService>(ctx);
            try
            {
                return service.GetSampleCode(ctx, ssrso);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取符合条件的数据对象，并且用概念描述查询
        /// </summary>
        /// <param name="ssrso">样本检索条件</param>
        public static IOperationResult GetSSRetrievalResult(Context ctx, SSRSOption ssrso)
        {
            ISSRetrievalService service = MFGServiceFactory.GetService<ISSRetrievalService>(ctx);
            try
            {
                // The service's outcome comes back inside the IOperationResult. An exception
                // bypasses that result but still passes through the finally below.
                return service.GetSSRetrievalResult(ctx, ssrso);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检索表达式解析
        /// </summary>
        /// <param name="ssExpOption">检索表达式</param>
        public static SSExpOption GetSSExpressionResult(Context ctx, SSExpOption ssExpOption)
        {
            ISSRetrievalService service = MFGServiceFactory.GetService<ISSRetrievalService>(ctx);
            try
            {
                // Takes and returns an SSExpOption. Whether the returned object is the same
                // instance as the argument is decided by the service, not here.
                return service.GetSSExpressionResult(ctx, ssExpOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
