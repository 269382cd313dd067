/*
 * Runs the supplier quality comparison report query through IMtrSupQuaCompareRptService: it gets
 * the service for the context, passes the query option and task id through, and closes the service
 * in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.QM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;


namespace Kingdee.K3.MFG.ServiceHelper.QM
{
	public class MtrSupQuaCompareRptServiceHelper
	{
		public static IOperationResult GetEntityData(Context ctx, SupQueryOption supQueryOption, string taskId)
		{
			var querySupQuaCompareService = MFGServiceFactory.GetService<IMtrSupQuaCompareRptService>(ctx);
            try
            {
				return querySupQuaCompareService.GetEntityData(ctx, supQueryOption, taskId);
			}
			finally
            {
				MFGServiceFactory.CloseService(querySupQuaCompareService);
			}
		}
	}
}
