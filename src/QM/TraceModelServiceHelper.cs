/*
 * Fetches flattened model trace data for the given trace options and filter by calling
 * ITraceModelService. The service is opened from MFGServiceFactory and closed in finally around
 * the single call.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.QM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class TraceModelServiceHelper
    {
        /// <summary>
        /// 显示所有满足条件的模型追溯数据（树形显示为主模型数据）
        /// 合并主模型、变量追溯数据，返回扁平化数据 
        /// </summary>
        /// <param name="qtOption">主要追溯条件</param>
        /// <param name="qtFilterOption">其他追溯条件</param>
        public static IOperationResult GetTraceModelEntityData(Context ctx, QTOption qtOption, QTFilterOption qtFilterOption, string taskId)
        {
            ITraceModelService service = MFGServiceFactory.GetService<ITraceModelService>(ctx);
            try
            {
                // taskId is forwarded together with the two option objects. This method neither
                // inspects nor generates it.
                return service.GetTraceModelEntityData(ctx, qtOption, qtFilterOption, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
