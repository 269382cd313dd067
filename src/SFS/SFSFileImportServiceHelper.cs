/*
 * Runs a file import for one task by getting the import service from MFGServiceFactory, passing
 * the context and task id through, and closing the service in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSFileImportServiceHelper
    {
        public static IOperationResult ImportFileByTask(Context ctx, string taskId)
        {
            ISFSFileImportService service = MFGServiceFactory.GetService<ISFSFileImportService>(ctx);
            try
            {
                return service.ImportFileByTask(ctx, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
