/*
 * Forwards a list of change data objects to ISUBPPBOMChangeService through
 * MFGServiceFactory.GetService<T>. It returns the service's IOperationResult and closes the
 * service in finally, so it is released even when the update throws.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public static class SUBPPBOMChangeServiceHelper
	{
		public static IOperationResult UpdatePPBOMDataFromChange(Context ctx, List<DynamicObject> listPPBOMCHData)
		{
			ISUBPPBOMChangeService service = MFGServiceFactory.GetService<ISUBPPBOMChangeService>(ctx);
			IOperationResult result;
			try
			{
				result = service.UpdatePPBOMDataFromChange(ctx, listPPBOMCHData);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
