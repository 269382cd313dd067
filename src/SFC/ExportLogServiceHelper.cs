/*
 * Writes an ExportLogInfo through IExportLogService, getting the service per call and closing it
 * in a finally block even if the write fails.
 */
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	public class ExportLogServiceHelper
	{
		public static void WriteLog(Context ctx, ExportLogInfo logInfo)
		{
			IExportLogService service = null;
			try
			{
				service = MFGServiceFactory.GetExportLogService(ctx);
				service.WriteLog(ctx, logInfo);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
