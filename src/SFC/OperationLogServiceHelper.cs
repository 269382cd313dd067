/*
 * Writes one operation-log entry by getting an IOperationLogService for the context and forwarding
 * all five arguments unchanged; the service is closed in a finally block even if writing fails.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OperationLogServiceHelper
    {
        public static void WriteLog(Context ctx, string formId, object billId, string type, string content)
        {
            IOperationLogService service = Contracts.MFGServiceFactory.GetOperationLogService(ctx);
            try
            {
                service.WriteLog(ctx, formId, billId, type, content);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }
    }
}
