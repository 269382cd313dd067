/*
 * Fetches tree model trace data for a QTOption and task id from ITreeModelService. It uses the
 * same open, call and close-in-finally pattern as the trace model helper, but takes no separate
 * filter option.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.QM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class TreeModelServiceHelper
    {
        /// <summary>
        /// 显示所有满足条件的模型追溯数据（树形显示为主模型数据）
        /// 合并主模型、变量追溯数据，返回扁平化数据 
        /// </summary>
        /// <param name="qtOption">主要追溯条件</param>
        public static IOperationResult GetTreeModelEntityData(Context ctx, QTOption qtOption, string taskId)
        {
            ITreeModelService service = MFGServiceFactory.GetService<ITreeModelService>(ctx);
            try
            {
                return service.GetTreeModelEntityData(ctx, qtOption, taskId);
            }
            finally
            {
                // Runs on both normal return and exception.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
