/*
 * Runs the workshop quality comparison report query through IMtrWShopQuaCompareRptService, passing
 * the option and task id through and closing the service in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.QM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;


namespace Kingdee.K3.MFG.ServiceHelper.QM
{
	public class MtrWShopQuaCompareRptServiceHelper
	{
		public static IOperationResult GetEntityData(Context ctx, WShopQueryOption wShopQueryOption, string taskId)
		{
			var queryWShopQuaCompareService = MFGServiceFactory.GetService<IMtrWShopQuaCompareRptService>(ctx);
			try
			{
				return queryWShopQuaCompareService.GetEntityData(ctx, wShopQueryOption, taskId);
			}
			finally
			{
				MFGServiceFactory.CloseService(queryWShopQuaCompareService);
			}
		}
	}
}
