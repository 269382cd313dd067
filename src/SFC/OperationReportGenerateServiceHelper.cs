/*
 * Generates operation reports from operation plan entities. It gets the report-generation service
 * from MFGServiceFactory and forwards the context, entities and parameter string unchanged in one
 * call. It closes the service in a finally block, so the service is released whether generation
 * returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>工序汇报单生成移动助手类</summary>
    public static class OperationReportGenerateServiceHelper
    {
        /// <summary>工序汇报单生成</summary>
        /// <param name="ctx">ctx</param>
        /// <param name="dataEntitys">工序计划单实体</param>
        /// <param name="parameters">参数实体</param>
        /// <returns>OperationResult</returns>
        public static IOperationResult GenerateOperationReport(Context ctx, DynamicObject[] dataEntitys, string parameters)
        {
            // Starts null so the finally block can always reference it; if the factory call
            // throws, CloseService is reached with null.
            IOperationReportGenerateService service = null;
            try
            {
                service = MFGServiceFactory.GetOperationReportGenerateService(ctx);
                return service.GenerateOperationReport(ctx, dataEntitys, parameters);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
